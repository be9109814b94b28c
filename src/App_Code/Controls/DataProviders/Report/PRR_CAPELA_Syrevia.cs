using System.Data.Common;
using System.Collections.Generic;
using GAS;
using COMPONENTS.Data;


namespace PROJETO.DataProviders
{
	public class belravel_VV_MESABERTODataProvider : GeneralDataProvider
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
            
            return belravel_VV_MESABERTOItem.CreateItemFields(true);
        }

        #region Constructors
        public belravel_VV_MESABERTODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name,"", false)
        {
        }
        #endregion
        
        #region Métodos públicos
    
        /// <InheritDoc/>
        public override string ProviderFilterExpression()
        {
            return this.GetFilterExpression(belravel_VV_MESABERTOItem.CreateItemFields(false, this.GetUniqueKeyFields()));
        }

        public override string[]  GetUniqueKeyFields()
        {
            return null;
        }        
        #endregion
    }    
    
}
