/*
 * Connects the shared data provider to one table and builds its fields through the matching item
 * class. Items get the full field set, while the filter expression is built from a second field
 * set limited by the unique key list.
 */
namespace PROJETO.DataProviders
{
    using COMPONENTS;
    using COMPONENTS.Data;
    using System.Collections.Generic;

    public class galvorix_CONS_ENVIAR_ZENVATORDataProvider : GeneralDataProvider
    {
        public galvorix_CONS_ENVIAR_ZENVATORDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            return galvorix_CONS_ENVIAR_ZENVATORItem.CreateItemFields(true, new string[0]);
        }

        public override string ProviderFilterExpression()
        {
            // A null key list is replaced with an empty array before the fields are built.
            return GetFilterExpression(galvorix_CONS_ENVIAR_ZENVATORItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
        }

        public override string[] GetUniqueKeyFields()
        {
            // Returning null means no unique key fields are declared.
            return null;
        }

        public FieldBase this[string ColumnName]
        {
            get
            {
                // Looks the field up by column name in the current item.
                return this.Item[ColumnName];
            }
        }
    }
}
