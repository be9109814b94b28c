/*
 * Acts as the page-level provider for the events list. It attaches a
 * galvorix_eventosGeralDataProvider named "PrvListaEventos" to the main provider it receives, then
 * creates the grid provider and subscribes to its SetRelationFields event. When that event fires,
 * the handler makes sure the main record is loaded from the page controls and gives the grid a new
 * empty AliasVariables dictionary. ExecuteSingleProcess builds the process list and passes it to
 * DataProcessEntry with the main DAO only when the list has entries. The other overrides return
 * empty defaults.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using COMPONENTS;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class PrvListaEventosPageProvider : GeneralProvider
    {
        /// <summary>
        /// Created in the constructor with this page provider as its parent, so the grid's
        /// ParentPageProvider points back here.
        /// </summary>
        public ListaEventosPage_Grid1GridDataProvider ListaEventosPage_Grid1Provider;

        #region Construtores
        /// <summary>
        /// The Provider passed in must already report TableName and DatabaseName, because the data
        /// provider is built from them. PageProvider is set after DataProvider because it is
        /// assigned on that new object, and the grid is created only after the main provider is in
        /// place.
        /// </summary>
        public PrvListaEventosPageProvider(IGeneralDataProvider Provider)
        {
            this.MainProvider = Provider;

            MainProvider.DataProvider = new galvorix_eventosGeralDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_eventosGeral", "PrvListaEventos");

            MainProvider.DataProvider.PageProvider = this;

            ListaEventosPage_Grid1Provider = new ListaEventosPage_Grid1GridDataProvider(this);
            ListaEventosPage_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(ListaEventosPage_Grid1Provider_SetRelationFields);

        }



        /// <summary>
        /// If the main provider has no Item yet, one is loaded from the page controls (with
        /// argument false). The grid then gets a new empty alias dictionary, so its next
        /// InitializeAlias adds every key again. Any exception inside is caught and ignored.
        /// </summary>
        private void ListaEventosPage_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            try
            {
                if (MainProvider.DataProvider.Item == null)
                {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                }

                ListaEventosPage_Grid1Provider.AliasVariables = new Dictionary<string, object>();

            }
            catch (Exception) { }
        }
        #endregion

        #region GetDataProviderItem - Obter o registro do provedor
        /// <summary>
        /// The main data provider gets a new empty record each time. Any other provider gets back
        /// its own current Item, which may be null.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider == this.MainProvider.DataProvider)
            {
                return new galvorix_eventosGeralItem(MainProvider.DatabaseName);
            }

            return Provider.Item;
        }
        #endregion

        #region GetItemText - Obter Descrição de um Campo

        /// <summary>
        /// Returns an empty string for every provider and item.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            string Resultado = "";

            return Resultado;
        }
        #endregion

        #region GetItemValue - Obter Valor de um Item

        /// <summary>
        /// Returns null for every provider and item.
        /// </summary>
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            object Resultado;

            Resultado = null;

            return Resultado;
        }
        #endregion

        #region FillAuxiliarTables
        public override void FillAuxiliarTables()
        {
        }
        #endregion

        public override int GetMaxProcessLanc()
        {
            return 1;
        }

        /// <summary>
        /// Looks up the last identity of "id" in the main table and moves the main provider to that
        /// row by PK_eventosGeral.
        /// </summary>
        public override void GetTableIdentity()
        {
            MainProvider.DataProvider.FindRecord("PK_eventosGeral", false,
                MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id"));
        }

        #region CreateProcessBeforeInsert
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            return "";
        }
        #endregion

        #region CreateProcess - Criação do processo da Contabilização
        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }

        /// <summary>
        /// CreateProcess(ProcessName, false) goes through the three-argument overload with position
        /// -1. The values are copied into a List because ExecuteProcess takes one, and the count
        /// check keeps an empty list from being passed on.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName)
        {
            CreateProcess(ProcessName, false);
            List<Process> AProcess = new List<Process>(this.Process.Values);
            if (AProcess.Count > 0)
                DataProcessEntry.ExecuteProcess(AProcess, MainProvider.DataProvider.Dao);
        }

        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }

        /// <summary>
        /// Replaces Process with a new empty dictionary and adds no process, whatever the name,
        /// flag or position.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            this.Process = new Dictionary<string, Process>();
            Process.Clear();
        }
        #endregion

        #region CreateReverseProcess - Criação do processo de Estorno da Contabilização
        /// <summary>
        /// Unlike the grid provider, this does not delegate; it only replaces ReverseProcess with
        /// an empty dictionary.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
        }
        #endregion

        #region CreateEntries - Criação das entradas de Contabilização (despesa e receita)
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
        }
        #endregion

        #region CreateEntryItems - Criação dos itens da entrada de Contabilização

        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            Entry.EntryItems.Clear();
            string eTitle = Entry.Title;
        }


        #endregion
        #region ValidateProvider - Validação do Controle de Acesso
        /// <summary>
        /// True only when the item has recorded no errors.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return (ProviderItem.Errors.Count == 0);
        }
        #endregion

    }

}
