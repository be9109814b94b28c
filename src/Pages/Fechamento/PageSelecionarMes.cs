using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35770 PageSelecionarMes: choose the month and year of the reference month and "Alterar mês de referência"
	/// (AlterarMesReferencia: TB_MES_REFERENCIA takes ParamMes/ParamAno, the month EnvironmentVariable reads).</summary>
	public class PageSelecionarMes : GeneralDataPage
	{
		public override string TableName { get { return "TB_MES_REFERENCIA"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35770"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvSelecionarMesPageProvider(this); }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox1", "mesReferencia" } }; } }
		protected override Dictionary<string, System.Action> Processes
		{
			get
			{
				// The chosen month and year replace the reference month. Pages that fall back to
				// EnvironmentVariable's TB_MES_REFERENCIA, such as the panel and the reports page,
				// then use the new month.
				return new Dictionary<string, System.Action> {
					{ "Alterar mês de referência", () => RunPreDefinedProcess(new Processo_Reabrer_mes_vigenteProcessProvider(this),
						new Dictionary<string, object> { { "ParamMes", Value("mesReferencia") }, { "ParamAno", Value("anoReferencia") } }) } };
			}
		}
	}
}
