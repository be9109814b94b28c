/*
 * Binds the coordination form to the cordenacao table of the galvorix database and offers two
 * processes. Each process takes the district and coordination of the saved record through Stored.
 * The move also takes the values now on the page through Value, so its old and new sides differ
 * only after the user edits them.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>34952 CoordenacaoPage: a coordination (cordenacao) of a district, its supervisions and leadership grids;
	/// deletes it or moves its supervisions to the district/coordination chosen on the page.</summary>
	public class CoordenacaoPage : GeneralDataPage
	{
		public override string TableName { get { return "cordenacao"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "34952"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvCoordenacaoPageProvider(this); }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox1", "Distrito" } }; } }
		/// <summary>
		/// A new dictionary is built on each read, and Stored and Value run only when a process is
		/// invoked, so they see the record and the page as they are at that moment.
		/// </summary>
		protected override Dictionary<string, Action> Processes
		{
			get
			{
				return new Dictionary<string, Action> {
					{ "Excluir coordenação", () => RunPreDefinedProcess(new Processo_Deletar_CoordenacaoProcessProvider(this), new Dictionary<string, object> {
						{ "ParamCoodernacao", this.Stored("Coordenacao") }, { "ParamDistrito", this.Stored("Distrito") } }) },
					{ "Mover supervisões", () => RunPreDefinedProcess(new Processo_Coo_DistritoProcessProvider(this), new Dictionary<string, object> {
						{ "ParamDisOld", this.Stored("Distrito") }, { "ParamCooOld", this.Stored("Coordenacao") },
						{ "ParamDisNew", Value("Distrito") }, { "ParamCooNew", Value("Coordenacao") } }) } };
			}
		}
	}
}
