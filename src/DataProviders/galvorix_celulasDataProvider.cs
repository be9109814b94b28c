/*
 * Data provider for the galvorix celulas table, whose key PK_celulas spans Celula, Supervisao,
 * Distrito and Coordenacao. Both parameter builders create one parameter per key column in that
 * order, matching GetUniqueKeyFields, which also drives the filter expression. Any other index
 * name gets no key parameters.
 */
namespace PROJETO.DataProviders
{
    using COMPONENTS;
    using COMPONENTS.Data;
    using System.Collections.Generic;

    public class galvorix_celulasDataProvider : GeneralDataProvider
    {
        public galvorix_celulasDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            return galvorix_celulasItem.CreateItemFields(true, new string[0]);
        }

        public override void CreateUniqueParameter()
        {
            // Clears first, so a null index or one other than PK_celulas ends with no parameters.
            base.Parameters.Clear();
            string indexName = this.IndexName;
            if (indexName != null)
            {
                if (!(indexName == "PK_celulas"))
                {
                    return;
                }
                // Four separate calls, each receiving a single column name, in key order.
                string[] fieldNames = new string[] { "Celula" };
                base.CreateParameter(fieldNames);
                fieldNames = new string[] { "Supervisao" };
                base.CreateParameter(fieldNames);
                fieldNames = new string[] { "Distrito" };
                base.CreateParameter(fieldNames);
                fieldNames = new string[] { "Coordenacao" };
                base.CreateParameter(fieldNames);
            }
        }

        public override void CreateParameters()
        {
            base.Parameters.Clear();
            string indexName = this.IndexName;
            if (indexName == "PK_celulas")
            {
                string[] fieldNames = new string[] { "Celula" };
                base.CreateParameter(fieldNames);
                fieldNames = new string[] { "Supervisao" };
                base.CreateParameter(fieldNames);
                fieldNames = new string[] { "Distrito" };
                base.CreateParameter(fieldNames);
                fieldNames = new string[] { "Coordenacao" };
                base.CreateParameter(fieldNames);
            }
            // Runs after the key parameters are added, whatever the index name.
            base.CreateParameters();
        }

        public override string ProviderFilterExpression()
        {
            return GetFilterExpression(galvorix_celulasItem.CreateItemFields(false, GetUniqueKeyFields()));
        }

        public override string[] GetUniqueKeyFields()
        {
            // Same order as the parameters created above.
            return new string[] { "Celula", "Supervisao", "Distrito", "Coordenacao" };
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
