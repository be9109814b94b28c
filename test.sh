#!/usr/bin/env bash
# Builds PROJETO and runs its tests against a fresh MariaDB on this machine (installs what is missing; run as root).
set -euo pipefail
cd "$(dirname "$0")"
missing=()
command -v mono >/dev/null || missing+=(mono-devel)
command -v mariadbd >/dev/null || command -v mysqld >/dev/null || missing+=(mariadb-server)
dpkg -s libgdiplus >/dev/null 2>&1 || missing+=(libgdiplus)
command -v npm >/dev/null || missing+=(npm)
if [ ${#missing[@]} -gt 0 ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y "${missing[@]}"
fi
bash db/setup.sh --fresh
trap 'bash db/setup.sh --fresh >/dev/null' EXIT  # the tests' rows go: the site's databases hold the seed rows again
bash scripts/s3.sh
bash scripts/smtp.sh
export AWS_ENDPOINT_URL_S3="http://127.0.0.1:${S3_PORT:-4568}"
dotnet test tests/PROJETO.Tests
bash tests/e2e.sh
