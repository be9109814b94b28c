/*
 * Defines the row shape and key handling for TB_REL_FECHAMENTO. An item class builds twelve typed
 * fields and gets a DAO on first use, and a data provider is keyed on five of those columns. When
 * IndexName is PK_TB_REL_FECHAMENTO, the provider builds its query parameters from the key
 * columns. It derives its filter expression from an item holding just those columns, so
 * GetUniqueKeyFields and the two parameter switches must name the same fields.
 */
using System.Collections.Generic; 
using COMPONENTS.Data;
using System.Resources;
using PROJETO.DataProviders;

namespace PROJETO.DataProviders
{
  public class bradaTor_TB_REL_FECHAMENTOItem : GeneralDataProviderItem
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
    /// Creates all twelve fields, while the params overload keeps only the named ones, so passing
    /// "CAT_ID" and "GC_ID" yields a two-field item.
    /// </summary>
    public bradaTor_TB_REL_FECHAMENTOItem(string DataBaseName) : this(DataBaseName, true, new string[] { }) { }

    public bradaTor_TB_REL_FECHAMENTOItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }

    private bradaTor_TB_REL_FECHAMENTOItem(string DataBaseName, bool AllFields, params string[] FieldNames)
    {
      this.DataBaseName = DataBaseName;
      this.Fields = CreateItemFields(AllFields, FieldNames);
    }
    
    /// <summary>
    /// When AllFields is false, a requested name that is not one of the twelve columns throws
    /// KeyNotFoundException during the copy, and a name listed twice throws ArgumentException from
    /// Add. When AllFields is true, FieldNames plays no part in the result.
    /// </summary>
    public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
    { 
      Dictionary<string, FieldBase> ItemFields = new Dictionary<string, FieldBase>();
      
      if (AllFields || Contains(FieldNames, "CAT_ID")) ItemFields.Add("CAT_ID", new LongField("CAT_ID", "", null, true)); //bigint
      if (AllFields || Contains(FieldNames, "CAT_NOME")) ItemFields.Add("CAT_NOME", new TextField("CAT_NOME", "", null, true)); //varchar
      if (AllFields || Contains(FieldNames, "GC_ID")) ItemFields.Add("GC_ID", new LongField("GC_ID", "", null, true)); //bigint
      if (AllFields || Contains(FieldNames, "GC_NOME")) ItemFields.Add("GC_NOME", new TextField("GC_NOME", "", null, true)); //varchar
      if (AllFields || Contains(FieldNames, "mesReferencia")) ItemFields.Add("mesReferencia", new LongField("mesReferencia", "", null, true)); //bigint
      if (AllFields || Contains(FieldNames, "anoReferencia")) ItemFields.Add("anoReferencia", new LongField("anoReferencia", "", null, true)); //int
      if (AllFields || Contains(FieldNames, "codigoIgreja")) ItemFields.Add("codigoIgreja", new TextField("codigoIgreja", "", null, true)); //varchar
      if (AllFields || Contains(FieldNames, "VALORARECEBER")) ItemFields.Add("VALORARECEBER", new DecimalField("VALORARECEBER", "", null, true)); //decimal
      if (AllFields || Contains(FieldNames, "VALORECEBIDO")) ItemFields.Add("VALORECEBIDO", new DecimalField("VALORECEBIDO", "", null, true)); //decimal
      if (AllFields || Contains(FieldNames, "idPAGAMENTO")) ItemFields.Add("idPAGAMENTO", new TextField("idPAGAMENTO", "", null, true)); //varchar
      if (AllFields || Contains(FieldNames, "DataRecebido")) ItemFields.Add("DataRecebido", new DateField("DataRecebido", "", null, true)); //date
      if (AllFields || Contains(FieldNames, "JASONPAGAMENTO")) ItemFields.Add("JASONPAGAMENTO", new TextField("JASONPAGAMENTO", "", null, true)); //longtext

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


  public class bradaTor_TB_REL_FECHAMENTODataProvider : GeneralDataProvider
  {

    /// <summary>
    /// Shorthand for the field of the current Item with that column name.
    /// </summary>
    public FieldBase this[string ColumnName]
    {
      get
      {
        return Item[ColumnName];
      }
    }

    public override Dictionary<string, FieldBase> CreateItemFields()
    { 
      return bradaTor_TB_REL_FECHAMENTOItem.CreateItemFields(true);
    }

    public bradaTor_TB_REL_FECHAMENTODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
    {

    }

    /// <summary>
    /// Rebuilds Parameters from scratch with the five key columns in index order. For any IndexName
    /// other than PK_TB_REL_FECHAMENTO, Parameters is left empty.
    /// </summary>
    public override void CreateUniqueParameter()
    {
      Parameters.Clear();
      switch (IndexName)
      {
        case "PK_TB_REL_FECHAMENTO":
          CreateParameter("CAT_ID"); 
          CreateParameter("GC_ID"); 
          CreateParameter("mesReferencia"); 
          CreateParameter("anoReferencia"); 
          CreateParameter("codigoIgreja"); 
          break;
      }
    }
    
    /// <summary>
    /// Adds the same key parameters as CreateUniqueParameter, then calls base.CreateParameters so
    /// the base runs with them already in place. Any other index name reaches the base call with
    /// Parameters cleared.
    /// </summary>
    public override void CreateParameters()
    { 
      Parameters.Clear();
      switch (IndexName)
      {
        case "PK_TB_REL_FECHAMENTO":
          CreateParameter("CAT_ID"); 
          CreateParameter("GC_ID"); 
          CreateParameter("mesReferencia"); 
          CreateParameter("anoReferencia"); 
          CreateParameter("codigoIgreja"); 
          break;
      }
      base.CreateParameters();
    }
    
    public override string ProviderFilterExpression()
    {
      // The filter comes from an item holding only the five key fields. Each of those exists in
      // CreateItemFields, so the factory's lookup finds every one.
      return GetFilterExpression(bradaTor_TB_REL_FECHAMENTOItem.CreateItemFields(false, GetUniqueKeyFields()));
    }

    /// <summary>
    /// These must match the columns in the PK_TB_REL_FECHAMENTO switches above. A name added here
    /// also needs a field in CreateItemFields, or ProviderFilterExpression throws
    /// KeyNotFoundException.
    /// </summary>
    public override string[] GetUniqueKeyFields()
    { 
      return new string[] { "CAT_ID", "GC_ID", "mesReferencia", "anoReferencia", "codigoIgreja" };
    }
    
  }

}
