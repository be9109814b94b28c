/*
 * Backs a page that edits membros records in the galvorix database and lists them in a grid. The
 * constructor attaches a galvorix_membrosDataProvider to the supplied MainProvider and builds a
 * second membros provider for ComboBox1. It also creates the ListadeMembrosCelulaGrid provider,
 * whose SetRelationFields event is handled here. GetDataProviderItem, GetItemText, GetItemValue,
 * GetComboItem and FillCombo branch on which provider is passed and compare by reference, so the
 * combo logic applies only to the exact ComboBox1Provider instance. Combo entries use RolMembro as
 * the value and "RolMembro-Nome" as the text.
 */
namespace PROJETO.DataProviders
{
    using System.Data;
    using System.Collections.Generic;
    using Telerik.Web.UI;
    using System;
    using System.Diagnostics;
    using System.Web;
    using COMPONENTS.Data;
    
    
    /// <summary>
    /// Classe que prove a interface de dados para página PrvAlterarMembroCelula.
    /// </summary>
    
    
    public class PrvAlterarMembroCelulaPageProvider : GeneralProvider
    {
        
        /// <summary>
        /// Grid provider created in the constructor with this page as its parent.
        /// </summary>
        public ListadeMembrosCelulaGridGridDataProvider ListadeMembrosCelulaGridProvider;

        /// <summary>
        /// Lookup provider for ComboBox1; it reads membros with no key name and is tagged with its
        /// own alias name.
        /// </summary>
        public galvorix_membrosDataProvider ComboBox1Provider;
        
        #region Construtores
        public PrvAlterarMembroCelulaPageProvider(IGeneralDataProvider Provider)
        {
            // Seta o Provider principal, que é o dataprovider do detalhe
            MainProvider = Provider;
            // Define o provedor de dados principal
            MainProvider.DataProvider = new galvorix_membrosDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_membros", "PrvAlterarMembroCelula");
            // Links the main data provider back to this page; the combo provider gets the same
            // link below.
            MainProvider.DataProvider.PageProvider = this;
            // Define o provedor de dados ComboBox1
            ComboBox1Provider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "", "PrvAlterarMembroCelula_ComboBox1ProviderAlias");
            ComboBox1Provider.PageProvider = this;
            // Routes the combo provider's parameter creation through the shared
            // GeneralCreatingParameters handler.
            ComboBox1Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            // Define os provedores de dados dos GRIDs
            ListadeMembrosCelulaGridProvider = new ListadeMembrosCelulaGridGridDataProvider(this);
            // Routes the grid's relation-field setup to the handler below.
            ListadeMembrosCelulaGridProvider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(this.ListadeMembrosCelulaGridProvider_SetRelationFields);
        }
        #endregion

        #region MetodosInternos
        
        private void ListadeMembrosCelulaGridProvider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            // Any exception raised while loading the item or resetting the aliases is discarded,
            // so the grid continues without an error.
            try
            {
                // When no item is loaded yet, one is read from the page controls, so the grid has
                // a current member to relate to.
                if((MainProvider.DataProvider.Item == null))
                {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                }
                // The grid's aliases are replaced by an empty dictionary, so no values carry over
                // from an earlier row.
                ListadeMembrosCelulaGridProvider.AliasVariables = new Dictionary<string, object>();
            }
            catch (Exception )
            {
            }
        }
        #endregion
        
        #region Métodos Abstratos
        
        /// <summary>
        /// Método para passar a Entity para o Provider.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // Compared by reference: the main provider gets a full membros item, ComboBox1 gets an
            // item built with only RolMembro and Nome, and any other provider gets its own current
            // Item back.
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_membrosItem(MainProvider.DatabaseName);
            }
            else if (Provider == this.ComboBox1Provider)
            {
                return new galvorix_membrosItem(Provider.DataBaseName, new string[] {
                            "RolMembro",
                            "Nome"});
            }
            else
            {
                return Provider.Item;
            }
        }
        
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == this.ComboBox1Provider)
            {
                if((Item["RolMembro"].GetValue() != null) && (Item["Nome"].GetValue() != null))
                {
                    // For RolMembro 12 and Nome "Centro" the text is "12-Centro"; if either value
                    // is null, or the provider is not ComboBox1, the text is empty.
                    return Item["RolMembro"].GetValue().ToString() + "-" + Item["Nome"].GetValue().ToString();
                }
            }
            return "";
        }
        
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == this.ComboBox1Provider)
            {
                if((Item["RolMembro"].GetValue() != null))
                {
                    return Item["RolMembro"].GetValue();
                }
                // A ComboBox1 row without RolMembro yields an empty string, while other providers
                // get null, so callers can tell the two cases apart.
                return "";
            }
            return null;
        }
        
        public override void FillAuxiliarTables()
        {
        }
        
        public override int GetMaxProcessLanc()
        {
            return 1;
        }
        
        /// <summary>
        /// Método para retornar o identificador do registro atual.
        /// </summary>
        public override void GetTableIdentity()
        {
            // Asks the Dao for the identity value of RolMembro in the main table, then loads that
            // record through the PK_membros key.
            MainProvider.DataProvider.FindRecord("PK_membros", false, new string[] {
                        MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "RolMembro")});
        }
        
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            string BeforeInsert = "";
            return BeforeInsert;
        }
        
        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }
        
        /// <summary>
        /// Executa apenas o processo passado por parametro.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName)
        {
            // Builds only the named process (AllProcess false, Pos -1), copies the results out of
            // the Process dictionary and runs them against the main provider's Dao; when no
            // processes are built, nothing is executed.
            this.CreateProcess(ProcessName, false);
            List<Process> Processos = new List<Process>(this.Process.Values);
            if(Processos.Count > 0)
                DataProcessEntry.ExecuteProcess(Processos, MainProvider.DataProvider.Dao);
        }
        
        /// <summary>
        /// Gera os datavalues.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }
        
        /// <summary>
        /// Gera os datavalues.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            string KeyValue = "";
            object AuxValue = "";
            object Value = "";
            // Process is replaced on every call, so ExecuteSingleProcess sees only what this call
            // adds.
            Process = new Dictionary<string, Process>();
            Process.Clear();
            GeneralDataProviderItem UpdateItem;
        }
        
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            string KeyValue = "";
            object AuxValue = "";
            object Value = "";
            // ReverseProcess is replaced on every call.
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
            Dictionary<string, bool> ReverseCalcs = new Dictionary<string, bool>();
        }
        
        /// <summary>
        /// Gera as entries.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            // Entries starts empty for every command.
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
            if(EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
            {
            }
            else if(EntryCommand == EntryCommand.Delete)
            {
            }
        }
        
        /// <summary>
        /// Cria os items para uma parcela da entry
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            // Existing items of the entry are removed before the installment is rebuilt.
            Entry.EntryItems.Clear();
            string Account = "";
            string HistoricID = Entry.Title;
        }
        #endregion

        #region Combo
        /// <summary>
        /// Recuperar o item da tabela que corresponda ao valor passado.
        /// </summary>
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {
            try
            {
                COMPONENTS.Data.DataAccessObject Dao = Provider.Dao;

                // Only ComboBox1 is resolved, and only for a non-empty value, which is matched
                // against RolMembro; "12", for example, looks up member 12 and returns the
                // provider's Item. Any other case, or an exception, returns null.
                if (Provider == ComboBox1Provider && !String.IsNullOrEmpty(Value))
                {
                    Provider.FindRecord(new Dictionary<string, object>() { {"RolMembro", Value} });
                    return Provider.Item;
                }
            }
            catch
            {
            }
            return null;
        }
        
        /// <summary>
        /// Método que preenche o combo de acordo com o GeneralDataProvider passado por parâmetro.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
        }
        
        /// <summary>
        /// Método que preenche o combo de acordo com o GeneralDataProvider passado por parâmetro e filtra com os campos que contem ClientFilters
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
        {
            // Errors during the fill are discarded and reported as false, the same result as for
            // an unknown provider.
            try
            {
                COMPONENTS.Data.DataAccessObject Dao = Provider.Dao;

                if (Provider == ComboBox1Provider)
                {
                    // Parameters are reset before the optional filter is applied, so a filter from
                    // an earlier fill does not carry over.
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        // TrimEnd with an empty array removes trailing white space, so "ana  "
                        // filters as "ana" across RolMembro and Nome.
                        Provider.FiltroAtual = TextFilter.TrimEnd(new char[] { });
                        Provider.FilterFields = "RolMembro,Nome";
                    }
                    int ItemCount;
                    // ItemCount receives the row count reported by the query.
                    DataTable Values = Provider.SelectItems(0, 100, out ItemCount);
                    bool Retorno = Utility.FillComboBoxItems(ComboBox, 100, Values, "RolMembro", " RolMembro#-Nome", false);
                    // The result is whether the query counted any rows, not the value returned by
                    // FillComboBoxItems.
                    return ItemCount > 0;
                }
            }
            catch
            {
            }
            return false;
        }
        
        /// <summary>
        /// Método que preenche o combo de acordo com o ComboBoxDataItem passado por parâmetro.
        /// </summary>
        public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            // Filtering applies only when it is allowed and the text is non-empty; matching is a
            // lower-cased substring test, so "jo" matches "João". The value 15 is passed in both
            // branches.
            if ((AllowFilter && !String.IsNullOrEmpty(TextFilter)))
            {
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(o=>o.Text.ToLower().Contains(TextFilter.ToLower())));
            }
            else
            {
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
            }
        }
        #endregion

        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            // An item is valid only when its Errors collection is empty.
            bool bReturn = ProviderItem.Errors.Count == 0;
            
            return bReturn;
        }
    }
}
