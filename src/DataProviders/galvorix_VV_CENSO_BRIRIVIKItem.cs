/*
 * Describes eight long-valued total columns as typed fields and serves them through a data
 * provider. The item's static CreateItemFields builds either every field or the requested subset.
 * The provider calls that method both for its own field set and, with an empty name list, for its
 * filter expression. The item resolves its DataAccessObject only when Dao is first read.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using Microsoft.VisualBasic;
using COMPONENTS;
using COMPONENTS.Data;
using PROJETO;

namespace PROJETO.DataProviders
{
public class galvorix_VV_CENSO_BRIRIVIKItem : GeneralDataProviderItem
{
                
	private String DataBaseName;
	private DataAccessObject _Dao;
	public DataAccessObject Dao
	{
		get
		{
			 // Lazy lookup: Utility.GetDAO runs once per item, on the first read, and the cached
			 // instance is returned afterwards.
			 if (_Dao == null)
			 {
			 	_Dao = Utility.GetDAO(DataBaseName);
			 }
			 return _Dao;
		}
	}
	/// <summary>
	/// Passing an explicit empty array with AllFields true means FieldNames is never consulted,
	/// because every Contains test is short-circuited.
	/// </summary>
	public galvorix_VV_CENSO_BRIRIVIKItem(String DataBaseName) : this(DataBaseName, true, new string[0])
	{
	}
	public galvorix_VV_CENSO_BRIRIVIKItem(String DataBaseName, params String[] FieldNames) : this(DataBaseName, false, FieldNames)
	{
	}
	private galvorix_VV_CENSO_BRIRIVIKItem(String DataBaseName, Boolean AllFields, params String[] FieldNames)
	{
		this.DataBaseName = DataBaseName;
                    Fields = CreateItemFields(AllFields, FieldNames);
	}      
public static Dictionary<string, FieldBase> CreateItemFields(Boolean AllFields, params String[] FieldNames)
{
		Dictionary<string, FieldBase> Result = new Dictionary<string, FieldBase>();
		if (AllFields || Contains(FieldNames, "Total0a7"))
		{
			Result.Add("Total0a7", new COMPONENTS.Data.LongField("Total0a7", "", null, true));
		}
		if (AllFields || Contains(FieldNames, "Total8a11"))
		{
			Result.Add("Total8a11", new COMPONENTS.Data.LongField("Total8a11", "", null, true));
		}
		if (AllFields || Contains(FieldNames, "Total12a17"))
		{
			Result.Add("Total12a17", new COMPONENTS.Data.LongField("Total12a17", "", null, true));
		}
		if (AllFields || Contains(FieldNames, "Total18a35"))
		{
			Result.Add("Total18a35", new COMPONENTS.Data.LongField("Total18a35", "", null, true));
		}
		if (AllFields || Contains(FieldNames, "Total36a50"))
		{
			Result.Add("Total36a50", new COMPONENTS.Data.LongField("Total36a50", "", null, true));
		}
		if (AllFields || Contains(FieldNames, "Total50a70"))
		{
			Result.Add("Total50a70", new COMPONENTS.Data.LongField("Total50a70", "", null, true));
		}
		if (AllFields || Contains(FieldNames, "Total71"))
		{
			Result.Add("Total71", new COMPONENTS.Data.LongField("Total71", "", null, true));
		}
		if (AllFields || Contains(FieldNames, "TotalMembros"))
		{
			Result.Add("TotalMembros", new COMPONENTS.Data.LongField("TotalMembros", "", null, true));
		}
		// In subset mode the result is rebuilt strictly from FieldNames, in that order. For
		// example, {"TotalMembros", "Total71"} gives those two fields with TotalMembros first. A
		// name not built above throws KeyNotFoundException, and a repeated name makes Add throw
		// ArgumentException.
		if (!AllFields)
		{
			Dictionary<string, FieldBase> Result2 = new Dictionary<string, FieldBase>();
			foreach (string FieldName in FieldNames)
			{
				Result2.Add(FieldName, Result[FieldName]);
			}
			Result = Result2;
		}
		return Result;
}

	

    /// <summary>
    /// Empty override; no item-level validation is added for these totals.
    /// </summary>
    public override void Validate(GeneralDataProvider provider)
    {
    }
 }
   
public class galvorix_VV_CENSO_BRIRIVIKDataProvider : GeneralDataProvider
{

    
    public FieldBase this[String ColumnName]
    {
        get
        {
            return this.Item[ColumnName];			 
        }
    }
    public override Dictionary<string, FieldBase> CreateItemFields()
    {
	return galvorix_VV_CENSO_BRIRIVIKItem.CreateItemFields(true);
    }
    public galvorix_VV_CENSO_BRIRIVIKDataProvider(IGeneralDataProvider BasePage, String TableName, String DataBaseName, String IndexName, String Name) : 
			base(
			BasePage, TableName, DataBaseName, IndexName, Name, "", false)
	{
	}
    public override String ProviderFilterExpression()
    {
        return GetFilterExpression(galvorix_VV_CENSO_BRIRIVIKItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
    }
	
    public override string[] GetUniqueKeyFields()
    {
		// No key columns are declared, so ProviderFilterExpression falls back to an empty array
		// and passes an empty field dictionary to GetFilterExpression.
		string[] arrKeyFields = null;
			return arrKeyFields;
    }
}

}
