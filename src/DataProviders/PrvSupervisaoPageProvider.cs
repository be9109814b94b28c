/*
 * Wires up the data providers for a page that edits supervisao records, and answers the page's
 * callbacks about them. The constructor attaches a supervisao data provider to the page's
 * MainProvider. It also creates three auxiliary lookup providers, three combo providers (distrito,
 * cordenacao, membros) and two grid providers. Each grid's SetRelationFields event copies the
 * current record's Supervisao, Supervisao_Nome, Distrito and Coordenacao values into that grid's
 * AliasVariables. The combo methods work as a set: FillCombo lists rows, GetComboItem finds one
 * row by key, and GetItemText and GetItemValue turn a row into display text and stored value; the
 * Coordenacao combo is narrowed by the chosen Distrito. Further overrides stamp audit fields on
 * insert and edit, re-find the saved record by its three-part key, and check that both supervisao
 * fields are filled.
 */
namespace PROJETO.DataProviders
{
    /// <summary>
    /// Banco de dados: Dataprovider's da página PrvSupervisao.
    /// Data: 12/06/2025 11:58:34.
    /// </summary>
    public class PrvSupervisaoPageProvider : GeneralProvider
    {
        #region Fields
        /// <summary>
        /// Grid provider whose relation values are refreshed by
        /// DataPageSupervisao_Grid2Provider_SetRelationFields every time it raises
        /// SetRelationFields.
        /// </summary>
        public DataPageSupervisao_Grid2GridDataProvider DataPageSupervisao_Grid2Provider;
        public SupervisaoPage_Grid1GridDataProvider SupervisaoPage_Grid1Provider;
        /// <summary>
        /// Auxiliary providers are loaded by FillAuxiliarTables through the main provider's Dao,
        /// and GetDataProviderItem recognises them by Name rather than by reference.
        /// </summary>
        public galvorix_supervisaoDataProvider AUX_supervisao1Provider;
        public galvorix_distritoDataProvider AUX_distritoProvider;
        public galvorix_cordenacaoDataProvider AUX_cordenacaoProvider;
        /// <summary>
        /// ComboBox3Provider reads the same distrito table as AUX_distritoProvider but is a
        /// separate instance with its own alias, so the filter and parameter state that FillCombo
        /// sets stays on this instance.
        /// </summary>
        public galvorix_distritoDataProvider ComboBox3Provider;
        public galvorix_cordenacaoDataProvider ComboBox4Provider;
        public galvorix_membrosDataProvider ComboBox2Provider;
        #endregion

        #region Constructors
        /// <summary>
        /// Builds every provider up front, so all fields are non-null once construction finishes;
        /// GetDataProviderItem, GetItemText and the combo methods compare providers against these
        /// exact instances.
        /// </summary>
        public PrvSupervisaoPageProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            // The key name PK_supervisao given here is the one GetTableIdentity later searches by,
            // and the PageProvider back-reference gives the data provider a route back to this
            // object.
            MainProvider.DataProvider = new galvorix_supervisaoDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_supervisao", "PrvSupervisao");
            MainProvider.DataProvider.PageProvider = this;

            /*
             * Data Providers auxiliares.
             * Auxiliares: Tabelas que não participam da operação, são de apoio informativo do DataProvider principal.
             */
            AUX_supervisao1Provider = new galvorix_supervisaoDataProvider(MainProvider, "supervisao", "galvorix", "", "AUX_supervisao1");
            // The auxiliary providers get neither a PageProvider nor a CreatingParameters handler,
            // unlike the combo providers below.
            AUX_distritoProvider = new galvorix_distritoDataProvider(MainProvider, "distrito", "galvorix", "PK_distrito", "AUX_distrito");
            AUX_cordenacaoProvider = new galvorix_cordenacaoDataProvider(MainProvider, "cordenacao", "galvorix", "PK_cordenacao", "AUX_cordenacao");

            ComboBox3Provider = new galvorix_distritoDataProvider(MainProvider, "distrito", "galvorix", "", "PrvSupervisao_ComboBox3ProviderAlias");
            ComboBox3Provider.PageProvider = this;
            // Every combo provider shares the same static GeneralCreatingParameters handler for
            // building its query parameters.
            ComboBox3Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);

            ComboBox4Provider = new galvorix_cordenacaoDataProvider(MainProvider, "cordenacao", "galvorix", "", "PrvSupervisao_ComboBox4ProviderAlias");
            ComboBox4Provider.PageProvider = this;
            ComboBox4Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);

            ComboBox2Provider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "", "PrvSupervisao_ComboBox2ProviderAlias");
            ComboBox2Provider.PageProvider = this;
            ComboBox2Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            /*
             * Data Providers detalhes.
             * Detalhes: Tabelas que estão relacionadas ao DataProvider principal.
             */
            DataPageSupervisao_Grid2Provider = new DataPageSupervisao_Grid2GridDataProvider(this);
            // Hooking the event here means the grid asks for relation values itself, so nothing
            // else has to push them into the grid.
            DataPageSupervisao_Grid2Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(DataPageSupervisao_Grid2Provider_SetRelationFields);

            SupervisaoPage_Grid1Provider = new SupervisaoPage_Grid1GridDataProvider(this);
            SupervisaoPage_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(SupervisaoPage_Grid1Provider_SetRelationFields);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Fills Grid2's AliasVariables from the main record, loading that record from the page
        /// controls first when none is loaded yet. If any step throws, the exception is swallowed
        /// and the grid keeps whatever entries were added before the failure.
        /// </summary>
        private void DataPageSupervisao_Grid2Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            try
            {
                if (MainProvider.DataProvider.Item == null)
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);

                // A new dictionary is made on every call because Dictionary.Add throws
                // ArgumentException when a key such as SupervisaoField is already present, which
                // would happen on the second event if the old dictionary were reused.
                DataPageSupervisao_Grid2Provider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
                DataPageSupervisao_Grid2Provider.AliasVariables.Add("SupervisaoField", MainProvider.DataProvider.Item["Supervisao"].Value);
                DataPageSupervisao_Grid2Provider.AliasVariables.Add("Supervisao_NomeField", MainProvider.DataProvider.Item["Supervisao_Nome"].Value);
                DataPageSupervisao_Grid2Provider.AliasVariables.Add("DistritoField", MainProvider.DataProvider.Item["Distrito"].Value);
                DataPageSupervisao_Grid2Provider.AliasVariables.Add("CoordenacaoField", MainProvider.DataProvider.Item["Coordenacao"].Value);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Same steps as the Grid2 handler, applied to Grid1's AliasVariables, so both grids see
        /// the same four values of the current record.
        /// </summary>
        private void SupervisaoPage_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            try
            {
                if (MainProvider.DataProvider.Item == null)
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);

                SupervisaoPage_Grid1Provider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
                SupervisaoPage_Grid1Provider.AliasVariables.Add("SupervisaoField", MainProvider.DataProvider.Item["Supervisao"].Value);
                SupervisaoPage_Grid1Provider.AliasVariables.Add("Supervisao_NomeField", MainProvider.DataProvider.Item["Supervisao_Nome"].Value);
                SupervisaoPage_Grid1Provider.AliasVariables.Add("DistritoField", MainProvider.DataProvider.Item["Distrito"].Value);
                SupervisaoPage_Grid1Provider.AliasVariables.Add("CoordenacaoField", MainProvider.DataProvider.Item["Coordenacao"].Value);
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region Main Methods
        /// <summary>
        /// Chooses the item type for a provider. The main provider and the combo providers are
        /// matched by reference, and the auxiliary providers by Name. The combo items are limited
        /// to the two columns each combo shows; any other provider gets its current Item back.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider == MainProvider.DataProvider)
                return new galvorix_supervisaoItem(MainProvider.DatabaseName);
            else if (Provider.Name == "AUX_supervisao1")
                return new galvorix_supervisaoItem("galvorix" +
                    "System.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            else if (Provider.Name == "AUX_distrito")
                return new galvorix_distritoItem("galvorix" +
                    "System.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            else if (Provider.Name == "AUX_cordenacao")
                return new galvorix_cordenacaoItem("galvorix" +
                    "System.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            else if (Provider == ComboBox3Provider)
                return new galvorix_distritoItem(Provider.DataBaseName, new System.String[]
                {"Distrito",
                    "Distrito_Nome"});
            else if (Provider == ComboBox4Provider)
                return new galvorix_cordenacaoItem(Provider.DataBaseName, new System.String[]
                {"Coordenacao",
                    "Coordenacao_Nome"});
            else if (Provider == ComboBox2Provider)
                return new galvorix_membrosItem(Provider.DataBaseName, new System.String[]
                {"RolMembro",
                    "Nome"});
            else
                return Provider.Item;
        }

        /// <summary>
        /// Builds combo display text as code, a dash, then name; for example Distrito 5 with
        /// Distrito_Nome "Centro" gives "5-Centro". If either value is null, or the provider is not
        /// one of the three combos, it returns an empty string.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == ComboBox3Provider)
            {
                if (Item["Distrito"].GetValue() != null &&
                    Item["Distrito_Nome"].GetValue() != null)
                {
                    return Item["Distrito"].GetValue().ToString() + "-" +
                        Item["Distrito_Nome"].GetValue().ToString();
                }
            }
            else if (Provider == ComboBox4Provider)
            {
                if (Item["Coordenacao"].GetValue() != null &&
                    Item["Coordenacao_Nome"].GetValue() != null)
                {
                    return Item["Coordenacao"].GetValue().ToString() + "-" +
                        Item["Coordenacao_Nome"].GetValue().ToString();
                }
            }
            else if (Provider == ComboBox2Provider)
            {
                if (Item["RolMembro"].GetValue() != null &&
                    Item["Nome"].GetValue() != null)
                {
                    return Item["RolMembro"].GetValue().ToString() + "-" +
                        Item["Nome"].GetValue().ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the key column that a combo stores as its value: Distrito, Coordenacao or
        /// RolMembro. A null key gives "" for a known combo, while an unknown provider gives null,
        /// so callers can tell the two apart.
        /// </summary>
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == ComboBox3Provider)
            {
                if (Item["Distrito"].GetValue() != null)
                    return Item["Distrito"].GetValue();
                else
                    return "";
            }
            else if (Provider == ComboBox4Provider)
            {
                if (Item["Coordenacao"].GetValue() != null)
                    return Item["Coordenacao"].GetValue();
                else
                    return "";
            }
            else if (Provider == ComboBox2Provider)
            {
                if (Item["RolMembro"].GetValue() != null)
                    return Item["RolMembro"].GetValue();
                else
                    return "";
            }
            else
                return null;
        }

        /// <summary>
        /// Loads the first record of each auxiliary table. Each provider first receives the main
        /// provider's parameter values and Dao, so its select runs with the same parameters and
        /// through the same data access object as the page.
        /// </summary>
        public override void FillAuxiliarTables()
        {
            MainProvider.SetParametersValues(AUX_supervisao1Provider);
            AUX_supervisao1Provider.Dao = MainProvider.DataProvider.Dao;
            AUX_supervisao1Provider.SelectItem(1, FormPositioningEnum.First, false);

            MainProvider.SetParametersValues(AUX_distritoProvider);
            AUX_distritoProvider.Dao = MainProvider.DataProvider.Dao;
            AUX_distritoProvider.SelectItem(1, FormPositioningEnum.First, true);

            MainProvider.SetParametersValues(AUX_cordenacaoProvider);
            AUX_cordenacaoProvider.Dao = MainProvider.DataProvider.Dao;
            AUX_cordenacaoProvider.SelectItem(1, FormPositioningEnum.First, true);
        }

        public override int GetMaxProcessLanc()
        {
            return 4;
        }

        /// <summary>
        /// Re-reads the current record through the PK_supervisao key, passing the formatted
        /// Supervisao, Coordenacao and Distrito values in that order.
        /// </summary>
        public override void GetTableIdentity()
        {
            MainProvider.DataProvider.FindRecord("PK_supervisao", false,
                        MainProvider.DataProvider.Item["Supervisao"].GetFormattedValue(),
                        MainProvider.DataProvider.Item["Coordenacao"].GetFormattedValue(),
                        MainProvider.DataProvider.Item["Distrito"].GetFormattedValue());
        }

        /// <summary>
        /// Supplies an SQL literal for an audit column just before it is written. CriadoEm and
        /// CriadoPor get values only in Insert state, and AtualizadoEm and AtualizadoPor only in
        /// Edit state. Any other column or state yields "". The cast requires MainProvider to be a
        /// GeneralDataPage.
        /// </summary>
        public override string CreateProcessBeforeInsert(System.String FieldName)
        {
            if (FieldName == "CriadoEm" && ((PROJETO.DataPages.GeneralDataPage)
                MainProvider).PageState == PROJETO.DataPages.FormStateEnum.Insert)
            {
                // The current time is formatted with the select command's DateFormat and then
                // turned into a Date literal by the Dao, so the stamp uses the same date format as
                // the page's queries.
                return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.DateField(
                    MainProvider.DataProvider.SelectCommand.DateFormat,
                    EnvironmentVariable.ActualDateTime).GetFormattedValue(
                    MainProvider.DataProvider.SelectCommand.DateFormat), COMPONENTS.Data.FieldType.Date);
            }
            else if (FieldName == "CriadoPor" && ((PROJETO.DataPages.GeneralDataPage)
                MainProvider).PageState == PROJETO.DataPages.FormStateEnum.Insert)
            {
                // The logged-in user's login is written as a text literal.
                return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.TextField("",
                    EnvironmentVariable.LoggedLoginUser).GetFormattedValue(""), COMPONENTS.Data.FieldType.Text);
            }
            else if (FieldName == "AtualizadoEm" && ((PROJETO.DataPages.GeneralDataPage)
                MainProvider).PageState == PROJETO.DataPages.FormStateEnum.Edit)
            {
                return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.DateField(
                    MainProvider.DataProvider.SelectCommand.DateFormat,
                    EnvironmentVariable.ActualDateTime).GetFormattedValue(
                    MainProvider.DataProvider.SelectCommand.DateFormat), COMPONENTS.Data.FieldType.Date);
            }
            else if (FieldName == "AtualizadoPor" && ((PROJETO.DataPages.GeneralDataPage)
                MainProvider).PageState == PROJETO.DataPages.FormStateEnum.Edit)
            {
                return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.TextField("",
                    EnvironmentVariable.LoggedLoginUser).GetFormattedValue(""), COMPONENTS.Data.FieldType.Text);
            }
            else
                return "";
        }

        /// <summary>
        /// Position-based entry point: builds processes with an empty name and AllProcess set to
        /// true.
        /// </summary>
        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }

        /// <summary>
        /// Builds the process dictionary for one named process, then runs it through
        /// DataProcessEntry with the main Dao, but only when the dictionary holds at least one
        /// process.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName)
        {
            CreateProcess(ProcessName, false);
            System.Collections.Generic.List<Process> _Generic_List = new 
                System.Collections.Generic.List<Process>(this.Process.Values);
            if (_Generic_List.Count > 0)
                DataProcessEntry.ExecuteProcess(_Generic_List, MainProvider.DataProvider.Dao);
        }

        /// <summary>
        /// Uses -1 as the position when the caller gives none.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }

        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            string  ExceptionTitle = "";
            object  KeyValue = "";
            object  CopyKeyValue = "";

            // Each call starts from a new, empty Process dictionary, so processes from an earlier
            // call are discarded.
            this.Process = new System.Collections.Generic.Dictionary<string, Process>();
            this.Process.Clear();
            GeneralDataProviderItem La;
        }

        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            string ExceptionTitle = "";
            object KeyValue = "";
            object CopyKeyValue = "";

            // ReverseProcess is likewise replaced with an empty dictionary on every call.
            ReverseProcess = new System.Collections.Generic.Dictionary<string, Process>();
            ReverseProcess.Clear();
            System.Collections.Generic.Dictionary<string, bool> SupervisaoPageAuxFieldsBefore = 
                new System.Collections.Generic.Dictionary<string, bool>();
        }

        /// <summary>
        /// Rebuilds Entries as an empty dictionary. The Insert/Update and Delete branches add no
        /// entries, so Entries is empty after any command.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            Entries = new System.Collections.Generic.Dictionary<string, Entry>();
            Entries.Clear();

            if (EntryCommand == EntryCommand.Insert ||
                EntryCommand == PROJETO.DataProviders.EntryCommand.Update)
            {
            }
            else if (EntryCommand == PROJETO.DataProviders.EntryCommand.Delete)
            {
            }
        }

        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            // Clears the entry's existing items before anything else runs, so repeated calls never
            // build on stale items.
            Entry.EntryItems.Clear();
            object De_VgValorNominal = "";

            string NomeFonte = Entry.Title;
        }

        /// <summary>
        /// Finds the single row behind a combo value by searching the provider on its key column,
        /// and returns the provider's Item. A null or empty Value, an unknown provider or any
        /// exception gives null.
        /// </summary>
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {
            try
            {
                COMPONENTS.Data.DataAccessObject Dao = Provider.Dao;
                if (Provider == ComboBox3Provider && !string.IsNullOrEmpty(Value))
                {
                    Provider.FindRecord(new System.Collections.Generic.Dictionary<string, object>()
                         {
                            {"Distrito", Value}
                         });
                    return Provider.Item;
                }
                else if (Provider == ComboBox4Provider && !string.IsNullOrEmpty(Value))
                {
                    try
                    {
                        // Limits the Coordenacao lookup to the page's current DistritoField value,
                        // written as an integer literal; for example, DistritoField 3 gives
                        // PoeColAspas("Distrito") + " = 3". If the alias is missing or null, the
                        // exception is swallowed and the lookup runs without this filter.
                        Provider.FiltroAtual = Dao.PoeColAspas("Distrito") + " = " +
                                Dao.ToSql(AliasVariables["DistritoField"].ToString(),
                                COMPONENTS.Data.FieldType.Integer, true);
                    }
                    catch 
                    {
                    }
                    Provider.FindRecord(new System.Collections.Generic.Dictionary<string, object>()
                         {
                            {"Coordenacao", Value}
                         });
                    return Provider.Item;

                }
                else if (Provider == ComboBox2Provider && !string.IsNullOrEmpty(Value))
                {
                    Provider.FindRecord(new System.Collections.Generic.Dictionary<string, object>()
                         {
                            {"RolMembro", Value}
                         });
                    return Provider.Item;
                }
            }
            catch 
            {
            }
            return null;
        }

        public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
        }

        /// <summary>
        /// Reloads a combo from its provider. It resets the parameters, optionally filters by typed
        /// text across the code and name columns, fetches rows 0 to 100, and fills the combo with
        /// the key column as value. It returns true when the query reports any matching rows;
        /// TotalItems is the total count, which can exceed the 100 rows loaded.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, System.Collections.Generic.Dictionary<string, object> ClientFields)
        {
            try
            {
                COMPONENTS.Data.DataAccessObject Dao = Provider.Dao;
                int TotalItems = 0;
                if (Provider == ComboBox3Provider)
                {
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        // Trailing spaces from the typed text are dropped before filtering. A null
                        // TextFilter with AllowFilter set throws here, which the outer catch turns
                        // into a false return.
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "Distrito,Distrito_Nome";
                    }
                    System.Data.DataTable _Dt = Provider.SelectItems(0, 100, out TotalItems);
                    Utility.FillComboBoxItems(ComboBox, 100, _Dt, "Distrito", " Distrito#-Distrito_Nome", false);
                    return TotalItems > 0;
                }
                else if (Provider == ComboBox4Provider)
                {
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "Coordenacao,Coordenacao_Nome";
                    }
                    try
                    {
                        // Restricts coordenacao rows to the distrito currently chosen in ComboBox3
                        // on the client. When ClientFields is null, as with the five-argument
                        // overload, or lacks ComboBox3, the exception is swallowed and all
                        // coordenacao rows are listed.
                        Provider.StartFilter = Dao.PoeColAspas("Distrito") + " = " + 
                            Dao.ToSql(ClientFields["ComboBox3"].ToString(), COMPONENTS.Data.FieldType.Integer, true);
                    }
                    catch 
                    {
                    }
                    System.Data.DataTable _Dt = Provider.SelectItems(0, 100, out TotalItems);
                    Utility.FillComboBoxItems(ComboBox, 100, _Dt, "Coordenacao", " Coordenacao#-Coordenacao_Nome", false);
                    return TotalItems > 0;
                }
                else if (Provider == ComboBox2Provider)
                {
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "RolMembro,Nome";
                    }
                    System.Data.DataTable _Dt = Provider.SelectItems(0, 100, out TotalItems);
                    Utility.FillComboBoxItems(ComboBox, 100, _Dt, "RolMembro", " RolMembro#-Nome", false);
                    return TotalItems > 0;
                }
            }
            catch 
            {
            }
            return false;
        }

        /// <summary>
        /// Filters a prepared item list in memory, matching text case-insensitively through
        /// ToLower; for example, a filter of "jo" matches "João". With no filter text, or
        /// AllowFilter false, the whole list is passed on, and both paths pass 15 to
        /// FillComboBoxItems.
        /// </summary>
        public bool FillCombo(System.Collections.Generic.List<RadComboBoxDataItem> ComboBoxDataItem, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            if (AllowFilter && !System.String.IsNullOrEmpty(TextFilter))
            {
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
            }
            else
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
        }

        /// <summary>
        /// Checks the values in AliasVariables, not in ProviderItem. A missing key throws, and that
        /// counts as a failed check. The result is true only if ProviderItem.Errors is empty, so
        /// errors added before this call also make it fail.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            bool Success = false;

            try
            {
                Success = ServerValidation.CheckNotEmpty(AliasVariables["SupervisaoField"]);
            }
            catch (System.Exception)
            {
                Success = false;
            }
            if (!Success)
            {
                // The error key names the control and its label after the ServerValidationError
                // prefix, and the value is the message to show.
                ProviderItem.Errors.Add("ServerValidationError:txtSupervisao=Label13",
                    "Supervisao não pode ser vazio!");
            }
            try
            {
                Success = ServerValidation.CheckNotEmpty(AliasVariables["Supervisao_NomeField"]);
            }
            catch (System.Exception)
            {
                Success = false;
            }
            if (!Success)
            {
                ProviderItem.Errors.Add("ServerValidationError:txtNomeSupervisao=Label15",
                    "Supervisao_Nome não pode ser vazio!");
            }
            return ProviderItem.Errors.Count == 0;
        }

        #endregion
    }
}
