/*
 * Describes one TB_SALDO_INICAL row with the fields ano, valor and Mes. Constructors choose either
 * all three columns or a named subset, and the DAO for the item's database is fetched lazily on
 * first read.
 */
using COMPONENTS.Data;
using System.Collections.Generic;
using PROJETO;

namespace PROJETO.DataProviders
{
  public class galvorix_TB_SALDO_INICALItem : GeneralDataProviderItem
  {
    private string DataBaseName = null;
    
    private COMPONENTS.Data.DataAccessObject _Dao = null;
    public COMPONENTS.Data.DataAccessObject Dao {
      get {
        if (_Dao == null)
          _Dao = Utility.GetDAO(DataBaseName);
        return _Dao;
      }
    }

    public galvorix_TB_SALDO_INICALItem(string DataBaseName) : 
            this(DataBaseName, true)
    {
    }
    public galvorix_TB_SALDO_INICALItem(string DataBaseName, params string[] FieldNames) : 
      this(DataBaseName, false, FieldNames)
    {
    }
    private galvorix_TB_SALDO_INICALItem(string DataBaseName, bool AllFields, params string[] FieldNames)
    {
      this.DataBaseName = DataBaseName;
      this.Fields = CreateItemFields(AllFields, FieldNames);
                        
    }

    /// <summary>
    /// No column is added unconditionally. When AllFields is false, the result holds exactly the
    /// names in FieldNames. For example, ("ano", "Mes") gives the two key fields. An unknown name
    /// throws KeyNotFoundException, and a repeated name throws ArgumentException.
    /// </summary>
    public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
    {
      Dictionary<string, FieldBase> _Fields = new Dictionary<string, FieldBase>();
      if (AllFields || Contains(FieldNames, "ano")) _Fields.Add("ano", new IntegerField("ano", "", null, true));
      if (AllFields || Contains(FieldNames, "valor")) _Fields.Add("valor", new DecimalField("valor", "", null, true));
      if (AllFields || Contains(FieldNames, "Mes")) _Fields.Add("Mes", new IntegerField("Mes", "", null, true));
      if (!AllFields)
      {
        Dictionary<string, FieldBase> newFields = new Dictionary<string, FieldBase>();
        foreach (string f in FieldNames)
          newFields.Add(f, _Fields[f]);
        _Fields = newFields;
      }
      return _Fields;
    }
    /// <summary>
    /// Adds no errors.
    /// </summary>
    public override void Validate(GeneralDataProvider provider)
    {

                        
    }
                        

  }

}
