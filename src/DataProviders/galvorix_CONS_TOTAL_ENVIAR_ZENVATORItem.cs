/*
 * Describes one CONS_TOTAL_ENVIAR_ZENVATOR row as a dictionary of typed fields: mesReferencia and
 * anoReferencia as long fields, and TotalEnviar as a decimal field. Both public constructors end
 * in the static CreateItemFields, which the matching data provider also calls. One builds every
 * field, the other builds a named subset. The item's DAO is fetched for its database name on first
 * use.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace PROJETO.DataProviders
{
	public class galvorix_CONS_TOTAL_ENVIAR_ZENVATORItem : GeneralDataProviderItem
	{
		private string DataBaseName;

		public galvorix_CONS_TOTAL_ENVIAR_ZENVATORItem(string DataBaseName) : this(DataBaseName, true) { }
		public galvorix_CONS_TOTAL_ENVIAR_ZENVATORItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }

		/// <summary>
		/// Stores the database name before building Fields, since Dao later needs that name.
		/// </summary>
		private galvorix_CONS_TOTAL_ENVIAR_ZENVATORItem(string DataBaseName, bool AllFields, params string[] FieldNames)
		{
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}

		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			Dictionary<string, FieldBase> tmpFields = new Dictionary<string, FieldBase>();
			if (AllFields || Contains(FieldNames, "mesReferencia"))
				tmpFields.Add("mesReferencia", new LongField("mesReferencia", "", null, true));
			if (AllFields || Contains(FieldNames, "anoReferencia"))
				tmpFields.Add("anoReferencia", new LongField("anoReferencia", "", null, true));
			if (AllFields || Contains(FieldNames, "TotalEnviar"))
				tmpFields.Add("TotalEnviar", new DecimalField("TotalEnviar", "", null, true));

			// A subset is rebuilt in the caller's order. For example,
			// {"TotalEnviar","mesReferencia"} gives those two keys in that order. An unknown name
			// throws KeyNotFoundException, and a repeated name throws ArgumentException from Add.
			if (!AllFields)
			{
				Dictionary<string, FieldBase> tmpFieldsFinal = new Dictionary<string, FieldBase>();
				foreach (String fieldName in FieldNames)
				{
					tmpFieldsFinal.Add(fieldName, tmpFields[fieldName]);
				}
				tmpFields = tmpFieldsFinal;
			}
			return tmpFields;
		}

		private DataAccessObject _Dao;
		public DataAccessObject Dao
		{
			get
			{
				// Looked up once per item and then reused.
				if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}

		public override void Validate(GeneralDataProvider provider)
		{
		}
	}
}
