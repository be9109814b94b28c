/*
 * Backs a payment page over inscritosEventosGeral. The constructor installs the main data provider
 * and links it back here. The combo helpers feed a fixed list of payment options into a
 * RadComboBox, and Validate records an error for each of three required page values that is empty.
 * Before an insert, Status gets the literal Inscrito; after the insert, the new row is found again
 * through its generated id. The process, reverse-process and entry dictionaries are reset to
 * empty, and nothing is added to them here.
 */
using COMPONENTS.Data;
using PROJETO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
  public class PrvPagamentoEventoPageProvider : GeneralProvider
  {
    #region Construtor
    public PrvPagamentoEventoPageProvider(IGeneralDataProvider Provider)
    {
      MainProvider = Provider;
      // MainProvider must be set first, since its TableName and DatabaseName feed the new
      // provider.
      MainProvider.DataProvider = new galvorix_inscritosEventosGeralDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_inscritosEventosGeral", "PrvPagamentoEvento");
      MainProvider.DataProvider.PageProvider = this;

    }
    #endregion Construtor

    #region Main

    #region MainProvider
    public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
    {
      // Only the main data provider gets a new inscritosEventosGeral item; any other provider gets
      // back its own current Item.
      if (Provider == MainProvider.DataProvider)
      {
        return new galvorix_inscritosEventosGeralItem(MainProvider.DatabaseName);
      }
      return Provider.Item;
    }

    //Funcao que pega o texto do registro selecionado pelo Provider
    public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
    {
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
    /// <summary>
    /// Lista de itens do combobox
    /// </summary>

    public List<RadComboBoxDataItem> ComboBox2Items
    {
      get
      {
        // The list is built again on every read. Its texts come from the page's local resources,
        // looked up by its AppRelativeVirtualPath, so MainProvider must be a Page, and its values
        // are fixed strings.
        return new List<RadComboBoxDataItem> { new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem1").ToString(), "pix")
	, new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem6").ToString(), "debito")
	, new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem7").ToString(), "credito")
	, new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem8").ToString(), "dinheiro")
	, new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem9").ToString(), "5")}

          ;
      }
    }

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
      // After an insert, the DAO's identity for column id in the main table locates the new row
      // through the NK_inscritosEventosGeralIdUnico key.
      MainProvider.DataProvider.FindRecord("NK_inscritosEventosGeralIdUnico", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id"));
    }

    #region Processo
    public override string CreateProcessBeforeInsert(string FieldName)
    {

      switch (FieldName)
      {
        // Status is the only field with a pre-insert value, the literal Inscrito as an SQL text
        // value; every other field gets an empty string.
        case "Status":
          #region Status
          return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.TextField("", "Inscrito").GetFormattedValue(), COMPONENTS.Data.FieldType.TextField);
          #endregion Status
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
      // The Process dictionary stays empty after this call, so the count check skips execution.
      CreateProcess(ProcessName, false);
      List<Process> ExecuteProcess = new List<Process>(Process.Values);
      if (ExecuteProcess.Count > 0) DataProcessEntry.ExecuteProcess(ExecuteProcess, MainProvider.DataProvider.Dao);
    }

    public void CreateProcess(string ProcessName, bool AllProcess)
    {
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

      // ReverseProcess is likewise reset and stays empty.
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
      // Entries is reset for every command, and no case adds an entry.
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
      // The entry's items are cleared and the switch has no cases, so the entry ends up with no
      // items.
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

    #region ComboBox


    /// <summary>
    /// Returns null for any provider and value.
    /// </summary>
    public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
    {
      try
      {
        var dao = Provider.Dao;
      }
      catch {}
      return null;
    }

    public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
    {
      // Forwards with null ClientFields.
      return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
    }

    /// <summary>
    /// Returns false for every call.
    /// </summary>
    public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
    {
      try
      {
        var dao = Provider.Dao;
      }
      catch {}
      return false;
    }


    public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
    {
      // With filtering on and a non-empty filter, the code keeps items whose text contains the
      // filter after both are lower-cased; for example, the filter ab keeps the text xAbc. The
      // count passed to Utility.FillComboBoxItems is fixed at 15, whatever NumberOfItems holds.
      if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
      {
        return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(ItemText => ItemText.Text.ToLower().Contains(TextFilter.ToLower())));
      }
      else
      {
        return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
      }
    }
    #endregion ComboBox

    #region Valida

    //funcao que valida os campos de entrada
    public override bool Validate(GeneralDataProviderItem ProviderItem)
    {
      // Each check reads a value from AliasVariables, and a missing key or any other exception
      // counts as empty. Each failing check adds its own error under a ServerValidationError key
      // that names the page control, so all three can be reported together. The result is true
      // only when the item ends with no errors, including any that were added earlier.
      var ValidReturn = false;
      
      try { ValidReturn = ServerValidation.CheckNotEmpty(AliasVariables["data_pagamentoField"]); }
      catch (Exception) { ValidReturn = false; }
      if (!ValidReturn)
      {
        ProviderItem.Errors.Add("ServerValidationError:DatePicker_data_pagamento", "O valor não pode ser vazio");
      }
      try { ValidReturn = ServerValidation.CheckNotEmpty(AliasVariables["valor_pagoField"]); }
      catch (Exception) { ValidReturn = false; }
      if (!ValidReturn)
      {
        ProviderItem.Errors.Add("ServerValidationError:RadTextBox_valor_pago", "O valor não pode ser vazio");
      }
      try { ValidReturn = ServerValidation.CheckNotEmpty(AliasVariables["forma_pagamentoField"]); }
      catch (Exception) { ValidReturn = false; }
      if (!ValidReturn)
      {
        ProviderItem.Errors.Add("ServerValidationError:ComboBox2", "O valor não pode ser vazio");
      }

      return (ProviderItem.Errors.Count == 0);
    }
    #endregion Valida

    #endregion ProcedimentosPersonalizados

  }

}
