//Data provider class code. Implements de methods GetItemText and GetItemValue that format a Combo item

using System;
using System.Collections.Generic;
using System.Data;
using COMPONENTS.Data;
using PROJETO.DataPages;
using System.Web;

namespace PROJETO.DataProviders
{
#region TABLE PrvLideranca
/// <summary>
/// Backs the page for the "lideranca" table. It binds the main data provider and five combo-box
/// providers and turns their rows into combo text/value pairs. It fills and looks up combo entries,
/// with cascading filters for coordenacao and celulas. It also stamps audit columns on insert and
/// edit and checks three required fields.
/// </summary>
public class PrvLiderancaPageProvider : GeneralProvider
{
   /// <summary>
   /// Combo numbers do not follow table order: ComboBox2 reads "celulas", ComboBox3 "distrito",
   /// ComboBox4 "cordenacao" and ComboBox5 "supervisao".
   /// </summary>
   public galvorix_funcaoDataProvider ComboBox1Provider;
   public galvorix_distritoDataProvider ComboBox3Provider;
   public galvorix_cordenacaoDataProvider ComboBox4Provider;
   public galvorix_supervisaoDataProvider ComboBox5Provider;
   public galvorix_celulasDataProvider ComboBox2Provider;

   public PrvLiderancaPageProvider(IGeneralDataProvider Provider)
   {
      this.MainProvider = Provider;
      // The main data provider uses index "PK_lideranca" and is linked back to this page provider
      // through PageProvider.
      this.MainProvider.DataProvider = new galvorix_liderancaDataProvider(this.MainProvider, this.MainProvider.TableName, this.MainProvider.DatabaseName, "PK_lideranca",  "PrvLideranca");
      this.MainProvider.DataProvider.PageProvider = this;

            ComboBox1Provider = new galvorix_funcaoDataProvider(MainProvider, "funcao", "galvorix", "", "PrvLideranca_ComboBox1ProviderAlias");
            ComboBox1Provider.PageProvider = this;
            // Every combo provider is given the page, database "galvorix", an empty index name,
            // its own alias and the shared GeneralCreatingParameters handler on
            // CreatingParameters.
            ComboBox1Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);

            ComboBox3Provider = new galvorix_distritoDataProvider(MainProvider, "distrito", "galvorix", "", "PrvLideranca_ComboBox3ProviderAlias");
            ComboBox3Provider.PageProvider = this;
            ComboBox3Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);

            ComboBox4Provider = new galvorix_cordenacaoDataProvider(MainProvider, "cordenacao", "galvorix", "", "PrvLideranca_ComboBox4ProviderAlias");
            ComboBox4Provider.PageProvider = this;
            ComboBox4Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);

            ComboBox5Provider = new galvorix_supervisaoDataProvider(MainProvider, "supervisao", "galvorix", "", "PrvLideranca_ComboBox5ProviderAlias");
            ComboBox5Provider.PageProvider = this;
            ComboBox5Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);

            ComboBox2Provider = new galvorix_celulasDataProvider(MainProvider, "celulas", "galvorix", "", "PrvLideranca_ComboBox2ProviderAlias");
            ComboBox2Provider.PageProvider = this;
            ComboBox2Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
   }

   /// <summary>
   /// Picks the item shape by comparing provider references. The main provider gets an item with
   /// every lideranca field. Each combo provider gets an item with only the columns its text needs,
   /// and any other provider gets its own current Item.
   /// </summary>
   public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
   {
      if (Provider == MainProvider.DataProvider)
      {
         return new galvorix_liderancaItem(MainProvider.DatabaseName);
      }
      else if (Provider == ComboBox1Provider)
         return new galvorix_funcaoItem(Provider.DataBaseName, new string[] {"Funcao"});
      else if (Provider == ComboBox3Provider)
         return new galvorix_distritoItem(Provider.DataBaseName, new string[] {"Distrito", "Distrito_Nome"});
      else if (Provider == ComboBox4Provider)
         return new galvorix_cordenacaoItem(Provider.DataBaseName, new string[] {"Coordenacao", "Coordenacao_Nome"});
      else if (Provider == ComboBox5Provider)
         return new galvorix_supervisaoItem(Provider.DataBaseName, new string[] {"Supervisao", "Supervisao_Nome"});
      else if (Provider == ComboBox2Provider)
         return new galvorix_celulasItem(Provider.DataBaseName, new string[] {"Celula", "Nome"});
      else        
         return Provider.Item;
   }

   /// <summary>
   /// Builds display text as "key-name", e.g. Distrito 3 with Distrito_Nome "Norte" gives
   /// "3-Norte"; ComboBox1 shows Funcao alone. If any needed column is null, or the provider is not
   /// one of the five, the result is "".
   /// </summary>
   public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
   {
         if (Provider == ComboBox1Provider)
         {
            if (Item["Funcao"].GetValue() !=  null)
            {
               return Item["Funcao"].GetValue().ToString();
            }
         }
         else if (Provider == ComboBox3Provider)
         {
            if (Item["Distrito"].GetValue() !=  null && Item["Distrito_Nome"].GetValue() !=  null)
            {
               return Item["Distrito"].GetValue().ToString()+"-"+Item["Distrito_Nome"].GetValue().ToString();
            }
         }
         else if (Provider == ComboBox4Provider)
         {
            if (Item["Coordenacao"].GetValue() !=  null && Item["Coordenacao_Nome"].GetValue() !=  null)
            {
               return Item["Coordenacao"].GetValue().ToString()+"-"+Item["Coordenacao_Nome"].GetValue().ToString();
            }
         }
         else if (Provider == ComboBox5Provider)
         {
            if (Item["Supervisao"].GetValue() !=  null && Item["Supervisao_Nome"].GetValue() !=  null)
            {
               return Item["Supervisao"].GetValue().ToString()+"-"+Item["Supervisao_Nome"].GetValue().ToString();
            }
         }
         else if (Provider == ComboBox2Provider)
         {
            if (Item["Celula"].GetValue() !=  null && Item["Nome"].GetValue() !=  null)
            {
               return Item["Celula"].GetValue().ToString()+"-"+Item["Nome"].GetValue().ToString();
            }
         }
      return "";
   }

   /// <summary>
   /// Returns the raw key column as the combo value. A null key gives "" for one of the five combo
   /// providers, while an unrecognised provider gives null.
   /// </summary>
   public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
   {
         if (Provider == ComboBox1Provider)
         {
            if (Item["Funcao"].GetValue() != null)
            {
               return Item["Funcao"].GetValue();
            }
            else return "";
         }
         else if (Provider == ComboBox3Provider)
         {
            if (Item["Distrito"].GetValue() != null)
            {
               return Item["Distrito"].GetValue();
            }
            else return "";
         }
         else if (Provider == ComboBox4Provider)
         {
            if (Item["Coordenacao"].GetValue() != null)
            {
               return Item["Coordenacao"].GetValue();
            }
            else return "";
         }
         else if (Provider == ComboBox5Provider)
         {
            if (Item["Supervisao"].GetValue() != null)
            {
               return Item["Supervisao"].GetValue();
            }
            else return "";
         }
         else if (Provider == ComboBox2Provider)
         {
            if (Item["Celula"].GetValue() != null)
            {
               return Item["Celula"].GetValue();
            }
            else return "";
         }
      return null;
   }
   public override void FillAuxiliarTables()
   {
   }

    public override int GetMaxProcessLanc()
    {
        return 1;
    }

   /// <summary>
   /// Moves the main provider to the row whose id equals the identity the DAO reports for the
   /// table's "id" column. The search goes through index "NK_lideranca1", whose only parameter is
   /// id.
   /// </summary>
   public override void GetTableIdentity()
   {
         MainProvider.DataProvider.FindRecord("NK_lideranca1", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id"));
   }

   /// <summary>
   /// Returns SQL literals for audit columns. CriadoEm and CriadoPor are filled only in Insert
   /// state, and AtualizadoEm and AtualizadoPor only in Edit state. Dates are the current date-time
   /// in the select command's date format, and users are the logged-in login name. Any other field
   /// or state gets "". The cast requires MainProvider to be a GeneralDataPage.
   /// </summary>
   public override string CreateProcessBeforeInsert(string FieldName)
  {
         if (FieldName == "CriadoEm" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Insert)
         {
            return MainProvider.DataProvider.Dao.ToSql((new DateField(MainProvider.DataProvider.SelectCommand.DateFormat,EnvironmentVariable.ActualDateTime)).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat),FieldType.cSmallDateTime);
         }
         else if (FieldName == "CriadoPor" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Insert)
         {
            return MainProvider.DataProvider.Dao.ToSql((new TextField("",EnvironmentVariable.LoggedLoginUser)).GetFormattedValue(""),FieldType.cChar);
         }
         else if (FieldName == "AtualizadoEm" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Edit)
         {
            return MainProvider.DataProvider.Dao.ToSql((new DateField(MainProvider.DataProvider.SelectCommand.DateFormat,EnvironmentVariable.ActualDateTime)).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat),FieldType.cSmallDateTime);
         }
         else if (FieldName == "AtualizadoPor" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Edit)
         {
            return MainProvider.DataProvider.Dao.ToSql((new TextField("",EnvironmentVariable.LoggedLoginUser)).GetFormattedValue(""),FieldType.cChar);
         }
      return "";
   }



   /// <summary>
   /// Builds the process map for ProcessName and runs it on the main provider's DAO only when the
   /// map holds at least one process. With CreateProcess as written below, the map is empty, so
   /// nothing runs.
   /// </summary>
   public void ExecuteSingleProcess(string ProcessName)
   {
      this.CreateProcess(ProcessName, false);
      List<Process> Processos = new List<Process>(Process.Values);
      if (Processos.Count > 0)
         DataProcessEntry.ExecuteProcess(Processos, MainProvider.DataProvider.Dao);
   }

   public override void CreateProcess(int Pos)
   {
      this.CreateProcess("", true, Pos);
   }

   public void CreateProcess(string ProcessName, bool AllProcess)
   {
      this.CreateProcess(ProcessName, AllProcess, -1);
   }

   /// <summary>
   /// Leaves Process as a new empty dictionary whatever the arguments.
   /// </summary>
   public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
   {
      this.Process = new Dictionary<string, Process>();
      this.Process.Clear();

  }

   /// <summary>
   /// Leaves ReverseProcess as a new empty dictionary whatever the arguments.
   /// </summary>
   public override void CreateReverseProcess(int Pos, string SituationProcess)
   {
      ReverseProcess = new Dictionary<string, Process>();
      ReverseProcess.Clear();
   }

   /// <summary>
   /// Entries starts as a new empty dictionary on every call, for every command.
   /// </summary>
   public override void CreateEntries(EntryCommand EntryCommand)
   {
      Entries = new Dictionary<string, Entry>();
      Entries.Clear();

      if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
      {
      }
      else if (EntryCommand == EntryCommand.Delete)
      {
      }
   }

   public override void CreateEntriesItems(Entry Entry, int vgNparc)
   {
      Entry.EntryItems.Clear();

      object EntryTypeName = "";

      switch (Entry.Title)
      {
      }
   }

   /// <summary>
   /// Finds the combo row for a stored value by searching the provider's key column and returning
   /// its current Item. A null or empty Value, an unrecognised provider, or any exception yields
   /// null.
   /// </summary>
   public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
   {
      try
      {
         DataAccessObject Dao = Provider.Dao;
         if (Provider == ComboBox1Provider)
         {
            if (!string.IsNullOrEmpty(Value))
            {
               Provider.FindRecord(new Dictionary<string,object>() {{"Funcao", Value}});
               return Provider.Item;
            }
            else return null;
         }
         else if (Provider == ComboBox3Provider)
         {
            if (!string.IsNullOrEmpty(Value))
            {
               Provider.FindRecord(new Dictionary<string,object>() {{"Distrito", Value}});
               return Provider.Item;
            }
            else return null;
         }
         else if (Provider == ComboBox4Provider)
         {
            if (!string.IsNullOrEmpty(Value))
            {
                  try
                  {
                     // Narrows the coordenacao search to rows whose Distrito equals the form's
                     // "DistritoField" alias, as an integer. If the alias is missing or conversion
                     // throws, the catch skips this step and FiltroAtual keeps its previous value.
                     Provider.FiltroAtual = Provider.Dao.PoeColAspas("Distrito") + " = " + Provider.Dao.ToSql(this.AliasVariables["DistritoField"].ToString(),FieldType.cInteger,true);
                  }
                  catch{}
               Provider.FindRecord(new Dictionary<string,object>() {{"Coordenacao", Value}});
               return Provider.Item;
            }
            else return null;
         }
         else if (Provider == ComboBox5Provider)
         {
            if (!string.IsNullOrEmpty(Value))
            {
               Provider.FindRecord(new Dictionary<string,object>() {{"Supervisao", Value}});
               return Provider.Item;
            }
            else return null;
         }
         else if (Provider == ComboBox2Provider)
         {
            if (!string.IsNullOrEmpty(Value))
            {
                  try
                  {
                     // Narrows the celulas search the same way, through Supervisao and the
                     // "SupervisaoField" alias.
                     Provider.FiltroAtual = Provider.Dao.PoeColAspas("Supervisao") + " = " + Provider.Dao.ToSql(this.AliasVariables["SupervisaoField"].ToString(),FieldType.cInteger,true);
                  }
                  catch{}
               Provider.FindRecord(new Dictionary<string,object>() {{"Celula", Value}});
               return Provider.Item;
            }
            else return null;
         }
         else return null;
   }
      catch
      {
         return null;
      }
   }

   /// <summary>
   /// Passes null for ClientFields. Indexing it for ComboBox4 or ComboBox2 then throws inside the
   /// inner try, so their StartFilter is not set here.
   /// </summary>
   public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
   {
      return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
	}
	
	
	
	/// <summary>
	/// Loads up to 100 rows from the matching provider into the RadComboBox. Parameters are reset
	/// first, and when AllowFilter is true the trimmed TextFilter is applied to the listed columns.
	/// Returns whether the query reported any rows. Returns false for an unrecognised provider or
	/// on any exception.
	/// </summary>
	public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string,Object> ClientFields)
   {
      int Items;

     	try
     	{
         DataAccessObject Dao = Provider.Dao;
         if (Provider == ComboBox1Provider)
         {
            Provider.ResetParameters();
            if (AllowFilter)
            {
               Provider.FiltroAtual = TextFilter.TrimEnd();
               Provider.FilterFields = "Funcao";
            }
            DataTable t = Provider.SelectItems(0, 100, out Items);
            // The key column and a text pattern go to Utility.FillComboBoxItems. Its result is not
            // used, so the return value depends only on Items.
            bool inserted = Utility.FillComboBoxItems(ComboBox, 100, t, "Funcao", " Funcao", false);
            return (Items > 0);
         }
         if (Provider == ComboBox3Provider)
         {
            Provider.ResetParameters();
            if (AllowFilter)
            {
               Provider.FiltroAtual = TextFilter.TrimEnd();
               Provider.FilterFields = "Distrito,Distrito_Nome";
            }
            DataTable t = Provider.SelectItems(0, 100, out Items);
            bool inserted = Utility.FillComboBoxItems(ComboBox, 100, t, "Distrito", " Distrito#-Distrito_Nome", false);
            return (Items > 0);
         }
         if (Provider == ComboBox4Provider)
         {
            Provider.ResetParameters();
            if (AllowFilter)
            {
               Provider.FiltroAtual = TextFilter.TrimEnd();
               Provider.FilterFields = "Coordenacao,Coordenacao_Nome";
            }
            try
            {
               // Cascade: limits coordenacao to rows whose Distrito equals the ComboBox3 value
               // sent by the client. A missing key or null ClientFields throws, and the catch
               // skips setting StartFilter.
               Provider.StartFilter = Provider.Dao.PoeColAspas("Distrito") + " = " + Provider.Dao.ToSql((ClientFields["ComboBox3"]).ToString(),FieldType.cInteger,true);
            }
            catch{}
            DataTable t = Provider.SelectItems(0, 100, out Items);
            bool inserted = Utility.FillComboBoxItems(ComboBox, 100, t, "Coordenacao", " Coordenacao#-Coordenacao_Nome", false);
            return (Items > 0);
         }
         if (Provider == ComboBox5Provider)
         {
            Provider.ResetParameters();
            if (AllowFilter)
            {
               Provider.FiltroAtual = TextFilter.TrimEnd();
               Provider.FilterFields = "Supervisao,Supervisao_Nome";
            }
            DataTable t = Provider.SelectItems(0, 100, out Items);
            bool inserted = Utility.FillComboBoxItems(ComboBox, 100, t, "Supervisao", " Supervisao#-Supervisao_Nome", false);
            return (Items > 0);
         }
         if (Provider == ComboBox2Provider)
         {
            Provider.ResetParameters();
            if (AllowFilter)
            {
               Provider.FiltroAtual = TextFilter.TrimEnd();
               Provider.FilterFields = "Celula,Nome";
            }
            try
            {
               // Cascade: limits celulas to rows whose Supervisao equals the client's ComboBox5
               // value, with the same skip on failure.
               Provider.StartFilter = Provider.Dao.PoeColAspas("Supervisao") + " = " + Provider.Dao.ToSql((ClientFields["ComboBox5"]).ToString(),FieldType.cInteger,true);
            }
            catch{}
            DataTable t = Provider.SelectItems(0, 100, out Items);
            bool inserted = Utility.FillComboBoxItems(ComboBox, 100, t, "Celula", " Celula#-Nome", false);
            return (Items > 0);
         }
      }
      catch 
   		{
     		}
      return false;
   }

   /// <summary>
   /// Works on an in-memory list instead of a query. When filtering is allowed and TextFilter is
   /// non-empty, it keeps items whose Text contains TextFilter, ignoring case. For example, "nor"
   /// keeps "3-Norte". In both branches 15 is passed as the limit.
   /// </summary>
   public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
   {
      if (AllowFilter && String.IsNullOrEmpty(TextFilter) == false)
         return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
      else
         return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
   }
    /// <summary>
    /// Checks RolMembro, Nome and Distrito separately, so each failing field adds its own error. A
    /// missing alias or an exception counts as empty. The result is true only when Errors is empty,
    /// which counts errors already present before this call.
    /// </summary>
    public override bool Validate(GeneralDataProviderItem ProviderItem)
   {
      bool result = false;
      try {result = ServerValidation.CheckNotEmpty(this.AliasVariables["RolMembroField"]);} catch (Exception) { result = false; }
      if (!result)
      {
         ProviderItem.Errors.Add("ServerValidationError:TxtRolMembro=Label22","RolMembro não pode ser vazio!");
      }

      try {result = ServerValidation.CheckNotEmpty(this.AliasVariables["NomeField"]);} catch (Exception) { result = false; }
      if (!result)
      {
         ProviderItem.Errors.Add("ServerValidationError:TxtNome=Label5","O valor não pode ser vazio");
      }

      try {result = ServerValidation.CheckNotEmpty(this.AliasVariables["DistritoField"]);} catch (Exception) { result = false; }
      if (!result)
      {
         ProviderItem.Errors.Add("ServerValidationError:ComboBox3=Label44","Distrito não pode ser vazio!");
      }

      return (ProviderItem.Errors.Count == 0);
   }
}
#endregion
}
