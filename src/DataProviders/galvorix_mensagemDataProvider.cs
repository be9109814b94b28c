/*
 * Data provider paired with galvorix_mensagemItem, whose rows are keyed by Data and Distrito. Both
 * parameter builders clear Parameters and add Data, then Distrito, only for the "PK_mensagem"
 * index. The filter expression is built from those two key fields.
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
    public class galvorix_mensagemDataProvider : GeneralDataProvider {

        public FieldBase this[string ColumnName]
        {
            // Shortcut to the named field of the current Item.
            get { return Item[ColumnName]; }
        }
        
        public override Dictionary<string, FieldBase> CreateItemFields() {
			return galvorix_mensagemItem.CreateItemFields(true);
        }

        //Construtor necessário no código
        public galvorix_mensagemDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
        }

        #region CreateUniqueParameter

        public override void CreateUniqueParameter()
        {
            Parameters.Clear();
            // Any other IndexName leaves Parameters empty.
            switch (IndexName)
            {
                case "PK_mensagem":
					CreateParameter("Data");
					CreateParameter("Distrito");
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
                case "PK_mensagem":
					CreateParameter("Data");
					CreateParameter("Distrito");
                    break;
                default:
                    break;
            }
            // The base implementation runs only after the key parameters have been added.
            base.CreateParameters();
        }
        #endregion
        public override string ProviderFilterExpression()
        {
            // Builds a field set holding only Data and Distrito and turns it into the filter
            // expression.
            return GetFilterExpression(galvorix_mensagemItem.CreateItemFields(false, GetUniqueKeyFields())); ;
        }

        /// <summary>
        /// Same order as the parameters above: Data, then Distrito.
        /// </summary>
        public override string[] GetUniqueKeyFields() {
			return new string[] { "Data", "Distrito" }; 
        }

   }
}
