using System;
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35074 AlterarMembroCelulaPage: a member (membros, picked in ComboBox1) and the district, coordination, supervision and
	/// cell typed on the page; "Alterar célula" moves the member there.</summary>
	public class AlterarMembroCelulaPage : GeneralDataPage
	{
		public override string TableName { get { return "membros"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35074"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvAlterarMembroCelulaPageProvider(this); }
		/// <summary>
		/// The member is picked in ComboBox1 by RolMembro.
		/// </summary>
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox1", "RolMembro" } }; } }
		protected override Dictionary<string, Action> Processes
		{
			get
			{
				// The new district, coordination, supervision and cell are the values on the page,
				// not those stored for the member.
				return new Dictionary<string, Action> {
					{ "Alterar célula", () => RunPreDefinedProcess(new Processo_Alterar_CelulaProcessProvider(this), new Dictionary<string, object> {
						{ "ParamRolMembro", Value("RolMembro") }, { "ParamDistrito", Value("Distrito") }, { "ParamCoordenacao", Value("Coordenacao") },
						{ "ParamSupervisao", Value("Supervisao") }, { "ParamCelula", Value("Celula") } }) } };
			}
		}
	}
}
