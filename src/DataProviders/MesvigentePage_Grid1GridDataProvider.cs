/*
 * Backs the 'MesvigentePage_Grid1' grid over the VV_MESES_USADOS source in the galvorix database,
 * owned by PrvMesvigentePageProvider. The constructor builds the typed data provider under the
 * name that GetDataProviderItem later matches. InitializeAlias copies the current row's month
 * text, year, month number and active flag into typed fields and into AliasVariables. The parent
 * page provider also writes the year and month aliases, and it supplies the grid's query
 * parameters through the events it attaches to this object.
 */
namespace PROJETO.DataProviders {
    using System;
    using System.Data;
    using System.Web;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Security.Cryptography;
    using System.Net.Security;
    using System.Net.Mail;
    using System.Net.Http;
    using Telerik.Web.UI;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using COMPONENTS.Data;



    //
    // Data Provider para a grid 'MesvigentePage_Grid1'
    //

    public class MesvigentePage_Grid1GridDataProvider : GeneralGridProvider {
        
        /// <summary>
        /// Current-row values filled by InitializeAlias and mirrored into AliasVariables under the
        /// same names. The parent's SetRelationFields handler also uses the keys anoReferenciaField
        /// and mesReferenciaField, but it replaces the whole dictionary when it does.
        /// </summary>
        public string MesField;
        
        public long anoReferenciaField;
        
        public long mesReferenciaField;
        
        public bool mesAtivoField;
        
        /// <summary>
        /// Set through the DataProvider property, whose 'as' conversion stores null for a provider
        /// of another type.
        /// </summary>
        private galvorix_VV_MESES_USADOSDataProvider _DataProvider;
        
        public PrvMesvigentePageProvider ParentPageProvider;

        
        #region "Métodos de Validações"

        //pega o máximo de processamento
        public override int GetMaxProcessLanc() {
            return 2;
        }

        #endregion

        #region "Properties"
        public override GeneralDataProvider DataProvider {
            get {
                return this._DataProvider;
            }
            set {
                this._DataProvider = value as galvorix_VV_MESES_USADOSDataProvider;
            }
        }

        public override string TableName {
            get {
                return "VV_MESES_USADOS";
            }
        }

        public override string DatabaseName {
            get {
                return "galvorix";
            }
        }
        
        public override string FormID {
            get {
                return "35209";
            }
        }
        #endregion

        public override void SetOldParameters(GeneralDataProviderItem Item) {
        }

        public override bool Validate(GeneralDataProviderItem ProviderItem) {
            // Passes only when no error was recorded on the item earlier.
            return (ProviderItem.Errors.Count == 0);
        }
        
        public MesvigentePage_Grid1GridDataProvider(PrvMesvigentePageProvider ParentProvider) {
            this.ParentPageProvider = ParentProvider;
            // The name "MesvigentePage_Grid1" given here must equal the string tested in
            // GetDataProviderItem, otherwise no row item is produced.
            this.DataProvider = new galvorix_VV_MESES_USADOSDataProvider(this, this.TableName, this.DatabaseName, "", "MesvigentePage_Grid1");
            // MainProvider must point here before the next line reads its data provider.
            this.MainProvider = this;
            this.MainProvider.DataProvider.PageProvider = this;
        }
        
        public galvorix_VV_MESES_USADOSItem GetDataProviderItem() {
            return (this.GetDataProviderItem(this.MainProvider.DataProvider) as galvorix_VV_MESES_USADOSItem);
        }
        
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
            if ((Provider.Name == "MesvigentePage_Grid1")) {
                return new galvorix_VV_MESES_USADOSItem(this.DatabaseName);
            }
            return null;
        }
        
        public override void RefreshParentProvider(GeneralProvider ParentProvider) {
            // Throws InvalidCastException for any parent that is not a PrvMesvigentePageProvider.
            this.ParentPageProvider = ((PrvMesvigentePageProvider)(ParentProvider));
        }
        
        public override void InitializeAlias(GeneralDataProviderItem Item) {
            // Created only when missing. Each key is then overwritten if present or added if not,
            // so repeated calls never hit a duplicate-key exception.
            if ((this.AliasVariables == null)) {
                this.AliasVariables = new Dictionary<string, object>();
            }
            this.MesField = Convert.ToString(Item["Mes"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("MesField")) {
                this.AliasVariables["MesField"] = this.MesField;
            }
            else {
                this.AliasVariables.Add("MesField", this.MesField);
            }
            this.anoReferenciaField = Convert.ToInt64(Item["anoReferencia"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("anoReferenciaField")) {
                this.AliasVariables["anoReferenciaField"] = this.anoReferenciaField;
            }
            else {
                this.AliasVariables.Add("anoReferenciaField", this.anoReferenciaField);
            }
            this.mesReferenciaField = Convert.ToInt64(Item["mesReferencia"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("mesReferenciaField")) {
                this.AliasVariables["mesReferenciaField"] = this.mesReferenciaField;
            }
            else {
                this.AliasVariables.Add("mesReferenciaField", this.mesReferenciaField);
            }
            // Convert.ToBoolean accepts a bool, a number (nonzero is true) or the text "True" or
            // "False" in any case, and null gives false. Other text, such as "1", throws
            // FormatException.
            this.mesAtivoField = Convert.ToBoolean(Item["mesAtivo"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("mesAtivoField")) {
                this.AliasVariables["mesAtivoField"] = this.mesAtivoField;
            }
            else {
                this.AliasVariables.Add("mesAtivoField", this.mesAtivoField);
            }
            // Runs after all four aliases are set.
            this.FillAuxiliarTables();
        }

        public override void GetTableIdentity() {
        }
        
        public override string CreateProcessBeforeInsert(string FieldName) {
            return "";
        }
        
        public override void CreateProcess(int Pos) {
            this.CreateProcess("", true, Pos);
        }
        
        public void CreateProcess(string ProcessName, bool AllProcess) {
            this.CreateProcess(ProcessName, AllProcess, -1);
        }
        
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos) {
            string c = "";
            object d = "";
            object e = "";
            // Resets the process list, then reloads the aliases from the main provider's current
            // item, which must not be null.
            this.Process = new Dictionary<string, Process>();
            this.Process.Clear();
            this.InitializeAlias(this.MainProvider.DataProvider.Item);
            GeneralDataProviderItem uaa;
        }

        public override void CreateReverseProcess(int Pos, string SituationProcess) {
            this.CreateReverseProcess("", true, Pos, SituationProcess);
        }
        
        public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess) {
            string c = "";
            object d = "";
            object e = "";
            // Each call starts from an empty reverse-process list.
            this.ReverseProcess = new Dictionary<string, Process>();
            this.ReverseProcess.Clear();
            Dictionary<string, bool> f = new Dictionary<string, bool>();
        }

        public override void CreateEntries(EntryCommand EntryCommand) {
            // A fresh, empty Entries dictionary is made on every call, whatever the command.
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
            // Clears the passed entry's items in place.
            Entry.EntryItems.Clear();
            string c = "";
            c = Entry.Title;
        }
    }
}
