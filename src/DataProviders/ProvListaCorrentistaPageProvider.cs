/*
 * Backs a page whose main data provider reads TB_PARAMETRO and which also hosts one grid provider.
 * The constructor puts a galvorix_TB_PARAMETRODataProvider on MainProvider, points it back at this
 * object, builds the grid provider and subscribes to its SetRelationFields event. Most overrides
 * return neutral results: no item text or value, empty process, reverse-process and entry
 * dictionaries, and a validation that passes exactly when the item carries no errors.
 * GetTableIdentity repositions the main provider after an insert, using a value read from its
 * current item.
 */
using COMPONENTS.Data;
using PROJETO;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
  public class ProvListaCorrentistaPageProvider : GeneralProvider
  {
  #region Grid
    /// <summary>
    /// Built in the constructor; its SetRelationFields event is handled at the end of the class,
    /// which also resets its AliasVariables.
    /// </summary>
    public listacorrentista_Grid1GridDataProvider listacorrentista_Grid1Provider;
    #endregion Grid

    #region Construtor
    public ProvListaCorrentistaPageProvider(IGeneralDataProvider Provider)
    {
      // MainProvider must be assigned first, because the next line reads its TableName and
      // DatabaseName and stores the new data provider on it.
      MainProvider = Provider;
      MainProvider.DataProvider = new galvorix_TB_PARAMETRODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "", "ProvListaCorrentista");
      MainProvider.DataProvider.PageProvider = this;
    listacorrentista_Grid1Provider = new listacorrentista_Grid1GridDataProvider(this);
    // The handler is attached as soon as the grid provider exists, so it is in place before the
    // page uses the grid.
    listacorrentista_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(listacorrentista_Grid1Provider_SetRelationFields);
    }
    #endregion Construtor

    #region Main

    #region MainProvider
    /// <summary>
    /// Only the main data provider gets a new TB_PARAMETRO item bound to the page's database; any
    /// other provider gets back its own current Item.
    /// </summary>
    public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
    {
      if (Provider == MainProvider.DataProvider)
      {
        return new galvorix_TB_PARAMETROItem(MainProvider.DatabaseName);
      }
      return Provider.Item;
    }

    //Funcao que pega o texto do registro selecionado pelo Provider
    public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
    {
      // No display text is produced for any provider or item.
      return "";
    }

    //Funcao que pega o valor do registro selecionado pelo Provider
    public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
    {
      return null;
    }
    #endregion MainProvider

    #region Outros
    #region FillComboBox
    #endregion FillComboBox

    //Funcao para preenchimento de tabelas auxiliares
    public override void FillAuxiliarTables()
    {
    }
    #endregion Outros
    #endregion Main

    #region ProcedimentosPersonalizados
    #region EventosAdicionados
    #endregion Eventos

    #region Outros
    //Funcao que retorna o numero maximo de lançamentos
    public override int GetMaxProcessLanc()
    {
      return 1;
    }

    //Funcao que busca o Identity da tabela apos a inserção
    public override void GetTableIdentity()
    {
      // Finds the record through the PK_TB_PARAMETRO key, using the formatted
      // CC_SAIDA_CONTRIBUICAOMM value of the current item; a null Item would throw here.
      MainProvider.DataProvider.FindRecord("PK_TB_PARAMETRO", false, MainProvider.DataProvider.Item["CC_SAIDA_CONTRIBUICAOMM"].GetFormattedValue());
    }

    #region Processo
    public override string CreateProcessBeforeInsert(string FieldName)
    {

      // No field has a pre-insert value, so every FieldName falls through to the empty string.
      switch (FieldName)
      {
      }
      return "";
    }

    //funcao que cria os processos
    public override void CreateProcess(int Pos)
    {
      // An empty name with AllProcess true asks for every process at the given position.
      CreateProcess("", true, Pos);
    }

    //filtro para executar um unico processo
    public void ExecuteSingleProcess(string ProcessName)
    {
      // Rebuilds the Process dictionary and then hands its values to DataProcessEntry with the
      // main DAO; because CreateProcess below leaves the dictionary empty, the count check skips
      // execution.
      CreateProcess(ProcessName, false);
      List<Process> ExecuteProcess = new List<Process>(Process.Values);
      if (ExecuteProcess.Count > 0) DataProcessEntry.ExecuteProcess(ExecuteProcess, MainProvider.DataProvider.Dao);
    }

    public void CreateProcess(string ProcessName, bool AllProcess)
    {
      // -1 stands in as the position for callers that have none.
      CreateProcess(ProcessName, AllProcess, -1);
    }

    //funcao que cria todos os processos
    public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
    {
      #region Variaveis
      var vgCondicao = "";
      var Param = "";
      var ParamOld = "";
      #endregion Variaveis

      // Replaces the shared Process dictionary with a new empty one, and no process is added
      // afterwards.
      Process = new Dictionary<string, Process>();
      Process.Clear();
    }

    //Funcao que cria os processos reversos para controle (em caso de erro nos processamentos)
    public override void CreateReverseProcess(int Pos, string SituationProcess)
    {
      #region Variaveis
      var vgCondicao = "";
      var Param = "";
      var ParamOld = "";
      #endregion Variaveis

      // ReverseProcess is likewise reset to an empty dictionary and stays empty.
      ReverseProcess = new Dictionary<string, Process>();
      ReverseProcess.Clear();

      var ProcessStarted = new Dictionary<string, bool>();

      {
      }
    }
    #endregion Processo

    #region Entry
    /// <summary>
    /// Funcao para criar a entrada
    /// </summary>
    public override void CreateEntries(EntryCommand EntryCommand)
    {
      // Entries is reset for every command, and none of the cases adds an entry.
      Entries = new Dictionary<string, Entry>();
      Entries.Clear();
      switch (EntryCommand)
      {
        case EntryCommand.Insert:
          break;
        case EntryCommand.Update:
          break;
        case EntryCommand.Delete:
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Funcao para criar as entradas
    /// </summary>
    public override void CreateEntriesItems(Entry Entry, int vgNparc)
    {
      #region Entry Items
      // The entry's items are cleared and the switch below has no cases, so the entry always ends
      // up with no items.
      Entry.EntryItems.Clear();

      #region Variaveis
      var Param = "";

      #endregion Variaveis
      #endregion Entry Items


      switch (Entry.Title)
      {
      }
    }
    #endregion Entry
    #endregion Outros

    #region Valida

    //funcao que valida os campos de entrada
    public override bool Validate(GeneralDataProviderItem ProviderItem)
    {
      // Passes only when the item's Errors collection is empty; this class adds no checks of its
      // own.
      return (ProviderItem.Errors.Count == 0);
    }
    #endregion Valida

#region EventosDosGrids

    /// <summary>
    /// Makes sure the main provider has an item before the grid asks for relation fields: a null
    /// Item is loaded from the page controls, then the grid's alias variables are replaced with an
    /// empty dictionary. Any exception from either step is swallowed, so the grid continues with
    /// whatever state was reached.
    /// </summary>
    void listacorrentista_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
    {
      try
      {
        if (MainProvider.DataProvider.Item == null)
        {
          MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
        }
        listacorrentista_Grid1Provider.AliasVariables = new Dictionary<string, object>();
      }
      catch (Exception) { }
    }

    #endregion EventosDosGrids

    #endregion ProcedimentosPersonalizados

  }

}
