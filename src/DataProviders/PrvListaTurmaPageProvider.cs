using System;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    /// <summary>
    /// This is the main page provider. It will serve to joins and/or
    /// sequence itens from many GridDataProviders.
    /// </summary>
    public class PrvListaTurmaPageProvider : GeneralProvider
    {
        public ListaTurmaPage_Grid1GridDataProvider ListaTurmaPage_Grid1Provider;

        public PrvListaTurmaPageProvider(IGeneralDataProvider Provider):base()
        {
            this.MainProvider = Provider;

            // The page's own data provider is named "PrvListaTurma" and shares the main provider's
            // table and database. The grid created next builds a separate provider named
            // "ListaTurmaPage_Grid1".
            MainProvider.DataProvider = new galvorix_turmaDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_turma", "PrvListaTurma");
            MainProvider.DataProvider.PageProvider = this;

            // The grid must exist before its SetRelationFields handler can be attached.
            ListaTurmaPage_Grid1Provider = new ListaTurmaPage_Grid1GridDataProvider(this);
            ListaTurmaPage_Grid1Provider.SetRelationFields += new PROJETO.DataProviders.GeneralGridProvider.SetRelationFieldsEventHandler(ListaTurmaPage_Grid1Provider_SetRelationFields);
        }

        void ListaTurmaPage_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            try
            {
                // With no current item, one is built from the page controls so idTurma can be
                // read.
                if (MainProvider.DataProvider.Item == null)
                {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                }
                ListaTurmaPage_Grid1Provider.AliasVariables = new Dictionary<string, object>();
                ListaTurmaPage_Grid1Provider.AliasVariables.Add("idTurmaField", MainProvider.DataProvider.Item["idTurma"].Value);
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// This method will deal with every GridDataProvider that exists in
        /// this page. GridDataProviders will inform what DataProvider they are
        /// associated to, and this method will route the correct one.
        /// </summary>
        /// <param name="Provider"></param>
        /// <returns></returns>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // Only the page's main data provider gets a fresh item. Any other provider gets its
            // current Item back unchanged, which may be null.
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_turmaItem(MainProvider.DatabaseName);
            }
            else
                return Provider.Item;
        }

        /// <summary>
        /// In a MultiGrid Provider, every GridProvider should take care of its
        /// this method. This method will return a text destined to the caption
        /// of the row or node from a tree
        /// </summary>
        /// <param name="Provider"></param>
        /// <param name="Item"></param>
        /// <returns></returns>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            return "";
        }

        /// <summary>
        /// In a MultiGrid Provider, every GridProvider should take care of its
        /// this method. This method will return a text destined to the value
        /// of the row or node from a tree
        /// </summary>
        /// <param name="Provider"></param>
        /// <param name="Item"></param>
        /// <returns></returns>
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            return null;
        }

        public override void FillAuxiliarTables()
        {
        }

        /// <summary>
        /// Method to retrieve the number os concurrent processes.
        /// When the same process is executed more than once at a given time,
        /// these processes will run asynchronously.
        /// This property will allow the user to wait until the predecessor process
        /// was done.
        /// </summary>
        /// <returns>int</returns>
        public override int GetMaxProcessLanc()
        {
            // Per the summary above, a limit of 1 makes a repeated run of the same process wait
            // for the earlier one.
            return 1;
        }

        public override void GetTableIdentity()
        {
            // This repositions on the newest turma record via the identity of idTurma, as the grid
            // provider does.
            MainProvider.DataProvider.FindRecord("PK_turma", false, new object[] { MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "idTurma") });
        }

        public override string CreateProcessBeforeInsert(string FieldName)
        {
            
            return "";
        }

        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }

        public void ExecuteSingleProcess(string ProcessName)
        {
            CreateProcess(ProcessName, false);
            List<Process> vgListProcess = new List<Process>(Process.Values);
            // ExecuteProcess is called only when at least one process was collected.
            if (vgListProcess.Count > 0)
                DataProcessEntry.ExecuteProcess(vgListProcess, MainProvider.DataProvider.Dao);
        }

        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }

        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            // Process is always replaced by an empty dictionary, whatever the arguments.
            Process = new Dictionary<string, Process>();
            Process.Clear();
        }

        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
        }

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

            string vgEntryTitle = "";

            vgEntryTitle = Entry.Title;

        }

        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return (ProviderItem.Errors.Count == 0);
        }

    }
}
