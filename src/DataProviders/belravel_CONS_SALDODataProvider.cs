/*
 * Data provider for belravel_CONS_SALDO on top of GeneralDataProvider, taking its field
 * definitions from belravel_CONS_SALDOItem.
 */
namespace PROJETO.DataProviders
{
    #region belravel_CONS_SALDODataProvider

    public class belravel_CONS_SALDODataProvider : GeneralDataProvider
    {
#region  Pseudo Properties
        public COMPONENTS.Data.FieldBase this[string ColumnName]
        {
            // Read-only shortcut to the base Item field collection, looked up by column name.
            get { return Item[ColumnName]; }
        }
#endregion

        public override System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields()
        {
            // Passes true, unlike the filter path below, which builds its fields with false.
            return belravel_CONS_SALDOItem.CreateItemFields(true);
        }

        /// <summary>
        /// Inicializa uma nova instancia da classe <see cref="belravel_CONS_SALDODataProvider"/>.
        /// </summary>
        public belravel_CONS_SALDODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "")
        {
        }

        public override string  ProviderFilterExpression()
        {
            // GetUniqueKeyFields returns null here, so the ?? swaps in an empty array and the
            // filter is built with no key columns.
            return GetFilterExpression(belravel_CONS_SALDOItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
        }

        public override string[] GetUniqueKeyFields()
        {
            // No unique key columns are declared for this provider.
            return null;
        }
    }
    #endregion //belravel_CONS_SALDODataProvider
}
