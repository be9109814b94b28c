using System;
using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35688 paginarelatoriosPage "Página de Relatórios": the finance reports; each button sends the request of
	/// its report (through the report service), for the current reference month.</summary>
	public class paginarelatoriosPage : FinanceiroPage
	{
		public override string TableName { get { return "igreja"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35688"; } }
		protected override GeneralProvider CreatePageProvider() { return new prvpaginarelatoriosPageProvider(this); }
		/// <summary>
		/// The month and year are read from TB_MES_REFERENCIA on each click, so a changed reference
		/// month applies at once. Each FormID becomes a button named by its $TITLE$, and the titles
		/// must be distinct.
		/// </summary>
		protected override Dictionary<string, Action> Processes { get { return ReportButtons(() => new Dictionary<string, object> {
				{ "mesReferencia", EnvironmentVariable.galvorix.TB_MES_REFERENCIA.mesReferencia }, { "anoReferencia", EnvironmentVariable.galvorix.TB_MES_REFERENCIA.anoReferencia } },
			"31225", "31226", "31220", "31221", "31222", "31223", "31224", "34934", "35730", "35228", "35233", "35616", "35757", "35618", "35619",
			"35631", "35650", "35651", "35713", "35715", "35720", "35727", "35731", "36422", "35737", "35738", "35739", "36476"); } }
	}
}
