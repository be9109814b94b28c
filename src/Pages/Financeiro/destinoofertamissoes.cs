using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35699 destinoofertamissoes: the destinations of the missionary offering (TB_PARAM_OFERTA_MISSAO) and their
	/// percentages; the group (4 national, 5 state) sets the category; the grid lists them.</summary>
	public class destinoofertamissoes : FinanceiroPage
	{
		public override string TableName { get { return "TB_PARAM_OFERTA_MISSAO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35699"; } }
		protected override GeneralProvider CreatePageProvider()
		{
			var Provider = new prvdestinoofertamissoesPageProvider(this);
			ListAll(Provider.Grid_OFERTA_MISSAOProvider, "IDFERTAMISSAO");
			return Provider;
		}
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox2", "GC_ID" } }; } }
	}
}
