/*
 * Data provider paired with belravel_TB_SALDO_INICALItem, whose rows are keyed by the pair ano and
 * Mes. Both parameter builders clear Parameters and add ano, then Mes, only when IndexName is
 * "PK_TB_SALDO_INICAL". The filter expression is built from those same two key fields.
 */
using System.Collections.Generic;
using COMPONENTS;
using COMPONENTS.Data;
using PROJETO.DataProviders;
using System.Data.Common;

namespace PROJETO.DataProviders {
    /// <summary> 
    /// DataProvider
    /// </summary>
    public class belravel_TB_SALDO_INICALDataProvider : GeneralDataProvider {

        public FieldBase this[string ColumnName]
        {
            // Shortcut to the current Item's field of that name.
            get { return Item[ColumnName]; }
        }
        
        public override Dictionary<string, FieldBase> CreateItemFields() {
			return belravel_TB_SALDO_INICALItem.CreateItemFields(true);
        }

        //Construtor necessário no código
        public belravel_TB_SALDO_INICALDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
        }

        #region CreateUniqueParameter

        public override void CreateUniqueParameter()
        {
            Parameters.Clear();
            // Any other index name leaves Parameters empty.
            switch (IndexName)
            {
                case "PK_TB_SALDO_INICAL":
					CreateParameter("ano");
					CreateParameter("Mes");
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region CreateParameters
        public override void CreateParameters()
        {
            Parameters.Clear();
            switch (IndexName)
            {
                case "PK_TB_SALDO_INICAL":
					CreateParameter("ano");
					CreateParameter("Mes");
                    break;
                default:
                    break;
            }
            // The base implementation runs only after the key parameters are in place.
            base.CreateParameters();
        }
        #endregion
        public override string ProviderFilterExpression()
        {
            // Builds a field set holding only ano and Mes and turns it into the filter expression.
            return GetFilterExpression(belravel_TB_SALDO_INICALItem.CreateItemFields(false, GetUniqueKeyFields())); ;
        }

        public override string[] GetUniqueKeyFields() {
			return new string[] { "ano", "Mes" }; 
        }

   }
}
