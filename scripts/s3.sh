#!/usr/bin/env bash
# Local S3-compatible server for the site's uploads (npm package s3rver, run by scripts/s3rver.js) on 127.0.0.1:${S3_PORT:-4568},
# data in $RUN_DIR/s3. Installs s3rver into .services/ (not tracked) when missing and starts it in the background when its port
# is free, with the bucket named by web.config's AwsBucket. The AWS SDK reaches it through AWS_ENDPOINT_URL_S3 (set by start.sh and test.sh).
# `bash scripts/s3.sh stop` stops it.
set -euo pipefail
cd "$(dirname "$0")/.."
RUN="${RUN_DIR:-/tmp/projeto-web}"
PORT="${S3_PORT:-4568}"
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
mkdir -p "$RUN"
if [ "${1:-}" = "stop" ]; then
  pid="$(cat "$RUN/s3.pid" 2>/dev/null || true)"
  if [ -n "$pid" ] && grep -qa s3rver.js "/proc/$pid/cmdline" 2>/dev/null; then kill "$pid"; fi
  rm -f "$RUN/s3.pid"; exit 0
fi
listening "$PORT" && exit 0
if [ ! -x .services/node_modules/.bin/s3rver ]; then
  echo "[s3] installing s3rver"
  npm install --prefix .services --no-audit --no-fund --loglevel=error s3rver@3.7.1 >/dev/null
fi
BUCKET="$(sed -n 's/.*key="AwsBucket" value="\([^"]*\)".*/\1/p' web/web.config)"
mkdir -p "$RUN/s3"
setsid nohup node scripts/s3rver.js "$PORT" "$RUN/s3" "$BUCKET" >"$RUN/s3.log" 2>&1 </dev/null &
echo $! > "$RUN/s3.pid"
for _ in $(seq 1 30); do listening "$PORT" && exit 0; sleep 0.5; done
echo "[s3] s3rver did not start (see $RUN/s3.log)" >&2; exit 1
