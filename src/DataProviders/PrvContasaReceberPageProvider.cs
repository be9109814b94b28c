/*
 * Backs a GeneralProvider page whose main record comes from TB_LANCAMENTO, with four lookup combo
 * boxes, two fixed-item combo boxes and one grid. The constructor replaces MainProvider's data
 * provider, builds the lookup and grid providers, and hooks their parameter events. The overrides
 * then route each request by comparing the Provider argument by reference with the fields set in
 * the constructor. GetDataProviderItem chooses the item type and columns, GetItemText and
 * GetItemValue turn a lookup row into display text and a key, GetComboItem loads one row by key,
 * and FillCombo fills a RadComboBox. The constructor must therefore run before any of these
 * callbacks can match a provider; until then they fall through to their default results.
 */
namespace PROJETO.DataProviders
{
    using COMPONENTS.Data;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Telerik.Web.UI;

    /// <summary>
    /// MainProvider is cast to Page in the item-list properties, so the IGeneralDataProvider passed
    /// to the constructor must also be a Page or those properties throw InvalidCastException.
    /// </summary>
    public class PrvContasaReceberPageProvider : GeneralProvider
    {
        /// <summary>
        /// Grid provider, built last in the constructor with this page provider as its owner; its
        /// data provider gets its own parameter handlers rather than the shared one used by the
        /// lookups.
        /// </summary>
        public ContasaaReceberPage_Grid1GridDataProvider ContasaaReceberPage_Grid1Provider;
        /// <summary>
        /// Lookup over CONS_CATEGORIA; rows carry CAT_NOME and GC_NOME for text and CAT_ID as the
        /// key.
        /// </summary>
        public galvorix_CONS_CATEGORIADataProvider ComboBox11Provider;
        /// <summary>
        /// Lookup over TB_CORRENTISTA; COR_NOME is the text and COR_ID the key.
        /// </summary>
        public galvorix_TB_CORRENTISTADataProvider ComboBox2Provider;
        /// <summary>
        /// Lookup over TB_CENTRO_CUSTO; CC_NOME is the text and CC_ID the key.
        /// </summary>
        public galvorix_TB_CENTRO_CUSTODataProvider ComboBox4Provider;
        /// <summary>
        /// Lookup over TB_CONTA; CT_NOME is the text and CT_ID the key.
        /// </summary>
        public galvorix_TB_CONTADataProvider ComboBox6Provider;


        /// <summary>
        /// Builds a new two-item list on every read; each item's text is read from the page's local
        /// resources under its app-relative path, and its value is a fixed string, so a missing
        /// resource key makes ToString throw a NullReferenceException.
        /// </summary>
        public List<RadComboBoxDataItem> ComboBox3Items
        {
            get
            {
                return new List<RadComboBoxDataItem>
                {
                  new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem4").ToString(), "Em atraso"),
                  new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem5").ToString(), "À receber")
                };
            }
        }

        /// <summary>
        /// Twelve items whose values run "1" to "12"; each resource key number is five more than
        /// its value, so GComboBoxItem6 gives value "1" and GComboBoxItem17 gives "12". The list is
        /// rebuilt and the resources are read again on every access.
        /// </summary>
        public List<RadComboBoxDataItem> CBMesItems
        {
            get
            {
                return new List<RadComboBoxDataItem>
                {
                  new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem6").ToString(), "1"),
                  new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem7").ToString(), "2"),
                  new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem8").ToString(), "3"),
                  new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem9").ToString(), "4"),
                  new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem10").ToString(), "5"),
                  new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem11").ToString(), "6"),
                  new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem12").ToString(), "7"),
                  new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem13").ToString(), "8"),
                  new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem14").ToString(), "9"),
                  new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem15").ToString(), "10"),
                  new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem16").ToString(), "11"),
                  new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem17").ToString(), "12")
                };
            }
        }

        /// <summary>
        /// Order matters here: MainProvider must be set before the lookup and grid providers are
        /// created, because each of them receives MainProvider or this as its owner.
        /// </summary>
        public PrvContasaReceberPageProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            // Replaces whatever data provider the main provider had with a TB_LANCAMENTO provider
            // keyed on PK_TB_LANCAMENTO. GetDataProviderItem and GetTableIdentity later work with
            // this same instance.
            MainProvider.DataProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_LANCAMENTO", "PrvContasaReceber");
            galvorix_TB_LANCAMENTODataProvider LanamentosProvider = ((galvorix_TB_LANCAMENTODataProvider)(MainProvider.DataProvider));
            // Gives the main data provider a reference back to this page provider; each lookup
            // provider below gets the same back-reference.
            LanamentosProvider.PageProvider = this;

            // Each lookup gets its table name, the galvorix database, an empty key name and a
            // unique alias. All four share the static GeneralCreatingParameters handler.
            ComboBox11Provider = new galvorix_CONS_CATEGORIADataProvider(MainProvider, "CONS_CATEGORIA", "galvorix", "", "PrvContasaReceber_ComboBox11ProviderAlias");
            ComboBox11Provider.PageProvider = this;
            ComboBox11Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            ComboBox2Provider = new galvorix_TB_CORRENTISTADataProvider(MainProvider, "TB_CORRENTISTA", "galvorix", "", "PrvContasaReceber_ComboBox2ProviderAlias");
            ComboBox2Provider.PageProvider = this;
            ComboBox2Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            ComboBox4Provider = new galvorix_TB_CENTRO_CUSTODataProvider(MainProvider, "TB_CENTRO_CUSTO", "galvorix", "", "PrvContasaReceber_ComboBox4ProviderAlias");
            ComboBox4Provider.PageProvider = this;
            ComboBox4Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            ComboBox6Provider = new galvorix_TB_CONTADataProvider(MainProvider, "TB_CONTA", "galvorix", "", "PrvContasaReceber_ComboBox6ProviderAlias");
            ComboBox6Provider.PageProvider = this;
            ComboBox6Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            // The grid handlers are subscribed before PrepareSelectCountCommands is called, so
            // parameter events raised while its commands are prepared reach them.
            ContasaaReceberPage_Grid1Provider = new ContasaaReceberPage_Grid1GridDataProvider(this);
            ContasaaReceberPage_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(ContasaaReceberPage_Grid1Provider_SetRelationFields);
            ContasaaReceberPage_Grid1Provider.DataProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(ContasaaReceberPage_Grid1Provider_CreatingParameters);
            ContasaaReceberPage_Grid1Provider.DataProvider.CreatingUniqueParameters += new GeneralDataProvider.CreatingUniqueParametersEventHandler(ContasaaReceberPage_Grid1Provider_CreatingUniqueParameters);
            ContasaaReceberPage_Grid1Provider.DataProvider.PrepareSelectCountCommands();
        }

        /// <summary>
        /// Before the grid resolves its relation, ensures the main provider has a current item by
        /// loading one from the page controls when none is set. It then resets AliasVariables to an
        /// empty dictionary on each call. Any exception is caught and discarded, so the grid
        /// carries on with whatever state was reached.
        /// </summary>
        private void ContasaaReceberPage_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            try
            {
                if (MainProvider.DataProvider.Item == null)
                {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);

                }

                ContasaaReceberPage_Grid1Provider.AliasVariables = new Dictionary<string, object>();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The grid's select parameters consist of LANC_ID alone.
        /// </summary>
        private void ContasaaReceberPage_Grid1Provider_CreatingParameters(object sender)
        {
            ContasaaReceberPage_Grid1Provider.DataProvider.CreateParameter(new string[] { "LANC_ID" });
        }

        /// <summary>
        /// Delegates unique-parameter creation entirely to the grid's data provider.
        /// </summary>
        private void ContasaaReceberPage_Grid1Provider_CreatingUniqueParameters(object sender)
        {
            ContasaaReceberPage_Grid1Provider.DataProvider.CreateUniqueParameter();
        }

        /// <summary>
        /// Returns a new, empty item shaped for the given provider: the main provider gets a full
        /// TB_LANCAMENTO item, and each lookup gets an item restricted to its text and key columns.
        /// Any other provider, such as the grid's, gets its own current Item back unchanged.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            galvorix_CONS_CATEGORIADataProvider Provider_CONS_CATEGORIA;
            galvorix_TB_CORRENTISTADataProvider Provider_TB_CORRENTISTA;
            galvorix_TB_CENTRO_CUSTODataProvider Provider_TB_CENTRO_CUSTO;

            galvorix_TB_CONTADataProvider Provider_TB_CONTA;


            // The main provider is tested first; a provider matching none of the branches reaches
            // the final return.
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_TB_LANCAMENTOItem(MainProvider.DatabaseName);
            }
            else if (Provider == ComboBox11Provider)
            {
                Provider_CONS_CATEGORIA = (galvorix_CONS_CATEGORIADataProvider)Provider;
                // The column list must include every field that GetItemText and GetItemValue read
                // for this provider, here CAT_NOME, GC_NOME and CAT_ID.
                return new galvorix_CONS_CATEGORIAItem(Provider_CONS_CATEGORIA.DataBaseName, new string[]
                {
                "CAT_NOME",
                "GC_NOME",
                "CAT_ID"

                });
            }
            else if (Provider == ComboBox2Provider)
            {
                Provider_TB_CORRENTISTA = (galvorix_TB_CORRENTISTADataProvider)Provider;
                return new galvorix_TB_CORRENTISTAItem(Provider_TB_CORRENTISTA.DataBaseName, new string[]
                {
                "COR_NOME",
                "COR_ID"
                });
            }
            else if (Provider == ComboBox4Provider)
            {
                Provider_TB_CENTRO_CUSTO = (galvorix_TB_CENTRO_CUSTODataProvider)Provider;
                return new galvorix_TB_CENTRO_CUSTOItem(Provider_TB_CENTRO_CUSTO.DataBaseName, new string[]
                {
                "CC_NOME",
                "CC_ID"
                });
            }
            else if (Provider == ComboBox6Provider)
            {
                Provider_TB_CONTA = (galvorix_TB_CONTADataProvider)Provider;
                return new galvorix_TB_CONTAItem(Provider_TB_CONTA.DataBaseName, new string[]
                {
                "CT_NOME",
                "CT_ID"
                });
            }

            return Provider.Item;
        }

        /// <summary>
        /// Produces a combo's display text from a lookup row. An unknown provider, or a row whose
        /// needed fields are null, yields an empty string rather than null.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            galvorix_CONS_CATEGORIADataProvider Provider_CONS_CATEGORIA;
            galvorix_TB_CORRENTISTADataProvider Provider_TB_CORRENTISTA;
            galvorix_TB_CENTRO_CUSTODataProvider Provider_TB_CENTRO_CUSTO;

            galvorix_TB_CONTADataProvider Provider_TB_CONTA;

            if (Provider == ComboBox11Provider)
            {
                Provider_CONS_CATEGORIA = (galvorix_CONS_CATEGORIADataProvider)Provider;
                // Both fields must be present; if either is null the method falls through to "".
                // For example, CAT_NOME "Rent" and GC_NOME "Fixed" give "Rent-Fixed", while
                // CAT_NOME "Rent" with a null GC_NOME gives "".
                if ((Item["CAT_NOME"].GetValue() != null && Item["GC_NOME"].GetValue() != null))
                {
                    return Item["CAT_NOME"].GetValue().ToString() + "-" + Item["GC_NOME"].GetValue().ToString();
                }
            }
            else if (Provider == ComboBox2Provider)
            {
                Provider_TB_CORRENTISTA = (galvorix_TB_CORRENTISTADataProvider)Provider;
                if (Item["COR_NOME"].GetValue() != null)
                {
                    return Item["COR_NOME"].GetValue().ToString() ?? "";
                }
            }
            else if (Provider == ComboBox4Provider)
            {
                Provider_TB_CENTRO_CUSTO = (galvorix_TB_CENTRO_CUSTODataProvider)Provider;
                if (Item["CC_NOME"].GetValue() != null)
                {
                    return Item["CC_NOME"].GetValue().ToString() ?? "";
                }
            }
            else if (Provider == ComboBox6Provider)
            {
                Provider_TB_CONTA = (galvorix_TB_CONTADataProvider)Provider;
                if (Item["CT_NOME"].GetValue() != null)
                {
                    return Item["CT_NOME"].GetValue().ToString() ?? "";
                }
            }
            return "";
        }



        /// <summary>
        /// Returns a lookup row's key value, untouched by any conversion. For a known provider a
        /// null key gives ""; an unknown provider gives null, unlike GetItemText, which returns ""
        /// in that case.
        /// </summary>
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            galvorix_CONS_CATEGORIADataProvider Provider_CONS_CATEGORIA;
            galvorix_TB_CORRENTISTADataProvider Provider_TB_CORRENTISTA;
            galvorix_TB_CENTRO_CUSTODataProvider Provider_TB_CENTRO_CUSTO;

            galvorix_TB_CONTADataProvider Provider_TB_CONTA;
            if (Provider == ComboBox11Provider)
            {
                Provider_CONS_CATEGORIA = (galvorix_CONS_CATEGORIADataProvider)Provider;
                if (Item["CAT_ID"].GetValue() != null)
                {
                    return Item["CAT_ID"].GetValue();
                }
                return "";
            }
            else if (Provider == ComboBox2Provider)
            {
                Provider_TB_CORRENTISTA = (galvorix_TB_CORRENTISTADataProvider)Provider;
                if (Item["COR_ID"].GetValue() != null)
                {
                    return Item["COR_ID"].GetValue();
                }
                return "";
            }
            else if (Provider == ComboBox4Provider)
            {
                Provider_TB_CENTRO_CUSTO = (galvorix_TB_CENTRO_CUSTODataProvider)Provider;
                if (Item["CC_ID"].GetValue() != null)
                {
                    return Item["CC_ID"].GetValue();
                }
                return "";
            }
            else if (Provider == ComboBox6Provider)
            {
                Provider_TB_CONTA = (galvorix_TB_CONTADataProvider)Provider;
                if (Item["CT_ID"].GetValue() != null)
                {
                    return Item["CT_ID"].GetValue();
                }
                return "";
            }
            return null;
        }

        /// <summary>
        /// No auxiliary tables are loaded for this page.
        /// </summary>
        public override void FillAuxiliarTables()
        {
        }

        /// <summary>
        /// Reports 1 no matter what the current record holds.
        /// </summary>
        public override int GetMaxProcessLanc()
        {
            return 1;
        }

        /// <summary>
        /// Asks the DAO for the current identity of LANC_ID in the main table, then positions the
        /// main provider on that row through the PK_TB_LANCAMENTO key.
        /// </summary>
        public override void GetTableIdentity()
        {
            MainProvider.DataProvider.FindRecord("PK_TB_LANCAMENTO", false, new string[]{
                MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "LANC_ID")
            });
        }

        /// <summary>
        /// No field gets a pre-insert process; every field name maps to an empty string.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            return "";
        }

        /// <summary>
        /// Builds all processes for the given position by calling the three-argument overload with
        /// an empty name.
        /// </summary>
        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }

        /// <summary>
        /// Builds the named process set and executes it only when the set is non-empty. Because the
        /// three-argument CreateProcess leaves Process empty, ExecuteProcess is not reached through
        /// this path.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName)
        {
            CreateProcess(ProcessName, false);
            List<Process> ProcessList = new List<Process>(this.Process.Values);
            if (ProcessList.Count > 0)
                DataProcessEntry.ExecuteProcess(ProcessList, MainProvider.DataProvider.Dao);
        }

        /// <summary>
        /// Passes -1 as the position when the caller gives none.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }

        /// <summary>
        /// Each call replaces Process with a new, empty dictionary, so any earlier processes are
        /// discarded and callers always see an empty set.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            string Tab = "";
            object KeyValue1 = "";
            object KeyValue2 = "";
            Process = new Dictionary<string, Process>(); // Contém os processos para serem executados.
            Process.Clear();
        }

        /// <summary>
        /// Likewise resets ReverseProcess to an empty dictionary on each call, whatever the
        /// position or situation.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            string Tab = "";
            object KeyValue1 = "";
            object KeyValue2 = "";
            ReverseProcess = new Dictionary<string, Process>(); // Contém os processos para serem executados.
            ReverseProcess.Clear();
            Dictionary<string, bool> ProcessExec = new Dictionary<string, bool>();
        }

        /// <summary>
        /// Entries is replaced with an empty dictionary for every command, and neither the
        /// insert/update branch nor the delete branch adds any entries.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
            if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update) // INCLUIR OU ALTERAR
            {

            }
            if (EntryCommand == EntryCommand.Delete) // EXCLUIR
            {
            }
        }

        /// <summary>
        /// Empties the given entry's item list; the installment count does not change the result.
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            Entry.EntryItems.Clear();
        }

        /// <summary>
        /// Loads a single lookup row by its key column and returns the provider's Item after
        /// FindRecord. A null or empty Value, a provider that is not one of the four lookups, or
        /// any exception gives null.
        /// </summary>
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {
            galvorix_CONS_CATEGORIADataProvider ComboCategoria = null;
            galvorix_TB_CORRENTISTADataProvider ComboCorentista = null;
            galvorix_TB_CENTRO_CUSTODataProvider ComboCustoDespesa = null;

            galvorix_TB_CONTADataProvider ComboTB_CONTA = null;

            try
            {

                DataAccessObject _dao = Provider.Dao;

                // Value is passed to FindRecord as a string, keyed by column name.
                if (Provider == ComboBox11Provider && !string.IsNullOrEmpty(Value))
                {
                    Provider.FindRecord(new Dictionary<string, object> { { "CAT_ID", Value } });
                    return Provider.Item;
                }
                if (Provider == ComboBox2Provider && !string.IsNullOrEmpty(Value))
                {
                    Provider.FindRecord(new Dictionary<string, object> { { "COR_ID", Value } });
                    return Provider.Item;
                }
                if (Provider == ComboBox4Provider && !string.IsNullOrEmpty(Value))
                {
                    Provider.FindRecord(new Dictionary<string, object> { { "CC_ID", Value } });
                    return Provider.Item;
                }

                if (Provider == ComboBox6Provider && !string.IsNullOrEmpty(Value))
                {
                    Provider.FindRecord(new Dictionary<string, object> { { "CT_ID", Value } });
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
        /// For the matching lookup, clears earlier parameters, optionally sets a text filter,
        /// requests up to 100 rows from offset 0, and loads them into the combo box. It returns
        /// true only when the query reported at least one row. For an unknown provider, or when any
        /// step throws, it returns false.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
        {
            int RowCount;
            DataTable dt;
            try
            {



                galvorix_CONS_CATEGORIADataProvider ComboCategoria = null;
                galvorix_TB_CORRENTISTADataProvider ComboCorentista = null;
                galvorix_TB_CENTRO_CUSTODataProvider ComboCustoDespesa = null;

                galvorix_TB_CONTADataProvider ComboTB_CONTA = null;


                DataAccessObject _dao = Provider.Dao;

                if (Provider == ComboBox11Provider)
                {
                    // Parameters are reset first so that a filter or order left over from an
                    // earlier fill does not carry into this query.
                    Provider.ResetParameters();

                    if (AllowFilter)
                    {
                        // Only trailing spaces are trimmed. With AllowFilter true and a null
                        // TextFilter, TrimEnd throws, and the outer catch turns that into a false
                        // result.
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        // The filter is matched against both category columns.
                        Provider.FilterFields = "CAT_NOME" + "," + "GC_NOME";
                    }
                    try
                    {
                        // Only the category lookup sets an explicit order, on the quoted CAT_NOME
                        // column. If quoting throws, the order is left as it is and filling
                        // continues.
                        Provider.OrderBy = Provider.Dao.PoeColAspas("CAT_NOME");
                    }
                    catch
                    { }


                    dt = Provider.SelectItems(0, 100, out RowCount);
                    // The text spec names CAT_NOME and GC_NOME, the same pair that GetItemText
                    // joins with a dash; CAT_ID becomes the item value.
                    Utility.FillComboBoxItems(ComboBox, 100, dt, "CAT_ID", " " + "CAT_NOME" + "#" + "-" + "GC_NOME");
                    // RowCount comes from SelectItems, so an empty match returns false even though
                    // the combo was still refilled.
                    return RowCount > 0;
                }
                if (Provider == ComboBox2Provider)
                {
                    Provider.ResetParameters();

                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "COR_NOME";
                    }

                    dt = Provider.SelectItems(0, 100, out RowCount);
                    Utility.FillComboBoxItems(ComboBox, 100, dt, "COR_ID", " " + "COR_NOME");
                    return RowCount > 0;
                }
                if (Provider == ComboBox4Provider)
                {
                    Provider.ResetParameters();

                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "CC_NOME";
                    }

                    dt = Provider.SelectItems(0, 100, out RowCount);
                    Utility.FillComboBoxItems(ComboBox, 100, dt, "CC_ID", " " + "CC_NOME");
                    return RowCount > 0;
                }

                if (Provider == ComboBox6Provider)
                {
                    Provider.ResetParameters();

                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "CT_NOME";
                    }

                    dt = Provider.SelectItems(0, 100, out RowCount);
                    Utility.FillComboBoxItems(ComboBox, 100, dt, "CT_ID", " " + "CT_NOME");
                    return RowCount > 0;
                }
            }
            catch
            {
            }
            // Reached when the provider matches no lookup or an exception was caught above.
            return false;
        }

        /// <summary>
        /// Fills a combo from a fixed item list, capped at 15 items. When filtering is on and the
        /// filter is non-empty, it keeps items whose text contains the filter, ignoring case
        /// through ToLower; for example "AB" keeps an item with text "tab". Otherwise the whole
        /// list is used.
        /// </summary>
        public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
            {
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
            }
            else
            {
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
            }
        }

        /// <summary>
        /// Adds no checks of its own: the item is valid exactly when no errors have been recorded
        /// on it.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return (ProviderItem.Errors.Count == 0);
        }
    }
}
