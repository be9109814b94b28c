/*
 * Describes one CONS_SALDO row as a map of typed fields: a text name, two decimal amounts, and
 * year and month as long values. Both public constructors, one for every field and one for named
 * fields, funnel into a private constructor that stores the database name and builds the field
 * map.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	public class galvorix_CONS_SALDOItem : GeneralDataProviderItem
	{
		private string DataBaseName;

		private DataAccessObject _Dao;
		public DataAccessObject Dao
		{
			get
			{
				// The DAO is fetched on first access and cached for later calls.
				if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}

		///<summary>
		///	Constructor for All Fields
		///</summary>
		public galvorix_CONS_SALDOItem(string DataBaseName) : this(DataBaseName, true) { }

		///<summary>
		///	Constructor selecting some fields
		///</summary>
		public galvorix_CONS_SALDOItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }

		private galvorix_CONS_SALDOItem(string DataBaseName, bool AllFields, params string[] FieldNames)
		{
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}

		///<summary>
		/// Create Table fields
		///</summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			Dictionary<string, FieldBase> ItemFields = new Dictionary<string, FieldBase>();
			if (AllFields || Contains(FieldNames, "CT_NOME")) ItemFields.Add("CT_NOME", new TextField("CT_NOME", "", null, true));
			if (AllFields || Contains(FieldNames, "PENDENTE")) ItemFields.Add("PENDENTE", new DecimalField("PENDENTE", "", null, true));
			if (AllFields || Contains(FieldNames, "SALDO")) ItemFields.Add("SALDO", new DecimalField("SALDO", "", null, true));
			if (AllFields || Contains(FieldNames, "anoReferencia")) ItemFields.Add("anoReferencia", new LongField("anoReferencia", "", null, true));
			if (AllFields || Contains(FieldNames, "mesReferencia")) ItemFields.Add("mesReferencia", new LongField("mesReferencia", "", null, true));
			

			// When fields are selected, the map is rebuilt with entries inserted in the caller's
			// order, so ("SALDO", "CT_NOME") adds SALDO first. An unknown name throws
			// KeyNotFoundException, and a repeated name throws ArgumentException on Add.
			if (!AllFields)
			{
				Dictionary<string, FieldBase> NewTableFields = new Dictionary<string, FieldBase>();
				foreach(string FieldName in FieldNames)
				{
					NewTableFields.Add(FieldName, ItemFields[FieldName]);
				}
				ItemFields = NewTableFields;
			}
			return ItemFields;
		}

		public override void Validate(GeneralDataProvider provider)
		{

		}
	}
}
