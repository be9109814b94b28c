/*
 * Edits a supervision and offers a delete and a move. The delete gets the saved district,
 * coordination and supervision, and the move gets the old and the chosen district and
 * coordination.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>34958 SupervisaoPage: a supervision (supervisao) of a district (ComboBox3) and coordination (ComboBox4), its cells and
	/// leadership grids; deletes it or moves the supervisions of its coordination to the chosen ones.</summary>
	public class SupervisaoPage : GeneralDataPage
	{
		public override string TableName { get { return "supervisao"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "34958"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvSupervisaoPageProvider(this); }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox3", "Distrito" }, { "ComboBox4", "Coordenacao" } }; } }
		protected override Dictionary<string, Action> Processes
		{
			get
			{
				// Both lambdas evaluate their parameters only when invoked. Unlike the delete, the
				// move takes no supervision parameter. Its old values come from the stored record
				// and are null when there is no current record or the field is absent.
				return new Dictionary<string, Action> {
					{ "Excluir supervisão", () => RunPreDefinedProcess(new Processo_Deletar_SupervisaoProcessProvider(this), new Dictionary<string, object> {
						{ "ParamDistrito", this.Stored("Distrito") }, { "ParamCoordenacao", this.Stored("Coordenacao") }, { "ParamSupervisao", this.Stored("Supervisao") } }) },
					{ "Mover supervisões da coordenação", () => RunPreDefinedProcess(new Processo_Coo_DisProcessProvider(this), new Dictionary<string, object> {
						{ "ParamDisOld", this.Stored("Distrito") }, { "ParamCooOld", this.Stored("Coordenacao") },
						{ "ParamDisNew", Value("Distrito") }, { "ParamCooNew", Value("Coordenacao") } }) } };
			}
		}
	}
}
