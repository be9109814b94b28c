namespace PROJETO.DataProviders {
    using COMPONENTS.Data;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    /// <summary>
    /// Generic provider class for search results.  It should be created for each new search results page that will be created. 
    /// </summary>
    public class PrvListagemEventoPageProvider : GeneralProvider {
        /// <summary>
        /// Provider class for the searchResults grid.
        /// </summary>
        public ListagemEventoPage_Grid1GridDataProvider ListagemEventoPage_Grid1Provider;
        /// <summary>
        /// Creates ListagemEvento class provider.
        /// </summary>
        public PrvListagemEventoPageProvider(IGeneralDataProvider Provider) {
            // The page's main provider reads eventosGeral. The grid provider built next has its
            // own data provider on the same table.
            MainProvider = Provider;
            MainProvider.DataProvider = new galvorix_eventosGeralDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_eventosGeral", "PrvListagemEvento");
            MainProvider.DataProvider.PageProvider = this;
            ListagemEventoPage_Grid1Provider = new ListagemEventoPage_Grid1GridDataProvider(this);
            ListagemEventoPage_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(ListagemEventoPage_Grid1Provider_SetRelationFields);
        }
        private void ListagemEventoPage_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item) {
            try {
                // The parent item is loaded from the controls only when none is held yet.
                if (MainProvider.DataProvider.Item == null) {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                }
                // The grid's alias map is reset to empty here. The grid's own InitializeAlias
                // later fills it from an item.
                ListagemEventoPage_Grid1Provider.AliasVariables = new Dictionary<string, object>();
            }
            catch (Exception) {
            }
        }
        /// <summary>
        /// Gets the DataProviderItem from search results provider.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
			// Only the main data provider gets a new eventosGeral item; any other provider keeps
			// its Item.
			if (Provider == MainProvider.DataProvider) {
                return new galvorix_eventosGeralItem(MainProvider.DatabaseName);
            }
            return Provider.Item;
        }
        /// <summary>
        /// Gets the autocomplete text from searchResults search control.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
            return "";
        }
        /// <summary>
        /// Gets the value of the key property of the autocomplete method from the search results.
        /// </summary>
        public override Object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
            return null;
        }
        /// <summary>
        /// Override to execute select to fill the auxiliar tables.
        /// </summary>
        public override void FillAuxiliarTables() {
        }
        /// <summary>
        /// Override to set the maximum allowed process to be executed in the search results.
        /// </summary>
        public override int GetMaxProcessLanc() {
            return 1;
        }
        /// <summary>
        /// Override to set the identity of the search results table.
        /// </summary>
        public override void GetTableIdentity() {
			// Finds the inserted row by PK_eventosGeral, using the identity generated for "id",
			// passed as a one-element key array.
			MainProvider.DataProvider.FindRecord("PK_eventosGeral", false, new string[] { MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id") });
        }
        /// <summary>
        /// Create BeforeInsert Process.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName) {
            return "";
        }
        /// <summary>
        /// Executes CreateProcess always creating all processes.
        /// </summary>
        public override void CreateProcess(int Pos) {
            CreateProcess("", true, Pos);
        }
        /// <summary>
        /// Executes a selected process only.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName) {
            CreateProcess(ProcessName, false);
            List<Process> ProcessesToExecute = new List<Process>(Process.Values);
            // The processes run only when the rebuilt Process map is not empty.
            if (ProcessesToExecute.Count > 0) DataProcessEntry.ExecuteProcess(ProcessesToExecute, MainProvider.DataProvider.Dao);
        }
        /// <summary>
        /// Executes a specific process only if AllProcess is false, otherwise lauche all processes.
        /// </summary>
        public void CreateProcess(String ProcessName, Boolean AllProcess) {
            CreateProcess(ProcessName, AllProcess, -1);
        }
        /// <summary>
        /// Create all processes execute by search results edit grid.
        /// </summary>
        public void CreateProcess(String ProcessName, Boolean AllProcess, int Pos) {
            Process = new Dictionary<string, Process>();
            Process.Clear();
        }
        /// <summary>
        /// Create reverse processes that selected in the search results edit grid.
        /// </summary>
        public override void CreateReverseProcess(Int32 Pos, String SituationProcess) {
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
        }
        /// <summary>
        /// Create ECF for search results.
        /// </summary>
        public override void CreateEntries(PROJETO.DataProviders.EntryCommand EntryCommand) {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
        }
        /// <summary>
        /// Create entry items detail for search results ECF generation.
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, int vgNparc) {
            Entry.EntryItems.Clear();
        }
        /// <summary>
        /// Determines if the ProviderItem is valid (if all items are non empty).
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem) {
            return ProviderItem.Errors.Count == 0;
        }
    }
	/// <summary>
	/// Generic provider class for edit grid.  It should be created for each new edit grid that will be created. 
	/// </summary>
    public class ListagemEventoPage_Grid1GridDataProvider : GeneralGridProvider {
		/// <summary>
		/// Each public field holds the last value that InitializeAlias converted. It is also stored
		/// in AliasVariables under the field's own name.
		/// </summary>
		public System.DateTime DataIniField;
		
		public System.DateTime DataFimField;
		
		public string nomeEventoField;
		
		public System.DateTime DataEventoField;
		
		public long idField;
		
		public string EventoField;
		
		public long DistritoField;
		
		public string LogoEventoField;
		
		public bool inscricaoField;
		
		public string codIgrejaField;
		
		private galvorix_eventosGeralDataProvider _DataProvider;
		/// <summary>
		/// Grid parent provider.
		/// </summary>
		public PrvListagemEventoPageProvider ParentPageProvider;
		/// <summary>
		/// Override to set the maximum allowed process to be executed in the search results.
		/// </summary>
		public override int GetMaxProcessLanc() {
			return 1;
        }
        /// <summary>
        /// gets or sets edit grid provider.
        /// </summary>
        public override GeneralDataProvider DataProvider {
            get {
                return _DataProvider;
            }
            set {
                // The "as" cast stores null for null or for any provider not of type
                // galvorix_eventosGeralDataProvider, and the getter then returns null.
                _DataProvider = value as galvorix_eventosGeralDataProvider;
            }
        }
        /// <summary>
        /// Gets editgrid table name.
        /// </summary>
        public override string TableName {
            get {
                return ("eventosGeral");
            }
        }
        /// <summary>
        /// Gets editgrid database name.
        /// </summary>
        public override string DatabaseName {
            get {
                return ("galvorix");
            }
        }
		public override string FormID {
			get {
				// Form identifier for this grid, returned as a fixed string.
				return ("35195");
			}
		}
        /// <summary>
        /// Override to set edit grid old parameters.
        /// </summary>
        public override void SetOldParameters(GeneralDataProviderItem Item) {
        }
        /// <summary>
        /// Determines if the ProviderItem is valid (if all items are non empty).
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem) {
            return ProviderItem.Errors.Count == 0;
        }
        /// <summary>
        /// ListagemEvento_Grid1 Constructor.
        /// </summary>
        public ListagemEventoPage_Grid1GridDataProvider(PrvListagemEventoPageProvider ParentProvider) {
            ParentPageProvider = ParentProvider;
            // DataProvider must be assigned before MainProvider is set to this, so that the next
            // line reaches the provider just created. The grid acts as its own main provider.
            DataProvider = new galvorix_eventosGeralDataProvider(this, TableName, DatabaseName, "PK_eventosGeral", "ListagemEventoPage_Grid1");
			MainProvider = this;
			MainProvider.DataProvider.PageProvider = this;
        }
        /// <summary>
        /// Gets the data provider item.
        /// </summary>
        public galvorix_eventosGeralItem GetDataProviderItem() {
            // Returns null when the provider's Name is not the grid's name.
            return GetDataProviderItem(MainProvider.DataProvider) as galvorix_eventosGeralItem;
        }
        /// <summary>
        /// Gets a new item when the provider is the edit grid's own provider.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
            // The match is made on the name given to the data provider in the constructor. If the
            // two strings differ, every call returns null.
            if (Provider.Name == "ListagemEventoPage_Grid1") {
                return new galvorix_eventosGeralItem(DatabaseName);
            }
            return null;
        }
        /// <summary>
        /// Sets search results parent provider.
        /// </summary>
        public override void RefreshParentProvider(GeneralProvider ParentProvider) {
            // This is a hard cast. A parent of any other type throws InvalidCastException instead
            // of being ignored.
            ParentPageProvider = (PrvListagemEventoPageProvider)ParentProvider;
        }
        /// <summary>
        /// Sets alias variables to edit grid parameter.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item) {
            // The map is created lazily, so values from earlier calls stay and are overwritten key
            // by key.
            if (AliasVariables == null) {
                AliasVariables  = new Dictionary<string, object>();
            }
                      // A null value becomes DateTime.MinValue, while DBNull throws
                      // InvalidCastException. String values are parsed in the current culture, so
                      // the day and month order follows the server's culture.
                      DataIniField = Convert.ToDateTime(Item["DataIni"].GetValue(), CultureInfo.CurrentCulture);
			// Updating an existing key, or adding it otherwise, keeps exactly one entry per field
			// across repeated calls.
			if (AliasVariables.ContainsKey("DataIniField")) {
				AliasVariables["DataIniField"] = DataIniField;
			}
			else {
				AliasVariables.Add("DataIniField", DataIniField);
			}
          DataFimField = Convert.ToDateTime(Item["DataFim"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("DataFimField")) {
				AliasVariables["DataFimField"] = DataFimField;
			}
			else {
				AliasVariables.Add("DataFimField", DataFimField);
			}
          // Convert.ToString turns null into an empty string, so this field is never null.
          nomeEventoField = Convert.ToString(Item["nomeEvento"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("nomeEventoField")) {
				AliasVariables["nomeEventoField"] = nomeEventoField;
			}
			else {
				AliasVariables.Add("nomeEventoField", nomeEventoField);
			}
          DataEventoField = Convert.ToDateTime(Item["DataEvento"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("DataEventoField")) {
				AliasVariables["DataEventoField"] = DataEventoField;
			}
			else {
				AliasVariables.Add("DataEventoField", DataEventoField);
			}
          // A null value becomes 0. A double is rounded to the nearest even integer, so 2.5 gives
          // 2 and 3.5 gives 4. Out-of-range values throw OverflowException, and a string such as
          // "1.5" throws FormatException.
          idField = Convert.ToInt64(Item["id"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("idField")) {
				AliasVariables["idField"] = idField;
			}
			else {
				AliasVariables.Add("idField", idField);
			}
          EventoField = Convert.ToString(Item["Evento"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("EventoField")) {
				AliasVariables["EventoField"] = EventoField;
			}
			else {
				AliasVariables.Add("EventoField", EventoField);
			}
          // The same conversion rules as idField apply, so a missing Distrito is stored as 0.
          DistritoField = Convert.ToInt64(Item["Distrito"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("DistritoField")) {
				AliasVariables["DistritoField"] = DistritoField;
			}
			else {
				AliasVariables.Add("DistritoField", DistritoField);
			}
          LogoEventoField = Convert.ToString(Item["LogoEvento"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("LogoEventoField")) {
				AliasVariables["LogoEventoField"] = LogoEventoField;
			}
			else {
				AliasVariables.Add("LogoEventoField", LogoEventoField);
			}
          // A null value becomes false and any non-zero number becomes true. A string must read
          // "True" or "False", in any case, so a string "1" throws FormatException.
          inscricaoField = Convert.ToBoolean(Item["inscricao"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("inscricaoField")) {
				AliasVariables["inscricaoField"] = inscricaoField;
			}
			else {
				AliasVariables.Add("inscricaoField", inscricaoField);
			}
          codIgrejaField = Convert.ToString(Item["codIgreja"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("codIgrejaField")) {
				AliasVariables["codIgrejaField"] = codIgrejaField;
			}
			else {
				AliasVariables.Add("codIgrejaField", codIgrejaField);
			}
			// Runs only after every alias value has been stored. If a conversion throws earlier,
			// this is skipped, but the fields set before the failure keep their new values.
			FillAuxiliarTables();
        }
        /// <summary>
        /// Override to set the identity of the edit grid table.
        /// </summary>
        public override void GetTableIdentity() {
			// Finds the inserted row by PK_eventosGeral, using the identity generated for "id".
			MainProvider.DataProvider.FindRecord("PK_eventosGeral", false, new string[] { MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id") });
        }
        /// <summary>
        /// Create BeforeInsert Process.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName) {
            return "";
        }
        /// <summary>
        /// Executes CreateProcess always creating all processes.
        /// </summary>
        public override void CreateProcess(int Pos) {
            CreateProcess("", true, Pos);
        }
        /// <summary>
        /// Executes a specific process only if AllProcess is false, otherwise lauche all processes.
        /// </summary>
        public void CreateProcess(String ProcessName, Boolean AllProcess) {
            CreateProcess(ProcessName, AllProcess, -1);
        }
       /// <summary>
        /// Creates edit grid procecesses.
        /// </summary>
        public void CreateProcess(String ProcessName, Boolean AllProcess, int Pos) {
            Process = new Dictionary<string, Process>();
            Process.Clear();
            // The aliases are rebuilt from the main data provider's current Item. A null Item
            // fails at the first field access.
            InitializeAlias(MainProvider.DataProvider.Item);
        }
        /// <summary>
        /// Creates edit grid reverse processes.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess) {
            // Always builds all reverse processes, with an empty process name.
            CreateReverseProcess("", true, Pos, SituationProcess);
        }
        /// <summary>
        /// Creates edit grid revrse processes.
        /// </summary>
        public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess) {
            // Each call starts from a new ReverseProcess map.
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
        }
        /// <summary>
        /// Creates edit grid ECFs.
        /// </summary>
        public override void CreateEntries(PROJETO.DataProviders.EntryCommand EntryCommand) {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
        }
        /// <summary>
        /// Creates edit grid ECF items.
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, int vgNparc) {
            Entry.EntryItems.Clear();
        }
    }
}
