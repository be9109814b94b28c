/*
 * Item holding the LANC_TIPO text, TOTAL decimal and anoReferencia long fields, with a DAO for its
 * database that is created lazily.
 */
using System;
using COMPONENTS.Data;
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
	public class belravel_CONS_TIPOItem : GeneralDataProviderItem
	{
	    private String DataBaseName;
		private DataAccessObject _Dao;
		public DataAccessObject Dao
		{
			get
			{
				// Created on first access from the stored database name, then reused.
				if( _Dao == null ) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		} 
		public belravel_CONS_TIPOItem(String DataBaseName)
			: this(DataBaseName, true)
		{ }

		public belravel_CONS_TIPOItem(String DataBaseName, params string[] FieldNames)
			: this(DataBaseName, false, FieldNames)
		{ }

		private belravel_CONS_TIPOItem(String DataBaseName, bool AllFields, params string[] FieldNames)
		{
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}
		/// <summary>
		/// With AllFields true, all three fields are returned. Otherwise only the requested names
		/// are built and then copied in FieldNames order, so ("TOTAL", "LANC_TIPO") yields TOTAL
		/// first and LANC_TIPO second.
		/// </summary>
		public static Dictionary<String, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			Dictionary<String, FieldBase> vgFields = new Dictionary<String, FieldBase>();
			// LANC_TIPO
			if( AllFields || Contains(FieldNames, "LANC_TIPO") )
				vgFields.Add("LANC_TIPO", new TextField("LANC_TIPO", "", null, true));
			// TOTAL
			if( AllFields || Contains(FieldNames, "TOTAL") )
				vgFields.Add("TOTAL", new DecimalField("TOTAL", "", null, true));
			// anoReferencia
			if( AllFields || Contains(FieldNames, "anoReferencia") )
				vgFields.Add("anoReferencia", new LongField("anoReferencia", "", null, true));

			if( !AllFields )
			{
				Dictionary<String, FieldBase> vgFieldsFiltered = new Dictionary<String, FieldBase>();
				foreach(string FieldName in FieldNames)
				{
					// A name outside the three fields throws KeyNotFoundException here, and a name
					// given twice throws ArgumentException on Add.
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
