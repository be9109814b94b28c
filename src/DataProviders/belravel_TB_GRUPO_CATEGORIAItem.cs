/*
 * Describes a TB_GRUPO_CATEGORIA row with the fields GC_ID and GC_NOME, either all of them or a
 * chosen subset, and resolves its data access object from the database name.
 */
using System.Collections.Generic;
using System.Web;
using COMPONENTS.Data;

namespace PROJETO.DataProviders {
	public class belravel_TB_GRUPO_CATEGORIAItem : GeneralDataProviderItem {

		private string DataBaseName;

		private DataAccessObject _Dao;
		public DataAccessObject Dao {
			get {
				// Resolved on first use and cached for later calls.
				if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}


		public belravel_TB_GRUPO_CATEGORIAItem(string DataBaseName) : this(DataBaseName, true) { }

		public belravel_TB_GRUPO_CATEGORIAItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }

		private belravel_TB_GRUPO_CATEGORIAItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
			this.DataBaseName = DataBaseName;

			Fields = CreateItemFields(AllFields, FieldNames);
		}

		/// <summary>
		/// With AllFields false, the result holds exactly the requested names: FieldNames
		/// {"GC_NOME"} gives only GC_NOME. A name other than GC_ID or GC_NOME throws
		/// KeyNotFoundException, and a repeated name throws ArgumentException.
		/// </summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
			Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();

			if (AllFields || Contains(FieldNames, "GC_ID")) Fields.Add("GC_ID", new LongField("GC_ID","" , null, true));
			if (AllFields || Contains(FieldNames, "GC_NOME")) Fields.Add("GC_NOME", new TextField("GC_NOME","" , null, true));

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
