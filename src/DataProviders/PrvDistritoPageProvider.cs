/*
 * Drives the district ("distrito") page. Its constructor puts a galvorix_distritoDataProvider
 * named "PrvDistrito" behind the caller's provider and creates the helpers: an "igreja" lookup,
 * two combo-box sources for "Nucleos" and "membros", the "cordenacao" grid, and a nested list
 * provider for "lideranca". Most overrides dispatch by comparing the provider they receive with
 * these fields, by reference or by name, and return an item, text, value or filled combo for the
 * one that matches. Whenever the grid asks for relation fields, five columns of the current
 * district item are copied into the grid's AliasVariables. CreateProcessBeforeInsert returns SQL
 * literals for the audit columns, chosen by the page's insert or edit state.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using PROJETO;
using PROJETO.DataPages;
using Telerik.Web.UI;
using COMPONENTS.Data;
using System.Globalization;


namespace PROJETO.DataProviders

{
    public class PrvDistritoPageProvider : GeneralProvider
    {
        public DistritoPage_Grid1GridDataProvider DistritoPage_Grid1Provider;
        public liderancaDataListDataProvider DataList1DataListProvider;
        /// <summary>
        /// Filled by FillAuxiliarTables with the first matching "igreja" row.
        /// </summary>
        public galvorix_igrejaDataProvider AUX_igrejaProvider;
        public galvorix_NucleosDataProvider ComboBox2Provider;
        public galvorix_membrosDataProvider ComboBox1Provider;

        public PrvDistritoPageProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            // Replaces whatever data provider the caller held; GetDataProviderItem recognises this
            // one by reference, not by its name.
            MainProvider.DataProvider = new galvorix_distritoDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_distrito", "PrvDistrito");
            MainProvider.DataProvider.PageProvider = this;

            // Unlike the combo providers, it gets no PageProvider and no CreatingParameters
            // handler, and GetDataProviderItem matches it by the name "AUX_igreja".
            AUX_igrejaProvider = new galvorix_igrejaDataProvider(MainProvider, "igreja", "galvorix", "", "AUX_igreja");

            // Both combo providers get an empty key name and the shared GeneralCreatingParameters
            // handler; the dispatch methods below tell them apart by reference.
            ComboBox2Provider = new galvorix_NucleosDataProvider(MainProvider, "Nucleos", "galvorix", "", "PrvDistrito_ComboBox2ProviderAlias");
            ComboBox2Provider.PageProvider = this;
            ComboBox2Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            ComboBox1Provider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "", "PrvDistrito_ComboBox1ProviderAlias");
            ComboBox1Provider.PageProvider = this;
            ComboBox1Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);

            DistritoPage_Grid1Provider = new DistritoPage_Grid1GridDataProvider(this);
            // Links the grid to this page, so each request for relation fields refills the grid's
            // alias variables from the district item.
            DistritoPage_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(DistritoPage_Grid1Provider_SetRelationFields);

            DataList1DataListProvider = new PrvDistritoPageProvider.liderancaDataListDataProvider(this);
        }

        /// <summary>
        /// Loads the main item from the page controls if none is loaded yet, then builds a fresh
        /// alias dictionary on every call. Every exception is swallowed. If reading a field fails
        /// midway, the grid keeps a partly filled dictionary; if loading fails, it keeps its
        /// earlier aliases.
        /// </summary>
        private void DistritoPage_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {


            try
            {
                if (MainProvider.DataProvider.Item == null) { MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false); }
                DistritoPage_Grid1Provider.AliasVariables = new Dictionary<string, object>();
                // Raw Value objects are stored, not formatted strings, under the keys
                // "<Column>Field".
                DistritoPage_Grid1Provider.AliasVariables.Add("DistritoField", MainProvider.DataProvider.Item["Distrito"].Value);
                DistritoPage_Grid1Provider.AliasVariables.Add("Distrito_NomeField", MainProvider.DataProvider.Item["Distrito_Nome"].Value);
                DistritoPage_Grid1Provider.AliasVariables.Add("EnderecoField", MainProvider.DataProvider.Item["Endereco"].Value);
                DistritoPage_Grid1Provider.AliasVariables.Add("StatusField", MainProvider.DataProvider.Item["Status"].Value);
                DistritoPage_Grid1Provider.AliasVariables.Add("idNucleoField", MainProvider.DataProvider.Item["idNucleo"].Value);
            }
            catch (Exception) { }




        }

        /// <summary>
        /// Checks run in this order: main provider by reference, "AUX_igreja" by name, then the two
        /// combo providers by reference. Each match gets a new item, and combo items are limited to
        /// their two listed columns. Any other provider gets its own current Item back, not a new
        /// one.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_distritoItem(MainProvider.DatabaseName);
            }
            if (Provider.Name == "AUX_igreja")
            {
                return new galvorix_igrejaItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            }
            if (Provider == ComboBox2Provider)
            {
                return new galvorix_NucleosItem(Provider.DataBaseName, new string[] { "idNucleo", "nomeNucleo" });
            }
            if (Provider == ComboBox1Provider)
            {
                return new galvorix_membrosItem(Provider.DataBaseName, new string[] { "RolMembro", "Nome" });
            }
            return Provider.Item;
        }

        /// <summary>
        /// Builds "id-name" combo text. For example, idNucleo 3 with nomeNucleo "Centro" gives
        /// "3-Centro". If either column is null, or the provider is neither combo, the result is an
        /// empty string.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == ComboBox2Provider)
            {
                if (Item["idNucleo"].GetValue() != null && Item["nomeNucleo"].GetValue() != null)
                {
                    return Item["idNucleo"].GetValue() + "-" + Item["nomeNucleo"].GetValue();
                }
            }
            if (Provider == ComboBox1Provider)
            {
                if (Item["RolMembro"].GetValue() != null && Item["Nome"].GetValue() != null)
                {
                    return Item["RolMembro"].GetValue() + "-" + Item["Nome"].GetValue();
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the key column as the combo value, or "" when that column is null. Other
        /// providers get null, unlike GetItemText, which gives "".
        /// </summary>
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == ComboBox2Provider)
            {
                if (Item["idNucleo"].GetValue() != null)
                {
                    return Item["idNucleo"].GetValue();
                }
                else return "";
            }
            if (Provider == ComboBox1Provider)
            {
                if (Item["RolMembro"].GetValue() != null)
                {
                    return Item["RolMembro"].GetValue();
                }
                else return "";
            }
            return null;
        }

        /// <summary>
        /// Parameters are set first and the main DAO is lent to the lookup before the select, which
        /// reads only the first row.
        /// </summary>
        public override void FillAuxiliarTables()
        {
            MainProvider.SetParametersValues(AUX_igrejaProvider);
            AUX_igrejaProvider.Dao = MainProvider.DataProvider.Dao;
            AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false);
        }





        public override int GetMaxProcessLanc()
        {
            return 2;
        }
        /// <summary>
        /// Looks up the district by the single column Distrito under the key name "PK_distrito".
        /// </summary>
        public override void GetTableIdentity()
        {
            MainProvider.DataProvider.FindRecord("PK_distrito", false, MainProvider.DataProvider.Item["Distrito"].GetFormattedValue());
        }

        /// <summary>
        /// Supplies values for the audit columns: CriadoEm and CriadoPor only when the page is in
        /// Insert state, AtualizadoEm and AtualizadoPor only in Edit state. Any other field or
        /// state gets "". MainProvider is cast to GeneralDataPage, so a provider of another type
        /// throws InvalidCastException.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            // The current date-time is formatted with the select command's DateFormat and then
            // turned into a date literal by ToSql. The logged-in user is formatted through a
            // TextField with an empty format.
            if (FieldName == "CriadoEm" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Insert) return MainProvider.DataProvider.Dao.ToSql(new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.Date);
            else if (FieldName == "CriadoPor" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Insert) return MainProvider.DataProvider.Dao.ToSql(new TextField("", EnvironmentVariable.LoggedLoginUser).GetFormattedValue(""));
            else if (FieldName == "AtualizadoEm" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Edit) return MainProvider.DataProvider.Dao.ToSql(new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.Date);
            else if (FieldName == "AtualizadoPor" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Edit) return MainProvider.DataProvider.Dao.ToSql(new TextField("", EnvironmentVariable.LoggedLoginUser).GetFormattedValue(""));

            return "";
        }

        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }

        /// <summary>
        /// Builds only the named process (AllProcess false) and runs the resulting list with the
        /// main DAO, skipping execution when nothing was built.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName)
        {
            CreateProcess(ProcessName, false);
            if (Process.Count > 0) DataProcessEntry.ExecuteProcess(Process.Values.ToList(), MainProvider.DataProvider.Dao);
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

            // Replaced on each call, so ExecuteSingleProcess sees only processes built by this
            // call.
            this.Process = new Dictionary<string, Process>();
            Process.Clear();
            GeneralDataProviderItem TEMP;
        }

        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            string SQL = "";
            object Autonumerage = "";
            object ProcessNumber = "";

            // A new dictionary is made on each call.
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();

            Dictionary<string, bool> DeleteRecordWithNull = new Dictionary<string, bool>();

        }

        public override void CreateEntries(EntryCommand EntryCommand)
        {
            // Both branches leave Entries empty for every command.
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
            Entry.EntryItems.Clear();
            object ItemValue = "";
            string Title = Entry.Title;
        }

        /// <summary>
        /// Finds the combo row for a stored value. Nucleos are searched by idNucleo and members by
        /// RolMembro, and the call returns whatever Item FindRecord leaves current. A null or empty
        /// value, an unknown provider or any exception gives null.
        /// </summary>
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {

            try
            {

                var Dao = Provider.Dao;

                if (Provider == ComboBox2Provider && !string.IsNullOrEmpty(Value))
                {
                    try
                    {
                        // Only active Nucleos (Status = 1) are searched. If building this filter
                        // throws, FiltroAtual keeps its earlier value and the lookup still runs.
                        Provider.FiltroAtual = $"{Provider.Dao.PoeColAspas("Status")} = {Provider.Dao.ToSql("1", FieldType.Inteiro, true)}";
                    }
                    catch { }

                    Provider.FindRecord(new Dictionary<string, object>() { { "idNucleo", Value } });
                    return Provider.Item;
                }
                if (Provider == ComboBox1Provider && !string.IsNullOrEmpty(Value))
                {
                    Provider.FindRecord(new Dictionary<string, object>() { { "RolMembro", Value } });
                    return Provider.Item;
                }
            }
            catch
            {
            }

            return null;

        }

        /// <summary>
        /// Same as the full overload with no client fields.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
        }

        /// <summary>
        /// Fills a RadComboBox from the database. Each branch reads at most 100 rows from offset 0
        /// and adds them to the box. It returns true when the count reported by SelectItems is
        /// above zero, and false for an unknown provider or any exception.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
        {
            try
            {

                var Dao = Provider.Dao;

                int vgInteger;


                if (Provider == ComboBox2Provider)
                {
                    // Parameters are reset before the filters for this request are set.
                    Provider.ResetParameters();

                    if (AllowFilter)
                    {
                        // Trailing spaces are trimmed from the typed text, and FilterFields names
                        // the columns it is matched against. If AllowFilter is true and TextFilter
                        // is null, TrimEnd throws, the catch runs and the result is false.
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "idNucleo,nomeNucleo";
                    }
                    try
                    {
                        // The Status = 1 restriction goes into StartFilter, apart from the typed
                        // text in FiltroAtual, and is set even when AllowFilter is false.
                        Provider.StartFilter = Provider.Dao.PoeColAspas("Status") + " = " + Provider.Dao.ToSql("1", FieldType.Inteiro, true);
                    }
                    catch { }

                    var items = Provider.SelectItems(0, 100, out vgInteger);

                    // idNucleo becomes each entry's value; the second string is the display
                    // pattern passed to Utility.
                    Utility.FillComboBoxItems(ComboBox, 100, items, "idNucleo", " idNucleo#-nomeNucleo", false);
                    return vgInteger > 0;
                }
                // Members have no status restriction, only the optional text filter.
                if (Provider == ComboBox1Provider)
                {
                    Provider.ResetParameters();

                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "RolMembro,Nome";
                    }

                    var items = Provider.SelectItems(0, 100, out vgInteger);

                    Utility.FillComboBoxItems(ComboBox, 100, items, "RolMembro", " RolMembro#-Nome", false);
                    return vgInteger > 0;
                }
            }
            catch
            {
            }

            return false;

        }

        /// <summary>
        /// Fills the combo from an in-memory list with a limit of 15. Matching is a
        /// case-insensitive substring test: "nor" keeps "Norte" and "NORDESTE". With AllowFilter
        /// false or empty text, the whole list is passed.
        /// </summary>
        public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
                return (bool)Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
            else
                return (bool)Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
        }

        public override bool Validate(GeneralDataProviderItem ProviderItem) => ProviderItem.Errors.Count == 0;

        /// <summary>
        /// List provider for "lideranca" rows. Each public field holds the last value that
        /// InitializeAlias copied from an item.
        /// </summary>
        public class liderancaDataListDataProvider : GeneralListControlProvider
        {
            /// <summary>
            /// Typed backing field; the DataProvider setter uses "as", so a provider of another
            /// type is stored as null.
            /// </summary>
            private galvorix_liderancaDataProvider _DataProvider;
            public PrvDistritoPageProvider ParentPageProvider;
            public string FuncaoField;
            public string NomeField;
            public DateTime NascimentoField;
            public long RolMembroField;
            public string EmailField;
            public long CelulaField;
            public DateTime CriadoEmField;
            public string CriadoPorField;
            public DateTime AtualizadoEmField;
            public string AtualizadoPorField;
            public string SexoField;
            public long DistritoField;
            public long CoordenacaoField;
            public long SupervisaoField;
            public long idField;
            public string fotoField;
            public string IgrejaField;
            public long NucleoField;
            public long idTurmaField;
            public override GeneralDataProvider DataProvider
            {
                get { return _DataProvider; }
                set { _DataProvider = value as galvorix_liderancaDataProvider; }
            }
            public override string TableName { get { return "lideranca"; } }
            public override string DatabaseName { get { return "galvorix"; } }
            public override string FormID { get { return "34951"; } }
            public override bool Validate(GeneralDataProviderItem ProviderItem) => ProviderItem.Errors.Count == 0;



            /// <summary>
            /// Same wiring as the grid provider: set the data provider, make this object
            /// MainProvider, then register it as the page provider. The empty key name means no
            /// primary key name is passed.
            /// </summary>
            public liderancaDataListDataProvider(PrvDistritoPageProvider ParentProvider)
            {
                ParentPageProvider = ParentProvider;
                DataProvider = new galvorix_liderancaDataProvider(this, TableName, DatabaseName, "", "lideranca");
                MainProvider = this;
                MainProvider.DataProvider.PageProvider = this;
            }

            public galvorix_liderancaItem GetDataProviderItem() => GetDataProviderItem(MainProvider.DataProvider) as galvorix_liderancaItem;

            /// <summary>
            /// Only the provider named "lideranca" gets a new item; every other provider gets null.
            /// </summary>
            public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
            {
                if (Provider.Name == "lideranca")
                {
                    return new galvorix_liderancaItem(DatabaseName);
                }
                return null;
            }



            public override void SetParametersValues(GeneralDataProvider Provider)
            {

                try
                {
                }
                catch { }

            }

            /// <summary>
            /// Creates AliasVariables on first use, then handles each of the 19 columns in the same
            /// way. The value is converted with the current culture, stored in the matching field,
            /// and written under the key "&lt;Column&gt;Field" by update-or-add, so repeated calls
            /// overwrite earlier values. An exception from any conversion stops the method, so
            /// later columns keep their previous values.
            /// </summary>
            public override void InitializeAlias(GeneralDataProviderItem Item)
            {
                if (AliasVariables == null)
                {
                    AliasVariables = new Dictionary<string, object>();
                }

                // Convert.ToString turns a null value into an empty string.
                FuncaoField = Convert.ToString(Item["Funcao"].GetValue(), CultureInfo.CurrentCulture);
                if (AliasVariables.ContainsKey("FuncaoField"))
                {
                    AliasVariables["FuncaoField"] = FuncaoField;
                }
                else
                {
                    AliasVariables.Add("FuncaoField", FuncaoField);
                }

                NomeField = Convert.ToString(Item["Nome"].GetValue(), CultureInfo.CurrentCulture);
                if (AliasVariables.ContainsKey("NomeField"))
                {
                    AliasVariables["NomeField"] = NomeField;
                }
                else
                {
                    AliasVariables.Add("NomeField", NomeField);
                }

                // A null value becomes DateTime.MinValue. A string is parsed with the current
                // culture's date order, so the same text can parse under one culture and throw
                // FormatException under another.
                NascimentoField = Convert.ToDateTime(Item["Nascimento"].GetValue(), CultureInfo.CurrentCulture);
                if (AliasVariables.ContainsKey("NascimentoField"))
                {
                    AliasVariables["NascimentoField"] = NascimentoField;
                }
                else
                {
                    AliasVariables.Add("NascimentoField", NascimentoField);
                }

                // A null value becomes 0. A numeric string such as "12" becomes 12, and
                // non-numeric text throws FormatException.
                RolMembroField = Convert.ToInt64(Item["RolMembro"].GetValue(), CultureInfo.CurrentCulture);
                if (AliasVariables.ContainsKey("RolMembroField"))
                {
                    AliasVariables["RolMembroField"] = RolMembroField;
                }
                else
                {
                    AliasVariables.Add("RolMembroField", RolMembroField);
                }

                EmailField = Convert.ToString(Item["Email"].GetValue(), CultureInfo.CurrentCulture);
                if (AliasVariables.ContainsKey("EmailField"))
                {
                    AliasVariables["EmailField"] = EmailField;
                }
                else
                {
                    AliasVariables.Add("EmailField", EmailField);
                }

                CelulaField = Convert.ToInt64(Item["Celula"].GetValue(), CultureInfo.CurrentCulture);
                if (AliasVariables.ContainsKey("CelulaField"))
                {
                    AliasVariables["CelulaField"] = CelulaField;
                }
                else
                {
                    AliasVariables.Add("CelulaField", CelulaField);
                }

                CriadoEmField = Convert.ToDateTime(Item["CriadoEm"].GetValue(), CultureInfo.CurrentCulture);
                if (AliasVariables.ContainsKey("CriadoEmField"))
                {
                    AliasVariables["CriadoEmField"] = CriadoEmField;
                }
                else
                {
                    AliasVariables.Add("CriadoEmField", CriadoEmField);
                }

                CriadoPorField = Convert.ToString(Item["CriadoPor"].GetValue(), CultureInfo.CurrentCulture);
                if (AliasVariables.ContainsKey("CriadoPorField"))
                {
                    AliasVariables["CriadoPorField"] = CriadoPorField;
                }
                else
                {
                    AliasVariables.Add("CriadoPorField", CriadoPorField);
                }

                AtualizadoEmField = Convert.ToDateTime(Item["AtualizadoEm"].GetValue(), CultureInfo.CurrentCulture);
                if (AliasVariables.ContainsKey("AtualizadoEmField"))
                {
                    AliasVariables["AtualizadoEmField"] = AtualizadoEmField;
                }
                else
                {
                    AliasVariables.Add("AtualizadoEmField", AtualizadoEmField);
                }

                AtualizadoPorField = Convert.ToString(Item["AtualizadoPor"].GetValue(), CultureInfo.CurrentCulture);
                if (AliasVariables.ContainsKey("AtualizadoPorField"))
                {
                    AliasVariables["AtualizadoPorField"] = AtualizadoPorField;
                }
                else
                {
                    AliasVariables.Add("AtualizadoPorField", AtualizadoPorField);
                }

                SexoField = Convert.ToString(Item["Sexo"].GetValue(), CultureInfo.CurrentCulture);
                if (AliasVariables.ContainsKey("SexoField"))
                {
                    AliasVariables["SexoField"] = SexoField;
                }
                else
                {
                    AliasVariables.Add("SexoField", SexoField);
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

                // The row's id column is stored under "idField", the same key pattern as every
                // other column.
                idField = Convert.ToInt64(Item["id"].GetValue(), CultureInfo.CurrentCulture);
                if (AliasVariables.ContainsKey("idField"))
                {
                    AliasVariables["idField"] = idField;
                }
                else
                {
                    AliasVariables.Add("idField", idField);
                }

                fotoField = Convert.ToString(Item["foto"].GetValue(), CultureInfo.CurrentCulture);
                if (AliasVariables.ContainsKey("fotoField"))
                {
                    AliasVariables["fotoField"] = fotoField;
                }
                else
                {
                    AliasVariables.Add("fotoField", fotoField);
                }

                IgrejaField = Convert.ToString(Item["Igreja"].GetValue(), CultureInfo.CurrentCulture);
                if (AliasVariables.ContainsKey("IgrejaField"))
                {
                    AliasVariables["IgrejaField"] = IgrejaField;
                }
                else
                {
                    AliasVariables.Add("IgrejaField", IgrejaField);
                }

                NucleoField = Convert.ToInt64(Item["Nucleo"].GetValue(), CultureInfo.CurrentCulture);
                if (AliasVariables.ContainsKey("NucleoField"))
                {
                    AliasVariables["NucleoField"] = NucleoField;
                }
                else
                {
                    AliasVariables.Add("NucleoField", NucleoField);
                }

                // Last column handled; a failure here leaves only idTurmaField and its alias
                // unchanged.
                idTurmaField = Convert.ToInt64(Item["idTurma"].GetValue(), CultureInfo.CurrentCulture);
                if (AliasVariables.ContainsKey("idTurmaField"))
                {
                    AliasVariables["idTurmaField"] = idTurmaField;
                }
                else
                {
                    AliasVariables.Add("idTurmaField", idTurmaField);
                }
            }

            /// <summary>
            /// No lookup runs here, unlike the page provider's GetTableIdentity.
            /// </summary>
            public override void GetTableIdentity()
            {

            }
        }
    }
}
