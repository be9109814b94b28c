/*
 * Backs two data-entry pages and one grid with data providers that load, filter, validate and
 * write records. The user/cost-centre page provider wraps a main provider for the login-user
 * table. It fills a cost-centre combo and writes insert-time values, storing the chosen cost
 * centre encrypted in the user's OBS column. Its grid provider copies each row's columns into
 * alias variables and decrypts that OBS value to look up the matching cost centre. The events page
 * provider validates start date, end date and name, fills a district combo, and takes codIgreja
 * from an auxiliary igreja provider. When the events logo still holds a "~/" path, it uploads the
 * file and writes the returned value back to the record.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;
using Telerik.Reporting;
using PROJETO.DataProviders;
using System.Collections.ObjectModel;
using System.Data.Common;
using Telerik.Web.UI;
using Newtonsoft.Json.Linq;

namespace PROJETO.DataProviders
{
    /// <summary>Realiza a comunicação com os atributos da página CadastrarUserCentroCustoPage.</summary>
    public class PrvCadastrarUserCentroCustoPagePageProvider : GeneralProvider
    {
        /// <summary>
        /// Created in the constructor, which subscribes to its SetRelationFields event so the grid
        /// receives the parent record's user name and login.
        /// </summary>
        public CadastrarUserCentroCustoPage_Grid1GridDataProvider CadastrarUserCentroCustoPage_Grid1Provider;
        /// <summary>
        /// Compared by reference in GetDataProviderItem, GetItemText, GetItemValue, GetComboItem
        /// and FillCombo, so only this exact instance gets the cost-centre behaviour.
        /// </summary>
        public galvorix_TB_CENTRO_CUSTODataProvider ComboBox1Provider;
        /// <summary>
        /// Order matters: MainProvider must be assigned first, because the login-user data provider
        /// is built from its TableName and DatabaseName. The combo and grid providers are created
        /// afterwards so they hang off the same MainProvider.
        /// </summary>
        public PrvCadastrarUserCentroCustoPagePageProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            // The "LOGIN_USER_PK" index named here is the one GetTableIdentity later searches
            // with.
            MainProvider.DataProvider = new galvorix_TB_LOGIN_USERDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "LOGIN_USER_PK", "PrvCadastrarUserCentroCustoPage");
            // Links the data provider back to this page provider.
            MainProvider.DataProvider.PageProvider = this;

            // No index name is given; the last argument is the alias the combo provider is known
            // by.
            ComboBox1Provider = new galvorix_TB_CENTRO_CUSTODataProvider(MainProvider, "TB_CENTRO_CUSTO", "galvorix", "", "PrvCadastrarUserCentroCustoPage_ComboBox1ProviderAlias");
            ComboBox1Provider.PageProvider = this;
            // Hooks the shared parameter-creation handler so the combo provider builds its query
            // parameters the standard way.
            ComboBox1Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
            
            CadastrarUserCentroCustoPage_Grid1Provider = new CadastrarUserCentroCustoPage_Grid1GridDataProvider(this);
            // Each time the grid needs relation fields, the handler below refreshes them from the
            // current parent record.
            CadastrarUserCentroCustoPage_Grid1Provider.SetRelationFields += CadastrarUserCentroCustoPage_Grid1Provider_SetRelationFields;
        }
        
        /// <summary>
        /// Builds a fresh alias dictionary for the grid holding the parent's LOGIN_USER_NAME and
        /// LOGIN_USER_LOGIN. Any exception, such as a missing column, is swallowed. In that case
        /// the grid may be left with an empty or partly filled dictionary.
        /// </summary>
        void CadastrarUserCentroCustoPage_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            try
            {
                // When no parent record is loaded yet, the item is read from the page controls
                // instead, so the aliases reflect what the user has typed.
                if (MainProvider.DataProvider.Item == null)
                {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                }
                // A new dictionary replaces the old one, so aliases from a previous parent record
                // never linger.
                CadastrarUserCentroCustoPage_Grid1Provider.AliasVariables = new Dictionary<string, object>();
                CadastrarUserCentroCustoPage_Grid1Provider.AliasVariables.Add("LOGIN_USER_NAMEField", MainProvider.DataProvider.Item["LOGIN_USER_NAME"].Value);
                CadastrarUserCentroCustoPage_Grid1Provider.AliasVariables.Add("LOGIN_USER_LOGINField", MainProvider.DataProvider.Item["LOGIN_USER_LOGIN"].Value);
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Item factory. The main data provider gets an empty login-user item. The cost-centre
        /// combo gets an item limited to the two columns the combo reads. Any other provider gets
        /// its own current Item back.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_TB_LOGIN_USERItem(MainProvider.DatabaseName);
            }
            else if (Provider == ComboBox1Provider)
            {
                // Only CC_NOME and CC_ID are requested, exactly the columns GetItemText and
                // GetItemValue read.
                return new galvorix_TB_CENTRO_CUSTOItem(Provider.DataBaseName, new string[] { "CC_NOME", "CC_ID" });
            }
            return Provider.Item;
        }
        
        /// <summary>
        /// Display text for a cost-centre combo entry is CC_NOME. Other providers, or a null name,
        /// yield an empty string.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == ComboBox1Provider) 
            {
                if (Item["CC_NOME"].GetValue() != null)
                {
                    return Item["CC_NOME"].GetValue().ToString();
                }
            }
            return "";
        }
        
        /// <summary>
        /// Combo value is CC_ID. A null id in the cost-centre combo yields "", while any other
        /// provider yields null, so callers can tell the two cases apart.
        /// </summary>
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == ComboBox1Provider) 
            {
                if (Item["CC_ID"].GetValue() != null)
                {
                    return Item["CC_ID"].GetValue();
                }
                return "";
            }
            return null;
        }
        
        public override void FillAuxiliarTables()
        {
        }
        
        public override int GetMaxProcessLanc()
        {
            return 2;
        }
        
        /// <summary>
        /// Re-positions the main provider after a save by searching the LOGIN_USER_PK index with
        /// the formatted LOGIN_USER_LOGIN value. The login is the key used to find the record.
        /// </summary>
        public override void GetTableIdentity()
        {
            MainProvider.DataProvider.FindRecord("LOGIN_USER_PK", false, MainProvider.DataProvider.Item["LOGIN_USER_LOGIN"].GetFormattedValue());
        }
        
        /// <summary>
        /// Supplies SQL literals for fields set at insert time. LOGIN_GROUP_NAME and
        /// LOGIN_USER_PASSWORD get fixed text constants, and LOGIN_USER_OBS gets the selected combo
        /// value encrypted. Any other field name yields an empty string.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName) 
        {
            if (FieldName == "LOGIN_GROUP_NAME") 
            {
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", "joQGzoTKTsgMTMA==").GetFormattedValue(), FieldType.Text);
            }
            else if (FieldName == "LOGIN_USER_PASSWORD") 
            {
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", "KSFn==").GetFormattedValue(), FieldType.Text);
            }
            else if (FieldName == "LOGIN_USER_OBS") 
            {
                // The ComboBox1Field alias holds the chosen CC_ID. It is encrypted with
                // Crypt.Encripta into a memo literal, and the grid's SetParametersValues reverses
                // it with Crypt.Decripta to find the cost centre.
                return MainProvider.DataProvider.Dao.ToSql(new MemoField("", Crypt.Encripta(AliasVariables["ComboBox1Field"].ToString())).GetFormattedValue(), FieldType.Memo);
            }
            return ""; 
        }
        
        /// <summary>
        /// Runs the all-process pass for position Pos by delegating to the three-argument overload
        /// with an empty name.
        /// </summary>
        public override void CreateProcess(int Pos) 
        {
            CreateProcess("", true, Pos);
        }
        
        /// <summary>
        /// Builds the processes for one name, then executes them against the main DAO only if any
        /// were created. With the CreateProcess below, the dictionary is empty, so nothing is
        /// executed.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName)
        {
            CreateProcess(ProcessName, false);
            List<Process> Processes = new List<Process>(Process.Values);

            if (Processes.Count > 0)
                DataProcessEntry.ExecuteProcess(Processes, MainProvider.DataProvider.Dao);
        }
        
        public void CreateProcess(string ProcessName, bool AllProcess) 
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }
        
        /// <summary>
        /// Replaces Process with a new empty dictionary. No process is added for this page,
        /// whatever name, flag or position is passed.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos) 
        {
            string FilterExpression = "";
            object Value = "";
            object ValueFile = "";
            Process = new Dictionary<string, Process>();
            Process.Clear();
        }

        /// <summary>
        /// ReverseProcess is replaced by an empty dictionary, so no reverse process exists for this
        /// page.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            string FilterExpression = "";
            object Value = "";
            object ValueFile = "";
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
            Dictionary<string, bool> MaxProcessLanc = new Dictionary<string, bool>();
        }

        /// <summary>
        /// Entries is replaced by an empty dictionary for every command. Neither branch adds
        /// anything.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
            if (EntryCommand == PROJETO.DataProviders.EntryCommand.Insert || EntryCommand == PROJETO.DataProviders.EntryCommand.Update)
            {

            }
            else if (EntryCommand == PROJETO.DataProviders.EntryCommand.Delete)
            {

            }
        }
        /// <summary>
        /// Removes all items from the given entry before anything else reads it.
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            Entry.EntryItems.Clear();
            
            string ParentEntryTitle = Entry.Title;
        }

        /// <summary>
        /// Looks up the cost-centre record for a combo value. It sets the active-status filter,
        /// then finds the row by CC_ID and returns the provider's Item. It returns null for other
        /// providers, for a null or empty value, or when anything throws.
        /// </summary>
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {
            try
            {
                DataAccessObject Dao = Provider.Dao;
                if (Provider == ComboBox1Provider)
                {
                    if (!string.IsNullOrEmpty(Value))
                    {
                        try
                        {
                            // Builds a "Status = true" condition using the DAO's column quoting
                            // and boolean literal. Its own try block lets the lookup go ahead even
                            // if building the filter fails.
                            Provider.FiltroAtual = Provider.Dao.PoeColAspas("Status") + " = " + Provider.Dao.ToSql("1", FieldType.Boolean, true);
                        }
                        catch { }
                        // Traz o item selecionado
                        Provider.FindRecord(new Dictionary<string, object>
                        {
                            { "CC_ID", Value }
                        });
                        return Provider.Item;
                    }
                }
            }
            catch { }
            return null;
        }
        
        /// <summary>
        /// Convenience overload that passes no client fields.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
        }
        
        /// <summary>
        /// Fills the cost-centre combo from the database. Parameters are reset and the optional
        /// text filter is applied on CC_NOME. The status condition is added, then rows 0 to 100 are
        /// loaded into the combo with CC_ID as value and CC_NOME as text. The page size is the
        /// fixed 100 rather than NumberOfItems.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
        {
            try
            {
                DataAccessObject Dao = Provider.Dao;
                if (Provider == ComboBox1Provider)
                {
                    // Clears parameters left from an earlier lookup, such as GetComboItem's,
                    // before a new list is built.
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        // Trailing spaces the user typed are cut, so "Sul  " filters the same as
                        // "Sul".
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "CC_NOME";
                    }

                    try
                    {
                        // The status condition goes into StartFilter, kept apart from the user's
                        // text in FiltroAtual.
                        Provider.StartFilter = Provider.Dao.PoeColAspas("Status") + " = " + Provider.Dao.ToSql("1", FieldType.Boolean, true);
                    }
                    catch { }
                    int TotalRecords;
                    System.Data.DataTable Items = Provider.SelectItems(0, 100, out TotalRecords);
                    bool ItemsFilled = Utility.FillComboBoxItems(ComboBox, 100, Items, "CC_ID", " CC_NOME", false);
                    // The result depends on TotalRecords, not ItemsFilled. For example, a filter
                    // that matches 0 rows returns false even though the combo call ran.
                    return TotalRecords > 0;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// In-memory variant: when filtering is on and text is given, items whose text contains it
        /// case-insensitively are kept. For example, "sul" matches "Zona SUL". Otherwise the whole
        /// list is passed on, with 15 as the count argument.
        /// </summary>
        public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
            {
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(delegate(RadComboBoxDataItem c) { return c.Text.ToLower().Contains(TextFilter.ToLower()); }));
            }
            return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
        }
        
        /// <summary>
        /// Valid only when no errors were recorded. This page adds no checks of its own.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return ProviderItem.Errors.Count == 0;
        }
    }
    
    /// <summary>Realiza a comunicação com os atributos da grid CadastrarUserCentroCustoPage_Grid1.</summary>
    public class CadastrarUserCentroCustoPage_Grid1GridDataProvider : GeneralGridProvider
    {
        /// <summary>
        /// Typed copies of the row's columns. InitializeAlias sets each one together with the alias
        /// entry of the same name.
        /// </summary>
        public string LOGIN_USER_NAMEField;
        public string LOGIN_USER_LOGINField;
        public string LOGIN_GROUP_NAMEField;
        public string LOGIN_USER_PASSWORDField;
        public string LOGIN_USER_OBSField;

        /// <summary>
        /// Typed backing field. The DataProvider setter casts with "as", so assigning a provider of
        /// another type stores null.
        /// </summary>
        private galvorix_TB_LOGIN_USERDataProvider _DataProvider;

        /// <summary>
        /// Set by the constructor and replaced by RefreshParentProvider.
        /// </summary>
        public PrvCadastrarUserCentroCustoPagePageProvider ParentPageProvider;
        
        /// <summary>
        /// Looks up the cost centre linked to the current row, using the CC_ID decrypted from
        /// LOGIN_USER_OBS.
        /// </summary>
        public galvorix_TB_CENTRO_CUSTODataProvider Grid1_TB_CENTRO_CUSTOProvider;


        public override int GetMaxProcessLanc()
        {
            return 2;
        }
        
        public override GeneralDataProvider DataProvider
        {
            get { return _DataProvider; }
            // Anything that is not a login-user data provider becomes null here.
            set { _DataProvider = value as galvorix_TB_LOGIN_USERDataProvider; }
        }
        
        public override string TableName
        {
            get
            {
                return "TB_LOGIN_USER";
            }
        }
        
        public override string DatabaseName
        {
            get
            {
                return "galvorix";
            }
        }
        
        public override string FormID
        {
			get
            {
                return "36497";
            }
        }
        
        public override void SetOldParameters(GeneralDataProviderItem Item)
        { 
        }
        
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return ProviderItem.Errors.Count == 0;
        }
        
        /// <summary>
        /// The grid acts as its own MainProvider. DataProvider must be assigned before
        /// MainProvider.DataProvider is used on the next lines.
        /// </summary>
        public CadastrarUserCentroCustoPage_Grid1GridDataProvider(PrvCadastrarUserCentroCustoPagePageProvider ParentProvider)
        {
            ParentPageProvider = ParentProvider;
            // The name "CadastrarUserCentroCustoPage_Grid1" given here is what GetDataProviderItem
            // matches on.
            DataProvider = new galvorix_TB_LOGIN_USERDataProvider(this, TableName, DatabaseName, "LOGIN_USER_PK", "CadastrarUserCentroCustoPage_Grid1");
            MainProvider = this;
            MainProvider.DataProvider.PageProvider = this;

	        // The "PK_TB_CENTRO_CUSTO" index name is what SetParametersValues checks before
	        // setting CC_ID.
	        Grid1_TB_CENTRO_CUSTOProvider = new galvorix_TB_CENTRO_CUSTODataProvider(MainProvider, "TB_CENTRO_CUSTO", "galvorix", "PK_TB_CENTRO_CUSTO", "TB_CENTRO_CUSTO");
            // Gives the cost-centre provider the same data access object as the grid's main
            // provider.
            Grid1_TB_CENTRO_CUSTOProvider.Dao = MainProvider.DataProvider.Dao;
        }
        
        /// <summary>
        /// Typed wrapper. The "as" cast returns null if the factory produced something other than a
        /// login-user item.
        /// </summary>
        public galvorix_TB_LOGIN_USERItem GetDataProviderItem()
        {
            return GetDataProviderItem(MainProvider.DataProvider) as galvorix_TB_LOGIN_USERItem;
        }
        
        /// <summary>
        /// Dispatches by provider name and type, not by instance. The grid's own provider gets a
        /// login-user item, and any cost-centre provider gets a cost-centre item. Every other
        /// provider gets null.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider.Name == "CadastrarUserCentroCustoPage_Grid1")
            {
                return new galvorix_TB_LOGIN_USERItem(DatabaseName);
            }
            else if (Provider is galvorix_TB_CENTRO_CUSTODataProvider)
            {
                return new galvorix_TB_CENTRO_CUSTOItem("galvorix");
            }
            return null;
        }

        public override void FillAuxiliarTables()
        {
            // Parameters must be set before the select, so the lookup uses the CC_ID decrypted for
            // the current row.
            MainProvider.SetParametersValues(Grid1_TB_CENTRO_CUSTOProvider);
            // Positions on the first matching record, so the provider's Item holds the cost centre
            // for this row.
            Grid1_TB_CENTRO_CUSTOProvider.SelectItem(1, FormPositioningEnum.First);
        }

        public override void SetParametersValues(GeneralDataProvider Provider)
        {
            try
            {
            	// Only the grid's cost-centre provider, when opened on its primary-key index, is
            	// given a CC_ID. A missing alias or a decryption failure is swallowed and leaves
            	// the parameter unchanged.
            	if (Provider == Grid1_TB_CENTRO_CUSTOProvider && Provider.IndexName == "PK_TB_CENTRO_CUSTO")
                {
                    // Reverses the Crypt.Encripta applied when the page inserted LOGIN_USER_OBS,
                    // recovering the CC_ID chosen in the combo.
                    Provider.Parameters["CC_ID"].Parameter.SetValue(Crypt.Decripta(AliasVariables["LOGIN_USER_OBSField"].ToString()));
                }
            }
            catch { }
        }

        public override void RefreshParentProvider(GeneralProvider ParentProvider)
        {
            // The cast throws InvalidCastException if the parent is not this page provider type.
            ParentPageProvider = (PrvCadastrarUserCentroCustoPagePageProvider)ParentProvider;
        }
        
        /// <summary>
        /// Copies five columns of the row into the typed fields and the alias dictionary,
        /// converting with the current culture, then reloads the linked cost centre.
        /// Convert.ToString turns a null column value into an empty string rather than null.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            if (AliasVariables == null)
            {
                AliasVariables = new Dictionary<string, object>();
            }

            LOGIN_USER_NAMEField = Convert.ToString(Item["LOGIN_USER_NAME"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            // Updating an existing key instead of calling Add avoids the duplicate-key exception
            // Dictionary.Add throws when the same row is processed again.
            if (AliasVariables.ContainsKey("LOGIN_USER_NAMEField"))
            {
                AliasVariables["LOGIN_USER_NAMEField"] = LOGIN_USER_NAMEField;
            }
            else 
            {
                AliasVariables.Add("LOGIN_USER_NAMEField", LOGIN_USER_NAMEField);
            }

            LOGIN_USER_LOGINField = Convert.ToString(Item["LOGIN_USER_LOGIN"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("LOGIN_USER_LOGINField"))
            {
                AliasVariables["LOGIN_USER_LOGINField"] = LOGIN_USER_LOGINField;
            }
            else 
            {
                AliasVariables.Add("LOGIN_USER_LOGINField", LOGIN_USER_LOGINField);
            }
            
            LOGIN_GROUP_NAMEField = Convert.ToString(Item["LOGIN_GROUP_NAME"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("LOGIN_GROUP_NAMEField"))
            {
                AliasVariables["LOGIN_GROUP_NAMEField"] = LOGIN_GROUP_NAMEField;
            }
            else 
            {
                AliasVariables.Add("LOGIN_GROUP_NAMEField", LOGIN_GROUP_NAMEField);
            }

            LOGIN_USER_PASSWORDField = Convert.ToString(Item["LOGIN_USER_PASSWORD"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("LOGIN_USER_PASSWORDField"))
            {
                AliasVariables["LOGIN_USER_PASSWORDField"] = LOGIN_USER_PASSWORDField;
            }
            else 
            {
                AliasVariables.Add("LOGIN_USER_PASSWORDField", LOGIN_USER_PASSWORDField);
            }

            // This alias must be stored before FillAuxiliarTables runs, because
            // SetParametersValues decrypts it to get the cost-centre id.
            LOGIN_USER_OBSField = Convert.ToString(Item["LOGIN_USER_OBS"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("LOGIN_USER_OBSField"))
            {
                AliasVariables["LOGIN_USER_OBSField"] = LOGIN_USER_OBSField;
            }
            else 
            {
                AliasVariables.Add("LOGIN_USER_OBSField", LOGIN_USER_OBSField);
            }
            
            // Runs last, once every alias is current, so the cost-centre lookup matches this row.
            FillAuxiliarTables();

        }
        
        /// <summary>
        /// Re-finds the saved row by its login through the LOGIN_USER_PK index, the same way the
        /// page provider does.
        /// </summary>
        public override void GetTableIdentity()
        {
            MainProvider.DataProvider.FindRecord("LOGIN_USER_PK", false, MainProvider.DataProvider.Item["LOGIN_USER_LOGIN"].GetFormattedValue());
        }
        
        /// <summary>
        /// The grid overrides no field values at insert time.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName) 
        {
            return "";
        }

        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }
        
        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }
        
        /// <summary>
        /// No process is added, but the aliases and the linked cost centre are refreshed from the
        /// current row. Callers therefore get up-to-date aliases after any CreateProcess call.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            string FilterExpression = "";
            object Value = "";
            object ValueFile = "";
            Process = new Dictionary<string, Process>();
            Process.Clear();

            InitializeAlias(MainProvider.DataProvider.Item);
        }

        /// <summary>
        /// Delegates to the named overload, which leaves ReverseProcess empty.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            CreateReverseProcess("", true, Pos, SituationProcess);
        }

        public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
        {
            string FilterExpression = "";
            object Value = "";
            object ValueFile = "";
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
            Dictionary<string, bool> MaxProcessLanc = new Dictionary<string, bool>();
        }
       
        /// <summary>
        /// Entries always ends up empty, whatever the command.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {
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
            
            string ParentEntryTitle = Entry.Title;
        }
    }
    
    /// <summary>Realiza a comunicação com os atributos da página Eventos.</summary>
    public class PrvEventosPageProvider : GeneralProvider
    {
        
        /// <summary>
        /// Auxiliary provider whose current Item supplies "codigo", which CreateProcessBeforeInsert
        /// writes to codIgreja.
        /// </summary>
        public galvorix_igrejaDataProvider AUX_igrejaProvider;
        /// <summary>
        /// District combo provider, compared by reference in the combo and item methods.
        /// </summary>
        public galvorix_distritoDataProvider ComboBox1Provider;
        public PrvEventosPageProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            // The "PK_eventosGeral" index is the one GetTableIdentity searches.
            MainProvider.DataProvider = new galvorix_eventosGeralDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_eventosGeral", "PrvEventos");
            MainProvider.DataProvider.PageProvider = this;

            AUX_igrejaProvider = new galvorix_igrejaDataProvider(MainProvider, "igreja", "galvorix", "", "AUX_igreja");
            // Unlike the auxiliary provider, the combo provider is linked to this page provider
            // and given the general parameter handler.
            ComboBox1Provider = new galvorix_distritoDataProvider(MainProvider, "distrito", "galvorix", "", "PrvEventos_ComboBox1ProviderAlias");
            ComboBox1Provider.PageProvider = this;
            ComboBox1Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
            
        }
        /// <summary>
        /// Item factory. The main provider gets an events item and the combo gets a district item
        /// limited to its two columns. Any other provider gets its own current Item.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_eventosGeralItem(MainProvider.DatabaseName);
            }
            else if (Provider.Name == "AUX_igreja")
            {
                return new galvorix_igrejaItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            }
            else if (Provider == ComboBox1Provider)
            {
                return new galvorix_distritoItem(Provider.DataBaseName, new string[] { "Distrito", "Distrito_Nome" });
            }
            return Provider.Item;
        }

        /// <summary>
        /// Text is "Distrito-Distrito_Nome", for example "12-Centro", and only when both values are
        /// non-null. Otherwise it is an empty string.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == ComboBox1Provider) 
            {
                if (Item["Distrito"].GetValue() != null)
                {
                    if (Item["Distrito_Nome"].GetValue() != null)
                    {
                        return Item["Distrito"].GetValue().ToString() + "-" + Item["Distrito_Nome"].GetValue().ToString();
                    }
                }
            }
            return "";
        }
        
        /// <summary>
        /// Combo value is Distrito. A null value gives "" for this combo, while any other provider
        /// gives null.
        /// </summary>
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == ComboBox1Provider) 
            {
                if (Item["Distrito"].GetValue() != null)
                {
                    return Item["Distrito"].GetValue();
                }
                return "";
            }
            return null;
        }
        
        public override void FillAuxiliarTables()
        {
            //Este comando serve para manter o DAO sempre o mesmo na página toda
            MainProvider.SetParametersValues(AUX_igrejaProvider);
            // Shared after parameters are set, so the selection below runs on the page's DAO.
            AUX_igrejaProvider.Dao = MainProvider.DataProvider.Dao;
            // Positions on the first matching igreja record, which becomes the source of codIgreja
            // at insert.
            AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false);
        }
        
        public override int GetMaxProcessLanc()
        {
            return 2;
        }
        
        public override void GetTableIdentity()
        {
            // After an insert, reads the identity value generated for column "id" and finds that
            // record through the PK_eventosGeral index.
            MainProvider.DataProvider.FindRecord("PK_eventosGeral", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id"));
        }
        
        /// <summary>
        /// Supplies insert-time SQL for two fields. "Evento" is filled from nomeEventoField only
        /// when EventoField is empty, otherwise it falls through and returns "". "codIgreja" always
        /// comes from the auxiliary igreja record.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName) 
        {
            if (FieldName == "Evento") 
            {
                if (!ServerValidation.CheckNotEmpty(AliasVariables["EventoField"])) 
                {
                    return MainProvider.DataProvider.Dao.ToSql(new MemoField("", AliasVariables["nomeEventoField"]).GetFormattedValue(), FieldType.Memo);
                }
            }
            if (FieldName == "codIgreja") 
            {
                // FixValue<string> is applied to the igreja code before it is wrapped as a text
                // literal, so it depends on FillAuxiliarTables having positioned
                // AUX_igrejaProvider.
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_igrejaProvider.Item["codigo"].GetValue())).GetFormattedValue(), FieldType.Text);
            }
            return ""; 
        }
        
        public override void CreateProcess(int Pos) 
        {
            CreateProcess("", true, Pos);
        }

        /// <summary>
        /// For example, ExecuteSingleProcess("logo_processo") becomes
        /// CreateProcess("logo_processo", false, -1). That qualifies through the name, so a pending
        /// logo upload is run against the main DAO.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName)
        {
            CreateProcess(ProcessName, false);
            List<Process> Processes = new List<Process>(Process.Values);

            if (Processes.Count > 0)
                DataProcessEntry.ExecuteProcess(Processes, MainProvider.DataProvider.Dao);
        }
        
        public void CreateProcess(string ProcessName, bool AllProcess) 
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }
        
        /// <summary>
        /// Builds the logo-upload process, which runs only when PageNumber is above 0 and either
        /// the name is "logo_processo" or this is the all-process pass at position 0.
        /// CreateProcess(0) qualifies, while CreateProcess(1) does not.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos) 
        {
            string FilterExpression = "";
            object Value = "";
            object ValueFile = "";
            Process = new Dictionary<string, Process>();
            Process.Clear();

            if (MainProvider.DataProvider.PageNumber > 0 && ((ProcessName == "logo_processo" || (AllProcess && Pos == 0))))
            {
                // Only a value starting with "~/", an application-relative path, triggers an
                // upload. After the upload, the returned value replaces it.
                if (((string)MainProvider.DataProvider.Item["LogoEvento"].GetValue()).StartsWith("~/")) 
                {
                    ValueFile = UploadFile();
                    // The item is updated before the SQL value is built, so the record in memory
                    // and the UPDATE hold the same value.
                    MainProvider.DataProvider.Item["LogoEvento"].SetValue(ValueFile);
                    Value = MainProvider.DataProvider.Dao.ToSql(MainProvider.DataProvider.Item["LogoEvento"].GetFormattedValue(), FieldType.Text);
                    // Restricts the update to the current record.
                    FilterExpression = MainProvider.DataProvider.ProviderFilterExpression();
                    // Targets column LogoEvento of table eventosGeral, with both names quoted by
                    // the DAO.
                    Process logo_processo = new Process(MainProvider.DataProvider.Dao.PoeColAspas("eventosGeral"), MainProvider.DataProvider.Dao.PoeColAspas("LogoEvento"), Value, FilterExpression, 0, false);
                    Process.Add("logo_processo585515", logo_processo);
                }
            }
        }

        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            string FilterExpression = "";
            object Value = "";
            object ValueFile = "";
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
            Dictionary<string, bool> MaxProcessLanc = new Dictionary<string, bool>();
        }

        public override void CreateEntries(EntryCommand EntryCommand)
        {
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
            
            string ParentEntryTitle = Entry.Title;
        }

        /// <summary>
        /// Finds a district by its Distrito value and returns the provider's Item. No status filter
        /// is applied here, unlike the cost-centre lookup. It returns null for other providers, for
        /// an empty value, or on any exception.
        /// </summary>
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {
            try
            {
                DataAccessObject Dao = Provider.Dao;
                if (Provider == ComboBox1Provider)
                {
                    if (!string.IsNullOrEmpty(Value))
                    {
                        // Traz o item selecionado
                        Provider.FindRecord(new Dictionary<string, object>
                        {
                            { "Distrito", Value }
                        });
                        return Provider.Item;
                    }
                }
            }
            catch { }
            return null;
        }
        
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
        }
        
        /// <summary>
        /// Fills the district combo. The text filter searches both Distrito and Distrito_Nome, rows
        /// 0 to 100 are loaded, and the result is true when any record matched. The text template
        /// names both columns, in step with GetItemText.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
        {
            try
            {
                DataAccessObject Dao = Provider.Dao;
                if (Provider == ComboBox1Provider)
                {
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "Distrito,Distrito_Nome";
                    }

                    int TotalRecords;
                    System.Data.DataTable Items = Provider.SelectItems(0, 100, out TotalRecords);
                    bool ItemsFilled = Utility.FillComboBoxItems(ComboBox, 100, Items, "Distrito", " Distrito#-Distrito_Nome", false);
                    return TotalRecords > 0;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Same in-memory, case-insensitive substring filter as the cost-centre page.
        /// </summary>
        public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
            {
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(delegate(RadComboBoxDataItem c) { return c.Text.ToLower().Contains(TextFilter.ToLower()); }));
            }
            return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
        }
        
        /// <summary>
        /// Runs three independent required-field checks: start date, end date and event name. Each
        /// failure adds an error keyed by its control. A missing alias throws and is treated as
        /// empty. For example, with DataIni set and DataFim absent, one
        /// "ServerValidationError:DatePicker2" error is added and the method returns false.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            bool Result = false;

            try
            {
                // Result is reassigned before each check, so one failure does not carry over to
                // the next field.
                Result = ServerValidation.CheckNotEmpty(AliasVariables["DataIniField"]);
            }
            catch (Exception)
            {
                Result = false;
            }
            
            if (!Result)
            {
                ProviderItem.Errors.Add("ServerValidationError:DatePicker1", "DataIni não pode ser vazio!");
            }
            
            try
            {
                Result = ServerValidation.CheckNotEmpty(AliasVariables["DataFimField"]);
            }
            catch (Exception)
            {
                Result = false;
            }
            
            if (!Result)
            {
                ProviderItem.Errors.Add("ServerValidationError:DatePicker2", "DataFim não pode ser vazio!");
            }
            
            try
            {
                Result = ServerValidation.CheckNotEmpty(AliasVariables["nomeEventoField"]);
            }
            catch (Exception)
            {
                Result = false;
            }
            
            if (!Result)
            {
                ProviderItem.Errors.Add("ServerValidationError:RadTextBox1", "nomeEvento não pode ser vazio!");
            }
            
            // Errors added by other code before this call also make the record invalid.
            return ProviderItem.Errors.Count == 0;
        }
        
        /// <summary>
        /// Return a string com a URL do arquivo salvo no S3.
        /// </summary>
        /// <returns></returns>
        private string UploadFile()
        {
            // Holds the application-relative path that CreateProcess has just checked for the "~/"
            // prefix.
            string Url = MainProvider.DataProvider.Item["LogoEvento"].GetFormattedValue(); // Servidor
            // Name is the formatted id, then codIgreja, then the source file's extension, with
            // MapPath resolving "~/" to a physical path. For example, id "15", codIgreja "A3" and
            // "~/tmp/logo.png" give "15A3.png".
            string Filename = MainProvider.DataProvider.Item["id"].GetFormattedValue() + MainProvider.DataProvider.Item["codIgreja"].GetFormattedValue() + new System.IO.FileInfo(System.Web.HttpContext.Current.Server.MapPath(Url)).Extension;
            // CreateProcess stores the returned string in LogoEvento.
            return S3Image.UploadFile("LogoEvento35063", Url, Filename, "secretaria", 300, 300, true);
        }
    }
}
