/*
 * Sets up the page-level providers for a screen built on the TB_LANCAMENTO table: a main data
 * provider, four lookup providers that feed combo boxes from CONS_CATEGORIA, TB_CORRENTISTA,
 * TB_CENTRO_CUSTO and TB_CONTA, and a grid provider. The constructor creates and wires all of
 * them, and every later override depends on those fields being set. GetDataProviderItem,
 * GetItemText, GetItemValue, GetComboItem and FillCombo each pick a branch by comparing the passed
 * provider with these fields by reference. Two fixed quick-filter lists are built from the page's
 * local resources. The process, reverse-process and entry overrides reset their collections and
 * add nothing to them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using COMPONENTS.Data;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
    /// <summary>
    /// Every lookup provider field below is matched by a branch in GetDataProviderItem,
    /// GetItemText, GetItemValue, GetComboItem and FillCombo, so adding a combo means adding a
    /// branch to each of them.
    /// </summary>
    public class PrvContasaPagarPageProvider : GeneralProvider
    {
        /// <summary>
        /// Created last in the constructor, after the main provider already exists, because its
        /// handlers read MainProvider.DataProvider.
        /// </summary>
        public ContasaPagarPage_Grid1GridDataProvider ContasaPagarPage_Grid1Provider;
        /// <summary>
        /// Each lookup provider is compared by reference in the dispatch methods, so replacing one
        /// of these instances after construction sends later calls to a different branch.
        /// </summary>
        public galvorix_CONS_CATEGORIADataProvider ComboBox11Provider;
        public galvorix_TB_CORRENTISTADataProvider ComboBox2Provider;
        public galvorix_TB_CENTRO_CUSTODataProvider ComboBox4Provider;
        public galvorix_TB_CONTADataProvider ComboBox6Provider;

        // Filtro rápido para Situação
        public List<RadComboBoxDataItem> ComboBox5Items
        {
            // Builds a new list on every access. Captions come from local resources keyed by the
            // page's app-relative path, and the values are fixed strings. MainProvider must be a
            // Page at run time, otherwise the cast throws InvalidCastException.
            get
            {
                return new List<RadComboBoxDataItem>()
                {
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(object)MainProvider).AppRelativeVirtualPath, "GComboBoxItem4").ToString(), "Vencida"),
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(object)MainProvider).AppRelativeVirtualPath, "GComboBoxItem5").ToString(), "À Vencer"),
                };
            }
        }

        // Filtro rápido para Mês
        public List<RadComboBoxDataItem> CBMesItems
        {
            // Twelve items with values "1" to "12" as strings. Each resource key number is the
            // value plus five, so value "3" takes its caption from GComboBoxItem8.
            get
            {
                return new List<RadComboBoxDataItem>()
                {
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(object)MainProvider).AppRelativeVirtualPath, "GComboBoxItem6").ToString(), "1"),
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(object)MainProvider).AppRelativeVirtualPath, "GComboBoxItem7").ToString(), "2"),
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(object)MainProvider).AppRelativeVirtualPath, "GComboBoxItem8").ToString(), "3"),
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(object)MainProvider).AppRelativeVirtualPath, "GComboBoxItem9").ToString(), "4"),
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(object)MainProvider).AppRelativeVirtualPath, "GComboBoxItem10").ToString(), "5"),
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(object)MainProvider).AppRelativeVirtualPath, "GComboBoxItem11").ToString(), "6"),
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(object)MainProvider).AppRelativeVirtualPath, "GComboBoxItem12").ToString(), "7"),
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(object)MainProvider).AppRelativeVirtualPath, "GComboBoxItem13").ToString(), "8"),
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(object)MainProvider).AppRelativeVirtualPath, "GComboBoxItem14").ToString(), "9"),
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(object)MainProvider).AppRelativeVirtualPath, "GComboBoxItem15").ToString(), "10"),
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(object)MainProvider).AppRelativeVirtualPath, "GComboBoxItem16").ToString(), "11"),
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)(object)MainProvider).AppRelativeVirtualPath, "GComboBoxItem17").ToString(), "12"),
                };
            }
        }

        /// <summary>
        /// The order matters: MainProvider is assigned first because every provider created below
        /// receives it, and the grid is wired last.
        /// </summary>
        public PrvContasaPagarPageProvider(IGeneralDataProvider Provider)
        {
            // Stored in the inherited field that all later overrides read.
            MainProvider = Provider;

            // Cria o Provider para Tabela TB_LANCAMENTO
            MainProvider.DataProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider,
                        MainProvider.TableName,
                        MainProvider.DatabaseName,
                        "PK_TB_LANCAMENTO",
                        "PrvContasaPagar");
            // Gives the main data provider a reference back to this object, so it can reach the
            // overrides here.
            MainProvider.DataProvider.PageProvider = this;

            // Combos de pesquisa automática
            ComboBox11Provider = new galvorix_CONS_CATEGORIADataProvider(MainProvider,
                                                            "CONS_CATEGORIA",
                                                            "galvorix",
                                                            "",
            "PrvContasaPagar_ComboBox11ProviderAlias");
            ComboBox11Provider.PageProvider = this;
            // Each lookup provider gets the shared GeneralCreatingParameters handler, while the
            // grid uses its own handlers below.
            ComboBox11Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);

            ComboBox2Provider = new galvorix_TB_CORRENTISTADataProvider(MainProvider,
                                                            "TB_CORRENTISTA",
                                                            "galvorix",
                                                            "",
            "PrvContasaPagar_ComboBox2ProviderAlias");
            ComboBox2Provider.PageProvider = this;
            ComboBox2Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);

            ComboBox4Provider = new galvorix_TB_CENTRO_CUSTODataProvider(MainProvider,
                                                            "TB_CENTRO_CUSTO",
                                                            "galvorix",
                                                            "",
            "PrvContasaPagar_ComboBox4ProviderAlias");
            ComboBox4Provider.PageProvider = this;
            ComboBox4Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);

            ComboBox6Provider = new galvorix_TB_CONTADataProvider(MainProvider,
                                                            "TB_CONTA",
                                                            "galvorix",
                                                            "",
            "PrvContasaPagar_ComboBox6ProviderAlias");
            ComboBox6Provider.PageProvider = this;
            ComboBox6Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);

            // Cria o Provider para GridView Grid1
            ContasaPagarPage_Grid1Provider = new ContasaPagarPage_Grid1GridDataProvider(this);
            // The relation-fields handler and both parameter handlers are subscribed before
            // PrepareSelectCountCommands runs, so the handlers are already attached when command
            // preparation happens.
            ContasaPagarPage_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(ContasaPagarPage_Grid1Provider_SetRelationFields);
            ContasaPagarPage_Grid1Provider.DataProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(ContasaPagarPage_Grid1Provider_CreatingParameters);
            ContasaPagarPage_Grid1Provider.DataProvider.CreatingUniqueParameters += new GeneralDataProvider.CreatingUniqueParametersEventHandler(ContasaPagarPage_Grid1Provider_CreatingUniqueParameters);
            ContasaPagarPage_Grid1Provider.DataProvider.PrepareSelectCountCommands();

        }

        /// <summary>
        /// Makes sure the main provider has a current item, loading it from the page controls when
        /// it is null. Then gives the grid a fresh, empty alias dictionary. Any exception is caught
        /// and ignored, so if the load throws, the item stays null and the aliases are not reset.
        /// </summary>
        private void ContasaPagarPage_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            try
            {
                // Verifica se o Item existe se não cria
                if (MainProvider.DataProvider.Item == null)
                {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                }

                ContasaPagarPage_Grid1Provider.AliasVariables = new Dictionary<string, object>();
            }
            catch (Exception ex)
            {
            }
        }

        private void ContasaPagarPage_Grid1Provider_CreatingParameters(object sender)
        {
            // The grid's data provider builds its parameters from the LANC_ID column only.
            ContasaPagarPage_Grid1Provider.DataProvider.CreateParameter(new string[] { "LANC_ID" });
        }

        private void ContasaPagarPage_Grid1Provider_CreatingUniqueParameters(object sender)
        {
            ContasaPagarPage_Grid1Provider.DataProvider.CreateUniqueParameter();
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // Comparisons are by reference. The main item is built with MainProvider.DatabaseName,
            // while the combo items use the passed provider's DataBaseName. Each string array
            // lists the columns loaded for that combo: the display column or columns first, then
            // the ID column.
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_TB_LANCAMENTOItem(MainProvider.DatabaseName);
            }
            else if (Provider == ComboBox11Provider)
            {
                return new galvorix_CONS_CATEGORIAItem(Provider.DataBaseName, new string[] { "CAT_NOME", "GC_NOME", "CAT_ID" });
            }
            else if (Provider == ComboBox2Provider)
            {
                return new galvorix_TB_CORRENTISTAItem(Provider.DataBaseName, new string[] { "COR_NOME", "COR_ID" });
            }
            else if (Provider == ComboBox4Provider)
            {
                return new galvorix_TB_CENTRO_CUSTOItem(Provider.DataBaseName, new string[] { "CC_NOME", "CC_ID" });
            }
            else if (Provider == ComboBox6Provider)
            {
                return new galvorix_TB_CONTAItem(Provider.DataBaseName, new string[] { "CT_NOME", "CT_ID" });
            }
            else
                return Provider.Item;
        }
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            // For categories the text is CAT_NOME, a hyphen, then GC_NOME, so "A" and "B" give
            // "A-B". If either value is null, the branch falls through and returns an empty
            // string.
            if (Provider == ComboBox11Provider)
            {
                if (Item["CAT_NOME"].GetValue() != null && Item["GC_NOME"].GetValue() != null)
                {
                    return Item["CAT_NOME"].GetValue().ToString() + "-" + Item["GC_NOME"].GetValue().ToString();
                }
            }
            else if (Provider == ComboBox2Provider)
            {
                if (Item["COR_NOME"].GetValue() != null)
                {
                    return Item["COR_NOME"].GetValue().ToString();
                }
            }
            else if (Provider == ComboBox4Provider)
            {
                if (Item["CC_NOME"].GetValue() != null)
                {
                    return Item["CC_NOME"].GetValue().ToString();
                }
            }
            else if (Provider == ComboBox6Provider)
            {
                if (Item["CT_NOME"].GetValue() != null)
                {
                    return Item["CT_NOME"].GetValue().ToString();
                }
            }
            // Also reached for providers that are not lookup combos, so those always get an empty
            // string.
            return "";
        }
        /// <summary>
        /// Returns the raw ID value for the matching combo, or an empty string when the ID is null.
        /// A provider that is not a lookup combo gets null, unlike GetItemText, which returns an
        /// empty string.
        /// </summary>
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == ComboBox11Provider)
            {
                if (Item["CAT_ID"].GetValue() != null)
                {
                    return Item["CAT_ID"].GetValue();
                }
                else
                    return "";
            }
            else if (Provider == ComboBox2Provider)
            {
                if (Item["COR_ID"].GetValue() != null)
                {
                    return Item["COR_ID"].GetValue();
                }
                else
                    return "";
            }
            else if (Provider == ComboBox4Provider)
            {
                if (Item["CC_ID"].GetValue() != null)
                {
                    return Item["CC_ID"].GetValue();
                }
                else
                    return "";
            }
            else if (Provider == ComboBox6Provider)
            {
                if (Item["CT_ID"].GetValue() != null)
                {
                    return Item["CT_ID"].GetValue();
                }
                else
                    return "";
            }
            else
                return null;
        }
        public override void FillAuxiliarTables()
        {
            // Nao houve tabela auxiliares
        }
        // Retorna o maximo de processos de lançamentos nesta pagina
        public override int GetMaxProcessLanc()
        {
            // The page allows at most one launch process.
            return 1;
        }
        // Procura e atualiza o item atual
        public override void GetTableIdentity()
        {
            // Reads the identity value generated for LANC_ID in the main table, then looks up that
            // row through the PK_TB_LANCAMENTO key, so the main provider's current item becomes
            // the newly inserted record.
            MainProvider.DataProvider.FindRecord("PK_TB_LANCAMENTO", false, new string[] { MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "LANC_ID") });
        }
        // Cria as chaves unicas antes da inserção
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            // Every field name gets an empty string, so no key value is produced before an insert.
            string Value = "";
            return Value;
        }
        // Cria as chaves unicas depois da inserção
        public override void CreateProcess(int Pos)
        {
            // Runs the full process build with no process name and AllProcess set to true, passing
            // the position through.
            CreateProcess("", true, Pos);
        }
        // Executa um processo especifico
        public void ExecuteSingleProcess(string ProcessName)
        {
            // Builds the Process dictionary first and then copies its values. Execution runs only
            // when at least one process is present, and with the CreateProcess shown here the
            // dictionary is empty, so nothing executes.
            CreateProcess(ProcessName, false);
            // Verifica os processos
            List<Process> ProcessPage = new List<Process>(Process.Values);

            if (ProcessPage.Count > 0)
                DataProcessEntry.ExecuteProcess(ProcessPage, MainProvider.DataProvider.Dao);
        }
        // Executa os processos de insert, update ou delete
        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            // A position of -1 is passed when the caller gives none.
            CreateProcess(ProcessName, AllProcess, -1);
        }
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            string SQLCommand = "";
            object Object = "";
            object Key = "";

            // Each call replaces Process with a new, empty dictionary and adds no entries to it.
            Process = new Dictionary<string, Process>();
            Process.Clear();
        }

        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            string SQLCommand = "";
            object Object = "";
            object Key = "";

            // ReverseProcess is replaced with a new dictionary and left empty, whatever values Pos
            // and SituationProcess carry.
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();

            // Carrega os processos que serão comuns para as tabelas
            Dictionary<string, bool> ProcessCommon = new Dictionary<string, bool>();
        }

        public override void CreateEntries(EntryCommand EntryCommand)
        {
            // Entries is replaced with a new dictionary. The Insert, Update and Delete branches
            // add nothing, so Entries ends up empty for every command.
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();

            // Cria as entradas de movimentação na tabela destino
            if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
            {
            }
            else if (EntryCommand == EntryCommand.Delete)
            {
            }
        }

        // Cria os itens da movimentação na tabela destino
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            // Removes the entry's existing items without adding any, so the passed Entry is left
            // with no items.
            Entry.EntryItems.Clear();
            string Description = "";
        }

        /// <summary>
        /// Looks up a single combo row by its ID column and returns the provider's Item. Returns
        /// null when the value is null or empty, when the provider is not one of the four combos,
        /// or when the lookup throws.
        /// </summary>
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {
            try
            {
                DataAccessObject Dao = Provider.Dao;
                if (Provider == ComboBox11Provider && !string.IsNullOrEmpty(Value))
                {
                    Provider.FindRecord(new Dictionary<string, object> { { "CAT_ID", Value } });
                    return Provider.Item;
                }
                else if (Provider == ComboBox2Provider && !string.IsNullOrEmpty(Value))
                {
                    Provider.FindRecord(new Dictionary<string, object> { { "COR_ID", Value } });
                    return Provider.Item;
                }
                else if (Provider == ComboBox4Provider && !string.IsNullOrEmpty(Value))
                {
                    Provider.FindRecord(new Dictionary<string, object> { { "CC_ID", Value } });
                    return Provider.Item;
                }
                else if (Provider == ComboBox6Provider && !string.IsNullOrEmpty(Value))
                {
                    Provider.FindRecord(new Dictionary<string, object> { { "CT_ID", Value } });
                    return Provider.Item;
                }
            }
            catch
            { }
            return null;
        }
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            // Uses the full overload with no client fields.
            return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
        }
        /// <summary>
        /// For each combo: resets parameters so an earlier filter does not carry over, applies the
        /// text filter only when AllowFilter is set, fetches rows 0 to 100 and loads them into the
        /// combo. NumberOfItems does not limit the fetch. The result is true only when the query
        /// reported at least one row, whatever the fill step returns. If AllowFilter is true and
        /// TextFilter is null, TrimEnd throws, the exception is caught and the result is false.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
        {
            try
            {
                DataAccessObject Dao = Provider.Dao;
                if (Provider == ComboBox11Provider)
                {
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        // TrimEnd removes only trailing spaces, so "abc  " filters as "abc" while
                        // leading spaces remain.
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        // The filter text is matched against both the category name and the group
                        // name.
                        Provider.FilterFields = "CAT_NOME,GC_NOME";
                    }
                    try
                    {
                        // Sorts categories by name, using the column name as quoted by the Dao. If
                        // quoting throws, the sort is skipped and the query runs in its default
                        // order.
                        Provider.OrderBy = Provider.Dao.PoeColAspas("CAT_NOME");
                    }
                    catch { }
                    DataTable DataTable = Provider.SelectItems(0, 100, out int TotalNumberOfRows);
                    bool retorno = Utility.FillComboBoxItems(ComboBox, 100, DataTable, "CAT_ID", " CAT_NOME#-GC_NOME", false);
                    return TotalNumberOfRows > 0;
                }
                else if (Provider == ComboBox2Provider)
                {
                    // Unlike the category combo, this lookup and the next two set no explicit sort
                    // order.
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "COR_NOME";
                    }
                    DataTable DataTable = Provider.SelectItems(0, 100, out int TotalNumberOfRows);
                    bool retorno = Utility.FillComboBoxItems(ComboBox, 100, DataTable, "COR_ID", " COR_NOME", false);
                    return TotalNumberOfRows > 0;
                }
                else if (Provider == ComboBox4Provider)
                {
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "CC_NOME";
                    }
                    DataTable DataTable = Provider.SelectItems(0, 100, out int TotalNumberOfRows);
                    bool retorno = Utility.FillComboBoxItems(ComboBox, 100, DataTable, "CC_ID", " CC_NOME", false);
                    return TotalNumberOfRows > 0;
                }
                else if (Provider == ComboBox6Provider)
                {
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "CT_NOME";
                    }
                    DataTable DataTable = Provider.SelectItems(0, 100, out int TotalNumberOfRows);
                    bool retorno = Utility.FillComboBoxItems(ComboBox, 100, DataTable, "CT_ID", " CT_NOME", false);
                    return TotalNumberOfRows > 0;
                }
            }
            catch
            { }
            return false;
        }

        // Filtros rápidos personalizados
        public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems,
            string TextFilter, bool AllowFilter)
        {

            // Compares in lower case, so a filter of "Ma" keeps any item whose caption contains
            // "ma" in any casing. An empty filter, or AllowFilter set to false, loads the whole
            // list. The fill step receives a limit of 15, and NumberOfItems is not passed on.
            if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
            else
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
        }
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            // An item is valid only when its error collection is empty, so any error recorded
            // earlier makes it fail.
            return ProviderItem.Errors.Count == 0;
        }
    }
}
