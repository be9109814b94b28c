/*
 * Binds a page's main provider to the TB_LOGIN_USER table through a
 * galvorix_TB_LOGIN_USERDataProvider keyed on LOGIN_USER_PK, and supplies the hooks the
 * GeneralProvider base expects. Record lookup uses the LOGIN_USER_LOGIN value of the current item.
 * Validation accepts an item only when it carries no errors. The process, reverse-process and
 * entry hooks only reset their collections, and with no combo providers the text and value hooks
 * return empty results.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

/// <summary>
/// Summary description for PrvAlterarSenhaSecretariaPageProvider
/// </summary>
/// 
namespace PROJETO.DataProviders
{
    public class PrvAlterarSenhaSecretariaPageProvider : GeneralProvider
   {
        //~PREFIX~//

        //<CLASSCONSTRUCTOR>
        public PrvAlterarSenhaSecretariaPageProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            // Back-reference from the data provider to this page provider, set right after the
            // data provider is created.
            MainProvider.DataProvider = new galvorix_TB_LOGIN_USERDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "LOGIN_USER_PK", "PrvAlterarSenhaSecretaria");
            MainProvider.DataProvider.PageProvider = this;


            //</CLASSCONSTRUCTOR>
        }
       #region GetDataProviderItem
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider == MainProvider.DataProvider)
            {
                // A fresh, empty item for the main provider on every call; any other provider
                // keeps its own current Item.
                return new galvorix_TB_LOGIN_USERItem(MainProvider.DatabaseName);
            }



            return Provider.Item;
        }
        #endregion

        #region GetItemText
        /// <summary>
        /// No combo providers exist on this page, so there is no display text; GetItemValue
        /// likewise returns null.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            return "";
        }
        #endregion
        #region GetItemValue
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            return null;
        }
        #endregion

        #region FillAuxiliarTables
        public override void FillAuxiliarTables()
        {
            //<FILLAUXFUNCTIONS>
            //</FILLAUXFUNCTIONS>    
        }
        #endregion
        public override int GetMaxProcessLanc()
        {
            return 1;
        }

        #region GetTableIdentity
        public override void GetTableIdentity()
        {
            // Locates the record by LOGIN_USER_PK using the formatted LOGIN_USER_LOGIN value, so
            // the main Item must be loaded first or the indexer call fails.
            MainProvider.DataProvider.FindRecord("LOGIN_USER_PK", false, MainProvider.DataProvider.Item["LOGIN_USER_LOGIN"].GetFormattedValue());
        }
        #endregion

        #region CreateProcessBeforeInsert
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            return "";
        }
        #endregion

        #region CreateProcessLauct
        public override void CreateProcess(int Pos)
        {
            // The single-position override asks for all processes (empty name, AllProcess true) at
            // the given position.
            CreateProcess("", true, Pos);
        }

        public void ExecuteSingleProcess(string ProcessName)
        {
            // Rebuilds the Process dictionary for the named process only, then copies its values
            // into a list.
            CreateProcess(ProcessName, false);
            List<Process> ListProcess = new List<Process>(Process.Values);
            // ExecuteProcess is called only when at least one process was built, and it runs on
            // the main provider's DAO.
            if (ListProcess.Count > 0)
                DataProcessEntry.ExecuteProcess(ListProcess, MainProvider.DataProvider.Dao);
        }

        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            // -1 is passed as the position when the caller gives none.
            CreateProcess(ProcessName, AllProcess, -1);
        }

        /// <summary>
        /// Replaces Process with a new empty dictionary on each call; ProcessName, AllProcess and
        /// Pos add no processes here.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            //<PROCESSNAME>
            Process = new Dictionary<string, Process>();
            Process.Clear();
            //~PROCESSDECLARATION~//

            //~DETAILQUERIES~//
            //~FOREACHPRE~//
            {
                //~PROCESSCREATE~//
            }
            //~FOREACHPOS~//
            //</PROCESSCREATE>
        }
        #endregion

        #region CreateReverseProcesses
        /// <summary>
        /// Only resets ReverseProcess to an empty dictionary; no reverse processes are built for
        /// this page.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            string v_AllOld = "";
            object v_Old = "";
            object v_New = "";

            //Processo Reverso - Primeiro instanciar a lista de processos
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();

            Dictionary<string, bool> ChangedItems = new Dictionary<string, bool>();

        }
        #endregion

        #region CreateEntries
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            // Entries is replaced by an empty dictionary; neither the insert/update branch nor the
            // delete branch adds an entry.
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();

            if (EntryCommand == EntryCommand.Insert || EntryCommand == PROJETO.DataProviders.EntryCommand.Update)
            {
            }
            else if (EntryCommand == PROJETO.DataProviders.EntryCommand.Delete)
            {
            }
        }
        #endregion

        #region CreateEntriesItems
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            // Clears the entry's existing items and adds none.
            Entry.EntryItems.Clear();
            string v_AllOld = "";

            string v_EntryTitle = Entry.Title;

        }
       #endregion

        /// <summary>
        /// An item passes only when its Errors collection is empty; no field rules are checked
        /// here.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            if (ProviderItem.Errors.Count > 0)
            {
                return false;
            }

            return true;
        }
    }
}
