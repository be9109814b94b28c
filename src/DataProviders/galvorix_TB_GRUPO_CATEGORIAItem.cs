/*
 * Describes one TB_GRUPO_CATEGORIA row as a map of typed fields: GC_ID as a long and GC_NOME as
 * text. Both public constructors, one for every field and one for named fields, funnel into a
 * private constructor that stores the database name and builds the field map.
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
	public class galvorix_TB_GRUPO_CATEGORIAItem : GeneralDataProviderItem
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
		public galvorix_TB_GRUPO_CATEGORIAItem(string DataBaseName) : this(DataBaseName, true) { }

		///<summary>
		///	Constructor selecting some fields
		///</summary>
		public galvorix_TB_GRUPO_CATEGORIAItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }

		private galvorix_TB_GRUPO_CATEGORIAItem(string DataBaseName, bool AllFields, params string[] FieldNames)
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
			if (AllFields || Contains(FieldNames, "GC_ID")) ItemFields.Add("GC_ID", new LongField("GC_ID", "", null, true));
			if (AllFields || Contains(FieldNames, "GC_NOME")) ItemFields.Add("GC_NOME", new TextField("GC_NOME", "", null, true));
			

			// When fields are selected, the map is rebuilt in the caller's order, so passing only
			// "GC_ID" yields a one-field map. An unknown name throws KeyNotFoundException, and a
			// repeated name throws ArgumentException on Add.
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
