#!/usr/bin/env bash
# End-to-end check over HTTP: starts the site (start.sh), logs in as admin, creates a função on FuncaoPage, stops the site.
set -euo pipefail
cd "$(dirname "$0")/.."
base=http://127.0.0.1:${PORT:-8080}
jar=$(mktemp); page=$(mktemp)
trap 'bash start.sh stop >/dev/null 2>&1 || true; rm -f "$jar" "$page"' EXIT
bash start.sh >/dev/null
field() { grep -o "id=\"$1\" value=\"[^\"]*\"" "$page" | sed 's/.*value="//;s/"$//' || true; }
get() { curl -sf -c "$jar" -b "$jar" "$base/$1" > "$page"; }
post() { local url=$1; shift; curl -sf -c "$jar" -b "$jar" -o "$page" -L --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" "$@" "$base/$url"; }
button() { grep -o "name=\"B_[^\"]*\" value=\"$1\"" "$page" | head -1 | sed 's/name="//;s/".*//'; }
get LoginPage.aspx
post LoginPage.aspx --data-urlencode Login=admin --data-urlencode Password=admin --data-urlencode Enter=Entrar
grep -q 'FuncaoPage.aspx' "$page" || { echo "e2e: menu not shown after login"; exit 1; }
get FuncaoPage.aspx
post FuncaoPage.aspx --data-urlencode "$(button Novo)=Novo"
name="E2E $$"
post FuncaoPage.aspx --data-urlencode "F_Funcao=$name" --data-urlencode "$(button Salvar)=Salvar"
grep -q "value=\"$name\"" "$page" || { echo "e2e: saved função not shown"; exit 1; }
[ "$(mysql -N -uprojeto -pprojeto -h127.0.0.1 galvorix -e "SELECT COUNT(*) FROM funcao WHERE Funcao = '$name'")" = 1 ] || { echo "e2e: função not in the database"; exit 1; }
echo "e2e: login, menu and FuncaoPage insert over HTTP ok"
