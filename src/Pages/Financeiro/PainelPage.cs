using System;
using System.Collections.Generic;
using System.Linq;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>33243 PainelPage: the finance panel (hosted on TB_PARAMETRO): the month's totals (VV_SOMALANCAMENTO), the open
	/// month (VV_MESABERTO), payables (CONS_CONTASAPAGAR), the balances, entries and per-account grids, with the entries grid
	/// filtered by its combos; it also starts the month's ContribuicaoMinisterial and January's AtualizarSaldoAno.</summary>
	public class PainelPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_PARAMETRO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "33243"; } }
		protected override GeneralProvider CreatePageProvider() { return new ProvPainelPageProvider(this); }
		/// <summary>
		/// The panel's record on TB_PARAMETRO only hosts these filter inputs.
		/// </summary>
		protected override string[] FormFields { get { return new[] { "CAT_ID", "COR_ID", "CC_ID", "CT_ID", "LANC_TIPO", "PAGO", "mesReferencia", "anoReferencia" }; } }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> {
			{ "ComboBox11", "CAT_ID" }, { "ComboBox2", "COR_ID" }, { "ComboBox6", "CC_ID" }, { "ComboBox4", "CT_ID" },
			{ "ComboBox3", "LANC_TIPO" }, { "ComboBox5", "PAGO" }, { "CBMes", "mesReferencia" } }; } }
		protected override Dictionary<string, Action> Processes { get { return new Dictionary<string, Action> {
			{ "Filtrar", Filter },
			{ "Contribuição ministerial", () => RunPreDefinedProcess(new Processo_Lancar_Contruibuicao_MinisterialProcessProvider(this), Month()) },
			{ "Saldo do ano anterior", () => RunPreDefinedProcess(new Processo_Atualizar_Saldo_AnoProcessProvider(this), Month()) } }; } }

		/// <summary>ParamMes/ParamAno: the chosen month and year, else the current reference month.</summary>
		private Dictionary<string, object> Month()
		{
			// Month and year fall back independently: a chosen month with an empty year uses the
			// reference year.
			object Mes = Value("mesReferencia"), Ano = Value("anoReferencia");
			return new Dictionary<string, object> {
				{ "ParamMes", ServerValidation.CheckNotEmpty(Mes) ? Mes : EnvironmentVariable.galvorix.TB_MES_REFERENCIA.mesReferencia },
				{ "ParamAno", ServerValidation.CheckNotEmpty(Ano) ? Ano : EnvironmentVariable.galvorix.TB_MES_REFERENCIA.anoReferencia } };
		}

		/// <summary>Shows in the entries grid (CONS_LANCAMENTO_COMPLETOS) only the entries of the chosen filters.</summary>
		private void Filter()
		{
			GeneralDataProvider Grid = ((ProvPainelPageProvider)PageProvider).PainelPage_Grid1Provider.DataProvider;
			var Parts = new List<string>();
			// These columns are compared as Long literals. A blank filter adds no condition.
			foreach (string Column in new[] { "CAT_ID", "COR_ID", "CC_ID", "CT_ID", "mesReferencia", "anoReferencia" })
				if (!string.IsNullOrWhiteSpace(Convert.ToString(Value(Column))))
					Parts.Add(Grid.Dao.PoeColAspas(Column) + " = " + Grid.Dao.ToSql(Convert.ToString(Value(Column)), FieldType.Long));
			// LANC_TIPO is the only filter compared as text.
			if (!string.IsNullOrWhiteSpace(Convert.ToString(Value("LANC_TIPO"))))
				Parts.Add(Grid.Dao.PoeColAspas("LANC_TIPO") + " = " + Grid.Dao.ToSql(Convert.ToString(Value("LANC_TIPO"))));
			if (!string.IsNullOrWhiteSpace(Convert.ToString(Value("PAGO"))))
				Parts.Add("COALESCE(" + Grid.Dao.PoeColAspas("LANC_PAGO") + ", 0) = " + (Convert.ToString(Value("PAGO")) == "SIM" ? "1" : "0"));
			// With every filter blank, the grid lists all entries.
			Grid.StartFilter = string.Join(" AND ", Parts);
		}
	}
}
