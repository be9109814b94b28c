/*
 * Binds form 34953 to the cordenacao table in galvorix through PrvListaCoordenacaoPageProvider.
 * The table name is spelled cordenacao, not coordenacao, and must be kept as written.
 */
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>34953 ListaCoordenacaoPage: the coordinations (cordenacao) with the district/coordination filter combos and the VV_COORDENACAO grid.</summary>
	public class ListaCoordenacaoPage : GeneralDataPage
	{
		public override string TableName { get { return "cordenacao"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "34953"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvListaCoordenacaoPageProvider(this); }
		/// <summary>
		/// CBDistrito fills Distrito and CBCoordenacao fills Coordenacao, giving the district and
		/// then the coordination choice.
		/// </summary>
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "CBDistrito", "Distrito" }, { "CBCoordenacao", "Coordenacao" } }; } }
	}
}
