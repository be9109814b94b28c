/*
 * Item with a long CC_ID, a text CC_NOME and a boolean Status, plus a DAO created on first access
 * from the stored database name.
 */
using System;
using COMPONENTS.Data;
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
	public class galvorix_TB_CENTRO_CUSTOItem : GeneralDataProviderItem
	{
	    private String DataBaseName;
		private DataAccessObject _Dao;
		public DataAccessObject Dao
		{
			get
			{
				if( _Dao == null ) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		} 
		public galvorix_TB_CENTRO_CUSTOItem(String DataBaseName)
			: this(DataBaseName, true)
		{ }

		public galvorix_TB_CENTRO_CUSTOItem(String DataBaseName, params string[] FieldNames)
			: this(DataBaseName, false, FieldNames)
		{ }

		private galvorix_TB_CENTRO_CUSTOItem(String DataBaseName, bool AllFields, params string[] FieldNames)
		{
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}
		/// <summary>
		/// CC_ID is always built, with false as its last argument unlike the other two fields. A
		/// subset request such as ("CC_ID") from the data provider's filter therefore always finds
		/// it.
		/// </summary>
		public static Dictionary<String, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			Dictionary<String, FieldBase> vgFields = new Dictionary<String, FieldBase>();
			// CC_ID
			vgFields.Add("CC_ID", new LongField("CC_ID", "", null, false));
			// CC_NOME
			if( AllFields || Contains(FieldNames, "CC_NOME") )
				vgFields.Add("CC_NOME", new TextField("CC_NOME", "", null, true));
			// Status
			if( AllFields || Contains(FieldNames, "Status") )
				vgFields.Add("Status", new BooleanField("Status", "", null, true));

			// In subset mode the result follows FieldNames order and drops CC_ID unless it is
			// requested. An unknown name throws KeyNotFoundException, and a duplicate throws
			// ArgumentException.
			if( !AllFields )
			{
				Dictionary<String, FieldBase> vgFieldsFiltered = new Dictionary<String, FieldBase>();
				foreach(string FieldName in FieldNames)
				{
					vgFieldsFiltered.Add(FieldName, vgFields[FieldName]);
				}
				return vgFieldsFiltered;
			}
			return vgFields;
		}

	    public override void Validate(GeneralDataProvider provider)
	    {
	    }
	}
}
