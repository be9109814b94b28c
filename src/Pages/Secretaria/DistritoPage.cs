/*
 * Binds form 34951 to the distrito table in galvorix through PrvDistritoPageProvider. It is a
 * plain GeneralDataPage rather than a finance page.
 */
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>34951 DistritoPage: the districts (distrito), their núcleo, coordinations grid and leadership list.</summary>
	public class DistritoPage : GeneralDataPage
	{
		public override string TableName { get { return "distrito"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "34951"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvDistritoPageProvider(this); }
		/// <summary>
		/// ComboBox2 holds idNucleo, the núcleo the district belongs to.
		/// </summary>
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox2", "idNucleo" } }; } }
	}
}
