using System;
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>34954 ListaLiderancaPage: the leaders (lideranca) with the names of their district, coordination, supervision and cell;
	/// "Excluir liderança" removes the current leader.</summary>
	public class ListaLiderancaPage : GeneralDataPage
	{
		public override string TableName { get { return "lideranca"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "34954"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvListaLiderancaPageProvider(this); }
		/// <summary>
		/// The leader to delete is picked by the stored id, the record as loaded, so unsaved edits
		/// on the page do not change which row goes.
		/// </summary>
		protected override Dictionary<string, Action> Processes
		{
			get
			{
				return new Dictionary<string, Action> {
					{ "Excluir liderança", () => RunPreDefinedProcess(new Processo_Deletar_LiderancaProcessProvider(this), new Dictionary<string, object> { { "ParamIDLideranca", this.Stored("id") } }) } };
			}
		}
	}
}
