/*
 * Backs the 'ListaTransf_CC' grid with rows of the CONS_TRANFERENCIA source in the galvorix
 * database. The constructor creates the typed data provider and makes this object its own main
 * provider. The name given to that data provider is what GetDataProviderItem later matches to hand
 * out row items. InitializeAlias copies the current row's columns into public typed fields,
 * mirrors each one into AliasVariables under the field's own name, and then calls
 * FillAuxiliarTables. CreateProcess resets the process list and refreshes those aliases from the
 * main provider's current item, so later process code sees the values of the row in use.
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
    // Data Provider para a grid 'ListaTransf_CC'
    //

    public class ListaTransf_CCGridDataProvider : GeneralGridProvider {
        
        /// <summary>
        /// Typed copies of the current row's columns, written only by InitializeAlias. Each one is
        /// also stored in AliasVariables under a key equal to its own field name, so both views
        /// hold the same value after each call.
        /// </summary>
        public string TF_DESCRICAOField;
        
        public DateTime TF_DATAField;
        
        public string FANCONTAORIGEMField;
        
        public string FANCONTADESTINOField;
        
        public Double TF_VALORField;
        
        public long TF_IDField;
        
        public long TF_CT_ORIGEMField;
        
        public long TF_CT_DESTINOField;
        
        public long CAT_IDField;
        
        public DateTime TF_DATA_HORA_INCLUSAOField;
        
        public string CAT_NOMEField;
        
        public long mesReferenciaField;
        
        public long anoReferenciaField;
        
        public long TF_CC_ORIGEMField;
        
        public long TF_CC_DESTINOField;
        
        /// <summary>
        /// Typed backing store for DataProvider. The setter converts with 'as', so assigning a
        /// provider of any other type stores null rather than throwing.
        /// </summary>
        private galvorix_CONS_TRANFERENCIADataProvider _DataProvider;
        
        /// <summary>
        /// Page provider that owns this grid; set by the constructor and replaced by
        /// RefreshParentProvider.
        /// </summary>
        public PrvListaTranferenciaCentroCustoPageProvider ParentPageProvider;

        #region "Métodos de Validações"

        //pega o máximo de processamento
        public override int GetMaxProcessLanc() {
            return 1;
        }

        #endregion
        #region "Properties"
        public override GeneralDataProvider DataProvider {
            get {
                return this._DataProvider;
            }
            set {
                this._DataProvider = value as galvorix_CONS_TRANFERENCIADataProvider;
            }
        }

        public override string TableName {
            get {
                return "CONS_TRANFERENCIA";
            }
        }

        public override string DatabaseName {
            get {
                return "galvorix";
            }
        }
        
        public override string FormID {
            get {
                return "36495";
            }
        }
        #endregion
        public override void SetOldParameters(GeneralDataProviderItem Item) {
        }

        /// <summary>
        /// Adds no checks of its own: the item passes only when nothing earlier has put an entry in
        /// its Errors collection.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem) {
            return (ProviderItem.Errors.Count == 0);
        }
        
        public ListaTransf_CCGridDataProvider(PrvListaTranferenciaCentroCustoPageProvider ParentProvider) {
            // MainProvider must point to this object before the last constructor line, because
            // that line reaches the data provider through MainProvider.
            this.ParentPageProvider = ParentProvider;
            // The last argument names the data provider "ListaTransf_CC". GetDataProviderItem
            // compares against this exact name, so changing one without the other makes item
            // creation return null.
            this.DataProvider = new galvorix_CONS_TRANFERENCIADataProvider(this, this.TableName, this.DatabaseName, "", "ListaTransf_CC");
            this.MainProvider = this;
            this.MainProvider.DataProvider.PageProvider = this;
        }
        
        public galvorix_CONS_TRANFERENCIAItem GetDataProviderItem() {
            // Typed shortcut: asks the override below for an item of the main data provider and
            // casts with 'as', giving null if the name check there fails.
            return (this.GetDataProviderItem(this.MainProvider.DataProvider) as galvorix_CONS_TRANFERENCIAItem);
        }
        
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
            // A case-sensitive ordinal match on the provider's name; any other provider gets null
            // instead of an item.
            if ((Provider.Name == "ListaTransf_CC")) {
                return new galvorix_CONS_TRANFERENCIAItem(this.DatabaseName);
            }
            return null;
        }
        
        public override void RefreshParentProvider(GeneralProvider ParentProvider) {
            // Direct cast: a parent of any other type throws InvalidCastException before the
            // assignment, leaving the stored parent unchanged.
            this.ParentPageProvider = ((PrvListaTranferenciaCentroCustoPageProvider)(ParentProvider));
        }
        
        public override void InitializeAlias(GeneralDataProviderItem Item) {
            // The dictionary is created only when missing, so entries placed in it by the parent
            // survive. Each key below is updated in place if present or added if not, which avoids
            // the ArgumentException that Dictionary.Add throws on a duplicate key.
            if ((this.AliasVariables == null)) {
                this.AliasVariables = new Dictionary<string, object>();
            }
            // Conversions use the current culture. A null column value becomes an empty string, 0
            // for the Int64 fields and DateTime.MinValue for the dates, while DBNull.Value makes
            // the numeric and date conversions throw.
            this.TF_DESCRICAOField = Convert.ToString(Item["TF_DESCRICAO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("TF_DESCRICAOField")) {
                this.AliasVariables["TF_DESCRICAOField"] = this.TF_DESCRICAOField;
            }
            else {
                this.AliasVariables.Add("TF_DESCRICAOField", this.TF_DESCRICAOField);
            }
            this.TF_DATAField = Convert.ToDateTime(Item["TF_DATA"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("TF_DATAField")) {
                this.AliasVariables["TF_DATAField"] = this.TF_DATAField;
            }
            else {
                this.AliasVariables.Add("TF_DATAField", this.TF_DATAField);
            }
            this.FANCONTAORIGEMField = Convert.ToString(Item["FANCONTAORIGEM"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("FANCONTAORIGEMField")) {
                this.AliasVariables["FANCONTAORIGEMField"] = this.FANCONTAORIGEMField;
            }
            else {
                this.AliasVariables.Add("FANCONTAORIGEMField", this.FANCONTAORIGEMField);
            }
            this.FANCONTADESTINOField = Convert.ToString(Item["FANCONTADESTINO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("FANCONTADESTINOField")) {
                this.AliasVariables["FANCONTADESTINOField"] = this.FANCONTADESTINOField;
            }
            else {
                this.AliasVariables.Add("FANCONTADESTINOField", this.FANCONTADESTINOField);
            }
            try {
                                    // The value is turned into text and every '.' is replaced by
                                    // ',' before parsing with the current culture, so the result
                                    // depends on that culture's decimal separator. Where it is
                                    // ',', text "1234.56" becomes "1234,56" and parses as 1234.56.
                                    // A null value or unparsable text throws and the exception is
                                    // swallowed; TF_VALORField then keeps its previous value (0 on
                                    // the first call), which is still written to AliasVariables.
                                    this.TF_VALORField = Convert.ToDouble(Item["TF_VALOR"].GetValue().ToString().Replace(".", ","), System.Globalization.CultureInfo.CurrentCulture);
                                
            }
            catch (Exception) {
            }
            if (this.AliasVariables.ContainsKey("TF_VALORField")) {
                this.AliasVariables["TF_VALORField"] = this.TF_VALORField;
            }
            else {
                this.AliasVariables.Add("TF_VALORField", this.TF_VALORField);
            }
            this.TF_IDField = Convert.ToInt64(Item["TF_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("TF_IDField")) {
                this.AliasVariables["TF_IDField"] = this.TF_IDField;
            }
            else {
                this.AliasVariables.Add("TF_IDField", this.TF_IDField);
            }
            this.TF_CT_ORIGEMField = Convert.ToInt64(Item["TF_CT_ORIGEM"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("TF_CT_ORIGEMField")) {
                this.AliasVariables["TF_CT_ORIGEMField"] = this.TF_CT_ORIGEMField;
            }
            else {
                this.AliasVariables.Add("TF_CT_ORIGEMField", this.TF_CT_ORIGEMField);
            }
            this.TF_CT_DESTINOField = Convert.ToInt64(Item["TF_CT_DESTINO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("TF_CT_DESTINOField")) {
                this.AliasVariables["TF_CT_DESTINOField"] = this.TF_CT_DESTINOField;
            }
            else {
                this.AliasVariables.Add("TF_CT_DESTINOField", this.TF_CT_DESTINOField);
            }
            this.CAT_IDField = Convert.ToInt64(Item["CAT_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("CAT_IDField")) {
                this.AliasVariables["CAT_IDField"] = this.CAT_IDField;
            }
            else {
                this.AliasVariables.Add("CAT_IDField", this.CAT_IDField);
            }
            this.TF_DATA_HORA_INCLUSAOField = Convert.ToDateTime(Item["TF_DATA_HORA_INCLUSAO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("TF_DATA_HORA_INCLUSAOField")) {
                this.AliasVariables["TF_DATA_HORA_INCLUSAOField"] = this.TF_DATA_HORA_INCLUSAOField;
            }
            else {
                this.AliasVariables.Add("TF_DATA_HORA_INCLUSAOField", this.TF_DATA_HORA_INCLUSAOField);
            }
            this.CAT_NOMEField = Convert.ToString(Item["CAT_NOME"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("CAT_NOMEField")) {
                this.AliasVariables["CAT_NOMEField"] = this.CAT_NOMEField;
            }
            else {
                this.AliasVariables.Add("CAT_NOMEField", this.CAT_NOMEField);
            }
            this.mesReferenciaField = Convert.ToInt64(Item["mesReferencia"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("mesReferenciaField")) {
                this.AliasVariables["mesReferenciaField"] = this.mesReferenciaField;
            }
            else {
                this.AliasVariables.Add("mesReferenciaField", this.mesReferenciaField);
            }
            this.anoReferenciaField = Convert.ToInt64(Item["anoReferencia"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("anoReferenciaField")) {
                this.AliasVariables["anoReferenciaField"] = this.anoReferenciaField;
            }
            else {
                this.AliasVariables.Add("anoReferenciaField", this.anoReferenciaField);
            }
            this.TF_CC_ORIGEMField = Convert.ToInt64(Item["TF_CC_ORIGEM"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("TF_CC_ORIGEMField")) {
                this.AliasVariables["TF_CC_ORIGEMField"] = this.TF_CC_ORIGEMField;
            }
            else {
                this.AliasVariables.Add("TF_CC_ORIGEMField", this.TF_CC_ORIGEMField);
            }
            this.TF_CC_DESTINOField = Convert.ToInt64(Item["TF_CC_DESTINO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("TF_CC_DESTINOField")) {
                this.AliasVariables["TF_CC_DESTINOField"] = this.TF_CC_DESTINOField;
            }
            else {
                this.AliasVariables.Add("TF_CC_DESTINOField", this.TF_CC_DESTINOField);
            }
            // Called last, so it runs after every field and alias for the row has been refreshed.
            this.FillAuxiliarTables();
        }

        public override void GetTableIdentity() {
        }
        
        /// <summary>
        /// No field receives a generated value before insert; an empty string is returned for every
        /// field name.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName) {
            return "";
        }
        
        public override void CreateProcess(int Pos) {
            // Position-only entry point: no process name, with all processes selected.
            this.CreateProcess("", true, Pos);
        }
        
        public void CreateProcess(string ProcessName, bool AllProcess) {
            // Name-based entry point that passes -1 as the position.
            this.CreateProcess(ProcessName, AllProcess, -1);
        }
        
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos) {
            string c = "";
            object d = "";
            object e = "";
            // Each call discards the previous process list, so processes never pile up across
            // calls.
            this.Process = new Dictionary<string, Process>();
            this.Process.Clear();
            // Precondition: the main provider must have a current item, because InitializeAlias
            // indexes it directly for every column.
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
            // ReverseProcess is replaced in the same way, so each call starts from an empty
            // reverse-process list.
            this.ReverseProcess = new Dictionary<string, Process>();
            this.ReverseProcess.Clear();
            Dictionary<string, bool> f = new Dictionary<string, bool>();
        }

        public override void CreateEntries(EntryCommand EntryCommand) {
            // Entries is replaced by a fresh empty dictionary on every call, whatever the command.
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
            // Clears the items of the passed Entry in place, so the caller's object is the one
            // changed.
            Entry.EntryItems.Clear();
            string c = "";
            c = Entry.Title;
        }
    }
}
