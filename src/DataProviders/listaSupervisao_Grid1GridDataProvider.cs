/*
 * Grid provider for the listaSupervisao page. It reads rows of VV_SUPERVISAO in the "galvorix"
 * database through a galvorix_VV_SUPERVISAODataProvider and acts as its own MainProvider and
 * PageProvider. Before processes are built, InitializeAlias copies the current row's names and
 * codes into public fields and into AliasVariables. The process, reverse-process and entry hooks
 * only reset their collections. Validation accepts an item only when it carries no errors.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Globalization;
using System.Data;

/// <summary>
/// Summary description for listaSupervisao_Grid1GridDataProvider
/// </summary>
/// 
namespace PROJETO.DataProviders
{
    public class listaSupervisao_Grid1GridDataProvider : GeneralGridProvider
    {

        #region Constructor

        //<CLASSCONSTRUCTOR>
        public listaSupervisao_Grid1GridDataProvider(PrvListaSupervisaoPageProvider ParentProvider)
        {
            this.ParentPageProvider = ParentProvider;
            // TableName and DatabaseName are the constant overrides below, so they are already
            // valid here. The provider's name must stay "listaSupervisao_Grid1", because
            // GetDataProviderItem matches on it.
            this.DataProvider = new galvorix_VV_SUPERVISAODataProvider(this, this.TableName, this.DatabaseName, "", "listaSupervisao_Grid1");
            this.MainProvider = this;
            this.MainProvider.DataProvider.PageProvider = this;
        }
        //</CLASSCONSTRUCTOR>

        #endregion

        #region Properties

        public string Distrito_NomeField;
        /// <summary>
        /// Name values set by InitializeAlias; a null column becomes an empty string.
        /// </summary>
        public string Coordenacao_NomeField;
        public string Supervisao_NomeField;
        /// <summary>
        /// Code values set by InitializeAlias; a null column becomes 0.
        /// </summary>
        public Int64 DistritoField;
        public Int64 CoordenacaoField;
        public Int64 SupervisaoField;
        public PrvListaSupervisaoPageProvider ParentPageProvider;
        public override int GetMaxProcessLanc()
        {
            return 1;
        }
        #endregion
        private galvorix_VV_SUPERVISAODataProvider _DataProvider;
        public override GeneralDataProvider DataProvider
        {
            get { return _DataProvider; }
            // A value of any other type is stored as null because of the as cast.
            set { _DataProvider = value as galvorix_VV_SUPERVISAODataProvider; }
        }

        public override string TableName
        {
            get { return "VV_SUPERVISAO"; }
        }

        public override string DatabaseName
        {
            get { return "galvorix"; }
        }

        public override string FormID
        {
            get { return "34957"; }
        }

        #region SetOlfParameters
        public override void SetOldParameters(GeneralDataProviderItem Item)
        {
            //~COMBOOLDPARAMFUNCTON~//
        }
        #endregion

        #region Validate
        /// <summary>
        /// An item passes only when its Errors collection is empty.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            if (ProviderItem.Errors.Count > 0)
            {
                return false;
            }


            return true;
        }
        #endregion

        public galvorix_VV_SUPERVISAOItem GetDataProviderItem()
        {
            // Typed shortcut; null when the main provider is not named "listaSupervisao_Grid1".
            return GetDataProviderItem(MainProvider.DataProvider) as galvorix_VV_SUPERVISAOItem;
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // Matches by name, not by reference; every other provider gets null.
            if (Provider.Name == "listaSupervisao_Grid1")
            {
                return new galvorix_VV_SUPERVISAOItem(this.DatabaseName);
            }
            //~GETGDPITEMFILTER~//

            return null;
        }

        public override void RefreshParentProvider(GeneralProvider ParentProvider)
        {
            // Throws InvalidCastException when the parent is not a PrvListaSupervisaoPageProvider.
            ParentPageProvider = (PrvListaSupervisaoPageProvider)ParentProvider;
        }

        /// <summary>
        /// For each of six columns, stores the value in its field and writes it into AliasVariables
        /// under that field's name, replacing any older entry. A row with Distrito 7 leaves
        /// DistritoField 7 and AliasVariables["DistritoField"] 7. Null codes become 0 and null
        /// names an empty string, while a code that cannot be converted to Int64 throws.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            // Created only when absent, so existing entries are updated in place rather than the
            // dictionary being replaced.
            if (AliasVariables == null)
            {
                AliasVariables = new Dictionary<string, object>();
            }

            Distrito_NomeField = Convert.ToString(Item["Distrito_Nome"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("Distrito_NomeField"))
            {
                AliasVariables["Distrito_NomeField"] = Distrito_NomeField;
            }
            else
            {
                AliasVariables.Add("Distrito_NomeField", Distrito_NomeField);
            }

            Coordenacao_NomeField = Convert.ToString(Item["Coordenacao_Nome"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("Coordenacao_NomeField"))
            {
                AliasVariables["Coordenacao_NomeField"] = Coordenacao_NomeField;
            }
            else
            {
                AliasVariables.Add("Coordenacao_NomeField", Coordenacao_NomeField);
            }

            Supervisao_NomeField = Convert.ToString(Item["Supervisao_Nome"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("Supervisao_NomeField"))
            {
                AliasVariables["Supervisao_NomeField"] = Supervisao_NomeField;
            }
            else
            {
                AliasVariables.Add("Supervisao_NomeField", Supervisao_NomeField);
            }

            DistritoField = Convert.ToInt64(Item["Distrito"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("DistritoField"))
            {
                AliasVariables["DistritoField"] = DistritoField;
            }
            else
            {
                AliasVariables.Add("DistritoField", DistritoField);
            }

            CoordenacaoField = Convert.ToInt64(Item["Coordenacao"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("CoordenacaoField"))
            {
                AliasVariables["CoordenacaoField"] = CoordenacaoField;
            }
            else
            {
                AliasVariables.Add("CoordenacaoField", CoordenacaoField);
            }

            SupervisaoField = Convert.ToInt64(Item["Supervisao"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("SupervisaoField"))
            {
                AliasVariables["SupervisaoField"] = SupervisaoField;
            }
            else
            {
                AliasVariables.Add("SupervisaoField", SupervisaoField);
            }

           
            // Auxiliary tables are filled after all six aliases are set.
            FillAuxiliarTables();
        }

        #region Functions

        //<FUNCTIONS>
        #endregion

        #region GetTableIdentity
        public override void GetTableIdentity()
        {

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
            CreateProcess("", true, Pos);
        }

        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }

        /// <summary>
        /// Resets Process, then refreshes the aliases from the data provider's current Item, which
        /// must be loaded because InitializeAlias reads its columns; no processes are added.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            //<PROCESSNAME>
            Process = new Dictionary<string, Process>();
            Process.Clear();

            //~PROCESSDECLARATION~//

            InitializeAlias(this.MainProvider.DataProvider.Item);

            //~DETAILQUERIES~//
            //~FOREACHPRE~//
            {
                //~ITEMLANC~//

                //~PROCESSCREATE~//
            }
            //~FOREACHPOS~//

            //</PROCESSCREATE>
        }
        #endregion

        #region CreateReverseProcess


        /// <summary>
        /// Delegates with an empty process name and all processes.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            CreateReverseProcess("", true, Pos, SituationProcess);
        }

        /// <summary>
        /// Only replaces ReverseProcess with an empty dictionary.
        /// </summary>
        public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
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
            // Entries is reset to empty and no branch adds an entry, whatever the command.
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
            // Clears the entry's items and adds none.
            Entry.EntryItems.Clear();
            string v_AllOld = "";

            string v_EntryTitle = Entry.Title;

        }
        #endregion

        #region Process
        //<Process>
        #endregion

        #region Entries
        //<Entries>
        #endregion
    }
}
