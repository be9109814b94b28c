/*
 * Two grid providers bind page grids to the "membros" table of the "galvorix" database. Each one
 * owns a galvorix_membrosDataProvider whose name, either "CelulaPage_Grid1" or
 * "MembroInativo_Grid1", is the only thing GetDataProviderItem checks before it creates a
 * galvorix_membrosItem. The constructor makes each provider its own MainProvider and registers it
 * as the data provider's PageProvider, so later calls through MainProvider.DataProvider reach the
 * membros provider. The process, reverse-process and entry hooks reset their dictionaries to empty
 * and register nothing. CreateProcess then refreshes aliases from the current item.
 */
namespace PROJETO.DataProviders
{
  using PROJETO;
  using System.Collections.Generic;
  
  #region CelulaPage_Grid1GridDataProvider
  /// <summary>
  /// Grid provider for the CelulaPage_Grid1 grid; MembroInativo_Grid1GridDataProvider below repeats
  /// it with only the provider name changed, so a change here usually belongs in both.
  /// </summary>
  public class CelulaPage_Grid1GridDataProvider : GeneralGridProvider
  {  
    #region "Construtor"
    public override int GetMaxProcessLanc()
    {
      return 2;
    }
    private galvorix_membrosDataProvider _DataProvider;
    public override GeneralDataProvider DataProvider
    {
      get
      {
        return this._DataProvider;
      }
      set
      {
        // The 'as' cast stores null for any provider that is not a galvorix_membrosDataProvider,
        // so the getter then returns null instead of throwing.
        this._DataProvider = value as galvorix_membrosDataProvider;
      }
    }
    public override string TableName
    {
      get
      {
        return "membros";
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
        // Same form ID as the other grid providers in this document, all of which are owned by a
        // PrvCelulaPageProvider.
        return "34959";
      }
    }
    public PrvCelulaPageProvider ParentPageProvider;
    public override void SetOldParameters(GeneralDataProviderItem Item)
    {
    }

    public override bool Validate(GeneralDataProviderItem ProviderItem)
    {
      // Validity depends only on the errors already collected on the item; no field checks are
      // added here, so an empty Errors collection means valid.
      return ProviderItem.Errors.Count == 0;
    }

      public CelulaPage_Grid1GridDataProvider(PrvCelulaPageProvider ParentProvider)
    {
      this.ParentPageProvider = ParentProvider;
      // The last argument becomes the provider Name that GetDataProviderItem compares against;
      // renaming it without changing that check makes item creation return null.
      this.DataProvider = new galvorix_membrosDataProvider(this, "membros", "galvorix", "PK_membros", "CelulaPage_Grid1");
      // Order matters: DataProvider must be assigned before the next line dereferences
      // MainProvider.DataProvider.
      this.MainProvider = this;
      this.MainProvider.DataProvider.PageProvider = this;
    }

    public galvorix_membrosItem GetDataProviderItem()
    {
      // Yields null when the main provider's name is not CelulaPage_Grid1.
      return this.GetDataProviderItem(this.MainProvider.DataProvider) as galvorix_membrosItem;
    }

    public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
    {
      // Exact, case-sensitive string comparison; any other provider name yields null.
      if (Provider.Name == "CelulaPage_Grid1")
        return new galvorix_membrosItem(DatabaseName);
      return null;
    }

    #endregion
  
    #region "Funções Internas"
    public override void GetTableIdentity()
    {
      // Asks the DAO for the identity value of the RolMembro column of membros, then looks the
      // record up by the PK_membros key, passing false as the second argument.
      this.MainProvider.DataProvider.FindRecord("PK_membros"
        , false
        , this.MainProvider.DataProvider.Dao.GetIdentity(this.MainProvider.TableName, "RolMembro")
        );
    }
  
    #endregion
  
    #region "Processos"
    public override string CreateProcessBeforeInsert(string FieldName)
    {
      return "";
    }

    public override void CreateProcess(int Pos)
    {
      // Empty process name with AllProcess true; Pos is forwarded unchanged.
      this.CreateProcess("", true, Pos);
    }

    public void CreateProcess( string ProcessName, bool AllProcess)
    {
      // -1 is passed as Pos when the caller gives no position.
      this.CreateProcess(ProcessName, AllProcess, -1);
    }
    
    public void CreateProcess( string ProcessName, bool AllProcess, int Pos)
    {
      // A fresh dictionary is assigned on every call, so the Clear that follows has nothing to
      // remove; ProcessName, AllProcess and Pos are never read.
      Process = new Dictionary<string, Process>();
      Process.Clear();
      // Refreshes alias variables from the main provider's current item; this class does not
      // override InitializeAlias, so the base version runs.
      InitializeAlias(MainProvider.DataProvider.Item);
    }
    
    public override void CreateReverseProcess(int Pos, string SituationProcess)
    {
      this.CreateReverseProcess("", true, Pos, SituationProcess);
    }

    public void CreateReverseProcess (string ProcessName, bool AllProcess, int Pos, string SituationProcess)
    {
      // Like CreateProcess but with no alias refresh; no reverse processes are registered.
      ReverseProcess = new Dictionary<string, Process>();
      ReverseProcess.Clear();
    }
    #endregion

    #region "Lançamentos"
    public override void CreateEntries(EntryCommand EntryCommand)
    {
      // Entries is replaced by an empty dictionary, so no entries are produced for any command.
      Entries = new Dictionary<string, Entry>();
      Entries.Clear();
    }

    public override void CreateEntriesItems(Entry Entry, int vgNparc)
    {
      // Empties the given entry's items; vgNparc is not used.
      Entry.EntryItems.Clear();
    }
    #endregion
  }
  #endregion

  #region MembroInativo_Grid1GridDataProvider
  /// <summary>
  /// Same as the class above but named MembroInativo_Grid1, which is the name its
  /// GetDataProviderItem checks for.
  /// </summary>
  public class MembroInativo_Grid1GridDataProvider : GeneralGridProvider
  {  
    #region "Construtor"
    public override int GetMaxProcessLanc()
    {
      return 2;
    }
    private galvorix_membrosDataProvider _DataProvider;
    public override GeneralDataProvider DataProvider
    {
      get
      {
        return this._DataProvider;
      }
      set
      {
        this._DataProvider = value as galvorix_membrosDataProvider;
      }
    }
    public override string TableName
    {
      get
      {
        return "membros";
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

      public MembroInativo_Grid1GridDataProvider(PrvCelulaPageProvider ParentProvider)
    {
      this.ParentPageProvider = ParentProvider;
      // Same table, database and key as the first class; only the provider name differs.
      this.DataProvider = new galvorix_membrosDataProvider(this, "membros", "galvorix", "PK_membros", "MembroInativo_Grid1");
      this.MainProvider = this;
      this.MainProvider.DataProvider.PageProvider = this;
    }

    public galvorix_membrosItem GetDataProviderItem()
    {
      return this.GetDataProviderItem(this.MainProvider.DataProvider) as galvorix_membrosItem;
    }

    public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
    {
      if (Provider.Name == "MembroInativo_Grid1")
        return new galvorix_membrosItem(DatabaseName);
      return null;
    }

    #endregion
  
    #region "Funções Internas"
    public override void GetTableIdentity()
    {
      this.MainProvider.DataProvider.FindRecord("PK_membros"
        , false
        , this.MainProvider.DataProvider.Dao.GetIdentity(this.MainProvider.TableName, "RolMembro")
        );
    }
  
    #endregion
  
    #region "Processos"
    public override string CreateProcessBeforeInsert(string FieldName)
    {
      return "";
    }

    public override void CreateProcess(int Pos)
    {
      this.CreateProcess("", true, Pos);
    }

    public void CreateProcess( string ProcessName, bool AllProcess)
    {
      this.CreateProcess(ProcessName, AllProcess, -1);
    }
    
    public void CreateProcess( string ProcessName, bool AllProcess, int Pos)
    {
      Process = new Dictionary<string, Process>();
      Process.Clear();
      InitializeAlias(MainProvider.DataProvider.Item);
    }
    
    public override void CreateReverseProcess(int Pos, string SituationProcess)
    {
      this.CreateReverseProcess("", true, Pos, SituationProcess);
    }

    public void CreateReverseProcess (string ProcessName, bool AllProcess, int Pos, string SituationProcess)
    {
      ReverseProcess = new Dictionary<string, Process>();
      ReverseProcess.Clear();
    }
    #endregion

    #region "Lançamentos"
    public override void CreateEntries(EntryCommand EntryCommand)
    {
      Entries = new Dictionary<string, Entry>();
      Entries.Clear();
    }

    public override void CreateEntriesItems(Entry Entry, int vgNparc)
    {
      Entry.EntryItems.Clear();
    }
    #endregion
  }
  #endregion
}
