/*
 * Supplies a GeneralDataProvider whose fields come from belravel_VV_ACUMULADO_MES_TOTALItem: built
 * with true for item records, and with false plus the key columns when composing the filter
 * expression.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class belravel_VV_ACUMULADO_MES_TOTALDataProvider : GeneralDataProvider
    {
        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            return belravel_VV_ACUMULADO_MES_TOTALItem.CreateItemFields(true);
        }

        public FieldBase this[string ColumnName]
        {
            get
            {
                return Item[ColumnName];
            }
        }

        public belravel_VV_ACUMULADO_MES_TOTALDataProvider(IGeneralDataProvider BasePage, String TableName, String DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

        public override String ProviderFilterExpression()
        {
            // GetUniqueKeyFields yields null here, so the empty array keeps CreateItemFields from
            // receiving null.
            return GetFilterExpression(belravel_VV_ACUMULADO_MES_TOTALItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
        }

        // Get the unique columns, i.e. the PK fields
        public override string[] GetUniqueKeyFields()
        {
            // No key columns are declared, so ProviderFilterExpression relies on its empty-array
            // fallback.
            return null;
        }
    }
}
