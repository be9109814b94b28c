/*
 * Supplies the data and rules for a page that edits TB_LANCAMENTO records through a main data
 * provider, plus extra providers for lookups and combo boxes. The constructor links every provider
 * to the page, and the page then calls back here by provider. GetDataProviderItem picks the row
 * shape for a provider. GetItemText and GetItemValue turn a row into a combo's text and value.
 * GetComboItem and FillCombo load one row or a page of rows for a combo. CreateProcessBeforeInsert
 * returns SQL-ready values for set fields, FillAuxiliarTables must position the auxiliary rows
 * those values read, and Validate rejects records whose required alias variables are empty.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
#region "Other Namespaces"
using COMPONENTS.Data;
using PROJETO.DataPages;
using System.Collections.ObjectModel;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Reporting;
using Telerik.Web.UI;
#endregion
#region "Columns list declaration"
#endregion

namespace PROJETO.DataProviders
{
    /// <summary>
    /// Each dispatch method below tells providers apart by object reference, except the two
    /// auxiliary providers, which are matched by Name. A provider that is not created in the
    /// constructor falls through to each method's default result.
    /// </summary>
    public class PrvLancamentoCCPageProvider : GeneralProvider
    {
        /// <summary>
        /// This provider is read by CreateProcessBeforeInsert for the CAT_NOME field. Its Item is
        /// positioned on its first record by FillAuxiliarTables.
        /// </summary>
        public bradaTor_TB_CATEGORIADataProvider AUX_TB_CATEGORIAProvider;

        /// <summary>
        /// FillAuxiliarTables points this provider at the main provider's Dao before it selects a
        /// record.
        /// </summary>
        public galvorix_VV_MESABERTODataProvider AUX_VV_MESABERTOProvider;

        /// <summary>
        /// This provider feeds the GC_ID combo. The selected value, held in alias GC_IDField, is
        /// used elsewhere to narrow the category lookup.
        /// </summary>
        public bradaTor_TB_GRUPO_CATEGORIADataProvider GC_IDProvider;

        /// <summary>
        /// This is a second provider over TB_CATEGORIA, separate from AUX_TB_CATEGORIAProvider and
        /// with its own alias, so the combo's filters and position do not change the auxiliary row.
        /// </summary>
        public bradaTor_TB_CATEGORIADataProvider CBCategoriaProvider;

        /// <summary>
        /// In both GetComboItem and FillCombo, accounts are limited to rows whose CC_ID equals
        /// EnvironmentVariable.LoggedObsUser.
        /// </summary>
        public galvorix_TB_CONTADataProvider CBContaProvider;

        public galvorix_TB_CORRENTISTADataProvider CBCorrentistaProvider;

        /// <summary>
        /// This provider feeds a combo keyed by RolMembro. In FillCombo it is limited by the same
        /// CC_ID rule as the account provider.
        /// </summary>
        public galvorix_membrosDataProvider ComboBox1Provider;


        /// <summary>
        /// Provider is also cast to GeneralDataPage and to Page further down, so it must be a page
        /// object of both types. MainProvider is set first because every child provider gets it as
        /// its first constructor argument.
        /// </summary>
        public PrvLancamentoCCPageProvider(IGeneralDataProvider Provider)
        : base()
        {
            MainProvider = Provider;
            // The main provider takes its table and database names from the page, and it is keyed
            // by the PK_TB_LANCAMENTO constraint name that GetTableIdentity uses again.
            MainProvider.DataProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_LANCAMENTO", "PrvLancamentoCC");
            // This back-reference lets the data provider call this page provider's overrides, such
            // as GetDataProviderItem and CreateProcessBeforeInsert.
            MainProvider.DataProvider.PageProvider = this;

            // The two auxiliary providers get no PageProvider and no CreatingParameters handler,
            // unlike the combo providers below. Their parameters are copied explicitly in
            // FillAuxiliarTables.
            AUX_TB_CATEGORIAProvider = new bradaTor_TB_CATEGORIADataProvider(MainProvider, "TB_CATEGORIA", "bradaTor", "PK_TB_CATEGORIA", "AUX_TB_CATEGORIA");
            AUX_VV_MESABERTOProvider = new galvorix_VV_MESABERTODataProvider(MainProvider, "VV_MESABERTO", "galvorix", "", "AUX_VV_MESABERTO");
            GC_IDProvider = new bradaTor_TB_GRUPO_CATEGORIADataProvider(MainProvider, "TB_GRUPO_CATEGORIA", "bradaTor", "", "PrvLancamentoCC_GC_IDProviderAlias");
            GC_IDProvider.PageProvider = this;
            // Each combo provider subscribes the shared GeneralCreatingParameters handler and gets
            // this object as its PageProvider, so both are repeated for all five.
            GC_IDProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            CBCategoriaProvider = new bradaTor_TB_CATEGORIADataProvider(MainProvider, "TB_CATEGORIA", "bradaTor", "", "PrvLancamentoCC_CBCategoriaProviderAlias");
            CBCategoriaProvider.PageProvider = this;
            CBCategoriaProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            CBContaProvider = new galvorix_TB_CONTADataProvider(MainProvider, "TB_CONTA", "galvorix", "", "PrvLancamentoCC_CBContaProviderAlias");
            CBContaProvider.PageProvider = this;
            CBContaProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            CBCorrentistaProvider = new galvorix_TB_CORRENTISTADataProvider(MainProvider, "TB_CORRENTISTA", "galvorix", "", "PrvLancamentoCC_CBCorrentistaProviderAlias");
            CBCorrentistaProvider.PageProvider = this;
            CBCorrentistaProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            ComboBox1Provider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "", "PrvLancamentoCC_ComboBox1ProviderAlias");
            ComboBox1Provider.PageProvider = this;
            ComboBox1Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
        }
        #region "Get Data Provider Item"
        /// <summary>
        /// The main provider is checked first, by reference. The auxiliary ones are matched by
        /// their Name string, and the combo ones by reference again. Combo items are built with
        /// only the columns that GetItemText and GetItemValue read for that provider.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_TB_LANCAMENTOItem(MainProvider.DatabaseName);
            }
            if (Provider.Name == "AUX_TB_CATEGORIA")
            {
                return new bradaTor_TB_CATEGORIAItem("bradaTorSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            }
            if (Provider.Name == "AUX_VV_MESABERTO")
            {
                return new galvorix_VV_MESABERTOItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            }
            if (Provider == GC_IDProvider)
            {
                // GC_ID is both the value and the first part of the text, and GC_NOME completes
                // the text.
                return new bradaTor_TB_GRUPO_CATEGORIAItem(GC_IDProvider.DataBaseName, new string[] { "GC_ID", "GC_NOME" });
            }
            if (Provider == CBCategoriaProvider)
            {
                return new bradaTor_TB_CATEGORIAItem(CBCategoriaProvider.DataBaseName, new string[] { "CAT_ID", "CAT_NOME" });
            }
            if (Provider == CBContaProvider)
            {
                // The account item carries CT_NOME for the display text and CT_ID for the value.
                return new galvorix_TB_CONTAItem(CBContaProvider.DataBaseName, new string[] { "CT_NOME", "CT_ID" });
            }
            if (Provider == CBCorrentistaProvider)
            {
                return new galvorix_TB_CORRENTISTAItem(CBCorrentistaProvider.DataBaseName, new string[] { "COR_NOME", "COR_ID" });
            }
            if (Provider == ComboBox1Provider)
            {
                return new galvorix_membrosItem(ComboBox1Provider.DataBaseName, new string[] { "RolMembro", "Nome" });
            }
            // Any other provider keeps its current Item instead of getting a new one.
            return Provider.Item;
        }
        #endregion
        #region "Get Item Text"
        /// <summary>
        /// The text is built from the item's columns. For example, GC_ID 3 with GC_NOME "Geral"
        /// gives "3-Geral". If any column it needs is null, or the provider is not a combo
        /// provider, the result is the empty string.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == GC_IDProvider)
            {
                if (Item["GC_ID"].GetValue() != null && Item["GC_NOME"].GetValue() != null)
                {
                    return Item["GC_ID"].GetValue().ToString() + "-" + Item["GC_NOME"].GetValue().ToString();
                }
            }
            else if (Provider == CBCategoriaProvider)
            {
                if (Item["CAT_ID"].GetValue() != null && Item["CAT_NOME"].GetValue() != null)
                {
                    return Item["CAT_ID"].GetValue().ToString() + "-" + Item["CAT_NOME"].GetValue().ToString();
                }
            }
            else if (Provider == CBContaProvider)
            {
                // Accounts and account holders show only their name column, with no id prefix.
                if (Item["CT_NOME"].GetValue() != null)
                {
                    return Item["CT_NOME"].GetValue().ToString() ?? "";
                }
            }
            else if (Provider == CBCorrentistaProvider)
            {
                if (Item["COR_NOME"].GetValue() != null)
                {
                    return Item["COR_NOME"].GetValue().ToString() ?? "";
                }
            }
            else if (Provider == ComboBox1Provider)
            {
                if (Item["RolMembro"].GetValue() != null && Item["Nome"].GetValue() != null)
                {
                    return Item["RolMembro"].GetValue().ToString() + "-" + Item["Nome"].GetValue().ToString();
                }
            }
            // This covers both an unknown provider and a known one with a null column.
            return "";
        }
        #endregion
        #region "Get Item Value"
        /// <summary>
        /// Returns the raw key column value unchanged, not a string, so numeric keys keep their
        /// type. A null key gives "", and a provider not listed here gives null rather than "".
        /// </summary>
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == GC_IDProvider)
            {
                if (Item["GC_ID"].GetValue() != null)
                {
                    return Item["GC_ID"].GetValue();
                }
                else
                {
                    return "";
                }
            }
            if (Provider == CBCategoriaProvider)
            {
                if (Item["CAT_ID"].GetValue() != null)
                {
                    return Item["CAT_ID"].GetValue();
                }
                else
                {
                    return "";
                }
            }
            if (Provider == CBContaProvider)
            {
                if (Item["CT_ID"].GetValue() != null)
                {
                    return Item["CT_ID"].GetValue();
                }
                else
                {
                    return "";
                }
            }
            if (Provider == CBCorrentistaProvider)
            {
                if (Item["COR_ID"].GetValue() != null)
                {
                    return Item["COR_ID"].GetValue();
                }
                else
                {
                    return "";
                }
            }
            if (Provider == ComboBox1Provider)
            {
                // RolMembro is both this combo's value and the first part of its display text.
                if (Item["RolMembro"].GetValue() != null)
                {
                    return Item["RolMembro"].GetValue();
                }
                else
                {
                    return "";
                }
            }
            return null;
        }
        #endregion
        #region "Aux table fill"
        /// <summary>
        /// Each auxiliary provider first gets the main provider's parameter values, and then it is
        /// moved to its first record. CreateProcessBeforeInsert reads CAT_NOME from the row
        /// positioned here.
        /// </summary>
        public override void FillAuxiliarTables()
        {
            MainProvider.SetParametersValues(AUX_TB_CATEGORIAProvider);
            AUX_TB_CATEGORIAProvider.SelectItem(1, FormPositioningEnum.First, true);
            MainProvider.SetParametersValues(AUX_VV_MESABERTOProvider);
            // The Dao is assigned before SelectItem, so the select runs on the main provider's Dao
            // object.
            AUX_VV_MESABERTOProvider.Dao = MainProvider.DataProvider.Dao;
            AUX_VV_MESABERTOProvider.SelectItem(1, FormPositioningEnum.First, false);
        }
        #endregion
        #region "Get MAX Process Launch "
        /// <summary>
        /// Returns the constant 3 whatever the page state is.
        /// </summary>
        public override int GetMaxProcessLanc()
        {
            return 3;
        }
        #endregion
        #region "Get Table Identity"
        /// <summary>
        /// After an insert, this asks the Dao for the identity value of LANC_ID on the main table
        /// and moves the main provider to that record by its primary key.
        /// </summary>
        public override void GetTableIdentity()
        {
            MainProvider.DataProvider.FindRecord("PK_TB_LANCAMENTO", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "LANC_ID"));
        }
        #endregion
        #region "Get Values Process"
        /// <summary>
        /// Returns a SQL literal for the given field, or "" when no branch matches. The first
        /// matching branch wins, so order matters. For example, with PageState Edit and FieldName
        /// "anoReferencia", the check at 245 fails and the one at 275 returns alias TxtAnoField.
        /// Outside Edit, the check at 245 returns the year from TB_MES_REFERENCIA instead.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            if (FieldName == "LANC_DATA_HORA_INCLUSAO")
            {
                // The current date-time is formatted with the select command's DateFormat and then
                // made a SQL date literal.
                DateField dateValue = new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime);
                return MainProvider.DataProvider.Dao.ToSql(dateValue.GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), COMPONENTS.Data.FieldType.DateType);
            }
            if (FieldName == "CAT_NOME")
            {
                // FixValue<string> converts the auxiliary category row's CAT_NOME before it is
                // quoted as text.
                TextField textValue = new TextField("", Utility.FixValue<string>(AUX_TB_CATEGORIAProvider.Item["CAT_NOME"].GetValue()));
                return MainProvider.DataProvider.Dao.ToSql(textValue.GetFormattedValue(""), COMPONENTS.Data.FieldType.TextType);
            }
            // The cast requires MainProvider to be a GeneralDataPage. In Edit state this branch is
            // skipped, and mesReferencia is taken from alias CBMesField at 270.
            if (FieldName == "mesReferencia" && ((GeneralDataPage)MainProvider).PageState != FormStateEnum.Edit)
            {
                // The reference month is passed through FixValue<double> and then stored as a long
                // literal.
                LongField longValue = new LongField("", Utility.FixValue<double>(EnvironmentVariable.galvorix.TB_MES_REFERENCIA.mesReferencia));
                return MainProvider.DataProvider.Dao.ToSql(longValue.GetFormattedValue(""), COMPONENTS.Data.FieldType.LongType);
            }
            if (FieldName == "anoReferencia" && ((GeneralDataPage)MainProvider).PageState != FormStateEnum.Edit)
            {
                LongField longValue = new LongField("", Utility.FixValue<double>(EnvironmentVariable.galvorix.TB_MES_REFERENCIA.anoReferencia));
                return MainProvider.DataProvider.Dao.ToSql(longValue.GetFormattedValue(""), COMPONENTS.Data.FieldType.LongType);
            }
            if (FieldName == "LANC_PAGO")
            {
                // LANC_PAGO always gets the literal for "1", in the select command's BoolFormat.
                BooleanField booleanValue = new BooleanField(MainProvider.DataProvider.SelectCommand.BoolFormat, "1");
                return MainProvider.DataProvider.Dao.ToSql(booleanValue.GetFormattedValue(MainProvider.DataProvider.SelectCommand.BoolFormat), COMPONENTS.Data.FieldType.BoolType);
            }
            // AtualizadoEm is set only in Edit state. In any other state it falls through to the
            // final "".
            if (FieldName == "AtualizadoEm" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Edit)
            {
                DateField dateValue = new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime);
                return MainProvider.DataProvider.Dao.ToSql(dateValue.GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), COMPONENTS.Data.FieldType.DateType);
            }
            // AtualizadoPor and CriadoPor both get the logged user's name, whatever the page
            // state.
            if (FieldName == "AtualizadoPor")
            {
                TextField textValue = new TextField("", EnvironmentVariable.LoggedNameUser);
                return MainProvider.DataProvider.Dao.ToSql(textValue.GetFormattedValue(""), COMPONENTS.Data.FieldType.TextType);
            }
            if (FieldName == "CriadoPor")
            {
                TextField textValue = new TextField("", EnvironmentVariable.LoggedNameUser);
                return MainProvider.DataProvider.Dao.ToSql(textValue.GetFormattedValue(""), COMPONENTS.Data.FieldType.TextType);
            }
            if (FieldName == "mesReferencia" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Edit)
            {
                // In Edit state, the month comes from the page's CBMes combo value rather than
                // from TB_MES_REFERENCIA.
                LongField longValue = new LongField("", AliasVariables["CBMesField"]);
                return MainProvider.DataProvider.Dao.ToSql(longValue.GetFormattedValue(""), COMPONENTS.Data.FieldType.LongType);
            }
            if (FieldName == "anoReferencia")
            {
                LongField longValue = new LongField("", AliasVariables["TxtAnoField"]);
                return MainProvider.DataProvider.Dao.ToSql(longValue.GetFormattedValue(""), COMPONENTS.Data.FieldType.LongType);
            }
            if (FieldName == "DataRecebido")
            {
                // The (DateTime) cast requires alias LANC_DATAField to hold a DateTime. Any other
                // content throws here.
                DateField dateValue = new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, (DateTime)AliasVariables["LANC_DATAField"]);
                return MainProvider.DataProvider.Dao.ToSql(dateValue.GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), COMPONENTS.Data.FieldType.DateType);
            }
            if (FieldName == "CC_ID")
            {
                // CC_ID is stored from LoggedObsUser, the same value the account and member combos
                // filter on.
                LongField longValue = new LongField("", EnvironmentVariable.LoggedObsUser);
                return MainProvider.DataProvider.Dao.ToSql(longValue.GetFormattedValue(""), COMPONENTS.Data.FieldType.LongType);
            }
            return "";
        }
        #endregion
        #region "Public Methods Create Process"
        /// <summary>
        /// Delegates with an empty process name and AllProcess true.
        /// </summary>
        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }

        /// <summary>
        /// The processes are collected into a list, and they run on the main Dao only when
        /// CreateProcess has put at least one entry in Process.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName)
        {
            CreateProcess(ProcessName, false);
            List<Process> process = new List<Process>(Process.Values);
            if (process.Count > 0)
                DataProcessEntry.ExecuteProcess(process, MainProvider.DataProvider.Dao);
        }

        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }
        #endregion
        #region "Create Process"
        /// <summary>
        /// Process is replaced with a new empty dictionary, and the name, AllProcess flag and
        /// position are not used.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            Process = new Dictionary<string, Process>();
            Process.Clear();
        }
        #endregion
        #region "Create Reverse Process"
        /// <summary>
        /// ReverseProcess is left as a new empty dictionary, whatever Pos and SituationProcess
        /// hold.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
        }
        #endregion
        #region "Create Entries"
        /// <summary>
        /// Entries is left empty, so no entry is created from EntryCommand.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
        }

        /// <summary>
        /// The entry's items are cleared, and vgNparc is not used.
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            Entry.EntryItems.Clear();
        }
        #endregion
        #region "Get Multi Records Item List"

        #endregion
        #region "Combo Box and List Box Populate Methods"
        /// <summary>
        /// Finds one record by the combo's key column and returns the provider's Item. A null or
        /// empty Value, an unknown provider or any exception gives null.
        /// </summary>
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {
            try
            {
                DataAccessObject Dao = Provider.Dao;
                if (Provider == GC_IDProvider && !String.IsNullOrEmpty(Value))
                {
                    Dictionary<string, object> vFields = new Dictionary<string, object>();
                    vFields.Add("GC_ID", Value);
                    Provider.FindRecord(vFields);
                    return Provider.Item;
                }
                else if (Provider == CBCategoriaProvider && !String.IsNullOrEmpty(Value))
                {
                    try
                    {
                        // The category lookup is limited to the group in alias GC_IDField. If that
                        // alias is missing or fails to convert, the empty catch leaves the filter
                        // unset, and the lookup runs over all categories.
                        Provider.FiltroAtual = Provider.Dao.PoeColAspas("GC_ID") + " = " + Provider.Dao.ToSql(AliasVariables["GC_IDField"].ToString(), COMPONENTS.Data.FieldType.IntegerType, true);
                    }
                    catch
                    {
                    }
                    Dictionary<string, object> vFields = new Dictionary<string, object>();
                    vFields.Add("CAT_ID", Value);
                    Provider.FindRecord(vFields);
                    return Provider.Item;
                }
                else if (Provider == CBContaProvider && !String.IsNullOrEmpty(Value))
                {
                    try
                    {
                        // The account lookup is limited to the logged user's CC_ID. A failure here
                        // is swallowed, as above.
                        Provider.FiltroAtual = Provider.Dao.PoeColAspas("CC_ID") + " = " + Provider.Dao.ToSql(EnvironmentVariable.LoggedObsUser.ToString(), COMPONENTS.Data.FieldType.IntegerType, true);
                    }
                    catch
                    {
                    }
                    Dictionary<string, object> vFields = new Dictionary<string, object>();
                    vFields.Add("CT_ID", Value);
                    Provider.FindRecord(vFields);
                    return Provider.Item;
                }
                else if (Provider == CBCorrentistaProvider && !String.IsNullOrEmpty(Value))
                {
                    // Account holders are looked up by COR_ID with no extra filter.
                    Dictionary<string, object> vFields = new Dictionary<string, object>();
                    vFields.Add("COR_ID", Value);
                    Provider.FindRecord(vFields);
                    return Provider.Item;
                }
                else if (Provider == ComboBox1Provider && !String.IsNullOrEmpty(Value))
                {
                    try
                    {
                        // The member lookup uses the same CC_ID limit as the account lookup.
                        Provider.FiltroAtual = Provider.Dao.PoeColAspas("CC_ID") + " = " + Provider.Dao.ToSql(EnvironmentVariable.LoggedObsUser.ToString(), COMPONENTS.Data.FieldType.IntegerType, true);
                    }
                    catch
                    {
                    }
                    Dictionary<string, object> vFields = new Dictionary<string, object>();
                    vFields.Add("RolMembro", Value);
                    Provider.FindRecord(vFields);
                    return Provider.Item;
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// ClientFields is passed as null. The category branch then throws on ClientFields["GC_ID"]
        /// inside its inner try, and no group StartFilter is applied.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
        }

        /// <summary>
        /// For each provider, parameters are reset first so no earlier filter remains. Then the
        /// typed text filter and any fixed StartFilter and OrderBy are applied, and at most the
        /// first 100 rows fill the combo. It returns true when the provider reports at least one
        /// row. An unknown provider or any exception gives false.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
        {
            try
            {
                DataAccessObject Dao = Provider.Dao;
                if (Provider == GC_IDProvider)
                {
                    int ProviderCount;
                    GC_IDProvider.ResetParameters();
                    if (AllowFilter)
                    {
                        // The text filter is searched across FilterFields. A null TextFilter with
                        // AllowFilter throws here, and the outer catch turns that into false.
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "GC_ID,GC_NOME";
                    }
                    // The count is returned through ProviderCount, and only it decides the result.
                    // The result of FillComboBoxItems is not used.
                    DataTable dt = GC_IDProvider.SelectItems(0, 100, out ProviderCount);
                    bool rt = Utility.FillComboBoxItems(ComboBox, 100, dt, "GC_ID", " GC_ID#-GC_NOME", false);
                    return ProviderCount > 0;
                }
                else if (Provider == CBCategoriaProvider)
                {
                    int ProviderCount;
                    CBCategoriaProvider.ResetParameters();
                    if (AllowFilter)
                    {
                        CBCategoriaProvider.FiltroAtual = TextFilter.TrimEnd();
                        CBCategoriaProvider.FilterFields = "CAT_ID,CAT_NOME";
                    }
                    try
                    {
                        // Categories are limited to the group id passed by the client in
                        // ClientFields. A missing key or a null dictionary leaves them unlimited.
                        CBCategoriaProvider.StartFilter = Provider.Dao.PoeColAspas("GC_ID") + " = " + Provider.Dao.ToSql(ClientFields["GC_ID"].ToString(), COMPONENTS.Data.FieldType.IntegerType, true);
                    }
                    catch
                    {
                    }
                    DataTable dt = CBCategoriaProvider.SelectItems(0, 100, out ProviderCount);
                    bool rt = Utility.FillComboBoxItems(ComboBox, 100, dt, "CAT_ID", " CAT_ID#-CAT_NOME", false);
                    return ProviderCount > 0;
                }
                else if (Provider == CBContaProvider)
                {
                    int ProviderCount;
                    CBContaProvider.ResetParameters();
                    if (AllowFilter)
                    {
                        CBContaProvider.FiltroAtual = TextFilter.TrimEnd();
                        CBContaProvider.FilterFields = "CT_NOME";
                    }
                    try
                    {
                        // StartFilter and OrderBy share one try block. If building the filter
                        // throws, the name ordering is not set either.
                        CBContaProvider.StartFilter = Provider.Dao.PoeColAspas("CC_ID") + " = " + Provider.Dao.ToSql(EnvironmentVariable.LoggedObsUser.ToString(), COMPONENTS.Data.FieldType.IntegerType, true);
                        CBContaProvider.OrderBy = Provider.Dao.PoeColAspas("CT_NOME");
                    }
                    catch
                    {
                    }
                    DataTable dt = CBContaProvider.SelectItems(0, 100, out ProviderCount);
                    bool rt = Utility.FillComboBoxItems(ComboBox, 100, dt, "CT_ID", " CT_NOME", false);
                    return ProviderCount > 0;
                }
                else if (Provider == CBCorrentistaProvider)
                {
                    int ProviderCount;
                    CBCorrentistaProvider.ResetParameters();
                    if (AllowFilter)
                    {
                        CBCorrentistaProvider.FiltroAtual = TextFilter.TrimEnd();
                        CBCorrentistaProvider.FilterFields = "COR_NOME";
                    }
                    try
                    {
                        // Account holders are only ordered by name, with no StartFilter.
                        CBCorrentistaProvider.OrderBy = Provider.Dao.PoeColAspas("COR_NOME");
                    }
                    catch
                    {
                    }
                    DataTable dt = CBCorrentistaProvider.SelectItems(0, 100, out ProviderCount);
                    bool rt = Utility.FillComboBoxItems(ComboBox, 100, dt, "COR_ID", " COR_NOME", false);
                    return ProviderCount > 0;
                }
                else if (Provider == ComboBox1Provider)
                {
                    int ProviderCount;
                    ComboBox1Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        ComboBox1Provider.FiltroAtual = TextFilter.TrimEnd();
                        ComboBox1Provider.FilterFields = "RolMembro,Nome";
                    }
                    try
                    {
                        // Members are limited to the logged user's CC_ID and ordered by RolMembro.
                        ComboBox1Provider.StartFilter = Provider.Dao.PoeColAspas("CC_ID") + " = " + Provider.Dao.ToSql(EnvironmentVariable.LoggedObsUser.ToString(), COMPONENTS.Data.FieldType.IntegerType, true);
                        ComboBox1Provider.OrderBy = Provider.Dao.PoeColAspas("RolMembro");
                    }
                    catch
                    {
                    }
                    DataTable dt = ComboBox1Provider.SelectItems(0, 100, out ProviderCount);
                    bool rt = Utility.FillComboBoxItems(ComboBox, 100, dt, "RolMembro", " RolMembro#-Nome", false);
                    return ProviderCount > 0;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Fills the combo from a fixed list, keeping at most 15 items. The filter is a
        /// case-insensitive contains: "mar" keeps any item whose text contains "Mar", "MAR" and so
        /// on. Null or empty text means no filtering.
        /// </summary>
        public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
            {
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
            }

            return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
        }

        /// <summary>
        /// Builds a new list on each get: twelve items with values "1" to "12", and texts from the
        /// page's local resources GComboBoxItem1 to GComboBoxItem12, found by the page's
        /// AppRelativeVirtualPath. MainProvider must be a Page.
        /// </summary>
        public List<RadComboBoxDataItem> CBMesItems
        {
            get
            {
                return new List<RadComboBoxDataItem>() {new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem1").ToString(), "1"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem2").ToString(), "2"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem3").ToString(), "3"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem4").ToString(), "4"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem5").ToString(), "5"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem6").ToString(), "6"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem7").ToString(), "7"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem8").ToString(), "8"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem9").ToString(), "9"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem10").ToString(), "10"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem11").ToString(), "11"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem12").ToString(), "12")};
            }
        }

        /// <summary>
        /// Two items with stored values "Receita" and "Despesa". Their texts come from resources
        /// GComboBoxItem13 and GComboBoxItem14.
        /// </summary>
        public List<RadComboBoxDataItem> CBTipoItems
        {
            get
            {
                return new List<RadComboBoxDataItem>() {new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem13").ToString(), "Receita"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem14").ToString(), "Despesa")};
            }
        }

        /// <summary>
        /// Five items with stored values "pix", "debito", "credito", "dinheiro" and "Boleto". Their
        /// texts come from resources GComboBoxItem15 to GComboBoxItem19.
        /// </summary>
        public List<RadComboBoxDataItem> ComboBox2Items
        {
            get
            {
                return new List<RadComboBoxDataItem>() {new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem15").ToString(), "pix"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem16").ToString(), "debito"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem17").ToString(), "credito"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem18").ToString(), "dinheiro"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem19").ToString(), "Boleto")};
            }
        }

        #endregion
        #region "Validate"
        /// <summary>
        /// Six alias variables are checked one by one, and rt is reused for each, so one failure
        /// does not stop later checks. A missing key or other exception counts as empty. Each error
        /// key names a control and its label after "ServerValidationError:".
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            bool rt = false;
            try
            {
                rt = ServerValidation.CheckNotEmpty(AliasVariables["LANC_TIPOField"]);
            }
            catch (Exception)
            {
                rt = false;
            }
            if (!rt)
            {
                ProviderItem.Errors.Add("ServerValidationError:CBTipo=Label5", "LANC_TIPO não pode ser vazio!");
            }
            try
            {
                rt = ServerValidation.CheckNotEmpty(AliasVariables["LANC_DATAField"]);
            }
            catch (Exception)
            {
                rt = false;
            }
            if (!rt)
            {
                ProviderItem.Errors.Add("ServerValidationError:DPData=Label8", "LANC_DATA não pode ser vazio!");
            }
            try
            {
                rt = ServerValidation.CheckNotEmpty(AliasVariables["GC_IDField"]);
            }
            catch (Exception)
            {
                rt = false;
            }
            if (!rt)
            {
                ProviderItem.Errors.Add("ServerValidationError:GC_ID=Label36", "GC_ID não pode ser vazio!");
            }
            try
            {
                rt = ServerValidation.CheckNotEmpty(AliasVariables["CAT_IDField"]);
            }
            catch (Exception)
            {
                rt = false;
            }
            if (!rt)
            {
                ProviderItem.Errors.Add("ServerValidationError:CBCategoria=Label14", "CAT_ID não pode ser vazio!");
            }
            try
            {
                rt = ServerValidation.CheckNotEmpty(AliasVariables["CT_IDField"]);
            }
            catch (Exception)
            {
                rt = false;
            }
            if (!rt)
            {
                ProviderItem.Errors.Add("ServerValidationError:CBConta=Label12", "CT_ID não pode ser vazio!");
            }
            try
            {
                rt = ServerValidation.CheckNotEmpty(AliasVariables["LANC_VALORField"]);
            }
            catch (Exception)
            {
                rt = false;
            }
            if (!rt)
            {
                ProviderItem.Errors.Add("ServerValidationError:txtValor=Label18", "LANC_VALOR não pode ser vazio!");
            }
            // The result is true only when ProviderItem.Errors is empty, so errors already in the
            // list before this call also make it fail.
            return ProviderItem.Errors.Count == 0;
        }

        #endregion
        #region "Inner Classes and Methods"
        #endregion
    }
}
