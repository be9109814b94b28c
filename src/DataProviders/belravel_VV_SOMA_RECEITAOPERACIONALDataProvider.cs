/*
 * Describes a record of five numeric columns for a data provider that has no unique key. The item
 * class builds its field dictionary either with all five columns or with only the requested names,
 * kept in the caller's order. It also gets its data access object lazily from the database name it
 * was given at construction. The provider uses the full field set for its item. It builds its
 * filter expression from the key fields, which are null here, so an empty array is passed instead.
 */
using System.Collections.Generic; 
using COMPONENTS.Data;
using System.Resources;
using PROJETO.DataProviders;

namespace PROJETO.DataProviders
{
  public class belravel_VV_SOMA_RECEITAOPERACIONALItem : GeneralDataProviderItem
  {
    private string DataBaseName;
    private DataAccessObject _Dao;

    public DataAccessObject Dao
    {
      get
      {
        if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName); //A primeira vez a DAO está nula, será instanciado com o banco de dados indicado.
        return _Dao;
      }
    }

    /// <summary>
    /// The empty array is ignored here, because AllFields is true and every column is added.
    /// </summary>
    public belravel_VV_SOMA_RECEITAOPERACIONALItem(string DataBaseName) : this(DataBaseName, true, new string[] { }) { }

    public belravel_VV_SOMA_RECEITAOPERACIONALItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }

    private belravel_VV_SOMA_RECEITAOPERACIONALItem(string DataBaseName, bool AllFields, params string[] FieldNames)
    {
      this.DataBaseName = DataBaseName;
      this.Fields = CreateItemFields(AllFields, FieldNames);
    }
    
    public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
    { 
      Dictionary<string, FieldBase> ItemFields = new Dictionary<string, FieldBase>();
      
      // Both the bigint and int source columns are held as LongField.
      if (AllFields || Contains(FieldNames, "mesReferencia")) ItemFields.Add("mesReferencia", new LongField("mesReferencia", "", null, true)); //bigint
      if (AllFields || Contains(FieldNames, "anoReferencia")) ItemFields.Add("anoReferencia", new LongField("anoReferencia", "", null, true)); //int
      if (AllFields || Contains(FieldNames, "TotalReceita")) ItemFields.Add("TotalReceita", new DecimalField("TotalReceita", "", null, true)); //decimal
      if (AllFields || Contains(FieldNames, "repasseAM")) ItemFields.Add("repasseAM", new DecimalField("repasseAM", "", null, true)); //decimal
      if (AllFields || Contains(FieldNames, "repasseNacioal")) ItemFields.Add("repasseNacioal", new DecimalField("repasseNacioal", "", null, true)); //decimal

      // For a subset, the dictionary is rebuilt in the order the names were passed. An unknown
      // name throws KeyNotFoundException at the lookup, and a repeated name throws
      // ArgumentException on Add.
      if (!AllFields)
      { 
        Dictionary<string, FieldBase> NewItemFields = new Dictionary<string, FieldBase>();
        foreach (string FieldName in FieldNames)
        {
          NewItemFields.Add(FieldName, ItemFields[FieldName]);
        }
        ItemFields = NewItemFields;
      }
     
      return ItemFields;
      
    }

    public override void Validate(GeneralDataProvider provider)
    { 
      
    }

  }


  public class belravel_VV_SOMA_RECEITAOPERACIONALDataProvider : GeneralDataProvider
  {

    public FieldBase this[string ColumnName]
    {
      get
      {
        return Item[ColumnName];
      }
    }

    public override Dictionary<string, FieldBase> CreateItemFields()
    { 
      return belravel_VV_SOMA_RECEITAOPERACIONALItem.CreateItemFields(true);
    }

    public belravel_VV_SOMA_RECEITAOPERACIONALDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
    {

    }

    public override string ProviderFilterExpression()
    {
      // With no key fields, this gets an empty array and AllFields false, so GetFilterExpression
      // receives an empty dictionary.
      return GetFilterExpression(belravel_VV_SOMA_RECEITAOPERACIONALItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
    }

    /// <summary>
    /// Null means no key is defined, so callers must substitute an empty array, as
    /// ProviderFilterExpression does.
    /// </summary>
    public override string[] GetUniqueKeyFields()
    { 
      return null;
    }
    
  }

}
