using System;
using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>36502 CCRelatoriosPage: the reports of the logged user's cost centre; each button sends its report request
	/// with his cost centre (LoggedObsUser) and the current reference month.</summary>
	public class CCRelatoriosPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_LANCAMENTO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "36502"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvCCRelatoriosPageProvider(this); }
		protected override Dictionary<string, Action> Processes { get { return ReportButtons(() => new Dictionary<string, object> {
				{ "CC_ID", EnvironmentVariable.LoggedObsUser }, { "mesReferencia", EnvironmentVariable.galvorix.TB_MES_REFERENCIA.mesReferencia },
				{ "anoReferencia", EnvironmentVariable.galvorix.TB_MES_REFERENCIA.anoReferencia } },
			"36503", "35616", "35757"); } }
	}
}
