#!/usr/bin/env bash
# Local SMTP sink for the site's e-mail receipts (Debian's python3-aiosmtpd) on 127.0.0.1:${SMTP_PORT:-2525}: every message
# is kept as a file in the Maildir $RUN_DIR/mail (new/). Installs the package when missing and starts the sink in the
# background when its port is free (web.config's SmtpHost/SmtpPort point at it). `bash scripts/smtp.sh stop` stops it.
set -euo pipefail
cd "$(dirname "$0")/.."
RUN="${RUN_DIR:-/tmp/projeto-web}"
PORT="${SMTP_PORT:-2525}"
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
mkdir -p "$RUN"
if [ "${1:-}" = "stop" ]; then
  pid="$(cat "$RUN/smtp.pid" 2>/dev/null || true)"
  if [ -n "$pid" ] && grep -qa aiosmtpd "/proc/$pid/cmdline" 2>/dev/null; then kill "$pid"; fi
  rm -f "$RUN/smtp.pid"; exit 0
fi
listening "$PORT" && exit 0
if ! /usr/bin/python3 -c 'import aiosmtpd' 2>/dev/null; then
  echo "[smtp] installing python3-aiosmtpd"
  apt-get update -q >/dev/null
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q python3-aiosmtpd >/dev/null
fi
setsid nohup /usr/bin/python3 -m aiosmtpd -n -l "127.0.0.1:$PORT" -c aiosmtpd.handlers.Mailbox "$RUN/mail" \
  >"$RUN/smtp.log" 2>&1 </dev/null &
echo $! > "$RUN/smtp.pid"
for _ in $(seq 1 30); do listening "$PORT" && exit 0; sleep 0.5; done
echo "[smtp] aiosmtpd did not start (see $RUN/smtp.log)" >&2; exit 1
