/*
 * Binds form 34956 to the funcao table in galvorix. PrvFuncaoPageProvider handles the page's data,
 * and the page declares no combo mappings.
 */
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>34956 FuncaoPage: the funções (funcao).</summary>
	public class FuncaoPage : GeneralDataPage
	{
		public override string TableName { get { return "funcao"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "34956"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvFuncaoPageProvider(this); }
	}
}
