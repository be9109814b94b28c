/*
 * Serves a query's rows through the generic data provider. Its full field set comes from
 * galvorix_VV_DISTRITOItem.CreateItemFields, and its indexer exposes fields by column name.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class galvorix_VV_DISTRITODataProvider : GeneralDataProvider
    {
        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            return galvorix_VV_DISTRITOItem.CreateItemFields(true);
        }

        public FieldBase this[string ColumnName]
        {
            get
            {
                return Item[ColumnName];
            }
        }

        public galvorix_VV_DISTRITODataProvider(IGeneralDataProvider BasePage, String TableName, String DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

        /// <summary>
        /// With no unique key fields, the null is replaced by an empty array, so the filter
        /// expression is built from an empty field dictionary.
        /// </summary>
        public override String ProviderFilterExpression()
        {
            return GetFilterExpression(galvorix_VV_DISTRITOItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
        }

        // Get the unique columns, i.e. the PK fields
        public override string[] GetUniqueKeyFields()
        {
            return null;
        }
    }
}
