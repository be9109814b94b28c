/*
 * Supplies the base provider with its field set and filter expression, both built by the static
 * CreateItemFields of the matching item class, and declares no unique key fields.
 */
namespace PROJETO.DataProviders
{
    public class galvorix_VV_SOMALANCAMENTOCENTROCUSTODataProvider : GeneralDataProvider
    {
        public COMPONENTS.Data.FieldBase this[string ColumnName]
        {
            get { return Item[ColumnName]; }
        }

        #region CreateItemFields
        public override System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields()
        {
            return PROJETO.DataProviders.galvorix_VV_SOMALANCAMENTOCENTROCUSTOItem.CreateItemFields(true);
        }
        #endregion

        #region Constructor
        public galvorix_VV_SOMALANCAMENTOCENTROCUSTODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
            : 
            base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
       }
         
        #endregion

        #region ProviderFilterExpression
        public override string ProviderFilterExpression()
        {
            // GetUniqueKeyFields returns null here, so the ?? fallback passes an empty key list to
            // CreateItemFields.
            return GetFilterExpression(PROJETO.DataProviders.galvorix_VV_SOMALANCAMENTOCENTROCUSTOItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
        }
        #endregion
        /// <summary>
        /// Returning null means callers must treat the key list as possibly absent, as
        /// ProviderFilterExpression does.
        /// </summary>
        public override string[] GetUniqueKeyFields()
        {
            return null;
        }
    }
}
