/*
 * Defines the eight columns of a galvorix_VV_DISTRITO row and builds either all of them or a named
 * subset. Distrito, Coordenacao, Supervisao and Celula use IntegerField, and the four name columns
 * use TextField. The static CreateItemFields is shared by the constructors and the data provider,
 * and the Dao is resolved lazily by database name.
 */
using System.Collections.Generic;
using COMPONENTS.Data;
using System.Web;

namespace PROJETO.DataProviders
{
    public class galvorix_VV_DISTRITOItem : GeneralDataProviderItem
    {
        private string DataBaseName;
        private DataAccessObject _Dao;
        public DataAccessObject Dao
        {
            get
            {
                // Resolved on first access and cached, so later reads skip the lookup.
                if (_Dao == null)
                    _Dao = Utility.GetDAO(DataBaseName);
                return _Dao;
            }
        }
        #region "Constructors"

        /// <summary>
        /// Builds all eight fields.
        /// </summary>
        public galvorix_VV_DISTRITOItem(string DataBaseName) : this(DataBaseName, true) { }

        public galvorix_VV_DISTRITOItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }

        private galvorix_VV_DISTRITOItem(string DataBaseName, bool AllFields, params string[] FieldNames)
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

			// Each column is added only when all fields are wanted or when FieldNames names it.
			if(AllFields || Contains(FieldNames, "Distrito")) Fields.Add("Distrito", new IntegerField("Distrito", "", null, true));
			if(AllFields || Contains(FieldNames, "Distrito_Nome")) Fields.Add("Distrito_Nome", new TextField("Distrito_Nome", "", null, true));
			if(AllFields || Contains(FieldNames, "Coordenacao")) Fields.Add("Coordenacao", new IntegerField("Coordenacao", "", null, true));
			if(AllFields || Contains(FieldNames, "Coordenacao_Nome")) Fields.Add("Coordenacao_Nome", new TextField("Coordenacao_Nome", "", null, true));
			if(AllFields || Contains(FieldNames, "Supervisao")) Fields.Add("Supervisao", new IntegerField("Supervisao", "", null, true));
			if(AllFields || Contains(FieldNames, "Supervisao_Nome")) Fields.Add("Supervisao_Nome", new TextField("Supervisao_Nome", "", null, true));
			if(AllFields || Contains(FieldNames, "Celula")) Fields.Add("Celula", new IntegerField("Celula", "", null, true));
			if(AllFields || Contains(FieldNames, "Nome")) Fields.Add("Nome", new TextField("Nome", "", null, true));
            #endregion

            // The subset is rebuilt from FieldNames alone, so for {"Celula", "Nome"} the result
            // holds just those two fields. A name not defined above throws KeyNotFoundException,
            // and a repeated name throws ArgumentException.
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
        /// No rules are checked, so every item passes.
        /// </summary>
        public override void Validate(GeneralDataProvider provider)
        {
        }

        #endregion
    }
}
