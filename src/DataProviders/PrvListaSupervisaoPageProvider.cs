/*
 * Drives a page that lists supervisao records. The main provider is bound to the supervisao table
 * by the composite key PK_supervisao. Three combo providers serve the distrito, cordenacao and
 * supervisao lookups, and a listaSupervisao_Grid1GridDataProvider feeds the grid with Distrito,
 * Coordenacao and Supervisao parameters. Combo rows show "code-name" text and use the code as
 * value. The cordenacao combo is narrowed to one Distrito, taken from
 * AliasVariables["CBDistritoField"] for a single lookup and from the client field "CBDistrito"
 * when the list is filled. Lookups and fills catch every exception and answer null or false.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using System.Data;
using System.Linq;
using COMPONENTS.Data;

/// <summary>
/// Summary description for PrvListaSupervisaoPageProvider
/// </summary>
/// 
namespace PROJETO.DataProviders
{
    public class PrvListaSupervisaoPageProvider : GeneralProvider
    {
        //~PREFIX~//

        //<CLASSVARIABLES>
        public listaSupervisao_Grid1GridDataProvider listaSupervisao_Grid1Provider;

        //~COMBOVARIABLES~//

        public galvorix_distritoDataProvider CBDistritoProvider;
        //~COMBOVARIABLES~//

        public galvorix_cordenacaoDataProvider CBCoordenacaoProvider;
        //~COMBOVARIABLES~//

        public galvorix_supervisaoDataProvider CBSupervisaoProvider;
        //</CLASSVARIABLES>

        //~PREFIX~//
        //<CLASSCONSTRUCTOR>
        public PrvListaSupervisaoPageProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            // Main provider over supervisao, keyed on PK_supervisao; GetTableIdentity supplies
            // that key's three values.
            MainProvider.DataProvider = new galvorix_supervisaoDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_supervisao", "PrvListaSupervisao");
            MainProvider.DataProvider.PageProvider = this;

            //~COMBOCONSTRUCT~//
            CBDistritoProvider = new galvorix_distritoDataProvider(MainProvider, "distrito", "galvorix", "", "PrvListaSupervisao_CBDistritoProviderAlias");
            CBDistritoProvider.PageProvider = this;
            CBDistritoProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            //~COMBOCONSTRUCT~//
            CBCoordenacaoProvider = new galvorix_cordenacaoDataProvider(MainProvider, "cordenacao", "galvorix", "", "PrvListaSupervisao_CBCoordenacaoProviderAlias");
            CBCoordenacaoProvider.PageProvider = this;
            CBCoordenacaoProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            //~COMBOCONSTRUCT~//
            CBSupervisaoProvider = new galvorix_supervisaoDataProvider(MainProvider, "supervisao", "galvorix", "", "PrvListaSupervisao_CBSupervisaoProviderAlias");
            CBSupervisaoProvider.PageProvider = this;
            CBSupervisaoProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters); 


            // The grid provider is built after the combos and receives this page as its parent.
            listaSupervisao_Grid1Provider = new listaSupervisao_Grid1GridDataProvider(this);
            listaSupervisao_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(listaSupervisao_Grid1Provider_SetRelationFields);
            listaSupervisao_Grid1Provider.DataProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(listaSupervisao_Grid1Provider_CreatingParameters);
            listaSupervisao_Grid1Provider.DataProvider.CreatingUniqueParameters += new GeneralDataProvider.CreatingUniqueParametersEventHandler(listaSupervisao_Grid1Provider_CreatingUniqueParameters);

            // Called last, once the CreatingParameters and CreatingUniqueParameters handlers are
            // attached.
            listaSupervisao_Grid1Provider.DataProvider.PrepareSelectCountCommands();

            //</CLASSCONSTRUCTOR>
        }

        #region EventFunctions
        //<EVENTFUNCTIONS>

        private void listaSupervisao_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            try
            {
                // The grid relation needs the main item; when none is loaded yet it is read from
                // the page's controls.
                if (MainProvider.DataProvider.Item == null)
                {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                }

                // Each relation pass starts the grid with a new, empty alias set.
                listaSupervisao_Grid1Provider.AliasVariables = new Dictionary<string, object>();

                //~GRIDFILTER~//
            }
            catch (Exception)
            {
                //Para a carga incial a base de dados não terá dados suficientes para execução da associação dos
                //campos.
            }
        }

        private void listaSupervisao_Grid1Provider_CreatingParameters(object sender)
        {
            // Three parameters in the order Distrito, Coordenacao, Supervisao; the
            // unique-parameter handler below adds the same number.
            listaSupervisao_Grid1Provider.DataProvider.CreateParameter("Distrito");
            listaSupervisao_Grid1Provider.DataProvider.CreateParameter("Coordenacao");
            listaSupervisao_Grid1Provider.DataProvider.CreateParameter("Supervisao");
        }

        private void listaSupervisao_Grid1Provider_CreatingUniqueParameters(object sender)
        {
            listaSupervisao_Grid1Provider.DataProvider.CreateUniqueParameter();
            listaSupervisao_Grid1Provider.DataProvider.CreateUniqueParameter();
            listaSupervisao_Grid1Provider.DataProvider.CreateUniqueParameter();
        }



        //~COMBOEVENTS~// 
        //</EVENTFUNCTIONS>
        #endregion

        #region CheckboxLoad
        //<CHECKBOXLOADFUNCTIONS>
        //</CHECKBOXLOADFUNCTIONS>

        #endregion

        #region GetDataProviderItem
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // The main provider gets a full supervisao item; the combo providers get items holding
            // only their code and name fields, which are the fields GetItemText and GetItemValue
            // read.
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_supervisaoItem(MainProvider.DatabaseName);
            }
            //~COMBOGDPI~
            if (Provider == CBDistritoProvider)
            {
                return new galvorix_distritoItem(Provider.DataBaseName, "Distrito", "Distrito_Nome");
            }
            //~COMBOGDPI~
            if (Provider == CBCoordenacaoProvider)
            {
                return new galvorix_cordenacaoItem(Provider.DataBaseName, "Coordenacao", "Coordenacao_Nome");
            }
            //~COMBOGDPI~
            if (Provider == CBSupervisaoProvider)
            {
                return new galvorix_supervisaoItem(Provider.DataBaseName, "Supervisao", "Supervisao_Nome");
            }
            // Any other provider keeps its current Item.
            return Provider.Item;
        }
        #endregion

        #region GetItemText
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            // Combo text is "code-name": Distrito 3 with Distrito_Nome "Norte" gives "3-Norte". If
            // either part is null, no later check matches and the method ends with an empty
            // string.
            if (Provider == CBDistritoProvider)
            {
                if (Item["Distrito"].GetValue() != null && Item["Distrito_Nome"].GetValue() != null)
                {
                    return Item["Distrito"].GetValue().ToString() + "-" + Item["Distrito_Nome"].GetValue().ToString();
                }
            }

            if  (Provider == CBCoordenacaoProvider)
            {
                if (Item["Coordenacao"].GetValue() != null && Item["Coordenacao_Nome"].GetValue() != null)
                {
                    return Item["Coordenacao"].GetValue().ToString() + "-" + Item["Coordenacao_Nome"].GetValue().ToString();
                }
            }

            if  (Provider == CBSupervisaoProvider)
            {
                if (Item["Supervisao"].GetValue() != null && Item["Supervisao_Nome"].GetValue() != null)
                {
                    return Item["Supervisao"].GetValue().ToString() + "-" + Item["Supervisao_Nome"].GetValue().ToString();
                }
            }
            return "";
        }
        #endregion
        #region GetItemValue
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            // The combo value is the raw code, or an empty string when the code is null; providers
            // that are not combos get null.
            if (Provider == CBDistritoProvider)
            {
                if (Item["Distrito"].GetValue() != null)
                {
                    return Item["Distrito"].GetValue();
                }
                else
                    return "";
            }
            if (Provider == CBCoordenacaoProvider)
            {
                if (Item["Coordenacao"].GetValue() != null)
                {
                    return Item["Coordenacao"].GetValue();
                }
                else
                    return "";
            }
            if (Provider == CBSupervisaoProvider)
            {
                if (Item["Supervisao"].GetValue() != null)
                {
                    return Item["Supervisao"].GetValue();
                }
                else
                    return "";
            }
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
            // Finds the current record by PK_supervisao, passing the formatted Supervisao,
            // Coordenacao and Distrito values in that order; the main Item must already be loaded.
            MainProvider.DataProvider.FindRecord("PK_supervisao", false, MainProvider.DataProvider.Item["Supervisao"].GetFormattedValue(), MainProvider.DataProvider.Item["Coordenacao"].GetFormattedValue(), MainProvider.DataProvider.Item["Distrito"].GetFormattedValue());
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

        /// <summary>
        /// Builds only the named process and runs the result on the main DAO, skipping the call
        /// when nothing was built.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName)
        {
            CreateProcess(ProcessName, false);
            List<Process> ListProcess = new List<Process>(Process.Values);
            if (ListProcess.Count > 0)
                DataProcessEntry.ExecuteProcess(ListProcess, MainProvider.DataProvider.Dao);
        }

        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }

        /// <summary>
        /// Resets Process to an empty dictionary; no processes are added for this page.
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
        /// Only resets ReverseProcess to an empty dictionary; no reverse processes are built.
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


        /// <summary>
        /// Looks up one combo row by its code. A null or empty Value, a provider that is not one of
        /// the three combos, or any exception gives null. Otherwise it returns the provider's Item
        /// after FindRecord.
        /// </summary>
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {
            try
            {
                DataAccessObject Dao = Provider.Dao;

                //~COMBOGDPI~//
            if (Provider == CBDistritoProvider)
            {
                if (!String.IsNullOrEmpty(Value))
                {
                    Provider.FindRecord(new Dictionary<string, object> { { "Distrito", Value } });
                    return Provider.Item;
                }
            }
            //~COMBOGDPI~//
            if (Provider == CBCoordenacaoProvider)
            {
                if (!String.IsNullOrEmpty(Value))
                {
                    //~PARENTCOMBOFILTERS~//
                    try
                    {
                        // Narrows the cordenacao lookup to the Distrito held in
                        // AliasVariables["CBDistritoField"], written as an integer SQL literal
                        // against the quoted Distrito column. If the key is missing or the value
                        // fails to convert, the inner catch leaves FiltroAtual as it was and the
                        // lookup still runs.
                        Provider.FiltroAtual = Provider.Dao.PoeColAspas("Distrito") + " = " + Provider.Dao.ToSql(this.AliasVariables["CBDistritoField"].ToString(), FieldType.Integer, true);
                    }
                    catch
                    {
                        
                    }

                    Provider.FindRecord(new Dictionary<string, object> { { "Coordenacao", Value } });
                    return Provider.Item;
                }
            }
            //~COMBOGDPI~//
            if (Provider == CBSupervisaoProvider)
            {
                if (!String.IsNullOrEmpty(Value))
                {
                    Provider.FindRecord(new Dictionary<string, object> { { "Supervisao", Value } });
                    return Provider.Item;
                }
            }

            }
            catch
            {

            }

            return null;
        }
        //~COMBOFILLMETHOD~//
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            // Fills without client fields, so no Distrito start filter is set for the cordenacao
            // combo.
            return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
        }
        /// <summary>
        /// Loads rows for whichever of the three combo providers is passed and returns true when
        /// SelectItems reports a count above zero. Parameters are reset first, and with AllowFilter
        /// the text filters on the code and name columns. A null TextFilter with AllowFilter set,
        /// or any other exception, ends in false, as does an unknown provider.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
        {
            try
            {
                DataAccessObject Dao = Provider.Dao;
                //~COMBOGDPI~//
            if (Provider == CBDistritoProvider)
            {
                Provider.ResetParameters();
                if (AllowFilter)
                {
                    // Trailing spaces are trimmed, so "Nor " filters like "Nor".
                    Provider.FiltroAtual = TextFilter.TrimEnd();
                    Provider.FilterFields = "Distrito,Distrito_Nome";
                }
                int Count;

                DataTable dt = Provider.SelectItems(0, 100, out Count);
                // Rows 0 to 100 are requested; the Distrito column is passed as the value field
                // and 100 as the item limit.
                bool Fill = Utility.FillComboBoxItems(ComboBox, 100, dt, "Distrito", " Distrito#-Distrito_Nome");
                return Count > 0;
            }
            //~COMBOGDPI~//
            if (Provider == CBCoordenacaoProvider)
            {
                Provider.ResetParameters();
                if (AllowFilter)
                {
                    Provider.FiltroAtual = TextFilter.TrimEnd(); //refereiniciar as variáveis de filtro do provider
                    Provider.FilterFields = "Coordenacao,Coordenacao_Nome";
                }
                int Count;
                //~PARENTCOMBOSTARTFILTERS~//
                try
                {
                    // Restricts the list to the Distrito chosen on the client in
                    // ClientFields["CBDistrito"]. When ClientFields is null, as from the
                    // five-argument overload, or the key is missing, the catch skips this and no
                    // Distrito start filter is set here.
                    Provider.StartFilter = Provider.Dao.PoeColAspas("Distrito") + " = " + Provider.Dao.ToSql(ClientFields["CBDistrito"].ToString(), FieldType.Integer, true);
                }
                catch
                {

                }

                DataTable dt = Provider.SelectItems(0, 100, out Count);
                bool Fill = Utility.FillComboBoxItems(ComboBox, 100, dt, "Coordenacao", " Coordenacao#-Coordenacao_Nome");
                return Count > 0;
            }
            //~COMBOGDPI~//
            if (Provider == CBSupervisaoProvider)
            {
                Provider.ResetParameters();
                if (AllowFilter)
                {
                    Provider.FiltroAtual = TextFilter.TrimEnd(); //refereiniciar as variáveis de filtro do provider
                    Provider.FilterFields = "Supervisao,Supervisao_Nome";
                }
                int Count;

                DataTable dt = Provider.SelectItems(0, 100, out Count);
                bool Fill = Utility.FillComboBoxItems(ComboBox, 100, dt, "Supervisao", " Supervisao#-Supervisao_Nome");
                return Count > 0;
            }

            }
            catch
            {

            }
            return false;
        }
        #region FillDataItemComboBox
        /// <summary>
        /// Filters an in-memory list instead of querying. With AllowFilter and a non-empty
        /// TextFilter it keeps items whose text contains the filter, ignoring case, so "nor"
        /// matches "Norte". 15 is passed as the item limit.
        /// </summary>
        public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            if ((AllowFilter == true) && (!String.IsNullOrEmpty(TextFilter)))
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
            else
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
        }
        #endregion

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
    }
}
