#!/usr/bin/env bash
# Starts the PROJETO web site on http://127.0.0.1:${PORT:-8080}/ (run as root): installs what is missing (apt-get),
# starts MariaDB and creates the databases when absent (db/setup.sh), builds into web/bin, then serves web/ with
# Debian's fastcgi-mono-server4 (127.0.0.1:${FCGI_PORT:-9000}) behind nginx, both in the background, with the local S3 server
# (scripts/s3.sh, 127.0.0.1:4568; the AWS SDK reaches it through AWS_ENDPOINT_URL_S3) and SMTP sink (scripts/smtp.sh, 127.0.0.1:2525).
# Re-running restarts the site; `bash start.sh stop` stops nginx, fastcgi-mono-server4, the S3 server and the SMTP sink (MariaDB keeps running).
set -euo pipefail
cd "$(dirname "$0")"
ROOT="$PWD"
PORT="${PORT:-8080}"
FCGI_PORT="${FCGI_PORT:-9000}"
RUN="${RUN_DIR:-/tmp/projeto-web}"
log() { echo "[start] $*"; }
die() { echo "[start] ERROR: $*" >&2; exit 1; }
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

# Stops the process of a pid file if it is still the program named.
stop_pid() {
  local file="$RUN/$1.pid" pid
  [ -f "$file" ] || return 0
  pid="$(cat "$file")"
  if [ -n "$pid" ] && grep -qa "$2" "/proc/$pid/cmdline" 2>/dev/null; then
    kill "$pid" 2>/dev/null || true
    for _ in $(seq 1 20); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
    kill -9 "$pid" 2>/dev/null || true
    log "stopped $1 ($pid)"
  fi
  rm -f "$file"
}
stop() { stop_pid nginx nginx; stop_pid fastcgi fastcgi-mono-server4; }
export AWS_ENDPOINT_URL_S3="http://127.0.0.1:${S3_PORT:-4568}"

[ "$(id -u)" -eq 0 ] || die "run as root"
mkdir -p "$RUN"
if [ "${1:-}" = "stop" ]; then stop; bash scripts/s3.sh stop; bash scripts/smtp.sh stop; exit 0; fi

# 1. packages
missing=()
command -v mono >/dev/null || missing+=(mono-devel)
command -v fastcgi-mono-server4 >/dev/null || missing+=(mono-fastcgi-server4)
[ -x /usr/sbin/nginx ] || missing+=(nginx)
[ -x /usr/sbin/mariadbd ] || [ -x /usr/sbin/mysqld ] || missing+=(mariadb-server)
dpkg -s libgdiplus >/dev/null 2>&1 || missing+=(libgdiplus)
command -v npm >/dev/null || missing+=(npm)
if [ ${#missing[@]} -gt 0 ]; then
  log "installing ${missing[*]}"
  apt-get update -q >/dev/null
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${missing[@]}" >/dev/null
  # Debian's nginx package starts its default site on port 80: this site uses its own nginx.
  if [[ " ${missing[*]} " == *" nginx "* ]]; then service nginx stop >/dev/null 2>&1 || true; fi
fi
command -v dotnet >/dev/null || die "dotnet SDK not found"

# 2. database and build
bash db/setup.sh
log "building PROJETO.csproj"
dotnet build PROJETO.csproj -nologo -v q || die "build failed"

# 3. servers (stopped first when running)
stop
for p in "$PORT" "$FCGI_PORT"; do
  if listening "$p"; then die "port $p on 127.0.0.1 is in use by another program"; fi
done
rm -f "$RUN"/*.log "$RUN/fastcgi.out"
bash scripts/s3.sh
bash scripts/smtp.sh
sed -e "s|@RUN@|$RUN|g" -e "s|@WEB@|$ROOT/web|g" -e "s|@PORT@|$PORT|g" -e "s|@FCGI_PORT@|$FCGI_PORT|g" \
  web/nginx.conf.template > "$RUN/nginx.conf"
setsid nohup fastcgi-mono-server4 "/applications=/:$ROOT/web" "/socket=tcp:127.0.0.1:$FCGI_PORT" \
  "/logfile=$RUN/fastcgi.log" /loglevels=Standard >"$RUN/fastcgi.out" 2>&1 </dev/null &
echo $! > "$RUN/fastcgi.pid"
for _ in $(seq 1 30); do listening "$FCGI_PORT" && break; sleep 0.5; done
listening "$FCGI_PORT" || die "fastcgi-mono-server4 did not start (see $RUN/fastcgi.out)"
nginx -p "$RUN" -c "$RUN/nginx.conf" || die "nginx did not start (see $RUN/nginx-error.log)"

# 4. first request (Mono compiles the pages), then the address
code=000
for _ in $(seq 1 120); do
  code="$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/LoginPage.aspx" || true)"
  [ "$code" = 200 ] && break
  sleep 1
done
[ "$code" = 200 ] || die "LoginPage.aspx answers $code (logs in $RUN)"
log "site: http://127.0.0.1:$PORT/   administrator login: admin / admin   (logs in $RUN; stop: bash start.sh stop)"
