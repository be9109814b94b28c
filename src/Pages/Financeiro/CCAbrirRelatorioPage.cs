/*
 * Opens one report, 36503, for the logged user's cost centre, using the month chosen on the form
 * or, when that is left blank, the current reference month.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>36504 CCAbrirRelatorioPage: opens the cost-centre entries report (36503 RelCCLancamento) of the chosen month
	/// of the reference year for the logged user's cost centre.</summary>
	public class CCAbrirRelatorioPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_LANCAMENTO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "36504"; } }
		protected override GeneralProvider CreatePageProvider() { return new CCAbrirRelatorioPageProvider(this); }
		protected override string[] FormFields { get { return new[] { "Mes" }; } }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox1", "Mes" } }; } }
		/// <summary>
		/// The parameters are built in a lambda, so Mes is read when it is invoked. An empty Mes
		/// falls back to TB_MES_REFERENCIA's month, while the year is always the reference year.
		/// </summary>
		protected override Dictionary<string, Action> Processes { get { return ReportButtons(() => new Dictionary<string, object> {
				{ "CC_ID", EnvironmentVariable.LoggedObsUser }, { "mesReferencia", ServerValidation.CheckNotEmpty(Value("Mes")) ? Value("Mes") : EnvironmentVariable.galvorix.TB_MES_REFERENCIA.mesReferencia },
				{ "anoReferencia", EnvironmentVariable.galvorix.TB_MES_REFERENCIA.anoReferencia } },
			"36503"); } }
	}
}
