/*
 * Builds the page provider for the igreja table and typed item/data-provider pairs for four more
 * tables. The constructor installs a galvorix_igrejaDataProvider as the page's data provider and
 * links it back to this page provider. Each Item class builds a dictionary of typed fields, either
 * every column or a named subset. Its DataProvider uses the full set for records and the key
 * subset for filtering, and maps the current IndexName to the key columns sent as parameters. The
 * process, reverse-process and entry hooks only reset their collections, so the igreja page queues
 * nothing to run.
 */
using COMPONENTS.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Collections.Generic;
using PROJETO;

namespace PROJETO.DataProviders {
  public class igrejaPageProvider: GeneralProvider {
    /// <summary>
    /// MainProvider must be assigned first, because the next two lines read its table and database
    /// names and replace its DataProvider.
    /// </summary>
    public igrejaPageProvider(IGeneralDataProvider Provider) {
      MainProvider = Provider;
      
      // The data provider is bound to index PK_igreja and named igreja. Its table and database
      // come from the page provider, so the same class serves whatever table name the page
      // supplies.
      MainProvider.DataProvider = new galvorix_igrejaDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_igreja", "igreja");
      // Gives the data provider a reference back to this page provider, which is how it reaches
      // the hooks overridden below.
      MainProvider.DataProvider.PageProvider = this;
    }
    
    /// <summary>
    /// This is a reference comparison. Only the page's own data provider gets a fresh igreja item
    /// with every column. Any other provider keeps the Item it already holds.
    /// </summary>
    public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
      if (Provider == MainProvider.DataProvider)
        return new galvorix_igrejaItem(MainProvider.DatabaseName);
      return Provider.Item;
    }

    /// <summary>
    /// No display text is mapped for any provider or item; the result is always an empty string.
    /// </summary>
    public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
      return "";
    }

    /// <summary>
    /// No value is mapped either; the result is always null, whatever is passed in.
    /// </summary>
    public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
      return null;
    }

    public override void FillAuxiliarTables() {


    }    
    /// <summary>
    /// Always returns 1, independent of the record or provider state.
    /// </summary>
    public override int GetMaxProcessLanc() {
      
      return 1;
      
    }

    public override void GetTableIdentity() {
      // Reads the identity of column id for the main table through the data provider's DAO, then
      // repositions that provider on the record with that key using index PK_igreja.
      MainProvider.DataProvider.FindRecord("PK_igreja", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id"));
    }

    

    /// <summary>
    /// No field gets a pre-insert process; every field name yields an empty string.
    /// </summary>
    public override string CreateProcessBeforeInsert(string FieldName) { 
		  return "";
    }

    #region Execucao de Processos

    /// <summary>
    /// An empty name with AllProcess true asks for every process at position Pos.
    /// </summary>
    public override void CreateProcess(int Pos) {
      CreateProcess("", true, Pos);
    }

    /// <summary>
    /// Builds the processes for one name at position -1, then runs them against the main DAO. The
    /// count check skips the call when nothing was queued, which is the case while CreateProcess
    /// only resets the dictionary.
    /// </summary>
    public void ExecuteSingleProcess(string ProcessName) {
      CreateProcess(ProcessName, false);
      // The values are copied into a list because ExecuteProcess takes a List rather than the
      // dictionary's value collection.
      List<Process> Processes = new List<Process>(Process.Values);
      if (Processes.Count > 0)
        DataProcessEntry.ExecuteProcess(Processes, MainProvider.DataProvider.Dao);
    }

    public void CreateProcess(string ProcessName, bool AllProcess) {
      // -1 is passed as the position when the caller gives none.
      CreateProcess(ProcessName, AllProcess, -1);
    }

    public void CreateProcess(string ProcessName, bool AllProcess, int Pos) {
      bool rdVal;
      string Val;
      object AuxVal;
      object Value;
      // A new dictionary is assigned on every call, so processes from an earlier call never carry
      // over into the next run.
      Process = new Dictionary<string, Process>();
      Process.Clear();
      GeneralDataProviderItem Item;

    }
    #endregion
    
    
    #region Estorno de Processos
    public override void CreateReverseProcess(int Pos, string SituationProcess) {
      bool rdVal;
      string Val;
      object AuxVal;
      object Value;
      // ReverseProcess is likewise replaced on every call, so each reversal starts from an empty
      // set.
      ReverseProcess = new Dictionary<string, Process>();
      ReverseProcess.Clear();
      Dictionary<string, bool> Processes = new Dictionary<string, bool>();
    }
    #endregion
    #region Lancamentos Contabeis

    /// <summary>
    /// Entries is rebuilt on every call. The insert/update and delete branches add nothing, so no
    /// command produces any entry.
    /// </summary>
    public override void CreateEntries(EntryCommand EntryCommand) {
      Entries = new Dictionary<string, Entry>();
      Entries.Clear();
      
      // Insert and Update share one branch; any other command falls through to the Delete test.
      if (PROJETO.DataProviders.EntryCommand.Insert == EntryCommand || EntryCommand == PROJETO.DataProviders.EntryCommand.Update) {
      } else if (EntryCommand == PROJETO.DataProviders.EntryCommand.Delete) {
      }
    }

    public override void CreateEntriesItems(Entry Entry, int vgNparc) {
      // Entry must not be null: its EntryItems are cleared before anything else, so a null entry
      // throws a NullReferenceException here.
      Entry.EntryItems.Clear();
      bool rdVal;
      string Val;
      Val = Entry.Title;
    }
    #endregion

    /// <summary>
    /// Adds no checks of its own. A record passes exactly when ProviderItem.Errors is empty, so
    /// only errors recorded elsewhere can block it.
    /// </summary>
    public override bool Validate(GeneralDataProviderItem ProviderItem) {
      return ProviderItem.Errors.Count == 0;
    }
  }

  public class galvorix_VV_COORDENACAOItem: GeneralDataProviderItem {
    string DataBaseName;
    private DataAccessObject _Dao;

    /// <summary>
    /// Creates the DAO from DataBaseName on first access and reuses it afterwards. Because the
    /// member is declared with new, code holding the object as GeneralDataProviderItem reaches the
    /// base Dao instead.
    /// </summary>
    public new DataAccessObject Dao {
      get {
        if (_Dao == null)
          _Dao = Utility.GetDAO(DataBaseName);
        return _Dao;
      }
    }

    /// <summary>
    /// A call with only the database name binds here rather than to the params overload, so the
    /// item gets every column.
    /// </summary>
    public galvorix_VV_COORDENACAOItem(string DataBaseName) : this(DataBaseName, true) {
    }
 
    /// <summary>
    /// One or more names select only those columns, in the order given.
    /// </summary>
    public galvorix_VV_COORDENACAOItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) {
    }
 
    private galvorix_VV_COORDENACAOItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
      this.DataBaseName = DataBaseName;
      Fields = CreateItemFields(AllFields, FieldNames);
    }

    /// <summary>
    /// Adds each of the four columns when AllFields is set or Contains finds its name. For a
    /// subset, the dictionary is rebuilt in the order of FieldNames, so {"Coordenacao","Distrito"}
    /// yields Coordenacao then Distrito. An unknown name throws KeyNotFoundException and a repeated
    /// name throws ArgumentException.
    /// </summary>
    public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
      Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();
      if (AllFields || Contains(FieldNames, "Distrito_Nome")) Fields.Add("Distrito_Nome", new TextField("Distrito_Nome", "", null, true));
      if (AllFields || Contains(FieldNames, "Distrito")) Fields.Add("Distrito", new IntegerField("Distrito", "", null, true));
      if (AllFields || Contains(FieldNames, "Coordenacao")) Fields.Add("Coordenacao", new IntegerField("Coordenacao", "", null, true));
      if (AllFields || Contains(FieldNames, "Coordenacao_Nome")) Fields.Add("Coordenacao_Nome", new TextField("Coordenacao_Nome", "", null, true));
      // The rebuild drops nothing that was asked for, but it makes the caller's order the
      // dictionary's order.
      if (!AllFields) {
        Dictionary<string, FieldBase> _Fields = new Dictionary<string, FieldBase>();
        foreach(string FieldName in FieldNames)
          _Fields.Add(FieldName, Fields[FieldName]);
        Fields = _Fields;
      }
      return Fields;
    }
    /// <summary>
    /// The item carries no field-level checks; nothing is added to its errors.
    /// </summary>
    public override void Validate(GeneralDataProvider provider) {
    }
    #region Foreigns Setters

    #endregion
  }
  public class galvorix_VV_COORDENACAODataProvider: GeneralDataProvider {  

    /// <summary>
    /// Reads a column of the current Item by name; how a missing name behaves depends on Item's
    /// indexer.
    /// </summary>
    public FieldBase this[string ColumnName] {
      get {
              return Item[ColumnName];
      }
    }
    /// <summary>
    /// The provider's records always carry all four columns.
    /// </summary>
    public override Dictionary<string, FieldBase> CreateItemFields() {
      return galvorix_VV_COORDENACAOItem.CreateItemFields(true);
    }
    public galvorix_VV_COORDENACAODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) :
      base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
    }



    #region Parameters

    #endregion
    #region Filters

    public override string ProviderFilterExpression() {
      // GetUniqueKeyFields returns null for this view, so the ?? substitutes an empty array and
      // GetFilterExpression receives an empty field set instead of null.
      return GetFilterExpression(galvorix_VV_COORDENACAOItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
    }
    #endregion

    /// <summary>
    /// The view has no key columns, which is why null is returned and callers must guard against
    /// it, as the filter above does.
    /// </summary>
    public override string[] GetUniqueKeyFields() {
      return null;
    }
    #region Foreigns Getters

    #endregion
    #region Foreigns Setters

    #endregion
  }

  public class galvorix_TB_PLANO_CONTAItem: GeneralDataProviderItem {
    string DataBaseName;
    private DataAccessObject _Dao;

    public new DataAccessObject Dao {
      get {
        if (_Dao == null)
          _Dao = Utility.GetDAO(DataBaseName);
        return _Dao;
      }
    }

    public galvorix_TB_PLANO_CONTAItem(string DataBaseName) : this(DataBaseName, true) {
    }
 
    public galvorix_TB_PLANO_CONTAItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) {
    }
 
    private galvorix_TB_PLANO_CONTAItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
      this.DataBaseName = DataBaseName;
      Fields = CreateItemFields(AllFields, FieldNames);
    }

    /// <summary>
    /// Six columns, with codigo as the only key. The subset rebuild works as in the other items:
    /// caller's order, with unknown or repeated names throwing.
    /// </summary>
    public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
      Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();
      if (AllFields || Contains(FieldNames, "codigo")) Fields.Add("codigo", new TextField("codigo", "", null, true));
      if (AllFields || Contains(FieldNames, "Descricao")) Fields.Add("Descricao", new TextField("Descricao", "", null, true));
      if (AllFields || Contains(FieldNames, "Reduz")) Fields.Add("Reduz", new TextField("Reduz", "", null, true));
      if (AllFields || Contains(FieldNames, "analitica")) Fields.Add("analitica", new BooleanField("analitica", "", null, true));
      if (AllFields || Contains(FieldNames, "patrimonio")) Fields.Add("patrimonio", new BooleanField("patrimonio", "", null, true));
      if (AllFields || Contains(FieldNames, "natureza")) Fields.Add("natureza", new TextField("natureza", "", null, true));
      if (!AllFields) {
        Dictionary<string, FieldBase> _Fields = new Dictionary<string, FieldBase>();
        foreach(string FieldName in FieldNames)
          _Fields.Add(FieldName, Fields[FieldName]);
        Fields = _Fields;
      }
      return Fields;
    }
    public override void Validate(GeneralDataProvider provider) {
    }
    #region Foreigns Setters

    #endregion
  }
  public class galvorix_TB_PLANO_CONTADataProvider: GeneralDataProvider {  

    public FieldBase this[string ColumnName] {
      get {
              return Item[ColumnName];
      }
    }
    public override Dictionary<string, FieldBase> CreateItemFields() {
      return galvorix_TB_PLANO_CONTAItem.CreateItemFields(true);
    }
    public galvorix_TB_PLANO_CONTADataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) :
      base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
    }

	#region Parameters

	/// <summary>
	/// Clears any earlier parameters first. Only index PK_TB_PLANO_CONTA adds the codigo parameter;
	/// any other IndexName leaves Parameters empty.
	/// </summary>
	public override void CreateUniqueParameter() {
		Parameters.Clear();
		switch (IndexName) {
		  case "PK_TB_PLANO_CONTA":
		CreateParameter("codigo");
            break;
		}
	}		

	/// <summary>
	/// The key parameter is created before base.CreateParameters runs, so it comes ahead of
	/// whatever the base class adds.
	/// </summary>
	public override void CreateParameters() {
		Parameters.Clear();
		switch (IndexName) {
		  case "PK_TB_PLANO_CONTA":
		CreateParameter("codigo");
            break;
		}
		base.CreateParameters();
    }

    #endregion
    #region Filters

    public override string ProviderFilterExpression() {
      // No null guard is needed here because the key list is never null; the filter uses the
      // codigo field alone.
      return GetFilterExpression(galvorix_TB_PLANO_CONTAItem.CreateItemFields(false, GetUniqueKeyFields()));
    }
    #endregion

    public override string[] GetUniqueKeyFields() {
      return  new string[] { "codigo"};
    }
    #region Foreigns Getters

    #endregion
    #region Foreigns Setters

    #endregion
  }

  public class belravel_inscritosEventosGeralItem: GeneralDataProviderItem {
    string DataBaseName;
    private DataAccessObject _Dao;

    public new DataAccessObject Dao {
      get {
        if (_Dao == null)
          _Dao = Utility.GetDAO(DataBaseName);
        return _Dao;
      }
    }

    public belravel_inscritosEventosGeralItem(string DataBaseName) : this(DataBaseName, true) {
    }
 
    public belravel_inscritosEventosGeralItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) {
    }
 
    private belravel_inscritosEventosGeralItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
      this.DataBaseName = DataBaseName;
      Fields = CreateItemFields(AllFields, FieldNames);
    }

    public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
      Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();
      // id is added whether or not it was requested. In a subset, though, the rebuild below keeps
      // only listed names. For example, the key list {"idEvento","RolMembro","Documento"} drops id
      // again, while a list naming id keeps it.
      Fields.Add("id", new IntegerField("id", "", null, false));
      if (AllFields || Contains(FieldNames, "idEvento")) Fields.Add("idEvento", new IntegerField("idEvento", "", null, true));
      if (AllFields || Contains(FieldNames, "Evento")) Fields.Add("Evento", new MemoField("Evento", "", null, true));
      if (AllFields || Contains(FieldNames, "Identificador")) Fields.Add("Identificador", new TextField("Identificador", "", null, true));
      if (AllFields || Contains(FieldNames, "Nome")) Fields.Add("Nome", new TextField("Nome", "", null, true));
      if (AllFields || Contains(FieldNames, "Nascimento")) Fields.Add("Nascimento", new DateField("Nascimento", "", null, true));
      if (AllFields || Contains(FieldNames, "Contato")) Fields.Add("Contato", new TextField("Contato", "", null, true));
      if (AllFields || Contains(FieldNames, "Email")) Fields.Add("Email", new TextField("Email", "", null, true));
      if (AllFields || Contains(FieldNames, "Igreja")) Fields.Add("Igreja", new TextField("Igreja", "", null, true));
      if (AllFields || Contains(FieldNames, "Status")) Fields.Add("Status", new TextField("Status", "", null, true));
      if (AllFields || Contains(FieldNames, "RolMembro")) Fields.Add("RolMembro", new IntegerField("RolMembro", "", null, true));
      if (AllFields || Contains(FieldNames, "CreatedAt")) Fields.Add("CreatedAt", new DateField("CreatedAt", "", null, true));
      if (AllFields || Contains(FieldNames, "Distrito")) Fields.Add("Distrito", new IntegerField("Distrito", "", null, true));
      if (AllFields || Contains(FieldNames, "participante")) Fields.Add("participante", new TextField("participante", "", null, true));
      if (AllFields || Contains(FieldNames, "Documento")) Fields.Add("Documento", new TextField("Documento", "", null, true));
      if (AllFields || Contains(FieldNames, "valor_pago")) Fields.Add("valor_pago", new DecimalField("valor_pago", "", null, true));
      if (AllFields || Contains(FieldNames, "forma_pagamento")) Fields.Add("forma_pagamento", new TextField("forma_pagamento", "", null, true));
      if (AllFields || Contains(FieldNames, "data_pagamento")) Fields.Add("data_pagamento", new DateField("data_pagamento", "", null, true));
      if (!AllFields) {
        Dictionary<string, FieldBase> _Fields = new Dictionary<string, FieldBase>();
        foreach(string FieldName in FieldNames)
          _Fields.Add(FieldName, Fields[FieldName]);
        Fields = _Fields;
      }
      return Fields;
    }
    public override void Validate(GeneralDataProvider provider) {
    }
    #region Foreigns Setters

    #endregion
  }
  public class belravel_inscritosEventosGeralDataProvider: GeneralDataProvider {  

    public FieldBase this[string ColumnName] {
      get {
              return Item[ColumnName];
      }
    }
    public override Dictionary<string, FieldBase> CreateItemFields() {
      return belravel_inscritosEventosGeralItem.CreateItemFields(true);
    }
    public belravel_inscritosEventosGeralDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) :
      base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
    }

	#region Parameters

	/// <summary>
	/// Two indexes are handled. NK_inscritosEventosGeralIdUnico looks up by id alone, and
	/// PK_inscritosEventosGeral by the three-column key that GetUniqueKeyFields also returns. Any
	/// other index adds no parameter.
	/// </summary>
	public override void CreateUniqueParameter() {
		Parameters.Clear();
		switch (IndexName) {
		  case "NK_inscritosEventosGeralIdUnico":
		CreateParameter("id");
            break;
		  case "PK_inscritosEventosGeral":
		CreateParameter("idEvento");
		CreateParameter("RolMembro");
		CreateParameter("Documento");
            break;
		}
	}		

	/// <summary>
	/// The same index-to-column mapping as above, followed by the base class's parameters.
	/// </summary>
	public override void CreateParameters() {
		Parameters.Clear();
		switch (IndexName) {
		  case "NK_inscritosEventosGeralIdUnico":
		CreateParameter("id");
            break;
		  case "PK_inscritosEventosGeral":
		CreateParameter("idEvento");
		CreateParameter("RolMembro");
		CreateParameter("Documento");
            break;
		}
		base.CreateParameters();
    }

    #endregion
    #region Filters

    public override string ProviderFilterExpression() {
      // The filter is built from the three key fields; id is not among them, so it is left out of
      // the field set.
      return GetFilterExpression(belravel_inscritosEventosGeralItem.CreateItemFields(false, GetUniqueKeyFields()));
    }
    #endregion

    /// <summary>
    /// This matches the PK_inscritosEventosGeral columns, not the id-only index.
    /// </summary>
    public override string[] GetUniqueKeyFields() {
      return  new string[] { "idEvento", "RolMembro", "Documento"};
    }
    #region Foreigns Getters

    #endregion
    #region Foreigns Setters

    #endregion
  }

  public class galvorix_TB_REL_FECHAMENTOItem: GeneralDataProviderItem {
    string DataBaseName;
    private DataAccessObject _Dao;

    public new DataAccessObject Dao {
      get {
        if (_Dao == null)
          _Dao = Utility.GetDAO(DataBaseName);
        return _Dao;
      }
    }

    public galvorix_TB_REL_FECHAMENTOItem(string DataBaseName) : this(DataBaseName, true) {
    }
 
    public galvorix_TB_REL_FECHAMENTOItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) {
    }
 
    private galvorix_TB_REL_FECHAMENTOItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
      this.DataBaseName = DataBaseName;
      Fields = CreateItemFields(AllFields, FieldNames);
    }

    /// <summary>
    /// Ids, month and year are LongField and the amounts DecimalField. codigoIgreja is text, so
    /// church codes such as 0001 keep their leading zeros.
    /// </summary>
    public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
      Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();
      if (AllFields || Contains(FieldNames, "CAT_ID")) Fields.Add("CAT_ID", new LongField("CAT_ID", "", null, true));
      if (AllFields || Contains(FieldNames, "CAT_NOME")) Fields.Add("CAT_NOME", new TextField("CAT_NOME", "", null, true));
      if (AllFields || Contains(FieldNames, "GC_ID")) Fields.Add("GC_ID", new LongField("GC_ID", "", null, true));
      if (AllFields || Contains(FieldNames, "GC_NOME")) Fields.Add("GC_NOME", new TextField("GC_NOME", "", null, true));
      if (AllFields || Contains(FieldNames, "mesReferencia")) Fields.Add("mesReferencia", new LongField("mesReferencia", "", null, true));
      if (AllFields || Contains(FieldNames, "anoReferencia")) Fields.Add("anoReferencia", new LongField("anoReferencia", "", null, true));
      if (AllFields || Contains(FieldNames, "codigoIgreja")) Fields.Add("codigoIgreja", new TextField("codigoIgreja", "", null, true));
      if (AllFields || Contains(FieldNames, "VALORARECEBER")) Fields.Add("VALORARECEBER", new DecimalField("VALORARECEBER", "", null, true));
      if (AllFields || Contains(FieldNames, "VALORECEBIDO")) Fields.Add("VALORECEBIDO", new DecimalField("VALORECEBIDO", "", null, true));
      if (AllFields || Contains(FieldNames, "idPAGAMENTO")) Fields.Add("idPAGAMENTO", new TextField("idPAGAMENTO", "", null, true));
      if (AllFields || Contains(FieldNames, "DataRecebido")) Fields.Add("DataRecebido", new DateField("DataRecebido", "", null, true));
      if (AllFields || Contains(FieldNames, "JASONPAGAMENTO")) Fields.Add("JASONPAGAMENTO", new TextField("JASONPAGAMENTO", "", null, true));
      if (!AllFields) {
        Dictionary<string, FieldBase> _Fields = new Dictionary<string, FieldBase>();
        foreach(string FieldName in FieldNames)
          _Fields.Add(FieldName, Fields[FieldName]);
        Fields = _Fields;
      }
      return Fields;
    }
    public override void Validate(GeneralDataProvider provider) {
    }
    #region Foreigns Setters

    #endregion
  }
  public class galvorix_TB_REL_FECHAMENTODataProvider: GeneralDataProvider {  

    public FieldBase this[string ColumnName] {
      get {
              return Item[ColumnName];
      }
    }
    public override Dictionary<string, FieldBase> CreateItemFields() {
      return galvorix_TB_REL_FECHAMENTOItem.CreateItemFields(true);
    }
    public galvorix_TB_REL_FECHAMENTODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) :
      base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
    }

	#region Parameters

	/// <summary>
	/// The five-column key includes codigoIgreja, so the same category, group and month can exist
	/// once per church.
	/// </summary>
	public override void CreateUniqueParameter() {
		Parameters.Clear();
		switch (IndexName) {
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
	/// The key columns are created in the same order as GetUniqueKeyFields, then the base
	/// parameters follow.
	/// </summary>
	public override void CreateParameters() {
		Parameters.Clear();
		switch (IndexName) {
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

    #endregion
    #region Filters

    public override string ProviderFilterExpression() {
      // The filter uses the five key fields in the order returned below.
      return GetFilterExpression(galvorix_TB_REL_FECHAMENTOItem.CreateItemFields(false, GetUniqueKeyFields()));
    }
    #endregion

    public override string[] GetUniqueKeyFields() {
      return  new string[] { "CAT_ID", "GC_ID", "mesReferencia", "anoReferencia", "codigoIgreja"};
    }
    #region Foreigns Getters

    #endregion
    #region Foreigns Setters

    #endregion
  }
}
