#!/usr/bin/env bash
# End-to-end check over HTTP: recreates the databases and starts the site (start.sh), logs in as admin, finds the seeded
# receipt groups, creates a função on FuncaoPage and finds Salvar and Excluir refused once another user deleted it, creates
# a cell on CelulaPage through its cascading combos (a combo posts the form when chosen) leaving its optional host empty and
# saves it again after another user's cell came before it and after a key the database refused, deletes a grid row on DistritoPage after another row came before
# it, keeps ContasaPagarPage's list to the cost centre shown, reads the dashboard's census on HomePage and sends a report
# request through the report viewer, then stops the site.
set -euo pipefail
cd "$(dirname "$0")/.."
base=http://127.0.0.1:${PORT:-8080}
jar=$(mktemp); page=$(mktemp)
trap 'bash start.sh stop >/dev/null 2>&1 || true; rm -f "$jar" "$page"' EXIT
bash db/setup.sh --fresh >/dev/null
bash start.sh >/dev/null
field() { grep -o "id=\"$1\" value=\"[^\"]*\"" "$page" | sed 's/.*value="//;s/"$//' || true; }
get() { curl -sf -c "$jar" -b "$jar" "$base/$1" > "$page"; }
post() { local url=$1; shift; curl -sf -c "$jar" -b "$jar" -o "$page" -L --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" "$@" "$base/$url"; }
text() { grep -o "value=\"[^\"]*\" name=\"$1\"" "$page" | sed 's/value="//;s/".*//' || true; }
options() { tr -d '\n' < "$page" | grep -o "<select name=\"$1\"[^>]*>.*" | sed 's|</select>.*||' | grep -o 'option value="[^"]*"' | sed 's/.*="//;s/"//' | tr '\n' ' '; }
sql() { mysql -N -uprojeto -pprojeto -h127.0.0.1 galvorix -e "$1"; }
button() { grep -o "name=\"B_[^\"]*\" value=\"$1\"" "$page" | head -1 | sed 's/name="//;s/".*//'; }
get LoginPage.aspx
post LoginPage.aspx --data-urlencode Login=admin --data-urlencode Password=admin --data-urlencode Enter=Entrar
grep -q 'FuncaoPage.aspx' "$page" || { echo "e2e: menu not shown after login"; exit 1; }
get LancamentoReceitaPage.aspx
[ "$(options GC_ID)" = " 2 3 " ] || { echo "e2e: the receipt page offers no seeded groups 2 and 3: $(options GC_ID)"; exit 1; }
get FuncaoPage.aspx
post FuncaoPage.aspx --data-urlencode "$(button Novo)=Novo"
name="E2E $$"
post FuncaoPage.aspx --data-urlencode "F_Funcao=$name" --data-urlencode "$(button Salvar)=Salvar"
grep -q "value=\"$name\"" "$page" || { echo "e2e: saved função not shown"; exit 1; }
[ "$(mysql -N -uprojeto -pprojeto -h127.0.0.1 galvorix -e "SELECT COUNT(*) FROM funcao WHERE Funcao = '$name'")" = 1 ] || { echo "e2e: função not in the database"; exit 1; }
sql "INSERT INTO funcao (Funcao) VALUES ('Outra'); DELETE FROM funcao WHERE Funcao = '$name'"
for b in Salvar Excluir; do
  post FuncaoPage.aspx --data-urlencode "F_Funcao=$name 2" --data-urlencode "$(button $b)=$b"
  grep -q "<li>O registro n&#227;o existe mais.</li>" "$page" || { echo "e2e: $b on a função deleted meanwhile says nothing"; exit 1; }
done
[ "$(sql "SELECT GROUP_CONCAT(Funcao) FROM funcao")" = Outra ] || { echo "e2e: Salvar or Excluir changed another função"; exit 1; }

sql "DELETE FROM celulas; DELETE FROM supervisao; DELETE FROM cordenacao; DELETE FROM distrito; INSERT INTO distrito (Distrito, Distrito_Nome) VALUES (1, 'Centro'), (2, 'Norte');
  INSERT INTO cordenacao (Coordenacao, Coordenacao_Nome, Distrito) VALUES (1, 'C1', 1), (2, 'C2', 2); INSERT INTO supervisao (Supervisao, Supervisao_Nome, Coordenacao, Distrito) VALUES (3, 'S3', 2, 2)"
get CelulaPage.aspx
post CelulaPage.aspx --data-urlencode "$(button Novo)=Novo"
cell=(--data-urlencode F_Celula=77 --data-urlencode "F_Nome=Cel E2E" --data-urlencode ComboBox2=)
post CelulaPage.aspx "${cell[@]}" --data-urlencode ComboBox3=2 --data-urlencode ComboBox4= --data-urlencode ComboBox5=
[ "$(options ComboBox4)" = " 2 " ] && [ "$(text F_Nome)" = "Cel E2E" ] || { echo "e2e: the district's coordinations not refilled: $(options ComboBox4)"; exit 1; }
post CelulaPage.aspx "${cell[@]}" --data-urlencode ComboBox3=2 --data-urlencode ComboBox4=2 --data-urlencode ComboBox5=
[ "$(options ComboBox5)" = " 3 " ] || { echo "e2e: the coordination's supervisions not refilled: $(options ComboBox5)"; exit 1; }
post CelulaPage.aspx "${cell[@]}" --data-urlencode ComboBox3=2 --data-urlencode ComboBox4=2 --data-urlencode ComboBox5=3 --data-urlencode "$(button Salvar)=Salvar"
[ "$(sql "SELECT CONCAT_WS('/', Distrito, Coordenacao, Supervisao, COALESCE(NULLIF(Anfitriao, ''), '-')) FROM celulas WHERE Celula = 77")" = 2/2/3/- ] || { echo "e2e: cell not saved under its supervision with no host"; exit 1; }
[ "$(text F_CriandoPor)" = admin ] || { echo "e2e: the saved cell is not shown as stored"; exit 1; }
sql "UPDATE celulas SET CriadoEm = '2026-01-02 19:33:51' WHERE Celula = 77"
get CelulaPage.aspx
sql "INSERT INTO celulas (Celula, Nome, Distrito, Coordenacao, Supervisao) VALUES (76, 'Outra', 2, 2, 3)"
post CelulaPage.aspx --data-urlencode F_Celula=77 --data-urlencode "F_Nome=Cel E2E 2" --data-urlencode ComboBox2= --data-urlencode ComboBox3=2 --data-urlencode ComboBox4=2 --data-urlencode ComboBox5=3 --data-urlencode "$(button Salvar)=Salvar"
[ "$(sql "SELECT GROUP_CONCAT(CONCAT_WS('/', Celula, Nome, CriadoEm) ORDER BY Celula) FROM celulas")" = "76/Outra,77/Cel E2E 2/2026-01-02 19:33:51" ] || { echo "e2e: Salvar did not keep to the cell shown and its time: $(sql "SELECT Celula, Nome, CriadoEm FROM celulas")"; exit 1; }
for n in 76 77; do
  post CelulaPage.aspx --data-urlencode F_Celula=$n --data-urlencode "F_Nome=Cel E2E 3" --data-urlencode ComboBox2= --data-urlencode ComboBox3=2 --data-urlencode ComboBox4=2 --data-urlencode ComboBox5=3 --data-urlencode "$(button Salvar)=Salvar"
done
[ "$(sql "SELECT GROUP_CONCAT(CONCAT_WS('/', Celula, Nome) ORDER BY Celula) FROM celulas")" = "76/Outra,77/Cel E2E 3" ] || { echo "e2e: after a key refused by the database, Salvar did not keep to the cell shown: $(sql "SELECT Celula, Nome FROM celulas")"; exit 1; }
get DistritoPage.aspx
sql "INSERT INTO cordenacao (Coordenacao, Coordenacao_Nome, Distrito) VALUES (0, 'C0', 1)"
post DistritoPage.aspx --data-urlencode D_0_0=Excluir
[ "$(sql "SELECT GROUP_CONCAT(Coordenacao_Nome) FROM cordenacao WHERE Distrito = 1")" = C0 ] || { echo "e2e: the grid button did not delete the row shown"; exit 1; }
sql "INSERT INTO TB_CENTRO_CUSTO (CC_ID, CC_NOME) VALUES (1, 'CC1'), (2, 'CC2'); INSERT INTO TB_LANCAMENTO (LANC_TIPO, LANC_DESCRICAO, LANC_VALOR, LANC_PAGO, CC_ID) VALUES ('Despesa', 'PagA', 1, 0, 1), ('Despesa', 'PagB', 2, 0, 2)"
get ContasaPagarPage.aspx
post ContasaPagarPage.aspx --data-urlencode ComboBox4=2 --data-urlencode "$(button Filtrar)=Filtrar"
post ContasaPagarPage.aspx --data-urlencode ComboBox4=2 --data-urlencode "$(button Próximo)=x"
sed -n '/<h2>ContasaPagarPage_Grid1/,$p' "$page" | grep -q PagB && ! sed -n '/<h2>ContasaPagarPage_Grid1/,$p' "$page" | grep -q PagA || { echo "e2e: the payables list does not follow the cost centre shown"; exit 1; }
get HomePage.aspx
grep -q "AUX_VV_CENSO_BRIRIVIK.*TotalMembros" "$page" || { echo "e2e: HomePage does not show the census"; exit 1; }
get CCAbrirRelatorioPage.aspx
post CCAbrirRelatorioPage.aspx --data-urlencode ComboBox1=7 --data-urlencode "$(grep -o 'name="B_[0-9]*" value="Relat' "$page" | head -1 | sed 's/name="//;s/".*//')=x"
tr -d '\r\n\t' < "$page" | grep -c '<div id="ReportViewer1">200 {&quot;uri&quot;:&quot;[^&]*/Reports/.*<li>mesReferencia = 7</li>' >/dev/null || { echo "e2e: the report viewer shows no answer of the report service or no chosen month"; exit 1; }
echo "e2e: login, menu, receipt groups, FuncaoPage insert and record gone, CelulaPage cascading combos and record kept, DistritoPage grid row, payables filter, HomePage census and report viewer over HTTP ok"
