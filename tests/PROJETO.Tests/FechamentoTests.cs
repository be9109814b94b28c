/*
 * Drives the application's pages against two databases, galvorix and bradaTor, to check the
 * reference month and the monthly closing. Helpers delete and reseed the tables each test touches,
 * because every test shares the same databases. Each test builds a page through Site.Page, calls
 * Start, sets FieldValues and runs named processes, then reads rows back with scalar SQL. Steps
 * within a test depend on their order, since each process reads what the previous one wrote.
 */
using System;
using System.Linq;
using PROJETO;
using PROJETO.DataProviders;
using PROJETO.Pages;
using Xunit;

/// <summary>The monthly closing: the reference month and the closing at the state body,
/// bradaTor, through the pages and their processes, checked in galvorix and bradaTor.</summary>
public class FechamentoTests
{
	/// <summary>Both connections are read before a page is built (a built Page makes Mono read the web configuration).</summary>
	static FechamentoTests() { Site.Dao("galvorix"); Site.Dao("bradaTor"); }

	/// <summary>
	/// Queries galvorix unless another database is named, and converts the single scalar result to
	/// long.
	/// </summary>
	static long Count(string Sql, string Database = "galvorix") { return Convert.ToInt64(Site.Scalar(Sql, Database)); }

	/// <summary>The reference month mes/ano, the months in use given as "mes,ano,ativo".</summary>
	static void Months(int Mes, int Ano, params string[] Used)
	{
		var Dao = Site.Dao();
		Dao.Execute("DELETE FROM TB_MES_REFERENCIA");
		Dao.Execute("DELETE FROM TB_MESES_USADOS");
		// Values are concatenated into the SQL. Each Used string is inserted verbatim as a VALUES
		// list, so "2,2024,1" becomes VALUES (2,2024,1).
		Dao.Execute("INSERT INTO TB_MES_REFERENCIA (mesReferencia, anoReferencia) VALUES (" + Mes + ", " + Ano + ")");
		foreach (string U in Used) Dao.Execute("INSERT INTO TB_MESES_USADOS (mesReferencia, anoReferencia, mesAtivo) VALUES (" + U + ")");
	}

	[Fact]
	public void MesvigenteOpensTheReferenceMonthAndRefusesToOpenItTwice()
	{
		// Reference month March 2024, with January inactive and February active before the page
		// runs.
		Months(3, 2024, "1,2024,0", "2,2024,1");
		var Page = Site.Page<MesvigentePage>();
		Page.Start();
		Assert.Equal(3L, Page.Value("mesReferencia"));
		Assert.True(Page.RunProcess("Abrir mês vigente"), string.Join(";", Page.PageErrors.AllKeys.Select(K => Page.PageErrors[K])));
		// After opening, January and February are both 0 and March is added as the only active
		// month.
		Assert.Equal("1-2024:0 2-2024:0 3-2024:1", Site.Scalar("SELECT GROUP_CONCAT(CONCAT(mesReferencia, '-', anoReferencia, ':', mesAtivo) ORDER BY mesReferencia SEPARATOR ' ') FROM TB_MESES_USADOS"));
		Assert.Equal("Março", Assert.Single(Page.GridRows(Page.Grids.Single()).Rows.Cast<System.Data.DataRow>())["Mes"]);

		// Running the same process again must fail, and the page's Process error must mention a
		// duplicate.
		Assert.False(Page.RunProcess("Abrir mês vigente"));
		Assert.Contains("Duplicate", Page.PageErrors["Process"]);
		// This selects the mesAtivo value itself, not a count, so it checks that March stays
		// active after the failed second run.
		Assert.Equal(1L, Count("SELECT mesAtivo FROM TB_MESES_USADOS WHERE mesReferencia = 3"));
	}

	[Fact]
	public void ListaMesvigenteListsTheReferenceMonths()
	{
		Months(5, 2024);
		var Page = Site.Page<ListaMesvigentePage>();
		Page.Start();
		Assert.Equal(5L, Page.Value("mesReferencia"));
		Assert.Equal(2024L, Convert.ToInt64(Assert.Single(Page.GridRows(Page.Grids.Single()).Rows.Cast<System.Data.DataRow>())["anoReferencia"]));
	}

	[Fact]
	public void SelecionarMesChangesTheReferenceMonthThatTheSiteReads()
	{
		Months(3, 2024, "3,2024,1");
		var Page = Site.Page<PageSelecionarMes>();
		Page.Start();
		Page.FieldValues["mesReferencia"] = "11";
		Page.FieldValues["anoReferencia"] = "2023";
		Assert.True(Page.RunProcess("Alterar mês de referência"), string.Join(";", Page.PageErrors.AllKeys.Select(K => Page.PageErrors[K])));
		// Checks that the environment values the site reads were updated, not only the table.
		Assert.Equal(11L, EnvironmentVariable.galvorix.TB_MES_REFERENCIA.mesReferencia);
		Assert.Equal(2023L, EnvironmentVariable.galvorix.TB_MES_REFERENCIA.anoReferencia);
		Assert.Equal(11L, Page.Value("mesReferencia"));
	}

	/// <summary>March 2024 of church 0001 at galvorix: what it owes the national (group 4) and state (group 5) bodies;
	/// no closing rows at either database, but another church's report at the state body.</summary>
	static void Closing()
	{
		// March has entries of 45 (group 4) and 75 (group 5), 120 in all. The April entry of 10
		// must never be counted.
		Months(3, 2024);
		var Dao = Site.Dao();
		foreach (string Table in new[] { "igreja", "TB_LANCAMENTO", "TB_GRUPO_CATEGORIA", "TB_MESES_FECHAMENTO_IGREJA", "TB_REL_FECHAMENTO" }) Dao.Execute("DELETE FROM " + Table);
		Dao.Execute("INSERT INTO igreja (codigo, nome) VALUES ('0001', 'Igreja Local')");
		Dao.Execute("INSERT INTO TB_GRUPO_CATEGORIA VALUES (4, 'BRIRIVIK NACIONAL'), (5, 'BRIRIVIK AM')");
		Dao.Execute("INSERT INTO TB_LANCAMENTO (LANC_TIPO, LANC_VALOR, CAT_ID, CAT_NOME, GC_ID, mesReferencia, anoReferencia) VALUES "
			+ "('Despesa', 45, 1, 'NACIONAL 4,5%', 4, 3, 2024), ('Despesa', 75, 1, 'AM 7,5%', 5, 3, 2024), ('Despesa', 10, 1, 'AM 7,5%', 5, 4, 2024)");
		var State = Site.Dao("bradaTor");
		State.Execute("DELETE FROM TB_MESES_FECHAMENTO_IGREJA");
		State.Execute("DELETE FROM TB_REL_FECHAMENTO");
		// Another church's report at bradaTor shows whether deletions there stay limited to church
		// 0001.
		State.Execute("INSERT INTO TB_REL_FECHAMENTO (CAT_ID, GC_ID, mesReferencia, anoReferencia, codigoIgreja, VALORARECEBER) VALUES (1, 5, 3, 2024, '0002', 50)");
	}

	/// <summary>DataPageRelBRADATOR on a new record of church 0001, March 2024.</summary>
	static DataPageRelBRADATOR RelPage()
	{
		var Page = Site.Page<DataPageRelBRADATOR>();
		Page.Start();
		// New puts the page on an unsaved record; its key fields are then set by name.
		Page.New();
		Page.FieldValues["codigoIgreja"] = "0001";
		Page.FieldValues["mesReferencia"] = "3";
		Page.FieldValues["anoReferencia"] = "2024";
		return Page;
	}

	static void Run(DataPageRelBRADATOR Page, string Process)
	{
		// On failure, the message joins the process name and every page error.
		Assert.True(Page.RunProcess(Process), Process + ": " + string.Join(";", Page.PageErrors.AllKeys.Select(K => Page.PageErrors[K])));
	}

	[Fact]
	public void TheMonthIsOpenedAtTheStateBodyAndTakesTheLocalAmountToPay()
	{
		Closing();
		var Page = RelPage();
		Run(Page, "Abrir mês na BRIRIVIK AM");
		// The opened month at bradaTor starts with both flags at 0 and no amount, which COALESCE
		// prints as '-'.
		Assert.Equal("0001 Igreja Local Março 0 0 -", Site.Scalar("SELECT CONCAT_WS(' ', codigoIgreja, Igreja, ExtensoMes, EntregueIgreja, recebidoBRADATOR, COALESCE(VALORARECEBER, '-')) FROM TB_MESES_FECHAMENTO_IGREJA WHERE mesReferencia = 3 AND anoReferencia = 2024", "bradaTor"));
		Page.Navigate(FormPositioningEnum.First);
		Assert.Equal("0001", Page.Value("codigoIgreja"));
		var Anos = new Telerik.Web.UI.RadComboBox();
		// The year combo holds the single year that has a record.
		Assert.True(Page.FillCombo("ComboBox1", Anos, ""));
		Assert.Equal("2024", Assert.Single(Anos.Items).Value);

		Run(Page, "Lançar valores do mês (local)");
		// the keyless view's provider filters no record rather than failing
		Assert.Equal("1 = 2", new Processo_Lancar_Valores_MesFech_LocalProcessProvider(Page).ProvProcessoAtualizarrelLocalPreDefProvider.DataProvider.ProviderFilterExpression());
		// 45 + 75 = 120; the April 10 is excluded by month.
		Assert.Equal(120m, Site.Scalar("SELECT VALORARECEBER FROM TB_MESES_FECHAMENTO_IGREJA WHERE codigoIgreja = '0001' AND mesReferencia = 3 AND anoReferencia = 2024"));
		Run(Page, "Atualizar valor a pagar à sede");
		// The same 120 is copied to bradaTor, and the page field shows it too.
		Assert.Equal(120m, Site.Scalar("SELECT VALORARECEBER FROM TB_MESES_FECHAMENTO_IGREJA WHERE codigoIgreja = '0001' AND mesReferencia = 3", "bradaTor"));
		Assert.Equal(120.0, Convert.ToDouble(Page.Value("VALORARECEBER")));

		Run(Page, "Excluir mês (local)");
		// Deleting the local month removes the galvorix row but leaves the bradaTor copy.
		Assert.Equal(0L, Count("SELECT COUNT(*) FROM TB_MESES_FECHAMENTO_IGREJA"));
		Assert.Equal(1L, Count("SELECT COUNT(*) FROM TB_MESES_FECHAMENTO_IGREJA", "bradaTor"));
	}

	/// <summary>The closing report of church 0001, March 2024, in a database: group, amount due and payment id per row.</summary>
	static object Report(string Database)
	{
		// One row per group, in the form "GC_ID amount paymentId", with '-' where there is no
		// payment id.
		return Site.Scalar("SELECT GROUP_CONCAT(CONCAT_WS(' ', GC_ID, VALORARECEBER, COALESCE(idPAGAMENTO, '-')) ORDER BY GC_ID SEPARATOR ' ') FROM TB_REL_FECHAMENTO WHERE codigoIgreja = '0001' AND mesReferencia = 3 AND anoReferencia = 2024", Database);
	}

	[Fact]
	public void TheClosingReportIsSentToTheStateBodyAndDeletedThere()
	{
		Closing();
		// An existing group-5 row at bradaTor carries payment id PG1, which the local report is
		// expected to pick up.
		Site.Dao("bradaTor").Execute("INSERT INTO TB_REL_FECHAMENTO (CAT_ID, GC_ID, mesReferencia, anoReferencia, codigoIgreja, VALORARECEBER, VALORECEBIDO, idPAGAMENTO) VALUES (1, 5, 3, 2024, '0001', 70, 70, 'PG1')");
		var Page = RelPage();
		Run(Page, "Lançar relatório de fechamento (local)");
		// Group 4 has no match at bradaTor and gets '-'; group 5 takes PG1.
		Assert.Equal("4 45.00 - 5 75.00 PG1", Report("galvorix"));

		Run(Page, "Excluir relatório estadual");
		Assert.Equal(0L, Count("SELECT COUNT(*) FROM TB_REL_FECHAMENTO WHERE codigoIgreja = '0001'", "bradaTor"));
		Run(Page, "Enviar relatório à BRIRIVIK AM");
		// After the state rows are deleted and the report is sent, bradaTor holds exactly the
		// local report.
		Assert.Equal("4 45.00 - 5 75.00 PG1", Report("bradaTor"));
		Run(Page, "Excluir lançamento da igreja");
		Assert.Equal(0L, Count("SELECT COUNT(*) FROM TB_REL_FECHAMENTO WHERE codigoIgreja = '0001'", "bradaTor"));
		// Church 0002's row survives, so the deletion was scoped to church 0001.
		Assert.Equal(1L, Count("SELECT COUNT(*) FROM TB_REL_FECHAMENTO WHERE codigoIgreja = '0002'", "bradaTor"));

		// the local report is deleted by the month of the record shown
		Site.Dao("bradaTor").Execute("INSERT INTO TB_MESES_FECHAMENTO_IGREJA (codigoIgreja, mesReferencia, anoReferencia) VALUES ('0001', 3, 2024)");
		Page.Navigate(FormPositioningEnum.First);
		Run(Page, "Excluir relatório de fechamento (local)");
		// No church filter is applied here: every local report row must be gone.
		Assert.Equal(0L, Count("SELECT COUNT(*) FROM TB_REL_FECHAMENTO"));
	}

	[Fact]
	public void AnexarFechamentoMarksTheMonthDeliveredWithTheLocalAmount()
	{
		Closing();
		Site.Dao().Execute("INSERT INTO TB_MESES_FECHAMENTO_IGREJA (codigoIgreja, mesReferencia, anoReferencia, VALORARECEBER) VALUES ('0001', 3, 2024, 120)");
		Site.Dao("bradaTor").Execute("INSERT INTO TB_MESES_FECHAMENTO_IGREJA (codigoIgreja, mesReferencia, anoReferencia, EntregueIgreja) VALUES ('0001', 3, 2024, 0)");
		var Page = Site.Page<AnexarFechamentoPage>();
		Page.Start();
		// Empty attachments are enough for the save to succeed.
		Page.FieldValues["anexoRelatorio"] = "";
		Page.FieldValues["anexoOfx"] = "";
		Assert.True(Page.Save(), string.Join(";", Page.PageErrors.AllKeys.Select(K => Page.PageErrors[K])));
		// The save sets EntregueIgreja to 1, copies the local 120, and stamps dataEntregue with
		// today's date, which the comparison prints as 1.
		Assert.Equal("1 120.00 1", Site.Scalar("SELECT CONCAT_WS(' ', EntregueIgreja, VALORARECEBER, DATE(dataEntregue) = CURDATE()) FROM TB_MESES_FECHAMENTO_IGREJA", "bradaTor"));
	}

	[Fact]
	public void VisualizarArquivosShowsTheEntries()
	{
		Closing();
		var Page = Site.Page<VisualizarArquivosPage>();
		Page.Start();
		Assert.Equal("NACIONAL 4,5%", Page.Value("CAT_NOME"));
		Page.Navigate(FormPositioningEnum.Last);
		// The last record holds the April entry of 10, so the page lists entries outside the
		// reference month.
		Assert.Equal(10.0, Convert.ToDouble(Page.Value("LANC_VALOR")));
	}
}
