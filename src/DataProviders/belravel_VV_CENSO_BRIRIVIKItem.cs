/*
 * Item holding eight long count fields, Total0a7 through Total71 and TotalMembros, with a lazily
 * created DAO. Its static CreateItemFields builds either every field or a chosen subset.
 */
using System;
using COMPONENTS.Data;
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
	public class belravel_VV_CENSO_BRIRIVIKItem : GeneralDataProviderItem
	{
	    private String DataBaseName;
		private DataAccessObject _Dao;
		public DataAccessObject Dao
		{
			get
			{
				// Resolved from DataBaseName on first access and cached for later calls.
				if( _Dao == null ) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		} 
		public belravel_VV_CENSO_BRIRIVIKItem(String DataBaseName)
			: this(DataBaseName, true)
		{ }

		public belravel_VV_CENSO_BRIRIVIKItem(String DataBaseName, params string[] FieldNames)
			: this(DataBaseName, false, FieldNames)
		{ }

		private belravel_VV_CENSO_BRIRIVIKItem(String DataBaseName, bool AllFields, params string[] FieldNames)
		{
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}
		/// <summary>
		/// Each field is added only when AllFields is true or its name is in FieldNames. The eight
		/// keys are distinct, so the full set always has eight entries.
		/// </summary>
		public static Dictionary<String, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			Dictionary<String, FieldBase> vgFields = new Dictionary<String, FieldBase>();
			// Total0a7
			if( AllFields || Contains(FieldNames, "Total0a7") )
				vgFields.Add("Total0a7", new LongField("Total0a7", "", null, true));
			// Total8a11
			if( AllFields || Contains(FieldNames, "Total8a11") )
				vgFields.Add("Total8a11", new LongField("Total8a11", "", null, true));
			// Total12a17
			if( AllFields || Contains(FieldNames, "Total12a17") )
				vgFields.Add("Total12a17", new LongField("Total12a17", "", null, true));
			// Total18a35
			if( AllFields || Contains(FieldNames, "Total18a35") )
				vgFields.Add("Total18a35", new LongField("Total18a35", "", null, true));
			// Total36a50
			if( AllFields || Contains(FieldNames, "Total36a50") )
				vgFields.Add("Total36a50", new LongField("Total36a50", "", null, true));
			// Total50a70
			if( AllFields || Contains(FieldNames, "Total50a70") )
				vgFields.Add("Total50a70", new LongField("Total50a70", "", null, true));
			// Total71
			if( AllFields || Contains(FieldNames, "Total71") )
				vgFields.Add("Total71", new LongField("Total71", "", null, true));
			//TotalMembros
			if( AllFields || Contains(FieldNames, "TotalMembros") )
				vgFields.Add("TotalMembros", new LongField("TotalMembros", "", null, true));

			// In subset mode the result is rebuilt in the caller's order: ("Total71", "Total0a7")
			// returns Total71 first, then Total0a7.
			if( !AllFields )
			{
				Dictionary<String, FieldBase> vgFieldsFiltered = new Dictionary<String, FieldBase>();
				foreach(string FieldName in FieldNames)
				{
					// A requested name not among the eight throws KeyNotFoundException, and a
					// repeated name throws ArgumentException.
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
