/*
 * Serves the grid on the events list page, reading rows of the "eventosGeral" table in the
 * "galvorix" database through its own galvorix_eventosGeralDataProvider named
 * "ListaEventosPage_Grid1". The constructor makes the grid its own main provider and page
 * provider, and keeps a reference to the page-level provider that created it. InitializeAlias
 * copies ten columns of a record into typed public fields and mirrors each one into
 * AliasVariables, then calls FillAuxiliarTables. CreateProcess rebuilds the alias values from the
 * main provider's current Item. The accounting hooks only create empty process and entry
 * collections.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using System.Data;
using COMPONENTS;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class ListaEventosPage_Grid1GridDataProvider : GeneralGridProvider
    {
        /// <summary>
        /// Each public *Field below holds the converted value of one column of the current record,
        /// set by InitializeAlias and mirrored in AliasVariables under the same name.
        /// </summary>
        public DateTime DataIniField;

        public DateTime DataFimField;

        public string nomeEventoField;

        public DateTime DataEventoField;

        public Int64 idField;

        public string EventoField;

        public Int64 DistritoField;

        public string LogoEventoField;

        public bool inscricaoField;

        public string codIgrejaField;

        /// <summary>
        /// Typed store behind the DataProvider property; the setter uses "as", so assigning a
        /// provider of any other type leaves this null.
        /// </summary>
        private galvorix_eventosGeralDataProvider _DataProvider;

        public PrvListaEventosPageProvider ParentPageProvider;

        #region GetMaxProcessLanc - Quantidade de entradas por lançamento contábil

        /// <summary>
        /// Reports one entry per accounting posting for this grid.
        /// </summary>
        public override int GetMaxProcessLanc()
        {
            return 1;
        }
        #endregion

        #region Construtores
        public override GeneralDataProvider DataProvider
        {
            get { return _DataProvider; }
            // A failed "as" cast stores null here without an exception, and later calls through
            // MainProvider.DataProvider would then see null.
            set { _DataProvider = value as galvorix_eventosGeralDataProvider; }
        }

        public override string TableName
        {
            get { return "eventosGeral"; }
        }

        public override string DatabaseName
        {
            get { return "galvorix"; }
        }

        public override string FormID
        {
            get { return "35062"; }
        }

        #region SetOldParameters - Passa os valores anteriores dos parâmetros do provedor de dados
        public override void SetOldParameters(GeneralDataProviderItem Item)
        {
        }
        #endregion
        #region ValidateProvider - Validação do Controle de Acesso
        /// <summary>
        /// Passes only when nothing has been added to the item's Errors; this provider adds no
        /// checks of its own.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return (ProviderItem.Errors.Count == 0);
        }
        #endregion


        /// <summary>
        /// The order matters: MainProvider is set before the next line because that line reaches
        /// the data provider through MainProvider. The name "ListaEventosPage_Grid1" given here is
        /// the value that GetDataProviderItem(Provider) checks before it creates a record.
        /// </summary>
        public ListaEventosPage_Grid1GridDataProvider(PrvListaEventosPageProvider ParentProvider)
        {
            this.ParentPageProvider = ParentProvider;


            this.DataProvider = new galvorix_eventosGeralDataProvider(this, this.TableName, this.DatabaseName, "PK_eventosGeral", "ListaEventosPage_Grid1");
            this.MainProvider = this;
            this.MainProvider.DataProvider.PageProvider = this;
        }
        /// <summary>
        /// Obter o registro do provedor
        /// </summary>
        /// <returns></returns>
        public PROJETO.DataProviders.galvorix_eventosGeralItem GetDataProviderItem()
        {
            // Returns a new empty galvorix_eventosGeralItem, not the current record; it yields
            // null if the main provider's name is not "ListaEventosPage_Grid1", because the
            // override then returns null.
            return (GetDataProviderItem(this.MainProvider.DataProvider)) as galvorix_eventosGeralItem;
        }

        #region GetDataProviderItem - Obter o registro do provedor
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // Records are created only for the grid's own provider; for example, a provider named
            // "PrvListaEventos" gets null.
            if (Provider.Name == "ListaEventosPage_Grid1")
            {
                return new galvorix_eventosGeralItem(DatabaseName);
            }

            return null;
        }
        #endregion

        #region RefreshParentProvider - Atualiza o provider da tela (chamada pelo construtor) ----------------------------------
        /// <summary>
        /// The cast throws InvalidCastException if any GeneralProvider other than a
        /// PrvListaEventosPageProvider is passed.
        /// </summary>
        public override void RefreshParentProvider(GeneralProvider ParentProvider)
        {
            this.ParentPageProvider = (PrvListaEventosPageProvider)ParentProvider;
        }
        #endregion

        #region InitializeAlias
        /// <summary>
        /// The dictionary is created on first use and reused afterwards, so later calls overwrite
        /// the same ten keys. Each value goes through Convert with the current culture, so a text
        /// date is parsed by the server's culture settings. If GetValue returns null, the dates
        /// become DateTime.MinValue, the numbers 0, the flag false and the text fields an empty
        /// string.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            if (AliasVariables == null)
            {
                this.AliasVariables = new Dictionary<string, object>();
            }
                this.DataIniField = Convert.ToDateTime(Item["DataIni"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            // The key is updated when present, because Dictionary.Add throws ArgumentException on
            // an existing key. This happens on every call after the first, and also after the page
            // provider resets AliasVariables to a new empty dictionary.
            if (this.AliasVariables.ContainsKey("DataIniField"))
                this.AliasVariables["DataIniField"] = this.DataIniField;
            else
                this.AliasVariables.Add("DataIniField", this.DataIniField); 
                this.DataFimField = Convert.ToDateTime(Item["DataFim"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("DataFimField"))
                this.AliasVariables["DataFimField"] = this.DataFimField;
            else
                this.AliasVariables.Add("DataFimField", this.DataFimField); 
                this.nomeEventoField = Convert.ToString(Item["nomeEvento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("nomeEventoField"))
                this.AliasVariables["nomeEventoField"] = this.nomeEventoField;
            else
                this.AliasVariables.Add("nomeEventoField", this.nomeEventoField); 
                this.DataEventoField = Convert.ToDateTime(Item["DataEvento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("DataEventoField"))
                this.AliasVariables["DataEventoField"] = this.DataEventoField;
            else
                this.AliasVariables.Add("DataEventoField", this.DataEventoField); 
                this.idField = Convert.ToInt64(Item["id"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("idField"))
                this.AliasVariables["idField"] = this.idField;
            else
                this.AliasVariables.Add("idField", this.idField); 
                this.EventoField = Convert.ToString(Item["Evento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("EventoField"))
                this.AliasVariables["EventoField"] = this.EventoField;
            else
                this.AliasVariables.Add("EventoField", this.EventoField); 
                this.DistritoField = Convert.ToInt64(Item["Distrito"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("DistritoField"))
                this.AliasVariables["DistritoField"] = this.DistritoField;
            else
                this.AliasVariables.Add("DistritoField", this.DistritoField); 
                this.LogoEventoField = Convert.ToString(Item["LogoEvento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("LogoEventoField"))
                this.AliasVariables["LogoEventoField"] = this.LogoEventoField;
            else
                this.AliasVariables.Add("LogoEventoField", this.LogoEventoField); 
                this.inscricaoField = Convert.ToBoolean(Item["inscricao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("inscricaoField"))
                this.AliasVariables["inscricaoField"] = this.inscricaoField;
            else
                this.AliasVariables.Add("inscricaoField", this.inscricaoField); 
                this.codIgrejaField = Convert.ToString(Item["codIgreja"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("codIgrejaField"))
                this.AliasVariables["codIgrejaField"] = this.codIgrejaField;
            else
                this.AliasVariables.Add("codIgrejaField", this.codIgrejaField); 
            // Runs only after all ten alias values are stored.
            FillAuxiliarTables();
        }
        #endregion

        /// <summary>
        /// Gets the last identity value of the "id" column from the main table's DAO, then
        /// positions the main provider on that row through the PK_eventosGeral index.
        /// </summary>
        public override void GetTableIdentity()
        {
            MainProvider.DataProvider.FindRecord("PK_eventosGeral", false,
                MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id"));
        }

        #region CreateProcessBeforeInsert
        /// <summary>
        /// No process text is placed before an insert, whatever the field name.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            return "";
        }
        #endregion

        #region CreateProcess - Criação do processo da Contabilização
        /// <summary>
        /// Delegates with an empty process name and AllProcess set to true; the overloads end in
        /// the three-argument form.
        /// </summary>
        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }

        /// <summary>
        /// Passes -1 as the position.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }

        /// <summary>
        /// Replaces Process with a new empty dictionary and adds nothing to it. It then reloads the
        /// aliases from the main provider's current Item, so that Item must be set before this is
        /// called.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            this.Process = new Dictionary<string, Process>();
            Process.Clear();
            InitializeAlias(MainProvider.DataProvider.Item);
        }
        #endregion

        #region CreateReverseProcess - Criação do processo de Estorno da Contabilização
        /// <summary>
        /// Delegates with an empty process name and AllProcess set to true.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            CreateReverseProcess("", true, Pos, SituationProcess);
        }

        /// <summary>
        /// Leaves ReverseProcess as a new empty dictionary.
        /// </summary>
        public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
        {
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
        }
        #endregion

        #region CreateEntries - Criação das entradas de Contabilização (despesa e receita)
        /// <summary>
        /// Leaves Entries as a new empty dictionary, whatever command is passed.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
        }
        #endregion

        #region CreateEntryItems - Criação dos itens da entrada de Contabilização

        /// <summary>
        /// Removes every item from the given entry and adds none back.
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            Entry.EntryItems.Clear();
            string eTitle = Entry.Title;
        }
        #endregion
        #endregion
    }
}
