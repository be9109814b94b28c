/*
 * Page provider for the lideranca registration page. The constructor installs a lideranca data
 * provider as the main provider's DataProvider and creates a grid provider whose relation and
 * parameter events are handled here. CreateProcess, CreateReverseProcess and CreateEntries each
 * reset their dictionary and leave it empty, and the link and search overrides return fixed
 * values. GetTableIdentity repositions the main provider on the row with the latest id identity.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Collections.Generic;
using System.Data.SqlClient;
using COMPONENTS.Data;
using System.Web.Configuration;
using Telerik.Web.UI;
using System.Data.Common;

namespace PROJETO.DataProviders
{
    public class PrvPageCadastrarLiderancaPageProvider : GeneralProvider
    {
        public PageCadastrarLideranca_Grid1GridDataProvider PageCadastrarLideranca_Grid1Provider;

        public PrvPageCadastrarLiderancaPageProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;

            // Replaces the main provider's DataProvider with a lideranca provider and links it
            // back to this page provider.
            MainProvider.DataProvider = new galvorix_liderancaDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_lideranca", "PrvPageCadastrarLideranca");
            MainProvider.DataProvider.PageProvider = this;
            PageCadastrarLideranca_Grid1Provider = new PageCadastrarLideranca_Grid1GridDataProvider(this);
            // The grid's parameters come from the handlers below: CreatingParameters adds one
            // named id, and CreatingUniqueParameters delegates to CreateUniqueParameter.
            PageCadastrarLideranca_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(PageCadastrarLideranca_Grid1Provider_SetRelationFields);
            PageCadastrarLideranca_Grid1Provider.DataProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(PageCadastrarLideranca_Grid1Provider_CreatingParameters);
            PageCadastrarLideranca_Grid1Provider.DataProvider.CreatingUniqueParameters += new GeneralDataProvider.CreatingUniqueParametersEventHandler(PageCadastrarLideranca_Grid1Provider_CreatingUniqueParameters);
            PageCadastrarLideranca_Grid1Provider.DataProvider.PrepareSelectCountCommands();
        }
        #region Events
        #region PageCadastrarLideranca_Grid1Provider_SetRelationFields
        /// <summary>
        /// Makes sure the main provider has an Item, loading it from the page controls if needed,
        /// and gives the grid a fresh empty AliasVariables map. Any exception is swallowed, so a
        /// failed load leaves Item as it was.
        /// </summary>
        private void PageCadastrarLideranca_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            try
            {
                if (MainProvider.DataProvider.Item == null)
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);

                PageCadastrarLideranca_Grid1Provider.AliasVariables = new Dictionary<string, object>();
            }
            catch (Exception) { }
        }
        #endregion
        #region PageCadastrarLideranca_Grid1Provider_CreatingParameters
        private void PageCadastrarLideranca_Grid1Provider_CreatingParameters(object sender)
        {
            PageCadastrarLideranca_Grid1Provider.DataProvider.CreateParameter("id");
        }
        #endregion
        #region PageCadastrarLideranca_Grid1Provider_CreatingUniqueParameters
        private void PageCadastrarLideranca_Grid1Provider_CreatingUniqueParameters(object sender)
        {
            PageCadastrarLideranca_Grid1Provider.DataProvider.CreateUniqueParameter();
        }
        #endregion
        #endregion
        #region Methods
        /// <summary>
        /// The main data provider gets a new empty lideranca item for its database; any other
        /// provider gets its own current Item back.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_liderancaItem(MainProvider.DatabaseName);
            }
            else
                return Provider.Item;
        }

        #region LinkAndSearch
        /// <summary>
        /// Returns an empty text for every provider and item, as GetItemValue below returns null.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            return "";
        }
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            return null;
        }
        #endregion
        #region FillAuxiliarTables
        public override void FillAuxiliarTables()
        {
        }
        #endregion
        #region GetMaxProcessLanc
        /// <summary>
        /// Always reports 1.
        /// </summary>
        public override int GetMaxProcessLanc()
        {
            return 1;
        }
        #endregion
        #region GetTableIdentity
        /// <summary>
        /// Positions the main provider through the NK_lideranca1 key on the latest identity value
        /// of its table's id column.
        /// </summary>
        public override void GetTableIdentity()
        {
			MainProvider.DataProvider.FindRecord("NK_lideranca1", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id"));
        }
        #endregion
        #region CreateProcessBeforeInsert
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            return "";
        }
        #endregion
        #region ExecuteProcess
        #region CreateProcess
        /// <summary>
        /// Builds every process for the given position; the two-argument overload passes -1 as Pos.
        /// </summary>
        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }
        /// <summary>
        /// Builds only the named process and runs the resulting list with the main provider's Dao,
        /// skipping the call when the dictionary is empty.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName)
        {
            CreateProcess(ProcessName, false);
            List<Process> ProcessList = new List<Process>(this.Process.Values);
            if (ProcessList.Count > 0) DataProcessEntry.ExecuteProcess(ProcessList, MainProvider.DataProvider.Dao);
        }
        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }
        /// <summary>
        /// Process is replaced with a new dictionary on each call; the switch has no cases, so it
        /// stays empty for any name.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            string v11 = "";
            object v12 = "";
            object v13 = "";
            Process = new Dictionary<string, Process>();
            Process.Clear();
            #region InitLoadNextKey
            #endregion
            switch (ProcessName)
            {
                #region AddLoadProcessCommands
                #endregion
            }
            #region AddLoadProcessCommandsAll
            #endregion
        }
        /// <summary>
        /// Resets ReverseProcess to a new dictionary and adds nothing to it, whatever Pos and
        /// SituationProcess are.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            string v11 = "";
            object v12 = "";
            object v13 = "";
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
            Dictionary<string, bool> CreatedProcess = new Dictionary<string, bool>();
            #region AddLoadReverseProcessCommands
            #endregion
        }

        #endregion
        #region CreateEntries
        /// <summary>
        /// Entries is reset on each call, and no entry is added for insert, update or delete.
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
        #endregion
        #region CreateEntriesItems
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            Entry.EntryItems.Clear();
            #region InitLoadNextKey
            object Value = "";
            #endregion
            switch (Entry.Title)
            {
                #region AddCreateEntry
                #endregion
            }
        }
        #endregion
        #endregion
        #region Validate
        /// <summary>
        /// Valid only when the item carries no errors; a null ProviderItem throws
        /// NullReferenceException.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return ProviderItem.Errors.Count == 0;
        }
        #endregion
        #endregion
    }
}
