/*
 * Data provider for the VV_SOMALANCAMENTO view; its field layout comes from
 * belravel_VV_SOMALANCAMENTOItem. It declares no unique key, so the filter is built from an empty
 * field set: the null key list is replaced by an empty array. The indexer returns a field of the
 * current Item by name.
 */
namespace PROJETO.DataProviders
{
    using COMPONENTS;
    using COMPONENTS.Data;
    using System.Collections.Generic;

    public class belravel_VV_SOMALANCAMENTODataProvider : GeneralDataProvider
    {
        public belravel_VV_SOMALANCAMENTODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            return belravel_VV_SOMALANCAMENTOItem.CreateItemFields(true, new string[0]);
        }

        public override string ProviderFilterExpression()
        {
            return GetFilterExpression(belravel_VV_SOMALANCAMENTOItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
        }

        public override string[] GetUniqueKeyFields()
        {
            return null;
        }

        public FieldBase this[string ColumnName]
        {
            get
            {
                return this.Item[ColumnName];
            }
        }
    }
}
