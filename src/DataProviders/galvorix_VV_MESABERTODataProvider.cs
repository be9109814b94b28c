/*
 * Exposes the VV_MESABERTO columns as a data provider. CreateItemFields asks
 * galvorix_VV_MESABERTOItem for the full field set, and the indexer reads a field of the current
 * Item by name.
 */
using System.Data.Common;
using System.Collections.Generic;
using COMPONENTS.Data;


namespace PROJETO.DataProviders
{
	public class galvorix_VV_MESABERTODataProvider : GeneralDataProvider
  {         
        #region Atributos

        /// <summary>
        /// Gets a field of the current item by column name.
        /// </summary>
        public FieldBase this[string ColumnName]
        {
            get
            {
                return this.Item[ColumnName];
            }
        }

        #endregion

        /// <InheritDoc/>
        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            
            return galvorix_VV_MESABERTOItem.CreateItemFields(true);
        }

        #region Constructors
        public galvorix_VV_MESABERTODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name,"", false)
        {
        }
        #endregion
        
        #region Métodos públicos
    
        /// <InheritDoc/>
        public override string ProviderFilterExpression()
        {
            // The filter is built from the item subset named by GetUniqueKeyFields, which returns
            // null here, so no unique key is declared.
            return this.GetFilterExpression(galvorix_VV_MESABERTOItem.CreateItemFields(false, this.GetUniqueKeyFields()));
        }

        public override string[]  GetUniqueKeyFields()
        {
            return null;
        }        
        #endregion
    }    
    
}
