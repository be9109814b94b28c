/*
 * Defines the field layout and data provider for supervisao rows: nine typed fields, with
 * Supervisao, Coordenacao and Distrito as the composite key of the PK_supervisao index. The item
 * class builds its fields through the static CreateItemFields. The provider reuses that method for
 * full rows and for the key-only set behind its filter expression. Both parameter methods and
 * GetUniqueKeyFields list the same three key columns in the same order, so a change to the key
 * must be made in all three places together.
 */
namespace PROJETO.DataProviders {
    using COMPONENTS.Data;
    using System.Collections.Generic;
    public class galvorix_supervisaoItem : GeneralDataProviderItem {
        private string DataBaseName;
        private COMPONENTS.Data.DataAccessObject _Dao;

        /// <summary>
        /// Fetched through Utility.GetDAO on first read and cached; read-only.
        /// </summary>
        public COMPONENTS.Data.DataAccessObject Dao {
            get {
                if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
                return _Dao;
            }
        }
        public galvorix_supervisaoItem(string DataBaseName)
            : this(DataBaseName, true) {
        }
        public galvorix_supervisaoItem(string DataBaseName, params string[] FieldNames)
            : this(DataBaseName, false, FieldNames) {
        }
        /// <summary>
        /// Both public constructors end here; the database name is kept only for the lazy Dao
        /// lookup.
        /// </summary>
        private galvorix_supervisaoItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
            this.DataBaseName = DataBaseName;
            Fields = CreateItemFields(AllFields, FieldNames);
        }
        /// <summary>
        /// The first pass adds fields in declaration order; when AllFields is false, a second pass
        /// rebuilds the dictionary in FieldNames order. For example, with FieldNames Distrito,
        /// Supervisao and Contains picking both, the first pass yields Supervisao, Distrito and the
        /// result is Distrito, Supervisao. Unknown names throw at the indexer, and repeated names
        /// throw at Add.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
            System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> ItemFields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
            if (AllFields || Contains(FieldNames, "Supervisao"))	ItemFields.Add("Supervisao", new COMPONENTS.Data.IntegerField("Supervisao", "", null, true));
            if (AllFields || Contains(FieldNames, "Supervisao_Nome"))	ItemFields.Add("Supervisao_Nome", new COMPONENTS.Data.TextField("Supervisao_Nome", "", null, true));
            if (AllFields || Contains(FieldNames, "CriadoEm"))	ItemFields.Add("CriadoEm", new COMPONENTS.Data.DateField("CriadoEm", "", null, true));
            if (AllFields || Contains(FieldNames, "CriadoPor"))	ItemFields.Add("CriadoPor", new COMPONENTS.Data.TextField("CriadoPor", "", null, true));
            if (AllFields || Contains(FieldNames, "AtualizadoEm"))	ItemFields.Add("AtualizadoEm", new COMPONENTS.Data.DateField("AtualizadoEm", "", null, true));
            if (AllFields || Contains(FieldNames, "AtualizadoPor"))	ItemFields.Add("AtualizadoPor", new COMPONENTS.Data.TextField("AtualizadoPor", "", null, true));
            if (AllFields || Contains(FieldNames, "Coordenacao"))	ItemFields.Add("Coordenacao", new COMPONENTS.Data.IntegerField("Coordenacao", "", null, true));
            if (AllFields || Contains(FieldNames, "Distrito"))	ItemFields.Add("Distrito", new COMPONENTS.Data.IntegerField("Distrito", "", null, true));
            if (AllFields || Contains(FieldNames, "Status"))	ItemFields.Add("Status", new COMPONENTS.Data.BooleanField("Status", "", null, true));
            if (!AllFields) {
                System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> itemFields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
                foreach (string fieldName in FieldNames) {
                    itemFields.Add(fieldName,ItemFields[fieldName]);
                }
                ItemFields = itemFields;
            }
            return ItemFields;
        }
		public override void Validate(GeneralDataProvider provider) {
		}
    }
	public class galvorix_supervisaoDataProvider : GeneralDataProvider {
		public FieldBase this[string ColumnName] {
			get {
				return (Item[ColumnName]);
			}
		}
		public override System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields() {
			return galvorix_supervisaoItem.CreateItemFields(true);
		}
        public galvorix_supervisaoDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name) {
        }

        /// <summary>
        /// Clears Parameters, then adds one parameter per key column only when IndexName is
        /// PK_supervisao; for any other index the collection stays empty.
        /// </summary>
        public override void CreateUniqueParameter() {
            Parameters.Clear();
            switch (IndexName) {
				case "PK_supervisao" :
				    CreateParameter("Supervisao");
				    CreateParameter("Coordenacao");
				    CreateParameter("Distrito");
				    break;
		    }
        }
        /// <summary>
        /// Fills in the same key parameters as CreateUniqueParameter, then calls the base
        /// implementation.
        /// </summary>
        public override void CreateParameters() {
            Parameters.Clear();
            switch (IndexName) {
				case "PK_supervisao" :
				    CreateParameter("Supervisao");
				    CreateParameter("Coordenacao");
				    CreateParameter("Distrito");
				    break;
            }
            base.CreateParameters();
        }
        public override string ProviderFilterExpression() {
            return (GetFilterExpression(galvorix_supervisaoItem.CreateItemFields(false, GetUniqueKeyFields())));
        }
        /// <summary>
        /// Must list the same columns as the PK_supervisao parameters; ProviderFilterExpression
        /// uses this order for its key-only field set.
        /// </summary>
        public override string[] GetUniqueKeyFields() {
            return (new string[] { "Supervisao", "Coordenacao", "Distrito" });
        }
    }
}
