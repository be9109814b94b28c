/*
 * Describes one row of VV_SOMA_PERC_OFERTAMISSAO, which holds a single field, TotalPercentual,
 * stored as a TextField rather than a numeric field. The constructors build either the full field
 * set or a named subset through CreateItemFields. The Dao property fetches a data access object
 * for the stored database name on first use and caches it.
 */
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	/// <summary>
	/// Represents an item from the VV_SOMA_PERC_OFERTAMISSAO table data provider.
	/// </summary>
	public class belravel_VV_SOMA_PERC_OFERTAMISSAOItem: GeneralDataProviderItem
	{
		#region Private Fields

		private string DataBaseName;

		#endregion


		#region Private Properties

		private DataAccessObject _Dao;
		public DataAccessObject Dao
		{ 
			get
			{
				if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}


		#endregion

		#region Constructors

		public belravel_VV_SOMA_PERC_OFERTAMISSAOItem(string DataBaseName) : 
				this(DataBaseName, true, new string[] {})
		{
		}

		public belravel_VV_SOMA_PERC_OFERTAMISSAOItem(string DataBaseName, params string[] FieldNames) : 
				this(DataBaseName, false, FieldNames)
		{
		}

		private belravel_VV_SOMA_PERC_OFERTAMISSAOItem(string DataBaseName, bool AllFields, params string[] FieldNames)
		{
  			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}


		#endregion

		#region Public Methods

		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			Dictionary<string, FieldBase> res = new Dictionary<string, FieldBase>();


			// With only one column, a subset request works only for exactly "TotalPercentual"; any
			// other name fails with KeyNotFoundException in the loop below.
			if ( AllFields || Contains(FieldNames, "TotalPercentual") )res.Add("TotalPercentual", new TextField("TotalPercentual", "", null, true));

			if (!AllFields)
			{
				Dictionary<string, FieldBase> valuesRes = new Dictionary<string, FieldBase>();
				foreach(string fieldName in FieldNames)
				{
					valuesRes.Add(fieldName, res[fieldName]);
				}
				res = valuesRes;
			}
			return res;
		}

		/// <summary>
		/// Empty, so no checks run for this row.
		/// </summary>
		public override void Validate(GeneralDataProvider provider)
		{
		}

		#endregion
	}
}
