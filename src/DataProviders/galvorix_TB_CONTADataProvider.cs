/*
 * Data provider for galvorix_TB_CONTAItem rows keyed by CT_ID. When its index name is PK_TB_CONTA,
 * both parameter methods add one CT_ID parameter, and the key list also drives
 * ProviderFilterExpression.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class galvorix_TB_CONTADataProvider : GeneralDataProvider
    {
        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            return galvorix_TB_CONTAItem.CreateItemFields(true);
        }

        public FieldBase this[string ColumnName]
        {
            get
            {
                return Item[ColumnName];
            }
        }

        public galvorix_TB_CONTADataProvider(IGeneralDataProvider BasePage, String TableName, String DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

        public override void CreateUniqueParameter()
        {
            // Cleared first so repeated calls do not stack parameters. Any index name other than
            // PK_TB_CONTA leaves the list empty.
            Parameters.Clear();

            switch (IndexName)
            {
                case "PK_TB_CONTA":
                    CreateParameter(
                        "CT_ID");
                    break;
            }

        }
        public override void CreateParameters()
        {
            Parameters.Clear();
            switch (IndexName)
            {
                case "PK_TB_CONTA":

                    CreateParameter(
                        "CT_ID");
                    break;

            }
            // Base processing runs after the CT_ID parameter is added, whatever the index name.
            base.CreateParameters();
        }

        public override String ProviderFilterExpression()
        {
            // Builds the filter from an item holding only CT_ID, the single key column.
            return GetFilterExpression(galvorix_TB_CONTAItem.CreateItemFields(false, GetUniqueKeyFields()));
        }

        // Get the unique columns, i.e. the PK fields
        public override string[] GetUniqueKeyFields()
        {
            return new string[] {"CT_ID"};
        }
    }
}
