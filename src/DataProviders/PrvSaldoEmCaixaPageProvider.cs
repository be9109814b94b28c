/*
 * Serves as the page provider for the saldo table, keyed by ano and Mes. The constructor installs
 * a galvorix_TB_SALDO_INICALDataProvider as the page's data provider and points that provider's
 * PageProvider back at this instance. For inserts, CreateProcessBeforeInsert supplies the current
 * year for ano, and GetTableIdentity finds the new row again by its composite key. ComboBox1Items
 * offers twelve fixed localized entries, which the list overload of FillCombo can filter by text.
 * The process, reverse-process and entry hooks build empty collections, and the combo lookups
 * return null or false.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;
using PROJETO;
using PROJETO.DataProviders;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;


namespace PROJETO.DataProviders
{
  public partial class PrvSaldoEmCaixaPageProvider : GeneralProvider
  {



    #region Inicialização do Objeto

    public PrvSaldoEmCaixaPageProvider(IGeneralDataProvider Provider)
    {
      this.MainProvider = Provider;
      // Table and database names come from the page. The index name is passed as "", which matches
      // no case in the data provider's CreateParameters, so no key parameters are registered by
      // index.
      MainProvider.DataProvider = new galvorix_TB_SALDO_INICALDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "", "PrvSaldoEmCaixa");
      // This back-reference is set right after construction, so the data provider is already
      // linked when the constructor returns.
      MainProvider.DataProvider.PageProvider = this;

    
            
    }
    #endregion

    

    #region ComboBoxItems
    
                                    /// <summary>
                                    /// A new list is built on every read, holding twelve entries
                                    /// with values "1" to "12". Each entry's text comes from the
                                    /// page's local resources under the keys GComboBoxItem1 to
                                    /// GComboBoxItem12. MainProvider must be a Page, or the cast
                                    /// throws InvalidCastException.
                                    /// </summary>
                                    public List<RadComboBoxDataItem> ComboBox1Items
                                    {
                                      get
                                      {
                                        return new List<RadComboBoxDataItem>() { 
                                          #region Default Filter

                                          new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem1").ToString(), "1"),
                                          new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem2").ToString(), "2"),
                                          new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem3").ToString(), "3"),
                                          new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem4").ToString(), "4"),
                                          new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem5").ToString(), "5"),
                                          new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem6").ToString(), "6"),
                                          new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem7").ToString(), "7"),
                                          new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem8").ToString(), "8"),
                                          new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem9").ToString(), "9"),
                                          new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem10").ToString(), "10"),
                                          new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem11").ToString(), "11"),
                                          new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem12").ToString(), "12"),

                                          #endregion
                                        };
                                      }
                                    }
                                    

    #endregion
                                    


              
    #region Métodos



    public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
    {
      
                              // Only the page's own data provider gets a fresh all-fields saldo
                              // item bound to the page's database name. Any other provider gets
                              // its current Item back unchanged.
                              if (Provider == MainProvider.DataProvider)
                              {
                                
                                // Create and Return New Data Provider Item of [galvorix_TB_SALDO_INICAL] 
                                return new galvorix_TB_SALDO_INICALItem(this.MainProvider.DatabaseName);
                                
                              }
                              
      
      
      
      else
      {
        return Provider.Item;
      }
    }





    /// <summary>
    /// No text is supplied for any provider or item, and GetItemValue below likewise returns null
    /// for every call.
    /// </summary>
    public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
    {
      return "";
    }



    
    public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
    {
      return null;
    }
    

    /// <summary>
    /// Fill Auxiliar Tables
    /// </summary>
    /// <remarks>
    /// This function will be used to Fill the Values In Auxiliar Tables
    /// </remarks>
    public override void FillAuxiliarTables()
    {
                        }
                        
    public override int GetMaxProcessLanc()
    {
      return 1;
    }

    /// <summary>
    /// Fill Identity of Item with INSERT Command
    /// </summary>
    /// <remarks>
    /// This function will be used to Return values of new custom or generated identity columns
    /// </remarks>
    public override void GetTableIdentity()
    {

      // Looks up the record through PK_TB_SALDO_INICAL using the formatted ano and Mes of the
      // current item. The values are passed in the same order the data provider registers its key
      // parameters: ano first, then Mes.
      MainProvider.DataProvider.FindRecord("PK_TB_SALDO_INICAL", false, MainProvider.DataProvider.Item["ano"].GetFormattedValue(), MainProvider.DataProvider.Item["Mes"].GetFormattedValue());
    }



    public override string CreateProcessBeforeInsert(string FieldName)
    {
                              // Only "ano" gets a value before insert: ActualYear is wrapped in an
                              // IntegerField, formatted, and turned into a SQL integer literal by
                              // the DAO. Every other field name gets "".
                              if (FieldName == "ano")
                              {
                                return MainProvider.DataProvider.Dao.ToSql(new IntegerField("", 
                                PROJETO.EnvironmentVariable.ActualYear).GetFormattedValue(""), FieldType.Integer);
                              }
      else
      {
        return "";
      }
    }
    public override void CreateProcess(int Pos)
    {
      // A positional call runs every process with an empty process name.
      CreateProcess("", true, Pos);
    }

    public void ExecuteSingleProcess(string ProcessName)
    {
      // Builds the process collection for the named process only, with AllProcess set to false.
      // CreateProcess here replaces Process with an empty dictionary, so Processes.Count is 0 and
      // ExecuteProcess is not reached.
      CreateProcess(ProcessName, false);
      List<Process> Processes = new List<Process>(Process.Values);
      if (Processes.Count > 0)
              DataProcessEntry.ExecuteProcess(Processes, MainProvider.DataProvider.Dao);

    }

    public void CreateProcess(string ProcessName, bool AllProcess)
    {
      // Pos -1 stands for "no position" when the caller gives none.
      CreateProcess(ProcessName, AllProcess, -1);
    }

    public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
    {
      // Alias
      string Empresa = "";
      object CPF = "";
      object Matricula = "";

      // Initialize Collection
      Process = new Dictionary<string, Process>();
      // Process is replaced by a new dictionary on every call, so entries from earlier calls are
      // discarded.
      Process.Clear();


      // Initialize Items
      GeneralDataProviderItem PProviderItem;

                        }




    public override void CreateReverseProcess(int Pos, string SituationProcess)
    {

      // Alias
      string empresa = "";
      object cpf = "";
      object matricula = "";

      // Initialize Collection
      ReverseProcess = new Dictionary<string, Process>();
      // ReverseProcess is replaced on every call, and nothing is added to it or to
      // ExistingEntryItem, so it stays empty.
      ReverseProcess.Clear();
      Dictionary<string, bool> ExistingEntryItem = new Dictionary<string, bool>();
      




    }

    /// <summary>
    /// Create Entry Items to generate Entry on complete process
    /// </summary>
    /// <remarks>
    /// This function should be used to to create Entry Items to generate Entry on complete process
    /// This is one time initialization so call only once when changes items.
    /// </remarks>
    public override void CreateEntries(EntryCommand EntryCommand)
    {

      // Initialize Collection
      Entries = new Dictionary<string, Entry>();
      Entries.Clear();





      // Neither the insert/update branch nor the delete branch adds anything, so Entries is empty
      // for every command.
      if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
                        {
                        }

      else if (EntryCommand == EntryCommand.Delete)
                        {
                        }



    }

    public override void CreateEntriesItems(Entry Entry, int vgNparc)
    {
      // EntryItems is cleared before the switch. The switch has no cases, so every entry ends up
      // with no items.
      Entry.EntryItems.Clear();
      object EntryValue = "";
      switch (Entry.Title)
      {
      }
    }

    public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
    {
      try
      {
        // Any exception from reading Provider.Dao is swallowed, and the method returns null for
        // every input.
        DataAccessObject DAO = Provider.Dao;


      }
      catch { }



      return null;
    }



    public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
    {
      // Forwards to the full overload with ClientFields set to null.
      return FillCombo(Provider,  ComboBox,  NumberOfItems,  TextFilter,  AllowFilter, null);
    }

    public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, 
      Dictionary<string, object> ClientFields)
    {



      try
      {
        // Any exception here is swallowed, and the method returns false for every input.
        DataAccessObject DAO = Provider.Dao;
        

      }
      catch { }

      return false;
    }









    public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
    {
      // Fill Combo
      if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
        return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
      else
        return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
    }


    public override bool Validate(GeneralDataProviderItem ProviderItem)
    {
      
      // An item counts as valid exactly when no errors were recorded on it.
      return ProviderItem.Errors.Count == 0;
    }

    #endregion










  }

}
