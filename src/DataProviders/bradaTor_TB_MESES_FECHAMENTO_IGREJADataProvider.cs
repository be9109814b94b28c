/*
 * Serves as the data provider for TB_MESES_FECHAMENTO_IGREJA, with rows built from
 * bradaTor_TB_MESES_FECHAMENTO_IGREJAItem fields. The composite key codigoIgreja, mesReferencia,
 * anoReferencia appears in three places, always in that order: the parameters from
 * CreateUniqueParameter, those from CreateParameters, and the names GetUniqueKeyFields returns.
 * ProviderFilterExpression turns those key names into item fields.
 */
namespace PROJETO.DataProviders
{
    #region bradaTor_TB_MESES_FECHAMENTO_IGREJADataProvider

    public class bradaTor_TB_MESES_FECHAMENTO_IGREJADataProvider : GeneralDataProvider
    {
#region  Pseudo Properties
        public COMPONENTS.Data.FieldBase this[string ColumnName]
        {
            get { return Item[ColumnName]; }
        }
#endregion

        public override System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields()
        {
            return bradaTor_TB_MESES_FECHAMENTO_IGREJAItem.CreateItemFields(true);
        }

        /// <summary>
        /// Inicializa uma nova instancia da classe <see cref="bradaTor_TB_MESES_FECHAMENTO_IGREJADataProvider"/>.
        /// </summary>
        public bradaTor_TB_MESES_FECHAMENTO_IGREJADataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "")
        {
        }

        public override void CreateUniqueParameter()
        {
            // Parameters are rebuilt from empty. For any index name other than
            // PK_TB_MESES_FECHAMENTO_IGREJA, including null, the provider ends with no parameters.
            Parameters.Clear();
            string Idx = this.IndexName;
            if (Idx != null)
            {
					    if (Idx == "PK_TB_MESES_FECHAMENTO_IGREJA")
					    {
                  CreateParameter("codigoIgreja");
                  CreateParameter("mesReferencia");
                  CreateParameter("anoReferencia");
					    }
            }
        }

        public override void CreateParameters()
        {
            // Creates the same key parameters as CreateUniqueParameter, but then calls the base
            // implementation after the key parameters are in place.
            Parameters.Clear();
            string Idx = this.IndexName;
            if (Idx != null)
            {
					    switch (Idx) {
						    case "PK_TB_MESES_FECHAMENTO_IGREJA":
							    CreateParameter("codigoIgreja");
                  CreateParameter("mesReferencia");
                  CreateParameter("anoReferencia");
							    break;
					    default:
					    	break;
						  }
            }
            base.CreateParameters();
        }

        public override string  ProviderFilterExpression()
        {
            // Yields the three key fields in key order, not in the item's declaration order.
            return GetFilterExpression(bradaTor_TB_MESES_FECHAMENTO_IGREJAItem.CreateItemFields(false, GetUniqueKeyFields()));
        }

        public override string[] GetUniqueKeyFields()
        {
            return new string[] {
				      "codigoIgreja",
				      "mesReferencia",
				      "anoReferencia"};
        }
    }
    #endregion //bradaTor_TB_MESES_FECHAMENTO_IGREJADataProvider
}
