using System;
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>34963 MembrosPage: a member (membros) with its função, núcleo and cost centre combos and the static sexo, estado civil,
	/// situação and tipo combos and the photo file field (session key "foto34963"); the server sets Funcao, nomeNucleo, Igreja and the audit fields. "Foto" runs the page process
	/// foto_processo (upload of a "~/" photo); "Atualizar e-mail do líder" copies the member's e-mail to its leader rows.</summary>
	public class MembrosPage : GeneralDataPage
	{
		public override string TableName { get { return "membros"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "34963"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvMembrosPageProvider(this); }
		/// <summary>
		/// Each combo control is bound to the member column named beside it; renaming either side
		/// means changing this map.
		/// </summary>
		protected override Dictionary<string, string> ComboFields
		{
			get
			{
				return new Dictionary<string, string> {
					{ "ComboBox8", "idFuncao" }, { "ComboBox10", "idNucleo" }, { "ComboBox1", "CC_ID" },
					{ "ComboBox3", "Sexo" }, { "ComboBox4", "EstadoCivil" }, { "ComboBox7", "Situacao" }, { "ComboBox9", "GrauMinisterial" } };
			}
		}
		protected override Dictionary<string, string> AuxParameters { get { return new Dictionary<string, string> { { "AUX_funcao.id", "idFuncao" } }; } }
		/// <summary>
		/// The photo field "foto" is kept under the session key "foto34963", which carries this
		/// page's FormID.
		/// </summary>
		protected override Dictionary<string, string> FileFields { get { return new Dictionary<string, string> { { "foto", "foto34963" } }; } }
		protected override string[] ImageFields { get { return new[] { "foto" }; } }
		/// <summary>
		/// The e-mail update picks the member by the stored RolMembro but takes the address from
		/// the current page value, so an edited, unsaved e-mail is what gets copied to the leader
		/// rows.
		/// </summary>
		protected override Dictionary<string, Action> Processes
		{
			get
			{
				return new Dictionary<string, Action> {
					{ "Foto", () => RunPageProcess("foto_processo") },
					{ "Atualizar e-mail do líder", () => RunPreDefinedProcess(new Processo_Atualizar_EmailProcessProvider(this), new Dictionary<string, object> {
						{ "ParamRolMembro", this.Stored("RolMembro") }, { "ParamEmail", Value("Email") } }) } };
			}
		}
	}
}
