/*
 * Defines the columns of a TB_CONTA row and builds either all of them or a named subset, with the
 * Dao fetched lazily by database name. CT_ID is always created, which lets the data provider ask
 * for it as its key.
 */
using System.Collections.Generic;
using COMPONENTS.Data;
using System.Web;

namespace PROJETO.DataProviders
{
    public class galvorix_TB_CONTAItem : GeneralDataProviderItem
    {
        private string DataBaseName;
        private DataAccessObject _Dao;
        public DataAccessObject Dao
        {
            get
            {
                // Fetched on first access and cached for later reads.
                if (_Dao == null)
                    _Dao = Utility.GetDAO(DataBaseName);
                return _Dao;
            }
        }
        #region "Constructors"

        public galvorix_TB_CONTAItem(string DataBaseName) : this(DataBaseName, true) { }

        public galvorix_TB_CONTAItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }

        private galvorix_TB_CONTAItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;

            // Create Item Fields
            Fields = CreateItemFields(AllFields, FieldNames);
        }

        #endregion

        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            // Create Item Fields
            Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();

            #region "Define Fields"

			// CT_ID is added even when it is not requested, unlike the other columns. It reaches
			// the result only if FieldNames names it, because the subset step below keeps
			// requested names only.
			Fields.Add("CT_ID", new LongField("CT_ID", "", null, false));
            if(AllFields || Contains(FieldNames, "CT_NOME")) Fields.Add("CT_NOME", new TextField("CT_NOME", "", null, true));
			if(AllFields || Contains(FieldNames, "CC_ID")) Fields.Add("CC_ID", new LongField("CC_ID", "", null, true));
			if(AllFields || Contains(FieldNames, "Status")) Fields.Add("Status", new BooleanField("Status", "", null, true));
            #endregion

            // For FieldNames {"CT_NOME"}, the steps above yield CT_ID and CT_NOME, and this step
            // keeps only CT_NOME. An unknown name throws KeyNotFoundException, and a repeated name
            // throws ArgumentException.
            if (!AllFields)
            {
                Dictionary<string, FieldBase> NewFields = new Dictionary<string, FieldBase>();
                foreach (string FieldName in FieldNames)
                {
                    NewFields.Add(FieldName, Fields[FieldName]);
                }
                Fields = NewFields;
            }
            return Fields;
        }

        #region "Full Methods"

        /// <summary>
        /// Empty, so no validation is applied.
        /// </summary>
        public override void Validate(GeneralDataProvider provider)
        {
        }

        #endregion
    }
}
