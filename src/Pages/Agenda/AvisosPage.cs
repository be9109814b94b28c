/*
 * Declares the notice form over the avisos table of the galvorix database, with
 * PrvAvisosPageProvider as its data provider and a single combo, CBDistrito, paired with the
 * Distrito column.
 */
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35011 AvisosPage: a notice (avisos) for a district.</summary>
	public class AvisosPage : GeneralDataPage
	{
		public override string TableName { get { return "avisos"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35011"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvAvisosPageProvider(this); }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "CBDistrito", "Distrito" } }; } }
	}
}
