/*
 * Describes one eventosGeral row as typed fields keyed by column name. The public constructors
 * select either all columns or a named subset through the private constructor, which stores the
 * database name. Dao fetches the DAO for that database on first read and caches it.
 */
using COMPONENTS.Data;
using System.Collections.Generic;
using PROJETO;

namespace PROJETO.DataProviders
{
  public class galvorix_eventosGeralItem : GeneralDataProviderItem
  {
    private string DataBaseName = null;
    
    private COMPONENTS.Data.DataAccessObject _Dao = null;
    public COMPONENTS.Data.DataAccessObject Dao {
      get {
        // The DAO is created once from the stored database name. There is no setter, so the first
        // DAO fetched stays in place.
        if (_Dao == null)
          _Dao = Utility.GetDAO(DataBaseName);
        return _Dao;
      }
    }

    public galvorix_eventosGeralItem(string DataBaseName) : 
            this(DataBaseName, true)
    {
    }
    public galvorix_eventosGeralItem(string DataBaseName, params string[] FieldNames) : 
      this(DataBaseName, false, FieldNames)
    {
    }
    private galvorix_eventosGeralItem(string DataBaseName, bool AllFields, params string[] FieldNames)
    {
      this.DataBaseName = DataBaseName;
      this.Fields = CreateItemFields(AllFields, FieldNames);
                        
    }

    public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
    {
      Dictionary<string, FieldBase> _Fields = new Dictionary<string, FieldBase>();
      // id is added regardless of the flags. In subset mode it survives only if FieldNames lists
      // it.
      _Fields.Add("id", new IntegerField("id", "", null, false));
      // Every later column is added only when AllFields is true or FieldNames names it.
      if (AllFields || Contains(FieldNames, "Evento")) _Fields.Add("Evento", new MemoField("Evento", "", null, true));
      if (AllFields || Contains(FieldNames, "Distrito")) _Fields.Add("Distrito", new IntegerField("Distrito", "", null, true));
      if (AllFields || Contains(FieldNames, "DataIni")) _Fields.Add("DataIni", new DateField("DataIni", "", null, true));
      if (AllFields || Contains(FieldNames, "DataFim")) _Fields.Add("DataFim", new DateField("DataFim", "", null, true));
      if (AllFields || Contains(FieldNames, "LogoEvento")) _Fields.Add("LogoEvento", new TextField("LogoEvento", "", null, true));
      if (AllFields || Contains(FieldNames, "nomeEvento")) _Fields.Add("nomeEvento", new TextField("nomeEvento", "", null, true));
      if (AllFields || Contains(FieldNames, "inscricao")) _Fields.Add("inscricao", new BooleanField("inscricao", "", null, true));
      if (AllFields || Contains(FieldNames, "DataEvento")) _Fields.Add("DataEvento", new DateField("DataEvento", "", null, true));
      if (AllFields || Contains(FieldNames, "codIgreja")) _Fields.Add("codIgreja", new TextField("codIgreja", "", null, true));
      if (!AllFields)
      {
        // The rebuilt dictionary holds exactly the listed names. For example, ("nomeEvento")
        // yields nomeEvento alone, without id. An unknown name throws KeyNotFoundException, and a
        // duplicate throws ArgumentException.
        Dictionary<string, FieldBase> newFields = new Dictionary<string, FieldBase>();
        foreach (string f in FieldNames)
          newFields.Add(f, _Fields[f]);
        _Fields = newFields;
      }
      return _Fields;
    }
    /// <summary>
    /// Records no errors for any provider.
    /// </summary>
    public override void Validate(GeneralDataProvider provider)
    {

                        
    }
                        

  }

}
