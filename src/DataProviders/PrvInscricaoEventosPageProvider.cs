/*
 * Backs the event registration page by binding the page's main provider to the registrations
 * table, building lookup providers for events, members and churches, and feeding the page's combo
 * boxes and a child grid. The constructor must run first, since the other members read the
 * providers it creates. Before an insert, FillAuxiliarTables positions the event, member and
 * church lookups through the main provider's data access object, and CreateProcessBeforeInsert
 * then turns fields of those lookup rows into SQL literals for copied columns. Combo text, values
 * and lookups are chosen by comparing the provider reference against ComboBox1Provider or
 * CBRolMembroProvider.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml.XPath;
using COMPONENTS.Data;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
    /// <summary>
    /// Summary description for PrvInscricaoEventosPageProvider
    /// </summary>
    public class PrvInscricaoEventosPageProvider : GeneralProvider
    {
        /// <summary>
        /// Child grid provider; its SetRelationFields event is wired in the constructor so the grid
        /// receives the master record's field values.
        /// </summary>
        public InscricaoEventosPage_Grid1GridDataProvider InscricaoEventosPage_Grid1Provider;

        /// <summary>
        /// DataProviders usados como Tabelas Auxiliares
        /// </summary>
        public galvorix_eventosGeralDataProvider AUX_eventosGeralProvider;
        public galvorix_membrosDataProvider AUX_membrosProvider;
        public galvorix_igrejaDataProvider AUX_igrejaProvider;
        
        /// <summary>
        /// Providers para ComboBox
        /// </summary>
        public galvorix_eventosGeralDataProvider ComboBox1Provider;
        /// <summary>
        /// Member combo lookup; GetItemValue takes its value from RolMembro, and GetItemText builds
        /// its text from RolMembro and Nome.
        /// </summary>
        public galvorix_membrosDataProvider CBRolMembroProvider;
        /// <summary>
        /// Builds a new list on every read, taking display texts from the page's local resources by
        /// its app-relative path, so MainProvider must be the System.Web.UI.Page; the stored values
        /// stay Apoio or Participante whatever the localized text.
        /// </summary>
        public List<RadComboBoxDataItem> ComboBox3Items
        {
            get
            {
                return new List<RadComboBoxDataItem>
                {
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem3").ToString(), "Apoio"),
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem4").ToString(), "Participante")
                };
            }
        }
        /// <summary>
        /// Status choices; texts come from resources GComboBoxItem1 and GComboBoxItem2, while the
        /// stored values are preInscrito and Inscrito.
        /// </summary>
        public List<RadComboBoxDataItem> ComboBox4Items
        {
            get
            {
                return new List<RadComboBoxDataItem>
                {
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem1").ToString(), "preInscrito"),
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem2").ToString(), "Inscrito")
                };
            }
        }
        /// <summary>
        /// Five payment method choices, each with a fixed stored value independent of its localized
        /// text.
        /// </summary>
        public List<RadComboBoxDataItem> ComboBox2Items
        {
            get
            {
                return new List<RadComboBoxDataItem>
                {
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem5").ToString(), "Pix"),
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem6").ToString(), "Debito"),
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem7").ToString(), "Credito"),
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem8").ToString(), "Dinheiro"),
                    new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem9").ToString(), "Boleto")
                };
            }
        }
        
        /// <summary>
        /// Order matters: MainProvider is set first because every provider built below takes it as
        /// base page, and the main data provider gets this object as PageProvider so its callbacks,
        /// such as GetDataProviderItem, reach this class.
        /// </summary>
        public PrvInscricaoEventosPageProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            
            MainProvider.DataProvider = new galvorix_inscritosEventosGeralDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_inscritosEventosGeral", "PrvInscricaoEventos");
            MainProvider.DataProvider.PageProvider = this;
            
            // Auxiliary lookups are named AUX_*, and GetDataProviderItem matches them by that name
            // rather than by reference.
            AUX_eventosGeralProvider = new galvorix_eventosGeralDataProvider(MainProvider, "eventosGeral", "galvorix", "PK_eventosGeral", "AUX_eventosGeral");
            AUX_membrosProvider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "PK_membros", "AUX_membros");
            // Unlike the events and members lookups, the church lookup is created with an empty
            // index name.
            AUX_igrejaProvider = new galvorix_igrejaDataProvider(MainProvider, "igreja", "galvorix", "", "AUX_igreja");
            
            // Combo providers get this object as page provider plus the shared
            // GeneralCreatingParameters handler, and the combo methods match them by reference.
            ComboBox1Provider = new galvorix_eventosGeralDataProvider(MainProvider, "eventosGeral", "galvorix", "", "PrvInscricaoEventos_ComboBox1ProviderAlias");
            ComboBox1Provider.PageProvider = this;
            ComboBox1Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);

            CBRolMembroProvider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "", "PrvInscricaoEventos_CBRolMembroProviderAlias");
            CBRolMembroProvider.PageProvider = this;
            CBRolMembroProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);

            // The grid provider is built last and takes this page provider.
            InscricaoEventosPage_Grid1Provider = new InscricaoEventosPage_Grid1GridDataProvider(this);
            InscricaoEventosPage_Grid1Provider.SetRelationFields += InscricaoEventosPage_Grid1Provider_SetRelationFields;            
        }

        /// <summary>
        /// Copies seven master fields into the grid's AliasVariables, each keyed by the field name
        /// plus Field, so Status becomes StatusField. If no master item is loaded yet, it is first
        /// read from the page controls. The dictionary is replaced on each call, so the Add calls
        /// never meet keys from an earlier run. Any exception, such as a missing field, stops the
        /// copying with the variables added so far kept and is not rethrown.
        /// </summary>
        private void InscricaoEventosPage_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            try
            {
                // Passagem de parametro(s) da mestra para a espelho
                if (MainProvider.DataProvider.Item == null)
                {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                }
                InscricaoEventosPage_Grid1Provider.AliasVariables = new Dictionary<string, object>();
                InscricaoEventosPage_Grid1Provider.AliasVariables.Add("valor_pagoField", MainProvider.DataProvider.Item["valor_pago"].Value);
                InscricaoEventosPage_Grid1Provider.AliasVariables.Add("idEventoField", MainProvider.DataProvider.Item["idEvento"].Value);
                InscricaoEventosPage_Grid1Provider.AliasVariables.Add("RolMembroField", MainProvider.DataProvider.Item["RolMembro"].Value);
                InscricaoEventosPage_Grid1Provider.AliasVariables.Add("IdentificadorField", MainProvider.DataProvider.Item["Identificador"].Value);
                InscricaoEventosPage_Grid1Provider.AliasVariables.Add("StatusField", MainProvider.DataProvider.Item["Status"].Value);
                InscricaoEventosPage_Grid1Provider.AliasVariables.Add("forma_pagamentoField", MainProvider.DataProvider.Item["forma_pagamento"].Value);
                InscricaoEventosPage_Grid1Provider.AliasVariables.Add("data_pagamentoField", MainProvider.DataProvider.Item["data_pagamento"].Value);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Picks the item type for a provider: the main provider by reference, auxiliary ones by
        /// Name, and combo ones by reference, with each combo item limited to the two columns its
        /// text and value need. Any other provider gets its current Item back.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_inscritosEventosGeralItem(MainProvider.DatabaseName);
            }
            else if (Provider.Name == "AUX_eventosGeral")
            {
                return new galvorix_eventosGeralItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            }
            else if (Provider.Name == "AUX_membros")
            {
                return new galvorix_membrosItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            } 
            else if (Provider.Name == "AUX_igreja")
            {
                return new galvorix_igrejaItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            } 
            else if (Provider == ComboBox1Provider)
            {
                return new galvorix_eventosGeralItem(Provider.DataBaseName, new string[]{"nomeEvento","id"});;
            }
            else if (Provider == CBRolMembroProvider)
            {
                return new galvorix_membrosItem(Provider.DataBaseName, new string[]{"RolMembro","Nome"});;
            } 
            else
            {
                return Provider.Item;
            }
        }
        
        /// <summary>
        /// The event combo text is nomeEvento. The member text joins RolMembro and Nome with a
        /// hyphen, so RolMembro 12 and Nome N give "12-N". A null part, or any other provider,
        /// yields an empty string.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == ComboBox1Provider)
            {
                if (Item["nomeEvento"].GetValue() != null)
                {
                    return Item["nomeEvento"].GetValue().ToString();
                }
            }
            else if (Provider == CBRolMembroProvider)
            {
                if (Item["RolMembro"].GetValue() != null && Item["Nome"].GetValue() != null)
                {
                    return Item["RolMembro"].GetValue().ToString() + "-" + Item["Nome"].GetValue().ToString();
                }
            }
            return "";
        }
        
        /// <summary>
        /// The combo value is the key column: id for events and RolMembro for members. A null key
        /// gives an empty string, while any other provider gives null.
        /// </summary>
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == ComboBox1Provider)
            {
                if (Item["id"].GetValue() != null)
                {
                    return Item["id"].GetValue();
                }
                else
                {
                    return "";
                }
            }
            else if (Provider == CBRolMembroProvider)
            {
                if (Item["RolMembro"].GetValue() != null)
                {
                    return Item["RolMembro"].GetValue();
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Must run before CreateProcessBeforeInsert, which reads these lookups' Item. Each lookup
        /// receives the main provider's parameter values and shares its data access object before
        /// selecting position 1 from the first record. The church lookup passes false as the last
        /// argument, unlike the other two.
        /// </summary>
        public override void FillAuxiliarTables()
        {
            // Preencher campos auxiliares 
            MainProvider.SetParametersValues(AUX_eventosGeralProvider);
            AUX_eventosGeralProvider.Dao = MainProvider.DataProvider.Dao;
            AUX_eventosGeralProvider.SelectItem(1, FormPositioningEnum.First, true);
            
            MainProvider.SetParametersValues(AUX_membrosProvider);
            AUX_membrosProvider.Dao = MainProvider.DataProvider.Dao;
            AUX_membrosProvider.SelectItem(1, FormPositioningEnum.First, true);
            
            MainProvider.SetParametersValues(AUX_igrejaProvider);
            AUX_igrejaProvider.Dao = MainProvider.DataProvider.Dao;
            AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false);
            
        }
        
        /// <summary>
        /// Fixed value 4 handed to the base provider.
        /// </summary>
        public override int GetMaxProcessLanc()
        {
            return 4;
        }

        /// <summary>
        /// After an insert, reads the identity generated for the id column of the main table and
        /// positions the main provider on that record through the NK_inscritosEventosGeralIdUnico
        /// index.
        /// </summary>
        public override void GetTableIdentity()
        {
            MainProvider.DataProvider.FindRecord("NK_inscritosEventosGeralIdUnico", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName,"id"));
        }

        /// <summary>
        /// Returns an SQL literal for a column filled from lookup data during an insert, or an
        /// empty string for any other name. Each value is wrapped in a field of its type,
        /// formatted, and passed to the DAO's ToSql, so the lookups must already be loaded by
        /// FillAuxiliarTables.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            switch (FieldName)
            {
                case "Evento":
                    return MainProvider.DataProvider.Dao.ToSql(new MemoField("", Utility.FixValue<string>(AUX_eventosGeralProvider.Item["nomeEvento"].GetValue())).GetFormattedValue(""), FieldType.Memo);
                case "Nome":
                    return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_membrosProvider.Item["Nome"].GetValue())).GetFormattedValue(""), FieldType.Text);
                case "CreatedAt":
                    // CreatedAt uses the current environment date in the select command's date
                    // format.
                    return MainProvider.DataProvider.Dao.ToSql(new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDate).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.Date);
                 case "Igreja":
                    // Igreja takes the church's codigo column, not a name.
                    return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_igrejaProvider.Item["codigo"].GetValue())).GetFormattedValue(""), FieldType.Text);
                 case "Nascimento":
                    return MainProvider.DataProvider.Dao.ToSql(new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, Utility.FixValue<DateTime>(AUX_membrosProvider.Item["Nascimento"].GetValue())).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.Date);
                case "Contato":
                    return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_membrosProvider.Item["TelCelular"].GetValue())).GetFormattedValue(""), FieldType.Text);
                case "Email":
                    return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_membrosProvider.Item["Email"].GetValue())).GetFormattedValue(""), FieldType.Text);
                case "participante":
                    // participante is always the constant Membro, whatever the lookups hold.
                    return MainProvider.DataProvider.Dao.ToSql(new TextField("", "Membro").GetFormattedValue(""), FieldType.Text);
                case "Distrito":
                    // Distrito is read as a double and written through an integer field typed
                    // Numeric.
                    return MainProvider.DataProvider.Dao.ToSql(new IntegerField("", Utility.FixValue<double>(AUX_membrosProvider.Item["Distrito"].GetValue())).GetFormattedValue(""), FieldType.Numeric);
                 default:
                     return "";
            }
        }

        /// <summary>
        /// Builds every process at position Pos with no name filter.
        /// </summary>
        public override void CreateProcess(int Pos) 
        {
            CreateProcess("", true, Pos);
        }

        /// <summary>
        /// Builds only the named process, then runs whatever Process holds against the main DAO;
        /// nothing runs when Process is empty.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName)
        {
            CreateProcess(ProcessName, false);
            List<Process> Prc = new List<Process>(Process.Values);
            if (Prc.Count > 0) DataProcessEntry.ExecuteProcess(Prc, MainProvider.DataProvider.Dao);  
        }

        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);  
        }
        
        /// <summary>
        /// Replaces Process with a new empty dictionary and adds no process to it, so Process is
        /// empty after the call.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            string _table = "";
            object _keyField = "";
            object _keyValue = "";

            Process = new Dictionary<string, Process>(); Process.Clear();

            GeneralDataProviderItem RefItem; 
        }

        /// <summary>
        /// Replaces ReverseProcess with a new empty dictionary in the same way.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            string _table = "";
            object _keyField = "";
            object _keyValue = "";

            ReverseProcess = new Dictionary<string, Process>(); ReverseProcess.Clear();

            Dictionary<string, bool> _processedTables = new Dictionary<string, bool>();
        }

        /// <summary>
        /// Resets Entries; neither the insert/update branch nor the delete branch adds an entry.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            Entries = new Dictionary<string, Entry>(); Entries.Clear();

            if (EntryCommand == PROJETO.DataProviders.EntryCommand.Insert || EntryCommand == PROJETO.DataProviders.EntryCommand.Update)
            {
            }
            else if (EntryCommand == PROJETO.DataProviders.EntryCommand.Delete)
            {
            }
        }

        /// <summary>
        /// Clears the entry's items; no title is matched, so the entry stays empty.
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            Entry.EntryItems.Clear();
            object _directionayGroup = "";
            switch (Entry.Title)
            {
                  
            }
        }

        /// <summary>
        /// Finds the combo record whose key equals Value, by id for events and by RolMembro for
        /// members, and returns the provider's Item after FindRecord. A null or empty Value, any
        /// other provider, or any exception returns null.
        /// </summary>
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {
            try
            {
                DataAccessObject _Dao = Provider.Dao;
    
                if (Provider == ComboBox1Provider && !string.IsNullOrEmpty(Value))
                {
                   Provider.FindRecord(new Dictionary<string, object> { { "id", Value } });
                   return Provider.Item;
                }
                else if (Provider == CBRolMembroProvider && !string.IsNullOrEmpty(Value))
                {
                   Provider.FindRecord(new Dictionary<string, object> { { "RolMembro", Value } });
                   return Provider.Item;
                }
     
            }
            catch
            {
            }
            return null;
        }
        /// <summary>
        /// Overload without client fields; passes null for them.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
        }

        /// <summary>
        /// Resets the provider's parameters, optionally filters on the trimmed text over the listed
        /// columns, reads up to 100 rows from offset 0 and loads them into the combo with a cap of
        /// 100, regardless of NumberOfItems. Returns true when the record count is above zero, not
        /// the fill result. An unknown provider or any exception gives false.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
        {
            try
            {
                DataAccessObject _Dao = Provider.Dao;
     
     
                if (Provider == ComboBox1Provider)
                {
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        // TrimEnd drops only trailing spaces, so "Congresso " filters as
                        // "Congresso" while leading spaces stay. A null TextFilter with
                        // AllowFilter set throws here and ends in the catch, returning false.
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "nomeEvento";
                    }

                    System.Data.DataTable _Items = Provider.SelectItems(0, 100, out int _RecCount);
                    
                    bool _Result = Utility.FillComboBoxItems(ComboBox, 100, _Items, "id", " nomeEvento", false);
                    
                    return (_RecCount > 0);
                }
                else if (Provider == CBRolMembroProvider)
                {
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        // The member filter searches both RolMembro and Nome, so typing a roll
                        // number or a name both match.
                        Provider.FilterFields = "RolMembro,Nome";
                    }

                    System.Data.DataTable _Items = Provider.SelectItems(0, 100, out int _RecCount);
                    
                    bool _Result = Utility.FillComboBoxItems(ComboBox, 100, _Items, "RolMembro", " RolMembro#-Nome", false);
                    
                    return (_RecCount > 0);
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Filters the static items by a substring match on lowercased text, so a filter "de" keeps
        /// any item whose text contains "de" or "De". An empty or null filter keeps all items. At
        /// most 15 are loaded.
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
        /// The item is valid only when it has no recorded errors; no checks are added here.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return ProviderItem.Errors.Count == 0;
        }
    }
}
