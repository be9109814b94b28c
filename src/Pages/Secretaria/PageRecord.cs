using PROJETO.DataPages;

namespace PROJETO.Pages
{
	/// <summary>The stored value of a field of the page's current record (before the user's changes): the "old" side of the move processes.</summary>
	static class PageRecord
	{
		public static object Stored(this GeneralDataPage Page, string Field)
		{
			var Item = Page.DataProvider.Item;
			return Item != null && Item.Fields.ContainsKey(Field) ? Item[Field].GetValue() : null;
		}
	}
}
