/*
 * Data provider for the cordenacao table, whose rows are keyed by the pair Coordenacao and
 * Distrito. It takes its columns from galvorix_cordenacaoItem.
 */
namespace PROJETO.DataProviders
{
    public class galvorix_cordenacaoDataProvider : GeneralDataProvider
    {
        /// <summary>
        /// Reads the named column of the current Item.
        /// </summary>
        public COMPONENTS.Data.FieldBase this[string ColumnName]
        {
            get { return Item[ColumnName]; }
        }

        #region CreateItemFields
        public override System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields()
        {
            return PROJETO.DataProviders.galvorix_cordenacaoItem.CreateItemFields(true);
        }
        #endregion

        #region Constructor
        public galvorix_cordenacaoDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
            : 
            base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
       }
        #endregion

        #region CreateUniqueParameter
        /// <summary>
        /// Clears the parameters, then adds Coordenacao and Distrito in that order, but only when
        /// IndexName is PK_cordenacao. Any other index leaves Parameters with zero entries.
        /// </summary>
        public override void CreateUniqueParameter()
        {
            Parameters.Clear();
            switch (IndexName)
            {
                case "PK_cordenacao":
                    CreateParameter("Coordenacao");
                    CreateParameter("Distrito");
                    break;
            }
        }
        #endregion

        #region CreateParameters
        /// <summary>
        /// Key parameters are added before base.CreateParameters runs, so they come ahead of
        /// anything the base adds.
        /// </summary>
        public override void CreateParameters()
        {

            Parameters.Clear();
            switch (IndexName)
            {
                case "PK_cordenacao":
                    CreateParameter("Coordenacao");
                    CreateParameter("Distrito");
                    break;
            }

            base.CreateParameters();

        }
        #endregion

        #region ProviderFilterExpression
        /// <summary>
        /// Builds the filter from only the two key columns, both IntegerField.
        /// </summary>
        public override string ProviderFilterExpression()
        {
            return GetFilterExpression(PROJETO.DataProviders.galvorix_cordenacaoItem.CreateItemFields(false, GetUniqueKeyFields()));
        }
        #endregion
        /// <summary>
        /// Same order as the parameters created above.
        /// </summary>
        public override string[] GetUniqueKeyFields()
        {
            return new string[] { "Coordenacao", "Distrito" };
        }
    }
}
