using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35209 MesvigentePage: the reference month (TB_MES_REFERENCIA), the months in use grid, and "Abrir mês vigente"
	/// (CadastrarMesAtual: disables the months in use, then makes each reference month the active month in use).</summary>
	public class MesvigentePage : GeneralDataPage
	{
		public override string TableName { get { return "TB_MES_REFERENCIA"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35209"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvMesvigentePageProvider(this); }
		/// <summary>
		/// CBMesReferencia fills mesReferencia of TB_MES_REFERENCIA.
		/// </summary>
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "CBMesReferencia", "mesReferencia" } }; } }
		protected override Dictionary<string, System.Action> Processes
		{
			get
			{
				// No parameters are passed: the process works over TB_MES_REFERENCIA and the
				// months in use as a whole, not over the shown record.
				return new Dictionary<string, System.Action> {
					{ "Abrir mês vigente", () => RunPreDefinedProcess(new Processo_Abrir_Mes_VigenteProcessProvider(this), new Dictionary<string, object>()) } };
			}
		}
	}
}
