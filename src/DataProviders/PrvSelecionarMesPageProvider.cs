/*
 * Binds a page to a main data provider keyed by the PK_TB_MES_REFERENCIA index and to an auxiliary
 * provider named AUX_igreja. The constructor installs the main data provider and links it back to
 * this object, so the data layer can call the overrides here to get item types, load the auxiliary
 * record and re-find the current row. The process and entry builders reset their collections
 * without adding anything. The combo helpers serve a fixed twelve-item list filtered by typed
 * text.
 */
using System;
using System.Collections.Generic; 
using System.Linq;
using PROJETO.DataProviders;
using COMPONENTS.Data;
using System.Resources;
using System.Net.Mail;


namespace PROJETO.DataProviders
{
  public class PrvSelecionarMesPageProvider : GeneralProvider
  {
    public galvorix_igrejaDataProvider AUX_igrejaProvider;

    /// <summary>
    /// Rebuilt on every read, with values "1" to "12" and texts from the local resources
    /// GComboBoxItem1 to GComboBoxItem12 of the page at MainProvider's app-relative path.
    /// MainProvider must be a System.Web.UI.Page, or the cast throws InvalidCastException.
    /// </summary>
    public System.Collections.Generic.List<RadComboBoxDataItem> ComboBox1Items
    { 
      get
      { 
        return new System.Collections.Generic.List<RadComboBoxDataItem>() 
        { 
          new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem1").ToString(), "1"),
          new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem2").ToString(), "2"),
          new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem3").ToString(), "3"),
          new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem4").ToString(), "4"),
          new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem5").ToString(), "5"),
          new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem6").ToString(), "6"),
          new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem7").ToString(), "7"),
          new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem8").ToString(), "8"),
          new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem9").ToString(), "9"),
          new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem10").ToString(), "10"),
          new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem11").ToString(), "11"),
          new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem12").ToString(), "12")
        };
      } 
    }
    
    public PrvSelecionarMesPageProvider(IGeneralDataProvider Provider)
    {
      MainProvider = Provider;
      // The new data provider takes the main provider's table and database names, the
      // PK_TB_MES_REFERENCIA index and the name PrvSelecionarMes. PageProvider is set only after
      // it exists, which lets it call back into this object.
      MainProvider.DataProvider = new galvorix_TB_MES_REFERENCIADataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_MES_REFERENCIA", "PrvSelecionarMes");
      MainProvider.DataProvider.PageProvider = this;
      
      // It has an empty index name, and GetDataProviderItem recognises it by the name AUX_igreja.
      AUX_igrejaProvider = new galvorix_igrejaDataProvider(MainProvider, "igreja", "galvorix", "", "AUX_igreja");
    }
    /// <summary>
    /// The main data provider is matched by reference and the auxiliary one by Name, so any
    /// provider named AUX_igreja gets a galvorix_igrejaItem. Every other provider gets its own
    /// current Item back.
    /// </summary>
    public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
    {
      if (Provider == MainProvider.DataProvider)
      {
        return new galvorix_TB_MES_REFERENCIAItem(MainProvider.DatabaseName);
      }
      else if (Provider.Name == "AUX_igreja")
      {
                return new galvorix_igrejaItem("galvorix");
      }
      else
      {
        return (GeneralDataProviderItem)Provider.Item;
      }
    }

    public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
    {
      return "";
    }
    
    public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
    {
      return null;
    }
    
    public override void FillAuxiliarTables()
    { 
      // Parameter values and the DAO are taken from the main provider before SelectItem runs, so
      // the auxiliary query uses them instead of its own.
      MainProvider.SetParametersValues(AUX_igrejaProvider);
      AUX_igrejaProvider.Dao = MainProvider.DataProvider.Dao;
      AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false);
      
    }
    public override int GetMaxProcessLanc()
    {
      return 2;
    }

    public override void GetTableIdentity()
    { 
      // Re-finds the current row through the primary key index, passing the formatted
      // mesReferencia and anoReferencia in that order.
      MainProvider.DataProvider.FindRecord("PK_TB_MES_REFERENCIA", false, new string[] { MainProvider.DataProvider.Item["mesReferencia"].GetFormattedValue(), MainProvider.DataProvider.Item["anoReferencia"].GetFormattedValue()});
    }
    
    public override string CreateProcessBeforeInsert(string FieldName)
    {
      return "";
      
    }
    
    public override void CreateProcess(int Pos)
    {
      CreateProcess("", true, Pos);

    }
    
    /// <summary>
    /// Builds only the named process at position -1, then runs whatever Process holds using the
    /// main DAO. The count check skips ExecuteProcess when nothing was built.
    /// </summary>
    public void ExecuteSingleProcess(string ProcessName)
    {
      CreateProcess(ProcessName, false);

      List<Process> Processes = new List<Process>(Process.Values);
      if (Processes.Count > 0) DataProcessEntry.ExecuteProcess(Processes, MainProvider.DataProvider.Dao);
    }

    public void CreateProcess(string ProcessName, bool AllProcess)
    {
      CreateProcess(ProcessName, AllProcess, -1);
    }

    public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
    {
      String Pastas = "";
      object seqProcess = "";
      object NomeProcCore = "";
      
      // A fresh dictionary is created on each call, so earlier processes never carry over. Nothing
      // is added afterwards, so Process ends empty.
      Process = new Dictionary<string, Process>(); 
      Process.Clear();
    }

    public override void CreateReverseProcess(int Pos, String SituationProcess)
    {
      String Pastas = "";
      object SeqProcess = "";
      object NomeProcCore = "";
      
      // ReverseProcess ends empty whatever Pos and SituationProcess are.
      ReverseProcess = new Dictionary<string, Process>(); 
      ReverseProcess.Clear();

      Dictionary<string, bool> processes = new Dictionary<string, bool>();
      
    }


    public override void CreateEntries(EntryCommand EntryCommand)
    { 
      Entries = new Dictionary<string, Entry>(); 
      Entries.Clear();
      
      // No branch adds an entry, so Entries stays empty for Insert, Update, Delete and any other
      // command.
      if(EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
      { 
	       
      }
      else
      if(EntryCommand == EntryCommand.Delete)
      { 
	       
      }

    }

    public override void CreateEntriesItems(Entry Entry, int vgNparc)
    {
      Entry.EntryItems.Clear();
      object SeqItem = "";

      // Only an empty Title is matched, and that case adds nothing, so the entry leaves with no
      // items.
      switch (Entry.Title)
      {
        case "":
        break;
      }// switch
      

    }

    public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
    { 
      // Any exception from reading Provider.Dao is swallowed, including the one a null Provider
      // causes. The method returns null in every case.
      try
      { 
        DataAccessObject Dao = Provider.Dao;
      }
      catch { }
      return null;
    }
 

    public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
    {
      return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
    }

    public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
    {
      // Exceptions are swallowed the same way here, and the result is always false.
      try
      { 
        DataAccessObject Dao = Provider.Dao;
      }
      catch { }
      return false;
    }
    
    public bool FillCombo(System.Collections.Generic.List<RadComboBoxDataItem> ComboBoxDataItem, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
    { 
      // Filters only when AllowFilter is true and TextFilter is non-empty, matching substrings on
      // lower-cased text: "AB" keeps "cab" and "Abc" but drops "ba". Both paths pass the literal
      // 15, not NumberOfItems, to Utility.FillComboBoxItems.
      if (AllowFilter == true && !string.IsNullOrEmpty(TextFilter))
      { 
        return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
      }
      else
      { 
        return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
      }
    }

    public override bool Validate(GeneralDataProviderItem ProviderItem)
    {
      // Passes only when the item has no recorded errors.
      if(ProviderItem.Errors.Count > 0)
      {
        return false;
      }
      else
      {
        return true;
      }
    }
    
  }
}//end of namespace DataProviders
