using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>33283 CategoriaPage: the categories (bradaTor TB_CATEGORIA, where the entry pages read them) and their group.</summary>
	public class CategoriaPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_CATEGORIA"; } }
		public override string DatabaseName { get { return "bradaTor"; } }
		public override string FormID { get { return "33283"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvCategoriaPagePageProvider(this); }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "CBGrupo", "GC_ID" } }; } }
	}
}
