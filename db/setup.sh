#!/usr/bin/env bash
# Installs and starts MariaDB (127.0.0.1:3306 only), creates user projeto/projeto and loads the
# databases galvorix and bradaTor from db/<name>.sql when absent (always with --fresh). Run as root.
# Usage: bash db/setup.sh [--fresh]
set -uo pipefail

DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
DATABASES=(bradaTor galvorix)  # bradaTor first: galvorix views its categories
FRESH=0
case "${1:-}" in
  "") ;;
  --fresh) FRESH=1 ;;
  *) echo "usage: $0 [--fresh]" >&2; exit 2 ;;
esac

log() { echo "[db-setup] $*"; }
die() { echo "[db-setup] ERROR: $*" >&2; exit 1; }
[ "$(id -u)" -eq 0 ] || die "must run as root"

have_server() { [ -x /usr/sbin/mariadbd ] || [ -x /usr/sbin/mysqld ] || command -v mariadbd >/dev/null 2>&1 || command -v mysqld >/dev/null 2>&1; }
ping_server() { mysqladmin --no-defaults --protocol=socket --socket=/run/mysqld/mysqld.sock -uroot ping >/dev/null 2>&1; }
sql() { mysql --protocol=socket --socket=/run/mysqld/mysqld.sock -uroot -N -B "$@"; }

# 1. package
if have_server; then
  log "mariadb-server is installed"
else
  log "installing mariadb-server (apt-get)"
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -q >/dev/null || die "apt-get update failed"
  apt-get install -y -q mariadb-server mariadb-client >/dev/null || die "apt-get install mariadb-server failed"
  have_server || die "mariadbd not found after installation"
fi

# 2. configuration: TCP on 127.0.0.1:3306 only
CNF=/etc/mysql/mariadb.conf.d/99-projeto.cnf
if [ -d /etc/mysql/mariadb.conf.d ]; then
  printf '[mysqld]\nbind-address = 127.0.0.1\nport = 3306\nskip-networking = 0\ncharacter-set-server = utf8mb4\ncollation-server = utf8mb4_general_ci\n' > "$CNF.tmp"
  if cmp -s "$CNF.tmp" "$CNF"; then rm -f "$CNF.tmp"; log "config $CNF unchanged"; else mv "$CNF.tmp" "$CNF"; log "config $CNF written"; fi
fi

# 3. server
if ping_server; then
  log "server already running"
else
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  if [ ! -d /var/lib/mysql/mysql ]; then
    log "initialising data directory"
    mariadb-install-db --user=mysql --datadir=/var/lib/mysql >/dev/null 2>&1 || die "mariadb-install-db failed"
  fi
  log "starting server"
  service mariadb start >/dev/null 2>&1 || true
  for _ in $(seq 1 10); do ping_server && break; sleep 1; done
  if ! ping_server; then
    log "service start did not work; starting mysqld_safe in the background"
    LAUNCH=(nohup); command -v setsid >/dev/null 2>&1 && LAUNCH=(setsid nohup)
    "${LAUNCH[@]}" mysqld_safe --bind-address=127.0.0.1 --port=3306 </dev/null >/var/log/mysqld_safe-projeto.log 2>&1 &
  fi
  for _ in $(seq 1 60); do ping_server && break; sleep 1; done
  ping_server || die "server does not answer to mysqladmin ping"
  log "server is up"
fi
if mysqladmin --no-defaults -h127.0.0.1 -P3306 -uprojeto -pprojeto ping 2>&1 | grep -q "is alive\|Access denied"; then
  log "listening on 127.0.0.1:3306 (bind-address=$(sql -e 'SELECT @@bind_address'))"
else
  die "server is not reachable on 127.0.0.1:3306"
fi

# 4. application user
sql <<'SQL' || die "creating user projeto failed"
CREATE USER IF NOT EXISTS 'projeto'@'localhost' IDENTIFIED BY 'projeto';
CREATE USER IF NOT EXISTS 'projeto'@'127.0.0.1' IDENTIFIED BY 'projeto';
ALTER USER 'projeto'@'localhost' IDENTIFIED BY 'projeto';
ALTER USER 'projeto'@'127.0.0.1' IDENTIFIED BY 'projeto';
GRANT ALL PRIVILEGES ON `galvorix`.* TO 'projeto'@'localhost', 'projeto'@'127.0.0.1';
GRANT ALL PRIVILEGES ON `bradaTor`.* TO 'projeto'@'localhost', 'projeto'@'127.0.0.1';
FLUSH PRIVILEGES;
SQL
log "user projeto@localhost / projeto@127.0.0.1 ready (ALL on galvorix.*, bradaTor.*)"

# 5. databases
for DB in "${DATABASES[@]}"; do
  FILE="$DIR/$DB.sql"
  [ -f "$FILE" ] || die "missing $FILE"
  EXISTS=$(sql -e "SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE BINARY SCHEMA_NAME = '$DB'") || die "query failed"
  if [ "$EXISTS" != "0" ] && [ "$FRESH" -eq 0 ]; then
    log "database $DB exists, not reloaded (use --fresh)"
    continue
  fi
  sql -e "DROP DATABASE IF EXISTS \`$DB\`; CREATE DATABASE \`$DB\` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;" || die "creating $DB failed"
  if ERR=$(sql --default-character-set=utf8mb4 "$DB" < "$FILE" 2>&1 >/dev/null) && [ -z "$ERR" ]; then
    log "database $DB loaded from $(basename "$FILE") ($(sql -e "SELECT COUNT(*) FROM information_schema.TABLES WHERE BINARY TABLE_SCHEMA = '$DB'") tables/views)"
  else
    echo "$ERR" >&2
    sql -e "DROP DATABASE IF EXISTS \`$DB\`;" >/dev/null 2>&1
    die "loading $FILE into $DB failed (database dropped)"
  fi
done
log "done"
