/*
 * Supplies the grid of "cordenacao" rows in the "galvorix" database that appears inside the
 * district page. PrvDistritoPageProvider creates it and fills its AliasVariables through the
 * SetRelationFields event. The constructor wraps a galvorix_cordenacaoDataProvider named
 * "DistritoPage_Grid1" and makes this object both MainProvider and page provider, so item creation
 * and key lookups route back here. The process, reverse-process and entry builders replace their
 * dictionaries on every call, and CreateProcess also refreshes the aliases from the current item.
 */
using System.Collections.Generic;
using PROJETO;
using PROJETO.DataPages;
using Telerik.Web.UI;
using COMPONENTS.Data;


namespace PROJETO.DataProviders

{
    public class DistritoPage_Grid1GridDataProvider : GeneralGridProvider
    {
        /// <summary>
        /// The DataProvider setter assigns through "as", so a provider of any other type is stored
        /// as null.
        /// </summary>
        private galvorix_cordenacaoDataProvider _DataProvider;
        public PrvDistritoPageProvider ParentPageProvider;
        /// <summary>
        /// Fixed at 2, the same value PrvDistritoPageProvider returns.
        /// </summary>
        public override int GetMaxProcessLanc() { return 2; }
        public override GeneralDataProvider DataProvider
        {
            get { return _DataProvider; }
            set { _DataProvider = value as galvorix_cordenacaoDataProvider; }
        }
        public override string TableName { get { return "cordenacao"; } }
        public override string DatabaseName { get { return "galvorix"; } }
        public override string FormID { get { return "34951"; } }
        public override void SetOldParameters(GeneralDataProviderItem Item) { }
        /// <summary>
        /// An item passes only when its Errors collection is empty.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem) => ProviderItem.Errors.Count == 0;


        /// <summary>
        /// The order of steps matters: DataProvider must be set before the last line reads it
        /// through MainProvider, and MainProvider is assigned just before that line.
        /// </summary>
        public DistritoPage_Grid1GridDataProvider(PrvDistritoPageProvider ParentProvider)
        {
            ParentPageProvider = ParentProvider;
            // The last argument is the provider name that GetDataProviderItem checks, so the two
            // must stay equal.
            DataProvider = new galvorix_cordenacaoDataProvider(this, TableName, DatabaseName, "PK_cordenacao", "DistritoPage_Grid1");
            MainProvider = this;
            MainProvider.DataProvider.PageProvider = this;
        }

        public galvorix_cordenacaoItem GetDataProviderItem() => GetDataProviderItem(MainProvider.DataProvider) as galvorix_cordenacaoItem;

        /// <summary>
        /// A provider with any other name gets null.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider.Name == "DistritoPage_Grid1")
            {
                return new galvorix_cordenacaoItem(DatabaseName);
            }
            return null;
        }


        public override void GetTableIdentity()
        {
            // Looks up the row by the composite key, passing Coordenacao and then Distrito as
            // formatted values of the current item, so Item must already be loaded.
            MainProvider.DataProvider.FindRecord("PK_cordenacao", false, MainProvider.DataProvider.Item["Coordenacao"].GetFormattedValue(), MainProvider.DataProvider.Item["Distrito"].GetFormattedValue());
        }

        public override string CreateProcessBeforeInsert(string FieldName)
        {
            return "";
        }

        public override void CreateProcess(int Pos)
        {
            // Builds all processes, with an empty process name.
            CreateProcess("", true, Pos);
        }


        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            // Passes -1 as the position.
            CreateProcess(ProcessName, AllProcess, -1);
        }

        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            string SQL = "";
            object Autonumerage = "";
            object ProcessNumber = "";

            // A new dictionary is made on each call, so nothing from an earlier build remains.
            this.Process = new Dictionary<string, Process>();
            Process.Clear();
            // Copies the current item's values into the alias variables before any process is
            // built.
            InitializeAlias(MainProvider.DataProvider.Item);
            GeneralDataProviderItem TEMP;
        }

        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            CreateReverseProcess("", true, Pos, SituationProcess);
        }

        public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
        {
            string SQL = "";
            object Autonumerage = "";
            object ProcessNumber = "";

            // Replaced on each call, like Process in CreateProcess.
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();

            Dictionary<string, bool> DeleteRecordWithNull = new Dictionary<string, bool>();

        }

        public override void CreateEntries(EntryCommand EntryCommand)
        {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
            if (EntryCommand == PROJETO.DataProviders.EntryCommand.Insert || EntryCommand == PROJETO.DataProviders.EntryCommand.Update)
            {
            }
            else if (EntryCommand == PROJETO.DataProviders.EntryCommand.Delete)
            {
            }
        }

        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            // Clears the entry's items before anything is added for it.
            Entry.EntryItems.Clear();
            string SQL = "";
            string Title = Entry.Title;
        }

    }
}
