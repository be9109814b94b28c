/*
 * A grid provider for the "DataPageCelula_Grid2" grid reads the "lideranca" table of "galvorix".
 * It copies each column of the current row into a typed public field and into the AliasVariables
 * dictionary, keyed as the column name plus "Field". CreateProcess resets Process and runs
 * InitializeAlias on MainProvider.DataProvider.Item, which ends by calling FillAuxiliarTables, so
 * the fields and aliases hold whichever row is current at that moment. The constructor wires the
 * provider as its own MainProvider and PageProvider, as the membros grids do, and
 * RefreshParentProvider lets the owning page be replaced later. Reverse processes and entries stay
 * empty.
 */
namespace PROJETO.DataProviders
{
  using System;
  using System.Data;
  using PROJETO;
  using System.Collections.Generic;
  using System.Globalization;
  
  #region DataPageCelula_Grid2GridDataProvider
  public class DataPageCelula_Grid2GridDataProvider : GeneralGridProvider
  {  public string NomeField;
  public string FuncaoField;
  public DateTime NascimentoField;
  public Int64 RolMembroField;
  public string EmailField;
  public Int64 CelulaField;
  public DateTime CriadoEmField;
  public string CriadoPorField;
  public DateTime AtualizadoEmField;
  public string AtualizadoPorField;
  public string SexoField;
  public Int64 DistritoField;
  public Int64 CoordenacaoField;
  public Int64 SupervisaoField;
  public Int64 idField;
  public string fotoField;
  public string IgrejaField;
  public Int64 NucleoField;
  public Int64 idTurmaField;
    #region "Construtor"
    public override int GetMaxProcessLanc()
    {
      return 2;
    }
    private galvorix_liderancaDataProvider _DataProvider;
    public override GeneralDataProvider DataProvider
    {
      get
      {
        return this._DataProvider;
      }
      set
      {
        // The 'as' cast leaves the field null when the value is not a
        // galvorix_liderancaDataProvider.
        this._DataProvider = value as galvorix_liderancaDataProvider;
      }
    }
    public override string TableName
    {
      get
      {
        return "lideranca";
      }
    }
    public override string DatabaseName
    {
      get
      {
        return "galvorix";
      }
    }
    public override string FormID
    {
      get
      {
        return "34959";
      }
    }
    public PrvCelulaPageProvider ParentPageProvider;
    public override void SetOldParameters(GeneralDataProviderItem Item)
    {
    }

    public override bool Validate(GeneralDataProviderItem ProviderItem)
    {
      return ProviderItem.Errors.Count == 0;
    }

      public DataPageCelula_Grid2GridDataProvider(PrvCelulaPageProvider ParentProvider)
    {
      this.ParentPageProvider = ParentProvider;
      // "DataPageCelula_Grid2" must match the name checked in GetDataProviderItem, or item
      // creation returns null.
      this.DataProvider = new galvorix_liderancaDataProvider(this, "lideranca", "galvorix", "PK_lideranca", "DataPageCelula_Grid2");
      this.MainProvider = this;
      this.MainProvider.DataProvider.PageProvider = this;
    }

    public galvorix_liderancaItem GetDataProviderItem()
    {
      // Null unless the main provider is named DataPageCelula_Grid2.
      return this.GetDataProviderItem(this.MainProvider.DataProvider) as galvorix_liderancaItem;
    }

    public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
    {
      if (Provider.Name == "DataPageCelula_Grid2")
        return new galvorix_liderancaItem(DatabaseName);
      return null;
    }

    public override void RefreshParentProvider(GeneralProvider ParentProvider)
    {
      // A direct cast, so a provider that is not a PrvCelulaPageProvider throws
      // InvalidCastException instead of being stored as null; null itself is accepted.
      this.ParentPageProvider = (PrvCelulaPageProvider)ParentProvider;
    }
    #endregion

    #region "Funções Internas"
    public override void InitializeAlias(GeneralDataProviderItem Item)
    {
      // Created lazily, so repeated calls update the same dictionary and keep any other keys
      // already in it.
      if (this.AliasVariables == null)
        this.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
      // Each column follows the same steps: convert the raw value with the current culture, store
      // it in the field, then update or add the alias. Convert.ToString turns a null value into an
      // empty string.
      NomeField = Convert.ToString(Item["Nome"].GetValue(), CultureInfo.CurrentCulture);
      // Update-or-add: Add alone would throw ArgumentException on the second call, once the key
      // already exists.
      if (this.AliasVariables.ContainsKey("NomeField"))
        this.AliasVariables["NomeField"] = (object) NomeField;
      else
        this.AliasVariables.Add("NomeField", (object) NomeField);
      FuncaoField = Convert.ToString(Item["Funcao"].GetValue(), CultureInfo.CurrentCulture);
      if (this.AliasVariables.ContainsKey("FuncaoField"))
        this.AliasVariables["FuncaoField"] = (object) FuncaoField;
      else
        this.AliasVariables.Add("FuncaoField", (object) FuncaoField);
      // Convert.ToDateTime returns DateTime.MinValue for null but throws for DBNull or for text
      // that cannot be parsed; day and month order in text is read according to the current
      // culture.
      NascimentoField = Convert.ToDateTime(Item["Nascimento"].GetValue(), CultureInfo.CurrentCulture);
      if (this.AliasVariables.ContainsKey("NascimentoField"))
        this.AliasVariables["NascimentoField"] = (object) NascimentoField;
      else
        this.AliasVariables.Add("NascimentoField", (object) NascimentoField);
      // Convert.ToInt64 gives 0 for null; the text "42" becomes 42, and a double is rounded to the
      // nearest even on ties, so 2.5 becomes 2 and 3.5 becomes 4.
      RolMembroField = Convert.ToInt64(Item["RolMembro"].GetValue(), CultureInfo.CurrentCulture);
      if (this.AliasVariables.ContainsKey("RolMembroField"))
        this.AliasVariables["RolMembroField"] = (object) RolMembroField;
      else
        this.AliasVariables.Add("RolMembroField", (object) RolMembroField);
      EmailField = Convert.ToString(Item["Email"].GetValue(), CultureInfo.CurrentCulture);
      if (this.AliasVariables.ContainsKey("EmailField"))
        this.AliasVariables["EmailField"] = (object) EmailField;
      else
        this.AliasVariables.Add("EmailField", (object) EmailField);
      CelulaField = Convert.ToInt64(Item["Celula"].GetValue(), CultureInfo.CurrentCulture);
      if (this.AliasVariables.ContainsKey("CelulaField"))
        this.AliasVariables["CelulaField"] = (object) CelulaField;
      else
        this.AliasVariables.Add("CelulaField", (object) CelulaField);
      CriadoEmField = Convert.ToDateTime(Item["CriadoEm"].GetValue(), CultureInfo.CurrentCulture);
      if (this.AliasVariables.ContainsKey("CriadoEmField"))
        this.AliasVariables["CriadoEmField"] = (object) CriadoEmField;
      else
        this.AliasVariables.Add("CriadoEmField", (object) CriadoEmField);
      CriadoPorField = Convert.ToString(Item["CriadoPor"].GetValue(), CultureInfo.CurrentCulture);
      if (this.AliasVariables.ContainsKey("CriadoPorField"))
        this.AliasVariables["CriadoPorField"] = (object) CriadoPorField;
      else
        this.AliasVariables.Add("CriadoPorField", (object) CriadoPorField);
      AtualizadoEmField = Convert.ToDateTime(Item["AtualizadoEm"].GetValue(), CultureInfo.CurrentCulture);
      if (this.AliasVariables.ContainsKey("AtualizadoEmField"))
        this.AliasVariables["AtualizadoEmField"] = (object) AtualizadoEmField;
      else
        this.AliasVariables.Add("AtualizadoEmField", (object) AtualizadoEmField);
      AtualizadoPorField = Convert.ToString(Item["AtualizadoPor"].GetValue(), CultureInfo.CurrentCulture);
      if (this.AliasVariables.ContainsKey("AtualizadoPorField"))
        this.AliasVariables["AtualizadoPorField"] = (object) AtualizadoPorField;
      else
        this.AliasVariables.Add("AtualizadoPorField", (object) AtualizadoPorField);
      SexoField = Convert.ToString(Item["Sexo"].GetValue(), CultureInfo.CurrentCulture);
      if (this.AliasVariables.ContainsKey("SexoField"))
        this.AliasVariables["SexoField"] = (object) SexoField;
      else
        this.AliasVariables.Add("SexoField", (object) SexoField);
      DistritoField = Convert.ToInt64(Item["Distrito"].GetValue(), CultureInfo.CurrentCulture);
      if (this.AliasVariables.ContainsKey("DistritoField"))
        this.AliasVariables["DistritoField"] = (object) DistritoField;
      else
        this.AliasVariables.Add("DistritoField", (object) DistritoField);
      CoordenacaoField = Convert.ToInt64(Item["Coordenacao"].GetValue(), CultureInfo.CurrentCulture);
      if (this.AliasVariables.ContainsKey("CoordenacaoField"))
        this.AliasVariables["CoordenacaoField"] = (object) CoordenacaoField;
      else
        this.AliasVariables.Add("CoordenacaoField", (object) CoordenacaoField);
      SupervisaoField = Convert.ToInt64(Item["Supervisao"].GetValue(), CultureInfo.CurrentCulture);
      if (this.AliasVariables.ContainsKey("SupervisaoField"))
        this.AliasVariables["SupervisaoField"] = (object) SupervisaoField;
      else
        this.AliasVariables.Add("SupervisaoField", (object) SupervisaoField);
      // id is also the column whose identity value GetTableIdentity reads.
      idField = Convert.ToInt64(Item["id"].GetValue(), CultureInfo.CurrentCulture);
      if (this.AliasVariables.ContainsKey("idField"))
        this.AliasVariables["idField"] = (object) idField;
      else
        this.AliasVariables.Add("idField", (object) idField);
      fotoField = Convert.ToString(Item["foto"].GetValue(), CultureInfo.CurrentCulture);
      if (this.AliasVariables.ContainsKey("fotoField"))
        this.AliasVariables["fotoField"] = (object) fotoField;
      else
        this.AliasVariables.Add("fotoField", (object) fotoField);
      IgrejaField = Convert.ToString(Item["Igreja"].GetValue(), CultureInfo.CurrentCulture);
      if (this.AliasVariables.ContainsKey("IgrejaField"))
        this.AliasVariables["IgrejaField"] = (object) IgrejaField;
      else
        this.AliasVariables.Add("IgrejaField", (object) IgrejaField);
      NucleoField = Convert.ToInt64(Item["Nucleo"].GetValue(), CultureInfo.CurrentCulture);
      if (this.AliasVariables.ContainsKey("NucleoField"))
        this.AliasVariables["NucleoField"] = (object) NucleoField;
      else
        this.AliasVariables.Add("NucleoField", (object) NucleoField);
      idTurmaField = Convert.ToInt64(Item["idTurma"].GetValue(), CultureInfo.CurrentCulture);
      if (this.AliasVariables.ContainsKey("idTurmaField"))
        this.AliasVariables["idTurmaField"] = (object) idTurmaField;
      else
        this.AliasVariables.Add("idTurmaField", (object) idTurmaField);
      // Called last, once every field and alias holds this row's values.
      this.FillAuxiliarTables();
    }

    public override void GetTableIdentity()
    {
      // Unlike the membros grids, the lookup uses the NK_lideranca1 key with the identity of the
      // id column, not the primary key.
      this.MainProvider.DataProvider.FindRecord("NK_lideranca1"
        , false
        , this.MainProvider.DataProvider.Dao.GetIdentity(this.MainProvider.TableName, "id")
        );
    }
  
    #endregion
  
    #region "Processos"
    public override string CreateProcessBeforeInsert(string FieldName)
    {
      return "";
    }

    /// <summary>
    /// Runs the full CreateProcess with an empty name and AllProcess true, keeping Pos.
    /// </summary>
    public override void CreateProcess(int Pos)
    {
      this.CreateProcess("", true, Pos);
    }

    public void CreateProcess( string ProcessName, bool AllProcess)
    {
      // -1 stands in as Pos when none is given.
      this.CreateProcess(ProcessName, AllProcess, -1);
    }
    
    public void CreateProcess( string ProcessName, bool AllProcess, int Pos)
    {
      // A new, empty dictionary on each call; this grid defines no processes.
      Process = new Dictionary<string, Process>();
      Process.Clear();
      // The override above runs here, so every CreateProcess call rereads the current row; if a
      // conversion throws partway through, the fields already assigned keep their new values and
      // the rest keep their old ones.
      InitializeAlias(MainProvider.DataProvider.Item);
    }
    
    public override void CreateReverseProcess(int Pos, string SituationProcess)
    {
      this.CreateReverseProcess("", true, Pos, SituationProcess);
    }

    public void CreateReverseProcess (string ProcessName, bool AllProcess, int Pos, string SituationProcess)
    {
      // Reverse processes are reset to empty and no alias refresh happens.
      ReverseProcess = new Dictionary<string, Process>();
      ReverseProcess.Clear();
    }
    #endregion

    #region "Lançamentos"
    public override void CreateEntries(EntryCommand EntryCommand)
    {
      // No entries are produced for any EntryCommand.
      Entries = new Dictionary<string, Entry>();
      Entries.Clear();
    }

    public override void CreateEntriesItems(Entry Entry, int vgNparc)
    {
      // Clears the entry's items; vgNparc is ignored.
      Entry.EntryItems.Clear();
    }
    #endregion
  }
  #endregion


}
