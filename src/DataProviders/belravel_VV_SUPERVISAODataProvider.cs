/*
 * Gives the generic data provider the field set of belravel_VV_SUPERVISAOItem and lets callers
 * read fields by column name. It declares no unique key fields, so its filter expression is built
 * from the item's fields with an empty key list.
 */
namespace PROJETO.DataProviders {
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using COMPONENTS.Data;
    using Telerik.Web.UI;
    using Newtonsoft.Json;
    
    
    public class belravel_VV_SUPERVISAODataProvider : GeneralDataProvider {
        
        public FieldBase this[string ColumnName] {
            get {
                return this.Item[ColumnName];
            }
        }
        
        public override Dictionary<string, FieldBase> CreateItemFields() {
            return belravel_VV_SUPERVISAOItem.CreateItemFields(true);
        }
        
        public belravel_VV_SUPERVISAODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : 
                base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
        }
        
        public override string ProviderFilterExpression() {
            // GetUniqueKeyFields returns null here, so the coalesce hands CreateItemFields an
            // empty array instead of null.
            return GetFilterExpression(belravel_VV_SUPERVISAOItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
        }
        
        public override string[] GetUniqueKeyFields() {
            // Null means no unique key columns. Callers in this class must coalesce it, as
            // ProviderFilterExpression does.
            return null;
        }
    }
}
