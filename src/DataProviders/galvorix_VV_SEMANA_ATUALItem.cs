/*
 * Describes a VV_SEMANA_ATUAL row with the single long field SEMANAATUAL, built in full or for a
 * named subset, and resolves its data access object lazily from the database name.
 */
using System.Collections.Generic;
using System.Web;
using COMPONENTS.Data;

namespace PROJETO.DataProviders {
	public class galvorix_VV_SEMANA_ATUALItem : GeneralDataProviderItem {

		private string DataBaseName;

		private DataAccessObject _Dao;
		public DataAccessObject Dao {
			get {
				// Resolved on the first read and reused afterwards.
				if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}


		public galvorix_VV_SEMANA_ATUALItem(string DataBaseName) : this(DataBaseName, true) { }

		public galvorix_VV_SEMANA_ATUALItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }

		private galvorix_VV_SEMANA_ATUALItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
			this.DataBaseName = DataBaseName;

			Fields = CreateItemFields(AllFields, FieldNames);
		}

		/// <summary>
		/// With AllFields false, only SEMANAATUAL can be requested: any other name throws
		/// KeyNotFoundException, and naming it twice throws ArgumentException.
		/// </summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
			Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();

			if (AllFields || Contains(FieldNames, "SEMANAATUAL")) Fields.Add("SEMANAATUAL", new LongField("SEMANAATUAL","" , null, true));

			if (!AllFields) {
				Dictionary<string, FieldBase> _NewFields = new Dictionary<string, FieldBase>();
				foreach (string s in FieldNames) {
					_NewFields.Add(s, Fields[s]);
				}
				Fields = _NewFields;
			}
			return Fields;
		}

		public override void Validate(GeneralDataProvider provider) {

		}

	}
}
