/*
 * Binds the cell page to celulas for form 34959 and wires two buttons. Deletion passes the saved
 * cell's stored location. Moving pairs that stored location, as old, with the location now on the
 * form, as new, and runs two processes with the same parameters, one for members and one for
 * leadership.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>34959 CelulaPage: a cell (celulas) of a district → coordination → supervision (ComboBox3/4/5) with its host (ComboBox2),
	/// its leadership, active and inactive members grids; deletes it or moves its members and leaders
	/// to the district/coordination/supervision chosen on the page.</summary>
	public class CelulaPage : GeneralDataPage
	{
		public override string TableName { get { return "celulas"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "34959"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvCelulaPageProvider(this); }
		protected override Dictionary<string, string> ComboFields
		{
			get { return new Dictionary<string, string> { { "ComboBox3", "Distrito" }, { "ComboBox4", "Coordenacao" }, { "ComboBox5", "Supervisao" }, { "ComboBox2", "Anfitriao" } }; }
		}
		protected override Dictionary<string, Action> Processes
		{
			get
			{
				// Delete reads Stored, not Value, so it names the cell as saved even if the form's
				// combos were changed.
				return new Dictionary<string, Action> {
					{ "Excluir célula", () => RunPreDefinedProcess(new Processo_Deletar_CelulaProcessProvider(this), new Dictionary<string, object> {
						{ "ParamDistrito", this.Stored("Distrito") }, { "ParamCoordencao", this.Stored("Coordenacao") },
						{ "ParamSupervisao", this.Stored("Supervisao") }, { "ParamCelula", this.Stored("Celula") } }) },
					{ "Mover membros e líderes", Move } };
			}
		}

		private void Move()
		{
			// Old values come from the stored record and new ones from the form; e.g. stored
			// district 2 with district 3 chosen sends ParamDisOld 2 and ParamDisNew 3.
			var Parameters = new Dictionary<string, object> {
				{ "ParamDisOld", this.Stored("Distrito") }, { "ParamCooOld", this.Stored("Coordenacao") }, { "ParamSupOld", this.Stored("Supervisao") }, { "ParamCelOld", this.Stored("Celula") },
				{ "ParamDisNew", Value("Distrito") }, { "ParamCooNew", Value("Coordenacao") }, { "ParamSupNew", Value("Supervisao") }, { "ParamCelNew", Value("Celula") } };
			// Members are moved first, then leadership, with one shared dictionary; if the first
			// process throws, the second does not run.
			RunPreDefinedProcess(new Processo_Atualizar_Tab_MembroProcessProvider(this), Parameters);
			RunPreDefinedProcess(new Processo_Atualizar_Tab_LiderancaProcessProvider(this), Parameters);
		}
	}
}
