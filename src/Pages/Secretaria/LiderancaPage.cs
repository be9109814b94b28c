using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>34955 LiderancaPage: a leader (lideranca) with its função (ComboBox1) and district → coordination (ComboBox3/4),
	/// supervision (ComboBox5) and cell (ComboBox2).</summary>
	public class LiderancaPage : GeneralDataPage
	{
		public override string TableName { get { return "lideranca"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "34955"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvLiderancaPageProvider(this); }
		protected override Dictionary<string, string> ComboFields
		{
			get { return new Dictionary<string, string> { { "ComboBox1", "Funcao" }, { "ComboBox3", "Distrito" }, { "ComboBox4", "Coordenacao" }, { "ComboBox5", "Supervisao" }, { "ComboBox2", "Celula" } }; }
		}
	}
}
