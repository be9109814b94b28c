/*
 * Registers a leader from values typed on the page alone. Every parameter of the registration
 * process comes from Value and none from the stored record through Stored, so the page's table and
 * grid only frame the form.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35058 PageCadastrarLideranca: registers a member as leader with the member, função and place typed on the page;
	/// its grid lists VV_LIDERANCA.</summary>
	public class PageCadastrarLideranca : GeneralDataPage
	{
		public override string TableName { get { return "lideranca"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35058"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvPageCadastrarLiderancaPageProvider(this); }
		protected override Dictionary<string, Action> Processes
		{
			get
			{
				// All eight parameters are read when the process runs. ParamTurma takes the page
				// field idTurma, the only one whose field name differs from its parameter suffix.
				return new Dictionary<string, Action> {
					{ "Cadastrar líder", () => RunPreDefinedProcess(new Processo_Cadastrar_LiderancaProcessProvider(this), new Dictionary<string, object> {
						{ "ParamRolMembro", Value("RolMembro") }, { "ParamFuncao", Value("Funcao") }, { "ParamCelula", Value("Celula") },
						{ "ParamDistrito", Value("Distrito") }, { "ParamCoordenacao", Value("Coordenacao") }, { "ParamSupervisao", Value("Supervisao") },
						{ "ParamNucleo", Value("Nucleo") }, { "ParamTurma", Value("idTurma") } }) } };
			}
		}
	}
}
