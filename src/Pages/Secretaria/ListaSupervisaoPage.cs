/*
 * Binds form 34957 to the supervisao table in galvorix through PrvListaSupervisaoPageProvider,
 * with three combos for district, coordination and supervision.
 */
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>34957 ListaSupervisaoPage: the supervisions (supervisao) with the district → coordination → supervision combos and the VV_SUPERVISAO grid.</summary>
	public class ListaSupervisaoPage : GeneralDataPage
	{
		public override string TableName { get { return "supervisao"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "34957"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvListaSupervisaoPageProvider(this); }
		/// <summary>
		/// The three combos follow the chain district, then coordination, then supervision. Each
		/// one fills the field of the same name: CBDistrito fills Distrito, and so on.
		/// </summary>
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "CBDistrito", "Distrito" }, { "CBCoordenacao", "Coordenacao" }, { "CBSupervisao", "Supervisao" } }; } }
	}
}
