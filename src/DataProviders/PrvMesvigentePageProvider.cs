/*
 * Drives the 'MesvigentePage' form, whose main record comes from TB_MES_REFERENCIA and is found by
 * month and year. The constructor attaches a typed data provider to the page's MainProvider and
 * creates an auxiliary provider for TB_MESES_USADOS and the grid provider. It also subscribes to
 * grid events so that the grid's query receives the main record's anoReferencia and mesReferencia.
 * FillAuxiliarTables copies the main parameters into the auxiliary provider and shares the main
 * data access object with it. Before an insert, the fields CriadoEm and CriadoPor are filled, and
 * Validate rejects a record whose year alias is empty.
 */
namespace PROJETO.DataProviders {
    using System;
    using System.Web;
    using System.Collections.Generic;
    using System.Security.Cryptography;
    using System.Net.Security;
    using System.Net.Mail;
    using System.Net.Http;
    using Telerik.Web.UI;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System.Linq;
    using COMPONENTS.Data;



    //
    // Data Provider para a carta 'MesvigentePage'
    // Tabela base:  TB_MES_REFERENCIA
    //

    public class PrvMesvigentePageProvider : GeneralProvider {
        
        // Data Provider para a grid 'MesvigentePage_Grid1'
        public MesvigentePage_Grid1GridDataProvider MesvigentePage_Grid1Provider;
        
        /// <summary>
        /// Auxiliary provider for TB_MESES_USADOS. It uses the main data access object once
        /// FillAuxiliarTables has run, and GetDataProviderItem recognises it by the name
        /// "AUX_TB_MESES_USADOS".
        /// </summary>
        public galvorix_TB_MESES_USADOSDataProvider AUX_TB_MESES_USADOSProvider;

        /// <summary>
        /// Builds a new list on every read: twelve items with values "1" to "12", whose texts come
        /// from the page's local resources under keys GComboBoxItem1 to GComboBoxItem12.
        /// MainProvider is cast to System.Web.UI.Page to get the resource path, so reading this
        /// when MainProvider is not a Page throws InvalidCastException.
        /// </summary>
        public List<RadComboBoxDataItem> CBMesReferenciaItems {
            get {
                return new List<RadComboBoxDataItem>() {
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem1").ToString(), "1"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem2").ToString(), "2"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem3").ToString(), "3"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem4").ToString(), "4"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem5").ToString(), "5"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem6").ToString(), "6"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem7").ToString(), "7"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem8").ToString(), "8"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem9").ToString(), "9"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem10").ToString(), "10"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem11").ToString(), "11"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem12").ToString(), "12")
                        };
            }
        } // RetornaCBMesReferenciaItems
        

        public PrvMesvigentePageProvider(IGeneralDataProvider Provider) {
            // MainProvider is assigned first because the next line reads its TableName and
            // DatabaseName. The key name "PK_TB_MES_REFERENCIA" is the one GetTableIdentity
            // searches with.
            MainProvider = Provider;
            MainProvider.DataProvider = new galvorix_TB_MES_REFERENCIADataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_MES_REFERENCIA", "PrvMesvigente");
            MainProvider.DataProvider.PageProvider = this;
            // The auxiliary provider gets its table and database names as literals; its last
            // argument is the name GetDataProviderItem tests for.
            this.AUX_TB_MESES_USADOSProvider = new galvorix_TB_MESES_USADOSDataProvider(MainProvider, "TB_MESES_USADOS", "galvorix", "","AUX_TB_MESES_USADOS");
            this.MesvigentePage_Grid1Provider = new MesvigentePage_Grid1GridDataProvider(this);
            // All three handlers are attached before PrepareSelectCountCommands is called, so they
            // are already subscribed when the grid's count commands are prepared.
            this.MesvigentePage_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(this.MesvigentePage_Grid1Provider_SetRelationFields);
            this.MesvigentePage_Grid1Provider.DataProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(this.MesvigentePage_Grid1Provider_CreatingParameters);
            this.MesvigentePage_Grid1Provider.DataProvider.CreatingUniqueParameters += new GeneralDataProvider.CreatingUniqueParametersEventHandler(this.MesvigentePage_Grid1Provider_CreatingUniqueParameters);
            this.MesvigentePage_Grid1Provider.DataProvider.PrepareSelectCountCommands();
        }
        
        

        private void MesvigentePage_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item) {
            try {
                // If no main item is loaded yet, one is built from the page controls so the year
                // and month can be read from it.
                if ((MainProvider.DataProvider.Item == null)) {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                }
                // The grid's alias dictionary is replaced, not merged, so only these two aliases
                // remain until the grid's InitializeAlias adds its own keys to the same
                // dictionary. Any exception is swallowed, which can leave the dictionary empty or
                // holding only the year.
                this.MesvigentePage_Grid1Provider.AliasVariables = new Dictionary<string, object>();
                this.MesvigentePage_Grid1Provider.AliasVariables.Add("anoReferenciaField", MainProvider.DataProvider.Item["anoReferencia"].Value);
                this.MesvigentePage_Grid1Provider.AliasVariables.Add("mesReferenciaField", MainProvider.DataProvider.Item["mesReferencia"].Value);
            }
            catch (Exception) {
            }
        }
        
        private void MesvigentePage_Grid1Provider_CreatingParameters(object sender) {
            // Two parameters are declared in this order, year then month, matching the aliases set
            // in SetRelationFields.
            this.MesvigentePage_Grid1Provider.DataProvider.CreateParameter(new string[] {
                        "anoReferencia"});
            this.MesvigentePage_Grid1Provider.DataProvider.CreateParameter(new string[] {
                        "mesReferencia"});
        }
        
        private void MesvigentePage_Grid1Provider_CreatingUniqueParameters(object sender) {
            // One unique parameter per call, two in all, the same count as the parameters created
            // above.
            this.MesvigentePage_Grid1Provider.DataProvider.CreateUniqueParameter();
            this.MesvigentePage_Grid1Provider.DataProvider.CreateUniqueParameter();
        }
        
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
            // Compared by reference, not by name: only the exact main data provider instance gets
            // a TB_MES_REFERENCIA item.
            if ((((object)(Provider)) == ((object)(MainProvider.DataProvider)))) {
                return new galvorix_TB_MES_REFERENCIAItem(this.MainProvider.DatabaseName);
            }
            else {
                if ((Provider.Name == "AUX_TB_MESES_USADOS")) {
                    return new galvorix_TB_MESES_USADOSItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
                }
                else {
                    // Any other provider, including the grid's, gets back its own current item
                    // rather than a new one.
                    return Provider.Item;
                }
            }
        }
        
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
            return "";
        }
        
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
            return null;
        }

        public override void FillAuxiliarTables() {
            // The main parameter values are pushed to the auxiliary provider and its Dao is
            // replaced with the main one before the select. The lookup therefore runs with the
            // main record's parameters through the same data access object.
            MainProvider.SetParametersValues(AUX_TB_MESES_USADOSProvider);
            AUX_TB_MESES_USADOSProvider.Dao = MainProvider.DataProvider.Dao;
            AUX_TB_MESES_USADOSProvider.SelectItem(1, FormPositioningEnum.First, false);
        }

        //pega o máximo de processamento
        public override int GetMaxProcessLanc() {
            return 2;
        }

        public override void GetTableIdentity() {
            // Looks up the main record by primary key, passing the formatted month first and the
            // year second.
            MainProvider.DataProvider.FindRecord("PK_TB_MES_REFERENCIA", false, new object[] {
                        MainProvider.DataProvider.Item["mesReferencia"].GetFormattedValue(),
                        MainProvider.DataProvider.Item["anoReferencia"].GetFormattedValue()});
        }
        
        public override string CreateProcessBeforeInsert(string FieldName) {
            // Values are returned as SQL literals built by the Dao. CriadoEm gets
            // EnvironmentVariable's current date and time, formatted with the select command's
            // date format. CriadoPor gets the logged-in user's name as a string, and every other
            // field gets an empty string.
            if ((FieldName == "CriadoEm")) {
                return this.MainProvider.DataProvider.Dao.ToSql(new DateField(this.MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(this.MainProvider.DataProvider.SelectCommand.DateFormat), COMPONENTS.Data.FieldType.DATE);
            }
            else {
                if ((FieldName == "CriadoPor")) {
                    return this.MainProvider.DataProvider.Dao.ToSql(new TextField("", EnvironmentVariable.LoggedNameUser).GetFormattedValue(""), COMPONENTS.Data.FieldType.STRING);
                }
            }
            return "";
        }
        
        public override void CreateProcess(int Pos) {
            this.CreateProcess("", true, Pos);
        }
        
        public void ExecuteSingleProcess(string ProcessName) {
            // Builds only the named process (AllProcess false, position -1), then runs the
            // resulting list through DataProcessEntry with the main Dao, skipping the run when
            // nothing was built.
            this.CreateProcess(ProcessName, false);
            List<Process> pros = new List<Process>(this.Process.Values);
            if ((pros.Count > 0)) DataProcessEntry.ExecuteProcess(pros, this.MainProvider.DataProvider.Dao);
        }
        
        public void CreateProcess(string ProcessName, bool AllProcess) {
            this.CreateProcess(ProcessName, AllProcess, -1);
        }
        
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos) {
            string c = "";
            object d = "";
            object e = "";
            // Each call starts from an empty process list; unlike the grid providers, this one
            // does not reload aliases here.
            this.Process = new Dictionary<string, Process>();
            this.Process.Clear();
            GeneralDataProviderItem uaa;
        }
        
        public override void CreateReverseProcess(int Pos, string SituationProcess) {
            string c = "";
            object d = "";
            object e = "";
            this.ReverseProcess = new Dictionary<string, Process>();
            this.ReverseProcess.Clear();
            Dictionary<string, bool> f = new Dictionary<string, bool>();
        }
        
        public override void CreateEntries(EntryCommand EntryCommand) {
            this.Entries = new Dictionary<string, Entry>();
            this.Entries.Clear();
            if (
                        ((EntryCommand == EntryCommand.Insert) 
                        || (EntryCommand == EntryCommand.Update))) {
            }
            else {
                // Se for Delete
                if ((EntryCommand == EntryCommand.Delete)) {
                }
            }
        }
        
        public override void CreateEntriesItems(Entry Entry, int vgNparc) {
            Entry.EntryItems.Clear();
            object d = "";
            string c = Entry.Title;
        }

        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value) {
            try {
                DataAccessObject provDao = Provider.Dao;

            }
            catch (Exception ex) {
            }
            return null;
        }

        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter) {
            // Delegates with no client fields.
            return this.FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
        }

        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields) {
            DataAccessObject dao;
            try {
                dao = Provider.Dao;
                
            }
            catch (Exception) {
                return false;
            }
            return false;
        }
        
        public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter) {
            string str = TextFilter;
            // Filtering applies only when it is enabled and the filter text is non-empty. It keeps
            // items whose text contains the filter, ignoring case, so filter "bC" keeps an item
            // with text "Abcd". Both paths pass a count of 15 to Utility.FillComboBoxItems.
            if (AllowFilter && !string.IsNullOrEmpty(str))
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll((Predicate<RadComboBoxDataItem>)(c => c.Text.ToLower().Contains(str.ToLower()))));
            return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
        }

        #region "Métodos de Validações"

        public override bool Validate(GeneralDataProviderItem ProviderItem) {
            // Starts as false, so any failure in the check below counts as invalid.
            bool nRetVal = false;

            #region "Validação customizada"


            try
            {
                // Reads this provider's own AliasVariables, not the grid's. A missing key or a
                // null dictionary throws, and the catch turns that into a failed check.
                nRetVal = ServerValidation.CheckNotEmpty(AliasVariables["anoReferenciaField"]);
            }
            catch (Exception ex)
            {
               nRetVal = false;
            }

            if (!nRetVal)
            {
                // The error is keyed to the txtAno control.
                ProviderItem.Errors.Add("ServerValidationError:txtAno", "mesAtivo não pode ser vazio!");
            }

            #endregion
            
            // Returns true only if the item has no errors at all, so errors added elsewhere also
            // make the record invalid.
            return (ProviderItem.Errors.Count == 0);
        }
        
        #endregion
    }
}
