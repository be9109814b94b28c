/*
 * Supplies the page-level data behaviour for a report-opening page backed by the TB_LANCAMENTO
 * table. The constructor wires a galvorix_TB_LANCAMENTODataProvider into the host provider and
 * links it back to this object, so later calls such as GetDataProviderItem and GetTableIdentity go
 * through MainProvider.DataProvider. A fixed twelve-entry combo list is built from the page's
 * local resources, and FillCombo can narrow it by typed text. The process and entry hooks each
 * start from a new, empty collection every time they are called.
 */
namespace PROJETO.DataProviders {
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using COMPONENTS.Data;
    using Telerik.Web.UI;
    
    
    public class CCAbrirRelatorioPageProvider : GeneralProvider {
        
        /// <summary>
        /// Builds a new list on every read. It holds twelve items whose values are the strings "1"
        /// to "12" and whose texts are the local resources GComboBoxItem1 to GComboBoxItem12 of the
        /// page at MainProvider's app-relative path. MainProvider must be a Page for the cast to
        /// succeed; otherwise the read throws InvalidCastException.
        /// </summary>
        public List<RadComboBoxDataItem> ComboBox1Items {
            get {
                return new List<RadComboBoxDataItem>(new RadComboBoxDataItem[] {
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem1").ToString(), "1"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem2").ToString(), "2"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem3").ToString(), "3"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem4").ToString(), "4"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem5").ToString(), "5"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem6").ToString(), "6"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem7").ToString(), "7"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem8").ToString(), "8"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem9").ToString(), "9"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem10").ToString(), "10"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem11").ToString(), "11"),
                            new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(this.MainProvider)).AppRelativeVirtualPath, "GComboBoxItem12").ToString(), "12")});
            }
        }
        
        /// <summary>
        /// Order matters here. The data provider is created from MainProvider's table and database
        /// names with the PK_TB_LANCAMENTO index and stored on MainProvider. Only then is it given
        /// this object as its PageProvider, so each side can reach the other.
        /// </summary>
        public CCAbrirRelatorioPageProvider(IGeneralDataProvider Provider) {
            this.MainProvider = Provider;
            this.MainProvider.DataProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_LANCAMENTO", "CCAbrirRelatorio");
            this.MainProvider.DataProvider.PageProvider = this;
        }
        
        /// <summary>
        /// The page's own data provider gets a fresh galvorix_TB_LANCAMENTOItem for MainProvider's
        /// database, holding every field. Any other provider gets back its current Item unchanged.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
            if ((Provider == this.MainProvider.DataProvider)) {
                return new galvorix_TB_LANCAMENTOItem(this.MainProvider.DatabaseName);
            }
            else {
                return Provider.Item;
            }
        }
        
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
            return "";
        }
        
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
            return null;
        }
        
        public override void FillAuxiliarTables() {
        }
        
        public override int GetMaxProcessLanc() {
            return 1;
        }
        
        /// <summary>
        /// Gets the identity value of LANC_ID for the main table from the data provider's Dao, then
        /// passes that value to FindRecord on the PK_TB_LANCAMENTO index.
        /// </summary>
        public override void GetTableIdentity() {
            this.MainProvider.DataProvider.FindRecord("PK_TB_LANCAMENTO", false, this.MainProvider.DataProvider.Dao.GetIdentity(this.MainProvider.TableName, "LANC_ID"));
        }
        
        public override string CreateProcessBeforeInsert(string FieldName) {
            return "";
        }
        
        /// <summary>
        /// Uses the full-set form, with an empty process name, AllProcess true and the given
        /// position.
        /// </summary>
        public override void CreateProcess(int Pos) {
            this.CreateProcess("", true, Pos);
        }
        
        /// <summary>
        /// Rebuilds Process through CreateProcess with AllProcess false. It then hands the
        /// resulting processes to DataProcessEntry together with the data provider's Dao; when
        /// Process has no entries, that call is skipped.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName) {
            this.CreateProcess(ProcessName, false);
            List<Process> objProcessList = new List<Process>(this.Process.Values);
            if ((objProcessList.Count > 0)) {
                DataProcessEntry.ExecuteProcess(objProcessList, this.MainProvider.DataProvider.Dao);
            }
        }
        
        public void CreateProcess(string ProcessName, bool AllProcess) {
            this.CreateProcess(ProcessName, AllProcess, -1);
        }
        
        /// <summary>
        /// Replaces Process with a new empty dictionary on each call, discarding whatever an
        /// earlier call had built.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos) {
            this.Process = new Dictionary<string, Process>();
            this.Process.Clear();
        }
        
        public override void CreateReverseProcess(int Pos, string SituationProcess) {
            this.ReverseProcess = new Dictionary<string, Process>();
            this.ReverseProcess.Clear();
        }
        
        public override void CreateEntries(EntryCommand EntryCommand) {
            this.Entries = new Dictionary<string, Entry>();
            this.Entries.Clear();
        }
        
        public override void CreateEntriesItems(Entry Entry, int vgNparc) {
            Entry.EntryItems.Clear();
        }
        
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value) {
            try {
                DataAccessObject Dao = Provider.Dao;
            }
            catch (Exception) {
            }
            return null;
        }
        
        public bool FillCombo(GeneralDataProvider Provider, 
                    RadComboBox ComboBox, 
                    int NumberOfItems, 
                    string TextFilter, 
                    bool AllowFilter) {
            return this.FillCombo(Provider, 
                        ComboBox, 
                        NumberOfItems, 
                        TextFilter, 
                        AllowFilter, 
                        null);
        }
        
        public bool FillCombo(GeneralDataProvider Provider, 
                    RadComboBox ComboBox, 
                    int NumberOfItems, 
                    string TextFilter, 
                    bool AllowFilter, 
                    Dictionary<string, object> ClientFields) {
            try {
                DataAccessObject Dao = Provider.Dao;
            }
            catch (Exception) {
            }
            return false;
        }
        
        /// <summary>
        /// Filters only when AllowFilter is true and TextFilter has text. Matching lowercases both
        /// sides and keeps items whose text contains the filter anywhere, so the filter "GE" keeps
        /// an item "Agenda". Otherwise the whole list is passed on, and the bool result is whatever
        /// Utility.FillComboBoxItems returns.
        /// </summary>
        public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, 
                    RadComboBox ComboBox, 
                    int NumberOfItems, 
                    string TextFilter, 
                    bool AllowFilter) {
            if (((AllowFilter == true) 
                        && (string.IsNullOrEmpty(TextFilter) == false))) {
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
            }
            else {
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
            }
        }
        
        /// <summary>
        /// An item passes only when its Errors collection is empty; a null ProviderItem throws
        /// NullReferenceException.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem) {
            return (ProviderItem.Errors.Count == 0);
        }
    }
}
