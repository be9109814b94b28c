/*
 * Builds ComboBox1's fixed two-item list on every read. The stored values are "Despesa" and
 * "Receita", and the display texts come from the page's local resources GComboBoxItem1 and
 * GComboBoxItem2, so MainProvider must be a Page.
 */
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
    public partial class PrvLanContasPagRecPageProvider : GeneralProvider
    {
        public List<RadComboBoxDataItem> ComboBox1Items
        {
            get
            {
                List<RadComboBoxDataItem> Itens = new List<RadComboBoxDataItem>
                {
                    new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem1").ToString(), "Despesa"),
                    new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem2").ToString(), "Receita")
                };
                return Itens;
            }
        }
    }

}
