/*
 * Page-level provider for the agenda list. It binds the main provider to a galvorix_eventos data
 * provider, creates the scheduler and grid providers with itself as parent, and listens to the
 * grid's SetRelationFields event. The process, entry and reverse-process hooks all rebuild empty
 * collections, so saves through this page run no extra processes or entries.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Data.SqlClient;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
  public class PrvListaAgendaPageProvider: GeneralProvider
  {
    public ListaAgendaPage_Grid1GridDataProvider ListaAgendaPage_Grid1Provider;
    public PrvListaAgenda_Scheduler1SchedulerBaseProvider PrvListaAgenda_Scheduler1SchedulerProvider;
    /// <summary>
    /// The data provider, with index PK_EVENTOS1, is attached and given this page as PageProvider
    /// before the scheduler and grid are created. The handler is attached only after the grid field
    /// is set, because the subscription dereferences that field.
    /// </summary>
    public PrvListaAgendaPageProvider(IGeneralDataProvider Provider)
    {
      this.MainProvider = Provider;
      this.MainProvider.DataProvider = new galvorix_eventosDataProvider(this.MainProvider, this.MainProvider.TableName, this.MainProvider.DatabaseName, "PK_EVENTOS1", "PrvListaAgenda");
      this.MainProvider.DataProvider.PageProvider = this;
      this.PrvListaAgenda_Scheduler1SchedulerProvider = new PrvListaAgenda_Scheduler1SchedulerBaseProvider(this);
      this.ListaAgendaPage_Grid1Provider = new ListaAgendaPage_Grid1GridDataProvider(this);
      this. ListaAgendaPage_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler( ListaAgendaPage_Grid1Provider_SetRelationFields);
    }
    /// <summary>
    /// Before the grid resolves its relation fields, makes sure the main provider has an item,
    /// loading one from the page controls when none is current. It then gives the grid a new, empty
    /// AliasVariables dictionary. Any exception is caught and discarded, so state is left as far as
    /// it got.
    /// </summary>
    private void  ListaAgendaPage_Grid1Provider_SetRelationFields(System.Object sender, GeneralDataProviderItem Item)
    {
      try
      {
        if (this.MainProvider.DataProvider.Item == null)
        {
          this.MainProvider.DataProvider.Item = this.MainProvider.LoadItemFromControl(false);
        }
        this. ListaAgendaPage_Grid1Provider.AliasVariables = new System.Collections.Generic.Dictionary<String, Object>();
      }
      catch (System.Exception)
      {
      }
    }
    /// <summary>
    /// Compares by reference: only the main data provider gets a newly built eventos item, and any
    /// other provider gets back its own current Item.
    /// </summary>
    public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
    {
      if (Provider == this.MainProvider.DataProvider)
      {
        return new galvorix_eventosItem(this.MainProvider.DatabaseName);
      }
      return (Provider.Item);
    }
    public override String GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
    {
      return ("");
    }
    public override Object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
    {
      Object R = null;
      return (R);
    }
    public override void FillAuxiliarTables()
    {
    }
    public override Int32 GetMaxProcessLanc()
    {
      return 1;
    }
    public override void GetTableIdentity()
    {
      this.MainProvider.DataProvider.FindRecord("id_UNIQUE", false, this.MainProvider.DataProvider.Dao.GetIdentity(this.MainProvider.TableName, "id"));
    }
    public override String CreateProcessBeforeInsert(String FieldName)
    {
      return ("");
    }
    public override void CreateProcess(Int32 Pos)
    {
      this.CreateProcess("", true, Pos);
    }
    /// <summary>
    /// Builds the process dictionary for the given name and copies its values into a list. The list
    /// goes to DataProcessEntry with the main provider's DAO only when it is not empty.
    /// </summary>
    public void ExecuteSingleProcess(String ProcessName)
    {
      this.CreateProcess(ProcessName, false);
      List<Process> PList;
      PList = new List<Process>(this.Process.Values);
      if (PList.Count > 0)
        DataProcessEntry.ExecuteProcess(PList, this.MainProvider.DataProvider.Dao);
    }
    public void CreateProcess(String ProcessName, Boolean AllProcess)
    {
      this.CreateProcess(ProcessName, AllProcess, -1);
    }
    public void CreateProcess(String ProcessName, Boolean AllProcess, Int32 Pos)
    {
      this.Process = new Dictionary<String, Process>();
      this.Process.Clear();
    }
    public override void CreateReverseProcess(Int32 Pos, String SituationProcess)
    {
      this.ReverseProcess = new Dictionary<string, Process>();
      this.ReverseProcess.Clear();
    }
    public override void CreateEntries(EntryCommand EntryCommand)
    {
      this.Entries = new Dictionary<String, Entry>();
      this.Entries.Clear();
      if ((EntryCommand == PROJETO.DataProviders.EntryCommand.Insert) || (EntryCommand == PROJETO.DataProviders.EntryCommand.Update))
      {
      }
      else if (EntryCommand == PROJETO.DataProviders.EntryCommand.Delete)
      {
      }
    }
    public override void CreateEntriesItems(Entry Entry, Int32 vgNparc)
    {
      Entry.EntryItems.Clear();
      String Title;
      Title = Entry.Title;
    }
    public override Boolean Validate(GeneralDataProviderItem ProviderItem)
    {
      Boolean R;
      R = (ProviderItem.Errors.Count == 0);
      return R;
    }
  }
}
