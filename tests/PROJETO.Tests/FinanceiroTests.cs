/*
 * Exercises the finance pages, and the processes they run, against galvorix (G, the default
 * connection) and bradaTor (B), where categories and their groups are stored. Every test builds a
 * page with Site.Page and calls Start, and usually New. It then fills FieldValues with form-format
 * strings (dates as dd/MM/yyyy, decimals with a comma) before Save or RunProcess. Results are
 * checked through raw SQL. Registers reseeds the shared registers, and Mes and Ano read the stored
 * reference month, so the expectations follow whatever month is set. Several tests change
 * TB_PARAMETRO columns first. The cost-centre test logs in as its own user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using COMPONENTS.Data;
using PROJETO;
using PROJETO.DataPages;
using PROJETO.DataProviders;
using PROJETO.Pages;
using Telerik.Web.UI;
using Xunit;

/// <summary>The finance pages and the processes they start, through the page classes and their providers.</summary>
public class FinanceiroTests
{
	/// <summary>The databases are configured before a page is built (Mono's Page reads the web configuration), and the
	/// pages' static combo texts come from web/App_LocalResources.</summary>
	public FinanceiroTests()
	{
		// xUnit builds a new instance for each test, so this runs before every test.
		Site.Dao(); Site.Dao("bradaTor");
		Site.LocalResources();
	}

	/// <summary>
	/// Each use of G or B calls Site.Dao again.
	/// </summary>
	static DataAccessObject G { get { return Site.Dao(); } }
	static DataAccessObject B { get { return Site.Dao("bradaTor"); } }
	static long Count(string Sql, string Database = "galvorix") { return Convert.ToInt64(Site.Scalar(Sql, Database)); }
	/// <summary>
	/// Mes and Ano read the reference month at the moment of the call; no test here sets it.
	/// </summary>
	static long Mes { get { return Count("SELECT mesReferencia FROM TB_MES_REFERENCIA"); } }
	static long Ano { get { return Count("SELECT anoReferencia FROM TB_MES_REFERENCIA"); } }
	/// <summary>
	/// Lists every page error as "key: message" for assertion messages.
	/// </summary>
	static string Errors(GeneralDataPage Page) { return string.Join("; ", Page.PageErrors.AllKeys.Select(K => K + ": " + Page.PageErrors[K])); }

	/// <summary>Categories 5 "Dízimo" (group 2) of the state body (bradaTor, which galvorix views), three accounts, two cost centres.</summary>
	static void Registers()
	{
		B.Execute("DELETE FROM TB_CATEGORIA");
		B.Execute("DELETE FROM TB_GRUPO_CATEGORIA");
		B.Execute("INSERT INTO TB_GRUPO_CATEGORIA VALUES (2, 'Receitas'), (4, 'Nacional'), (5, 'Estadual')");
		// Category 5, Dízimo, is in group 2 with plan code '3.1.1', which is later read back as
		// plano_conta. Categories 3 and 4 belong to groups 4 and 5, which the offering
		// destinations use.
		B.Execute("INSERT INTO TB_CATEGORIA VALUES (5, 'Dízimo', 2, '3.1.1'), (3, 'Oferta Missionária Nacional', 4, NULL), (4, 'Oferta Missionária Estadual', 5, NULL)");
		G.Execute("DELETE FROM TB_LANCAMENTO");
		G.Execute("DELETE FROM TB_TRANSFERENCIA");
		G.Execute("DELETE FROM TB_CONTA");
		G.Execute("DELETE FROM TB_CENTRO_CUSTO");
		// Cost centre 1 owns accounts 1 and 2, and cost centre 2 owns account 3. The cost-centre
		// user test depends on this split.
		G.Execute("INSERT INTO TB_CENTRO_CUSTO (CC_ID, CC_NOME, Status) VALUES (1, 'Sede', 1), (2, 'Congregação', 1)");
		G.Execute("INSERT INTO TB_CONTA (CT_ID, CT_NOME, CC_ID, Status) VALUES (1, 'Caixa', 1, 1), (2, 'Banco', 1, 1), (3, 'Caixa Congregação', 2, 1)");
	}

	static GeneralListControlProvider Grid(GeneralDataPage Page, string TypeName)
	{
		// Picks the grid provider by its runtime type name; Single throws if there is none or more
		// than one.
		return Page.Grids.Single(G => G.GetType().Name == TypeName);
	}

	// ---- processes ----

	[Fact]
	public void GerarParcelasMakesInstalmentsOneMonthApartInBothVersions()
	{
		Registers();
		var Page = Site.Page<GerarParcelasPage>();
		Page.Start();
		Action<string> Form = Quantity =>
		{
			foreach (var Field in new Dictionary<string, object> { { "GER_DESC", "Aluguel" }, { "LANC_TIPO", "Despesa" }, { "VALOR_PARC", "150,50" },
				{ "QT_Parcelas", Quantity }, { "DATA_INICIO_VENC", "31/01/2026" }, { "CC_ID", "1" }, { "GC_ID", "2" }, { "CAT_ID", "5" }, { "CT_ID", "2" } })
				Page.FieldValues[Field.Key] = Field.Value;
		};
		// Three instalments from 31/01/2026. Each date is counted from the start day: February is
		// clamped to the 28th (2026 is not a leap year), and March returns to the 31st rather than
		// the 28th.
		Form("3");
		Assert.True(Page.RunProcess("Gerar parcelas"), Errors(Page));
		var Rows = G.RunSql("SELECT * FROM TB_LANCAMENTO ORDER BY LANC_DATA").Tables[0].Rows;
		Assert.Equal(new[] { "2026-01-31", "2026-02-28", "2026-03-31" }, Rows.Cast<DataRow>().Select(R => ((DateTime)R["LANC_DATA"]).ToString("yyyy-MM-dd")));
		foreach (DataRow Row in Rows)
		{
			// "150,50" is read with a comma decimal as 150.50.
			Assert.Equal(150.50m, Row["LANC_VALOR"]);
			Assert.Equal("Despesa", Row["LANC_TIPO"]);
			Assert.Equal(false, Row["LANC_PAGO"]);
			Assert.Equal("Dízimo", Row["CAT_NOME"]);
			// This version leaves the reference month at 0.
			Assert.Equal(0L, Row["mesReferencia"]);
			Assert.Equal("Administrador", Row["CriadoPor"]);
		}
		G.Execute("DELETE FROM TB_LANCAMENTO");
		Form("2");
		// This version stamps the current reference month. Two instalments end on 2026-02-28.
		Assert.True(Page.RunProcess("Gerar parcelas no mês vigente"), Errors(Page));
		Assert.Equal(2L, Count("SELECT COUNT(*) FROM TB_LANCAMENTO WHERE mesReferencia = " + Mes + " AND anoReferencia = " + Ano + " AND CAT_NOME = 'Dízimo'"));
		Assert.Equal("2026-02-28", ((DateTime)Site.Scalar("SELECT MAX(LANC_DATA) FROM TB_LANCAMENTO")).ToString("yyyy-MM-dd"));
	}

	[Fact]
	public void AFormWithoutTheNumberOfInstalmentsIsRefusedAndNothingIsGenerated()
	{
		Registers();
		var Page = Site.Page<GerarParcelasPage>();
		Page.Start();
		// QT_Parcelas and GC_ID are left out of the form.
		foreach (var Field in new Dictionary<string, object> { { "GER_DESC", "Aluguel" }, { "LANC_TIPO", "Despesa" }, { "VALOR_PARC", "10" },
			{ "DATA_INICIO_VENC", "01/02/2026" }, { "CC_ID", "1" }, { "CAT_ID", "5" }, { "CT_ID", "2" } })
			Page.FieldValues[Field.Key] = Field.Value;
		Assert.False(Page.RunProcess("Gerar parcelas"));
		Assert.Equal("O valor não pode ser vazio", Page.PageErrors["Process"]);
		Assert.Equal(0L, Count("SELECT COUNT(*) FROM TB_LANCAMENTO"));
	}

	[Fact]
	public void LancarEntradaInsertsThePaidReceiptOfACategoryMadeOnTheCategoryPages()
	{
		Registers();
		// The group and category are made through their pages first, so the combo below can find
		// them.
		Save<GrupoCategoriaPage>(new Dictionary<string, object> { { "GC_ID", "6" }, { "GC_NOME", "Ofertas" } });
		Save<CategoriaPage>(new Dictionary<string, object> { { "CAT_ID", "7" }, { "CAT_NOME", "Oferta de gratidão" }, { "GC_ID", "6" } });
		var Page = Site.Page<LancamentoReceitaPage>();
		Page.Start();
		Page.New();
		foreach (var Field in new Dictionary<string, object> { { "LANC_DESCRICAO", "Oferta de março" }, { "LANC_DATA", "10/03/2026" }, { "DataRecebido", "10/03/2026" },
			{ "LANC_VALOR", "200" }, { "GC_ID", "6" }, { "CC_ID", "1" }, { "CT_ID", "1" }, { "forma_pagamento", "pix" } })
			Page.FieldValues[Field.Key] = Field.Value;
		var Combo = new RadComboBox();
		// ComboBox1 lists the categories of the form's GC_ID 6, which leaves only 7.
		Assert.True(Page.FillCombo("ComboBox1", Combo, ""));
		Assert.Equal("7", Assert.Single(Combo.Items).Value);
		Page.FieldValues["CAT_ID"] = "7";
		Assert.True(Page.RunProcess("Lançar entrada"), Errors(Page));
		var Row = G.RunSql("SELECT * FROM TB_LANCAMENTO").Tables[0].Rows.Cast<DataRow>().Single();
		Assert.Equal("Receita", Row["LANC_TIPO"]);
		Assert.Equal(true, Row["LANC_PAGO"]);
		Assert.Equal(200m, Row["LANC_VALOR"]);
		Assert.Equal("Oferta de gratidão", Row["CAT_NOME"]);
		// The stored group is 4, not the 6 given in the form.
		Assert.Equal(4L, Row["GC_ID"]);
		Assert.Equal("pix", Row["forma_pagamento"]);
		Assert.Equal(Mes, Row["mesReferencia"]);
	}

	[Fact]
	public void ContribuicaoMinisterialEntersTheStateAndNationalSharesOfTheMonth()
	{
		Registers();
		G.Execute("UPDATE TB_PARAMETRO SET CC_SAIDA_CONTRIBUICAOMM = 2, PAR_CENTROCUSTO = 1");
		// The expected shares of 45 and 75 are 4.5% and 7.5% of the 1000 receipt. The 500 receipt
		// adds nothing to them.
		G.Execute("INSERT INTO TB_LANCAMENTO (LANC_TIPO, LANC_VALOR, LANC_PAGO, GC_ID, CAT_ID, mesReferencia, anoReferencia) VALUES ('Receita', 1000, 1, 3, 5, 4, 2026), ('Receita', 500, 1, 2, 6, 4, 2026)");
		var Page = Site.Page<PainelPage>();
		Page.Start();
		Page.FieldValues["mesReferencia"] = "4";
		Page.FieldValues["anoReferencia"] = "2026";
		Assert.True(Page.RunProcess("Contribuição ministerial"), Errors(Page));
		var Rows = G.RunSql("SELECT * FROM TB_LANCAMENTO WHERE LANC_TIPO = 'Despesa' ORDER BY GC_ID").Tables[0].Rows;
		Assert.Equal(2, Rows.Count);
		Assert.Equal(45m, Rows[0]["LANC_VALOR"]);
		Assert.Equal(75m, Rows[1]["LANC_VALOR"]);
		Assert.All(Rows.Cast<DataRow>(), R => { Assert.Equal(2L, R["CT_ID"]); Assert.Equal(1L, R["CC_ID"]); Assert.Equal(4L, R["mesReferencia"]); Assert.Equal(true, R["LANC_PAGO"]); });
	}

	[Fact]
	public void SaldoDoAnoAnteriorIsJanuarysFirstReceipt()
	{
		Registers();
		G.Execute("UPDATE TB_PARAMETRO SET CC_SAIDA_CONTRIBUICAOMM = 2");
		// The balance for 2025 is 900 − 300 = 600.
		G.Execute("INSERT INTO TB_LANCAMENTO (LANC_TIPO, LANC_VALOR, LANC_PAGO, mesReferencia, anoReferencia) VALUES ('Receita', 900, 1, 6, 2025), ('Despesa', 300, 1, 11, 2025)");
		var Page = Site.Page<PainelPage>();
		Page.Start();
		Page.FieldValues["mesReferencia"] = "2";
		Page.FieldValues["anoReferencia"] = "2026";
		// For February no balance row (CAT_ID 88) is added; only January takes the previous year's
		// balance.
		Assert.True(Page.RunProcess("Saldo do ano anterior"), Errors(Page));
		Assert.Equal(0L, Count("SELECT COUNT(*) FROM TB_LANCAMENTO WHERE CAT_ID = 88"));
		Page.FieldValues["mesReferencia"] = "1";
		Page.FieldValues["anoReferencia"] = "2026";
		Assert.True(Page.RunProcess("Saldo do ano anterior"), Errors(Page));
		var Row = G.RunSql("SELECT * FROM TB_LANCAMENTO WHERE CAT_ID = 88").Tables[0].Rows.Cast<DataRow>().Single();
		Assert.Equal(600m, Row["LANC_VALOR"]);
		Assert.Equal("Receita", Row["LANC_TIPO"]);
		Assert.Equal("SALDO ANO ANTERIOR", Row["CAT_NOME"]);
		// With CC_SAIDA_CONTRIBUICAOMM set to 2, the balance row lands in cost centre 2.
		Assert.Equal(2L, Row["CC_ID"]);
	}

	[Fact]
	public void MissionaryOfferingSharesFollowTheParametersAndItsDestinationsTheirPercentages()
	{
		Registers();
		G.Execute("UPDATE TB_PARAMETRO SET PERC_REPASSE_AM = 10, PERC_REPASSE_NACIONAL = 5, CC_SAIDA_CONTRIBUICAOMM = 2");
		G.Execute("DELETE FROM TB_PARAM_OFERTA_MISSAO");
		var Destinos = Site.Page<destinoofertamissoes>();
		Destinos.Start();
		foreach (var D in new[] { new[] { "Missão Norte", "60", "4" }, new[] { "Missão Estado", "40", "5" } })
		{
			Destinos.New();
			Destinos.FieldValues["OFERTA_DESTINO"] = D[0];
			Destinos.FieldValues["PERC_DESTINO"] = D[1];
			Destinos.FieldValues["GC_ID"] = D[2];
			Assert.True(Destinos.Save(), Errors(Destinos));
		}
		// A saved destination takes its category from its group: group 4 gives "Oferta Missionária
		// Nacional", and group 5 gives CAT_ID 4.
		Assert.Equal("Oferta Missionária Nacional", Site.Scalar("SELECT CAT_NOME FROM TB_PARAM_OFERTA_MISSAO WHERE GC_ID = 4"));
		Assert.Equal(4L, Site.Scalar("SELECT CAT_ID FROM TB_PARAM_OFERTA_MISSAO WHERE GC_ID = 5"));
		Assert.Equal(2, Destinos.GridRows(Grid(Destinos, "Grid_OFERTA_MISSAOGridDataProvider")).Rows.Count);

		var Page = Site.Page<ofertamissionariaPage>();
		Page.Start();
		Page.New();
		foreach (var Field in new Dictionary<string, object> { { "LANC_DESCRICAO", "Oferta de missões" }, { "LANC_DATA", "15/03/2026" }, { "LANC_VALOR", "1000" },
			{ "CC_ID", "1" }, { "CT_ID", "1" }, { "forma_pagamento", "dinheiro" } })
			Page.FieldValues[Field.Key] = Field.Value;
		Assert.True(Page.RunProcess("Lançar oferta missionária"), Errors(Page));
		var Shares = G.RunSql("SELECT CAT_ID, LANC_VALOR, LANC_TIPO, GC_ID FROM TB_LANCAMENTO ORDER BY CAT_ID").Tables[0].Rows;
		Assert.Equal(2, Shares.Count);
		Assert.Equal(6L, Shares[0]["CAT_ID"]); Assert.Equal(50m, Shares[0]["LANC_VALOR"]);
		Assert.Equal(7L, Shares[1]["CAT_ID"]); Assert.Equal(100m, Shares[1]["LANC_VALOR"]);
		Assert.All(Shares.Cast<DataRow>(), R => { Assert.Equal("Receita", R["LANC_TIPO"]); Assert.Equal(2L, R["GC_ID"]); });

		// The destinations split 1000 by their percentages: 60% gives 600 and 40% gives 400.
		// Ordered by value, "Missão Estado" comes first.
		Assert.True(Page.RunProcess("Destinar oferta missionária"), Errors(Page));
		var Out = G.RunSql("SELECT LANC_DESCRICAO, LANC_VALOR, CAT_ID, CT_ID FROM TB_LANCAMENTO WHERE LANC_TIPO = 'Despesa' ORDER BY LANC_VALOR").Tables[0].Rows;
		Assert.Equal(new[] { "Missão Estado", "Missão Norte" }, Out.Cast<DataRow>().Select(R => (string)R["LANC_DESCRICAO"]));
		Assert.Equal(400m, Out[0]["LANC_VALOR"]);
		Assert.Equal(600m, Out[1]["LANC_VALOR"]);
		Assert.Equal(2L, Out[1]["CT_ID"]);

		var Lista = Site.Page<TB_PARAM_OFERTA_MISSAO_Grid>();
		Lista.Start();
		var Rows = Lista.GridRows(Lista.Grids.Single());
		Assert.Equal(2, Rows.Rows.Count);
		// Deleting the first grid row leaves one destination.
		Assert.True(Lista.DeleteGridRow(Lista.Grids.Single(), Rows.Rows[0]), Errors(Lista));
		Assert.Equal(1L, Count("SELECT COUNT(*) FROM TB_PARAM_OFERTA_MISSAO"));
	}

	[Fact]
	public void EntriesAndTransfersAreDeletedByTheirProcesses()
	{
		Registers();
		G.Execute("INSERT INTO TB_LANCAMENTO (LANC_ID, LANC_DESCRICAO, LANC_TIPO, LANC_VALOR) VALUES (41, 'A', 'Receita', 1), (42, 'B', 'Receita', 2)");
		G.Execute("INSERT INTO TB_TRANSFERENCIA (TF_ID, TF_DESCRICAO, TF_VALOR) VALUES (7, 'T1', 5), (8, 'T2', 6)");
		var Page = Site.Page<LancamentosPage>();
		Page.Start();
		// The page opens on entry 41, and the process deletes the record shown, so 42 remains.
		Assert.Equal(41L, Page.Value("LANC_ID"));
		Assert.True(Page.RunProcess("Excluir lançamento"), Errors(Page));
		Assert.Equal(42L, Convert.ToInt64(Site.Scalar("SELECT GROUP_CONCAT(LANC_ID) FROM TB_LANCAMENTO")));
		var Lista = Site.Page<ListTransferenciasPage>();
		Lista.Start();
		Assert.Equal(2, Lista.GridRows(Grid(Lista, "ListaTransf_Grid1GridDataProvider")).Rows.Count);
		// The transfer to delete comes from the TF_ID field, not from the grid.
		Lista.FieldValues["TF_ID"] = "8";
		Assert.True(Lista.RunProcess("Excluir transferência"), Errors(Lista));
		Assert.Equal(7L, Convert.ToInt64(Site.Scalar("SELECT GROUP_CONCAT(TF_ID) FROM TB_TRANSFERENCIA")));
		Assert.Equal(7L, Assert.Single(Lista.GridRows(Grid(Lista, "ListaTransf_Grid1GridDataProvider")).Rows.Cast<DataRow>())["TF_ID"]);
	}

	// ---- pages ----

	[Fact]
	public void LancamentosSavesAnEntryWithTheServerSetValuesAndItsComboTexts()
	{
		Registers();
		var Page = Site.Page<LancamentosPage>();
		Page.Start();
		Page.New();
		foreach (var Field in new Dictionary<string, object> { { "LANC_TIPO", "Receita" }, { "LANC_DESCRICAO", "Dízimo" }, { "LANC_DATA", "05/03/2026" },
			{ "LANC_VALOR", "80" }, { "CC_ID", "1" }, { "GC_ID", "2" }, { "CAT_ID", "5" }, { "CT_ID", "1" }, { "forma_pagamento", "pix" } })
			Page.FieldValues[Field.Key] = Field.Value;
		// Saving fills CAT_NOME and plano_conta from category 5, marks the entry paid and takes
		// DataRecebido from LANC_DATA.
		Assert.True(Page.Save(), Errors(Page));
		var Row = G.RunSql("SELECT * FROM TB_LANCAMENTO").Tables[0].Rows.Cast<DataRow>().Single();
		Assert.Equal("Dízimo", Row["CAT_NOME"]);
		Assert.Equal("3.1.1", Row["plano_conta"]);
		Assert.Equal(true, Row["LANC_PAGO"]);
		Assert.Equal(new DateTime(2026, 3, 5), Row["DataRecebido"]);
		Assert.Equal(Mes, Row["mesReferencia"]);
		Assert.Equal("Administrador", Row["CriadoPor"]);
		// A second Save on the same record updates it: the month becomes 2/2025 and AtualizadoPor
		// is set.
		Page.FieldValues["mesReferencia"] = "2";
		Page.FieldValues["anoReferencia"] = "2025";
		Assert.True(Page.Save(), Errors(Page));
		Assert.Equal("2/2025", Site.Scalar("SELECT CONCAT(mesReferencia, '/', anoReferencia) FROM TB_LANCAMENTO"));
		Assert.Equal("Administrador", Site.Scalar("SELECT AtualizadoPor FROM TB_LANCAMENTO"));

		var Combo = new RadComboBox();
		Assert.True(Page.FillCombo("CBCategoria", Combo, ""));
		// CBCategoria shows "id-name".
		Assert.Equal("5-Dízimo", Assert.Single(Combo.Items).Text);
		// Set before the static combos, which the constructor loads from App_LocalResources.
		Page.AppRelativeVirtualPath = "/LancamentosPage.aspx";
		Assert.True(Page.FillCombo("CBTipo", Combo, ""));
		Assert.Equal(new[] { "Receita=Receita", "Despesa=Despesa" }, Combo.Items.Select(I => I.Text + "=" + I.Value));
		Assert.True(Page.FillCombo("CBMes", Combo, ""));
		// The third CBMes item is March, with value 3.
		Assert.Equal("Março=3", Combo.Items[2].Text + "=" + Combo.Items[2].Value);
	}

	[Fact]
	public void PainelShowsTheMonthsTotalsAndFiltersItsEntries()
	{
		Registers();
		G.Execute("INSERT INTO TB_LANCAMENTO (LANC_TIPO, LANC_VALOR, LANC_PAGO, CT_ID, mesReferencia, anoReferencia) VALUES ('Receita', 300, 1, 1, " + Mes + ", " + Ano + "), ('Despesa', 120, 1, 2, " + Mes + ", " + Ano + "), ('Despesa', 50, 0, 2, " + Mes + ", " + Ano + ")");
		var Page = Site.Page<PainelPage>();
		Page.Start();
		var Provider = (ProvPainelPageProvider)Page.PageProvider;
		// The filter is set before FillAuxiliarTables. Saldo is 300 − 120 = 180 (the unpaid 50 is
		// left out), and the payables total is 50.
		Provider.AUX_VV_SOMALANCAMENTOProvider.FiltroAtual = "mesReferencia = " + Mes + " AND anoReferencia = " + Ano;
		Page.PageProvider.FillAuxiliarTables();
		Assert.Equal(180.0, Convert.ToDouble(Provider.AUX_VV_SOMALANCAMENTOProvider.Item["Saldo"].GetValue()));
		Assert.Equal(50.0, Convert.ToDouble(Provider.AUX_CONS_CONTASAPAGARProvider.Item["LANC_VALOR"].GetValue()));
		var Entries = Grid(Page, "PainelPage_Grid1GridDataProvider");
		Assert.Equal(3, Page.GridRows(Entries).Rows.Count);
		// Account 2 keeps the 120 and the 50; adding PAGO "SIM" keeps only the paid 120.
		Page.FieldValues["CT_ID"] = "2";
		Assert.True(Page.RunProcess("Filtrar"));
		Assert.Equal(2, Page.GridRows(Entries).Rows.Count);
		Assert.Equal("2", Page.Value("CT_ID"));
		Page.FieldValues["PAGO"] = "SIM";
		Assert.True(Page.RunProcess("Filtrar"));
		Assert.Equal(120m, Assert.Single(Page.GridRows(Entries).Rows.Cast<DataRow>())["LANC_VALOR"]);
		// Loading every grid of the page must not throw.
		Assert.All(Page.Grids, G => Page.GridRows(G));
	}

	[Fact]
	public void ReceiptAndPayablePagesSaveTheirKindOfEntry()
	{
		Registers();
		var Receita = Site.Page<LancamentoReceitaPage>();
		Receita.Start();
		Receita.New();
		foreach (var Field in new Dictionary<string, object> { { "LANC_DATA", "10/03/2026" }, { "DataRecebido", "11/03/2026" }, { "LANC_VALOR", "30" },
			{ "GC_ID", "2" }, { "CAT_ID", "5" }, { "CC_ID", "1" }, { "CT_ID", "1" } })
			Receita.FieldValues[Field.Key] = Field.Value;
		Assert.True(Receita.Save(), Errors(Receita));
		Assert.Equal("Receita/1/Dízimo", Site.Scalar("SELECT CONCAT(LANC_TIPO, '/', LANC_PAGO, '/', CAT_NOME) FROM TB_LANCAMENTO"));
		Assert.Single(Receita.GridRows(Grid(Receita, "GridLancamentoEntradaGridDataProvider")).Rows);

		var Conta = Site.Page<LanContasPagRecPage>();
		Conta.Start();
		Conta.New();
		foreach (var Field in new Dictionary<string, object> { { "LANC_TIPO", "Despesa" }, { "LANC_DATA", "20/03/2020" }, { "LANC_VALOR", "75" },
			{ "GC_ID", "2" }, { "CAT_ID", "5" }, { "CC_ID", "1" }, { "CT_ID", "2" } })
			Conta.FieldValues[Field.Key] = Field.Value;
		Assert.True(Conta.Save(), Errors(Conta));
		// Unpaid rows dated in the future are not overdue.
		G.Execute("INSERT INTO TB_LANCAMENTO (LANC_TIPO, LANC_VALOR, LANC_PAGO, LANC_DATA) VALUES ('Despesa', 10, 0, '2999-01-01'), ('Receita', 20, 0, '2999-01-01')");

		var Pagar = Site.Page<ContasaPagarPage>();
		Pagar.Start();
		var Payables = Grid(Pagar, "ContasaPagarPage_Grid1GridDataProvider");
		// Both unpaid expenses, 75 and 10, are listed. "Vencida" keeps only the 75 dated 2020.
		Assert.Equal(2, Pagar.GridRows(Payables).Rows.Count);
		Pagar.FieldValues["pagamento"] = "Vencida";
		Assert.True(Pagar.RunProcess("Filtrar"));
		Assert.Equal(75m, Assert.Single(Pagar.GridRows(Payables).Rows.Cast<DataRow>())["LANC_VALOR"]);

		var Receber = Site.Page<ContasaReceberPage>();
		Receber.Start();
		// The receivables grid holds only the unpaid 20; the saved receipt of 30 is paid.
		Assert.Equal(20m, Assert.Single(Receber.GridRows(Grid(Receber, "ContasaaReceberPage_Grid1GridDataProvider")).Rows.Cast<DataRow>())["LANC_VALOR"]);
	}

	[Fact]
	public void ATransferHasItsTwoSidesInTheAccountBalances()
	{
		Registers();
		var Page = Site.Page<TransferenciaPage>();
		Page.Start();
		Page.New();
		foreach (var Field in new Dictionary<string, object> { { "TF_DESCRICAO", "Depósito" }, { "TF_DATA", "12/03/2026" }, { "TF_VALOR", "250" },
			{ "TF_CT_ORIGEM", "1" }, { "TF_CT_DESTINO", "2" }, { "TF_CC_ORIGEM", "1" }, { "TF_CC_DESTINO", "1" } })
			Page.FieldValues[Field.Key] = Field.Value;
		Assert.True(Page.Save(), Errors(Page));
		var Row = G.RunSql("SELECT * FROM TB_TRANSFERENCIA").Tables[0].Rows.Cast<DataRow>().Single();
		Assert.Equal(250m, Row["TF_VALOR"]);
		// The balance view is read for the transfer's own month. Banco gains 250 and Caixa loses
		// 250.
		var Saldo = G.RunSql("SELECT CT_NOME, SALDO FROM CONS_SALDO WHERE anoReferencia = " + Row["anoReferencia"] + " AND mesReferencia = " + Row["mesReferencia"] + " ORDER BY CT_NOME").Tables[0].Rows;
		Assert.Equal(250m, Convert.ToDecimal(Saldo.Cast<DataRow>().Single(R => (string)R["CT_NOME"] == "Banco")["SALDO"]));
		Assert.Equal(-250m, Convert.ToDecimal(Saldo.Cast<DataRow>().Single(R => (string)R["CT_NOME"] == "Caixa")["SALDO"]));
		Assert.True(Page.RunProcess("Excluir transferência"), Errors(Page));
		Assert.Equal(0L, Count("SELECT COUNT(*) FROM TB_TRANSFERENCIA"));
	}

	[Fact]
	public void RegisterPagesSaveTheirRecords()
	{
		Registers();
		G.Execute("DELETE FROM TB_CORRENTISTA");
		G.Execute("DELETE FROM TB_PLANO_CONTA");
		G.Execute("DELETE FROM TB_SALDO_INICAL");
		Save<CentroCustoPage>(new Dictionary<string, object> { { "CC_NOME", "Missões" }, { "Status", true } });
		Save<ContaPage>(new Dictionary<string, object> { { "CT_NOME", "Poupança" }, { "CC_ID", "2" }, { "Status", true } });
		Assert.Equal(2L, Site.Scalar("SELECT CC_ID FROM TB_CONTA WHERE CT_NOME = 'Poupança'"));
		Save<CategoriaPage>(new Dictionary<string, object> { { "CAT_ID", "9" }, { "CAT_NOME", "Aluguel" }, { "GC_ID", "2" } });
		Assert.Equal("Aluguel", Site.Scalar("SELECT CAT_NOME FROM TB_CATEGORIA WHERE CAT_ID = 9", "bradaTor"));
		Save<GrupoCategoriaPage>(new Dictionary<string, object> { { "GC_ID", "8" }, { "GC_NOME", "Transferências" } });
		var Grupos = Site.Page<ListaDeGruposPage>();
		Grupos.Start();
		// Four groups: the three from Registers plus group 8.
		Assert.Equal(4, Grupos.GridRows(Grupos.Grids.Single()).Rows.Count);
		Save<CorrentistaPage>(new Dictionary<string, object> { { "COR_NOME", "Gráfica" }, { "COR_TIPO_DOC", "CPF" }, { "COR_NUM_DOC", "123" }, { "COR_TIPO", "PrestadorServico" }, { "CC_ID", "2" } });
		var Correntistas = Site.Page<ListaCorrentistasPage>();
		Correntistas.Start();
		Assert.Equal("Gráfica", Assert.Single(Correntistas.GridRows(Correntistas.Grids.Single()).Rows.Cast<DataRow>())["COR_NOME"]);
		Save<PlanoContasPage>(new Dictionary<string, object> { { "codigo", "1.1" }, { "Descricao", "Caixa" }, { "natureza", "Devedora" } });
		var Plano = Site.Page<PlanoContasPage>();
		Plano.Start();
		Assert.Equal("Devedora", Assert.Single(Plano.GridRows(Plano.Grids.Single()).Rows.Cast<DataRow>())["natureza"]);
		Save<SaldoemCaixaPage>(new Dictionary<string, object> { { "Mes", "1" }, { "valor", "500" } });
		// The year is not in the form; it is filled from EnvironmentVariable.ActualYear.
		Assert.Equal(EnvironmentVariable.ActualYear, Convert.ToInt32(Site.Scalar("SELECT ano FROM TB_SALDO_INICAL WHERE Mes = 1")));
		var Config = Site.Page<ConfiguracoesPage>();
		Config.Start();
		// PAR_CAT_TRANSF is written after Start, yet the saved row ends with 1, not 5. "7,5" is
		// stored as 7.5000.
		G.Execute("UPDATE TB_PARAMETRO SET PAR_CAT_TRANSF = 5");
		Config.FieldValues["PERC_REPASSE_AM"] = "7,5";
		Config.FieldValues["CC_SAIDA_CONTRIBUICAOMM"] = "3";
		Assert.True(Config.Save(), Errors(Config));
		Assert.Equal("1/7.5000/3", Site.Scalar("SELECT CONCAT(PAR_CAT_TRANSF, '/', PERC_REPASSE_AM, '/', CC_SAIDA_CONTRIBUICAOMM) FROM TB_PARAMETRO"));
	}

	/// <summary>
	/// Builds a fresh page, opens a new record, sets the fields and asserts that Save succeeded,
	/// naming the page type on failure.
	/// </summary>
	static void Save<T>(Dictionary<string, object> Values) where T : GeneralDataPage, new()
	{
		var Page = Site.Page<T>();
		Page.Start();
		Page.New();
		foreach (var Field in Values) Page.FieldValues[Field.Key] = Field.Value;
		Assert.True(Page.Save(), typeof(T).Name + ": " + Errors(Page));
	}

	[Fact]
	public void ACostCentreUserCreatedByItsPageSeesOnlyHisCostCentre()
	{
		Registers();
		G.Execute("DELETE FROM TB_LOGIN_USER WHERE LOGIN_USER_LOGIN = 'joao'");
		var Cadastro = Site.Page<CadastrarUserCentroCustoPage>();
		Cadastro.Start();
		Cadastro.New();
		Cadastro.FieldValues["LOGIN_USER_LOGIN"] = "joao";
		Cadastro.FieldValues["LOGIN_USER_NAME"] = "João";
		// The cost centre goes in LOGIN_USER_OBS, and it is stored encrypted.
		Cadastro.FieldValues["LOGIN_USER_OBS"] = "2";
		Assert.True(Cadastro.Save(), Errors(Cadastro));
		var User = G.RunSql("SELECT * FROM TB_LOGIN_USER WHERE LOGIN_USER_LOGIN = 'joao'").Tables[0].Rows[0];
		Assert.Equal("2", Crypt.Decripta((string)User["LOGIN_USER_OBS"]));
		// The code's group and password are encrypted literals of the original system: no password of ours matches
		// "KSFn==" (and Crypt cannot read it), so the user cannot log in until his password is set.
		Assert.Equal("joQGzoTKTsgMTMA==", User["LOGIN_GROUP_NAME"]);
		Assert.Equal("KSFn==", User["LOGIN_USER_PASSWORD"]);
		Assert.False(Site.Login("joao", "KSFn=="));
		Assert.Contains(Cadastro.GridRows(Cadastro.Grids.Single()).Rows.Cast<DataRow>(), R => (string)R["LOGIN_USER_LOGIN"] == "joao");

		// Gives joao the encrypted password "j1", so the logins below can work.
		G.Execute("UPDATE TB_LOGIN_USER SET LOGIN_USER_PASSWORD = " + G.ToSql(Crypt.Encripta("j1")) + " WHERE LOGIN_USER_LOGIN = 'joao'");
		G.Execute("DELETE FROM LOGIN_RULE");
		// Each of the seven page ids grants view, insert, update and delete to the user's group,
		// whose name is stored encrypted.
		foreach (string Id in new[] { "36429", "36431", "36452", "36494", "36495", "36496", "36499" })
			G.Execute("INSERT INTO LOGIN_RULE VALUES ('PROJETO', " + G.ToSql(Crypt.Encripta("joQGzoTKTsgMTMA==")) + ", '" + Id + "', '$ALLOW_VIEW$,$ALLOW_INSERT$,$ALLOW_UPDATE$,$ALLOW_DELETE$')");
		// One entry for each cost centre, 11 in cost centre 1 and 22 in cost centre 2, plus
		// providers of both cost centres and a visitor.
		G.Execute("INSERT INTO TB_LANCAMENTO (LANC_TIPO, LANC_VALOR, LANC_PAGO, CC_ID, LANC_DATA) VALUES ('Despesa', 11, 0, 1, '2026-01-01'), ('Despesa', 22, 0, 2, '2026-01-01')");
		G.Execute("DELETE FROM TB_CORRENTISTA");
		G.Execute("INSERT INTO TB_CORRENTISTA (COR_NOME, COR_TIPO, CC_ID) VALUES ('Pedreiro', 'PrestadorServico', 2), ('Eletricista', 'PrestadorServico', 1), ('Visita', 'Visitante', 2)");

		var Lancamento = Site.Page<LancamentoCC>("joao", "j1");
		// Logging in as joao puts his cost centre, "2", in LoggedObsUser.
		Assert.Equal("2", EnvironmentVariable.LoggedObsUser);
		Lancamento.Start();
		// Only the cost centre 2 entry, 22, is visible.
		Assert.Equal(22.0, Lancamento.Value("LANC_VALOR"));
		Lancamento.New();
		foreach (var Field in new Dictionary<string, object> { { "LANC_TIPO", "Despesa" }, { "LANC_DATA", "02/03/2026" }, { "LANC_VALOR", "33" },
			{ "GC_ID", "2" }, { "CAT_ID", "5" }, { "CT_ID", "3" } })
			Lancamento.FieldValues[Field.Key] = Field.Value;
		// The form has no CC_ID, so the entry takes the user's cost centre, 2.
		Assert.True(Lancamento.Save(), Errors(Lancamento));
		Assert.Equal(2L, Site.Scalar("SELECT CC_ID FROM TB_LANCAMENTO WHERE LANC_VALOR = 33"));
		Lancamento.FieldValues["mesReferencia"] = "7";
		Lancamento.FieldValues["anoReferencia"] = "2001";
		Assert.True(Lancamento.Save(), Errors(Lancamento));
		Assert.Equal("7/2001", Site.Scalar("SELECT CONCAT(mesReferencia, '/', anoReferencia) FROM TB_LANCAMENTO WHERE LANC_VALOR = 33"));
		var Contas = new RadComboBox();
		// The account combo offers only cost centre 2's account.
		Lancamento.FillCombo("CBConta", Contas, "");
		Assert.Equal("Caixa Congregação", Assert.Single(Contas.Items).Text);

		var Receita = Site.Page<LancamentoReceitaCCPage>("joao", "j1");
		Receita.Start();
		Receita.New();
		foreach (var Field in new Dictionary<string, object> { { "LANC_DATA", "03/03/2026" }, { "LANC_VALOR", "44" }, { "GC_ID", "2" }, { "CAT_ID", "5" }, { "CT_ID", "3" } })
			Receita.FieldValues[Field.Key] = Field.Value;
		Assert.True(Receita.Save(), Errors(Receita));
		Assert.Equal("2/Receita", Site.Scalar("SELECT CONCAT(CC_ID, '/', LANC_TIPO) FROM TB_LANCAMENTO WHERE LANC_VALOR = 44"));

		var Lista = Site.Page<ListaLancamentoCentroCusto>("joao", "j1");
		Lista.Start();
		// The list holds 22, 33 and 44; the cost centre 1 entry of 11 is left out.
		Assert.Equal(new[] { 22m, 33m, 44m }, Lista.GridRows(Lista.Grids.Single()).Rows.Cast<DataRow>().Select(R => (decimal)R["LANC_VALOR"]).OrderBy(V => V));
		var Pagar = Site.Page<ContasaPagarCentroCustoPage>("joao", "j1");
		Pagar.Start();
		// The payables page shows only 22, on both its first and its last record.
		Assert.Equal(22.0, Pagar.Value("LANC_VALOR"));
		Pagar.Navigate(FormPositioningEnum.Last);
		Assert.Equal(22.0, Pagar.Value("LANC_VALOR"));

		var Transferencia = Site.Page<TransferenciaCCPage>("joao", "j1");
		Transferencia.Start();
		Transferencia.New();
		foreach (var Field in new Dictionary<string, object> { { "TF_DESCRICAO", "Troco" }, { "TF_DATA", "04/03/2026" }, { "TF_VALOR", "5" }, { "TF_CT_ORIGEM", "3" }, { "TF_CT_DESTINO", "3" } })
			Transferencia.FieldValues[Field.Key] = Field.Value;
		Assert.True(Transferencia.Save(), Errors(Transferencia));
		// A transfer saved without cost centres takes 2 for both, with group 8 and category 1.
		Assert.Equal("2/2/8/1", Site.Scalar("SELECT CONCAT(TF_CC_ORIGEM, '/', TF_CC_DESTINO, '/', GC_ID, '/', CAT_ID) FROM TB_TRANSFERENCIA"));
		// A cost centre 1 transfer, which the user's list must not show.
		G.Execute("INSERT INTO TB_TRANSFERENCIA (TF_DESCRICAO, TF_VALOR, TF_CC_ORIGEM, TF_CC_DESTINO) VALUES ('Sede', 9, 1, 1)");
		var Transferencias = Site.Page<ListaTranferenciaCentroCustoPage>("joao", "j1");
		Transferencias.Start();
		Assert.Equal("Troco", Assert.Single(Transferencias.GridRows(Transferencias.Grids.Single()).Rows.Cast<DataRow>())["TF_DESCRICAO"]);

		var Prestadores = Site.Page<CCListaPrestadorServicoPage>("joao", "j1");
		Prestadores.Start();
		Assert.Equal("Congregação", Prestadores.Value("CC_NOME"));
		// Only cost centre 2's service provider is listed; the visitor and the cost centre 1
		// provider are not.
		Assert.Equal("Pedreiro", Assert.Single(Prestadores.GridRows(Prestadores.Grids.Single()).Rows.Cast<DataRow>())["COR_NOME"]);
		// Clears the rules this test added.
		G.Execute("DELETE FROM LOGIN_RULE");
	}

	[Fact]
	public void ReportPickPagesSendTheRequestOfThePickedReport()
	{
		var Page = Site.Page<CCAbrirRelatorioPage>();
		Page.Start();
		Page.FieldValues["Mes"] = "3";
		Assert.True(Page.RunProcess("Relatório - Centro Custo Lançamento"), Errors(Page));
		// The process stores the request in the session under ReportRequestKey.
		Assert.Same(Page.ReportRequest, HttpContext.Current.Session[FinanceiroPage.ReportRequestKey]);
		Assert.Equal("3", Page.ReportRequest["mesReferencia"]);
		Page.FieldValues["Mes"] = "";
		Assert.True(Page.RunProcess("Relatório - Centro Custo Lançamento"), Errors(Page));
		// An empty Mes falls back to the current reference month.
		Assert.Equal(Mes, Convert.ToInt64(Page.ReportRequest["mesReferencia"]));
		// The request carries the report configuration as JSON, naming the .trdx file and the
		// galvorix data source.
		var Configuration = Newtonsoft.Json.JsonConvert.DeserializeObject<ReportConfiguration>((string)Page.ReportRequest["GV_REPORT_CONFIGURATION"]);
		Assert.Equal("RelCCLancamento.trdx", Configuration.Trdx);
		Assert.Equal("galvorix", Configuration.DataSources["galvorix"].DatabaseName);
		var Lista = Site.Page<paginarelatoriosPage>();
		Lista.Start();
		Assert.True(Lista.RunProcess("Relatório de Lançamentos"), Errors(Lista));
		Assert.Contains("RelLancamentos.trdx", (string)Lista.ReportRequest["GV_REPORT_CONFIGURATION"]);
		var CC = Site.Page<CCRelatoriosPage>();
		CC.Start();
		Assert.True(CC.RunProcess("Relatório - Movimento Mensal Centro de Custo"), Errors(CC));
	}
}
