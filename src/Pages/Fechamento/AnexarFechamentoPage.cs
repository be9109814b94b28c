using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>36461 AnexarFechamentoPage: a church's closing month at the state body (bradaTor TB_MESES_FECHAMENTO_IGREJA) with its
	/// report and OFX attachments; saving marks it delivered and takes the local amount to pay (uploads: S3Helper).</summary>
	public class AnexarFechamentoPage : GeneralDataPage
	{
		public override string TableName { get { return "TB_MESES_FECHAMENTO_IGREJA"; } }
		/// <summary>
		/// This page uses bradaTor, not the galvorix database the Agenda pages use.
		/// </summary>
		public override string DatabaseName { get { return "bradaTor"; } }
		public override string FormID { get { return "36461"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvAnexarFechamentoPageProvider(this); }
		/// <summary>
		/// Each attachment column maps to a control named after the column plus this form's ID,
		/// 36461.
		/// </summary>
		protected override Dictionary<string, string> FileFields { get { return new Dictionary<string, string> { { "anexoRelatorio", "anexoRelatorio36461" }, { "anexoOfx", "anexoOfx36461" } }; } }
	}
}
