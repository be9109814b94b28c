/*
 * Builds named, typed field sets for a four-column row and exposes them through an item and a
 * provider. The item class fills a dictionary with every field, or only the requested ones, and
 * fetches its data access object on first use. The provider uses the same builder for its full
 * field set and for its filter expression. Because no unique key fields are declared, that filter
 * is built from an empty field set.
 */
namespace PROJETO.DataProviders {
    using COMPONENTS.Data;
    using System.Collections.Generic;
    public class belravel_CONS_SALDO_TOTAL_CONTASItem : GeneralDataProviderItem {
        private string DataBaseName;
        private COMPONENTS.Data.DataAccessObject _Dao;

        public COMPONENTS.Data.DataAccessObject Dao {
            get {
                // Created once from the stored database name, then cached, so later reads return
                // the same object.
                if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
                return _Dao;
            }
        }
        public belravel_CONS_SALDO_TOTAL_CONTASItem(string DataBaseName)
            : this(DataBaseName, true) {
        }
        public belravel_CONS_SALDO_TOTAL_CONTASItem(string DataBaseName, params string[] FieldNames)
            : this(DataBaseName, false, FieldNames) {
        }
        /// <summary>
        /// When AllFields is true, FieldNames is ignored and all four fields are created.
        /// </summary>
        private belravel_CONS_SALDO_TOTAL_CONTASItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
            this.DataBaseName = DataBaseName;
            Fields = CreateItemFields(AllFields, FieldNames);
        }
        public static System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
            System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> ItemFields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
            if (AllFields || Contains(FieldNames, "CT_ID"))	ItemFields.Add("CT_ID", new COMPONENTS.Data.LongField("CT_ID", "", null, true));
            if (AllFields || Contains(FieldNames, "CT_NOME"))	ItemFields.Add("CT_NOME", new COMPONENTS.Data.TextField("CT_NOME", "", null, true));
            if (AllFields || Contains(FieldNames, "TotalSaldo"))	ItemFields.Add("TotalSaldo", new COMPONENTS.Data.DecimalField("TotalSaldo", "", null, true));
            if (AllFields || Contains(FieldNames, "TotalPendente"))	ItemFields.Add("TotalPendente", new COMPONENTS.Data.TextField("TotalPendente", "", null, true));
            // The subset is rebuilt in the caller's order: names {"TotalSaldo", "CT_ID"} give
            // those two fields in that order. A name outside the four throws KeyNotFoundException,
            // and a repeated name makes Add throw ArgumentException.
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
	public class belravel_CONS_SALDO_TOTAL_CONTASDataProvider : GeneralDataProvider {
		public FieldBase this[string ColumnName] {
			get {
				return (Item[ColumnName]);
			}
		}
		public override System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields() {
			return belravel_CONS_SALDO_TOTAL_CONTASItem.CreateItemFields(true);
		}
        public belravel_CONS_SALDO_TOTAL_CONTASDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name) {
        }
        public override string ProviderFilterExpression() {
            // GetUniqueKeyFields returns null here, so an empty array is used instead and an empty
            // dictionary reaches GetFilterExpression.
            return (GetFilterExpression(belravel_CONS_SALDO_TOTAL_CONTASItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0])));
        }
        public override string[] GetUniqueKeyFields() {
            return null;
        }
    }
}
