/*
 * Data provider for the galvorix_TB_PARAM_OFERTA_MISSAO table, keyed by the single column
 * IDFERTAMISSAO under index PK_TB_PARAM_OFERTA_MISSAO. It creates key parameters for that index
 * only. New key values come from SequenceUtility.PegaSequencia: SetTableSequence writes one into
 * an item and remembers it, and SetCurrentTableSequence writes the remembered value again.
 * ConfirmTableSequence and RollbackTableSequence pass the same table and column to
 * ConfirmaSequencia or VoltaSequencia.
 */
namespace PROJETO.DataProviders
{
    using COMPONENTS;
    using COMPONENTS.Data;
    using System.Collections.Generic;

    public class galvorix_TB_PARAM_OFERTA_MISSAODataProvider : GeneralDataProvider
    {
        public galvorix_TB_PARAM_OFERTA_MISSAODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            return galvorix_TB_PARAM_OFERTA_MISSAOItem.CreateItemFields(true, new string[0]);
        }

        public override void CreateUniqueParameter()
        {
            // Parameters are cleared first; a null index or any index other than
            // PK_TB_PARAM_OFERTA_MISSAO leaves none, and that index gets one on IDFERTAMISSAO.
            base.Parameters.Clear();
            string indexName = this.IndexName;
            if (indexName != null)
            {
                if (!(indexName == "PK_TB_PARAM_OFERTA_MISSAO"))
                {
                    return;
                }
                base.CreateParameter(new string[] { "IDFERTAMISSAO" });
            }
        }

        public override void CreateParameters()
        {
            // Adds the same key parameter as CreateUniqueParameter, then runs the base class's own
            // parameter setup; for other index names only the base step runs.
            base.Parameters.Clear();
            string indexName = this.IndexName;
            if (indexName == "PK_TB_PARAM_OFERTA_MISSAO")
            {
                base.CreateParameter(new string[] { "IDFERTAMISSAO" });
            }
            base.CreateParameters();
        }

        public override string ProviderFilterExpression()
        {
            return GetFilterExpression(galvorix_TB_PARAM_OFERTA_MISSAOItem.CreateItemFields(false, GetUniqueKeyFields()));
        }

        /// <summary>
        /// The formatted value is kept in PageCurrentSequence so SetCurrentTableSequence can later
        /// put the same key into another item.
        /// </summary>
        public override void SetTableSequence(GeneralDataProviderItem Item)
        {
            Item.Fields["IDFERTAMISSAO"].SetValue(GetTableSequence());
            this.PageCurrentSequence = Item.Fields["IDFERTAMISSAO"].GetFormattedValue();
        }

        public override void SetCurrentTableSequence(GeneralDataProviderItem Item)
        {
            Item.Fields["IDFERTAMISSAO"].SetValue(this.PageCurrentSequence);
        }

        /// <summary>
        /// Asks for the next IDFERTAMISSAO value of this table in this database.
        /// </summary>
        public override string GetTableSequence()
        {
            return SequenceUtility.PegaSequencia(this.DataBaseName, this.TableName, "IDFERTAMISSAO", null, 1);
        }

        public override void ConfirmTableSequence()
        {
            SequenceUtility.ConfirmaSequencia(this.DataBaseName, this.TableName, "IDFERTAMISSAO");
        }

        public override void RollbackTableSequence()
        {
            SequenceUtility.VoltaSequencia(this.DataBaseName, this.TableName, "IDFERTAMISSAO");
        }

        /// <summary>
        /// Also feeds ProviderFilterExpression, so filters are built on IDFERTAMISSAO alone.
        /// </summary>
        public override string[] GetUniqueKeyFields()
        {
            return new string[] { "IDFERTAMISSAO" };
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
