/*
 * Connects a page-level provider over TB_CENTRO_CUSTO to a grid provider over TB_CORRENTISTA. The
 * page constructor builds the main data provider, creates the grid provider and subscribes to its
 * SetRelationFields event. That handler loads the page item from the controls when none is set,
 * then resets the grid's AliasVariables. The grid copies each column of its current TB_CORRENTISTA
 * item into typed public fields and into AliasVariables in InitializeAlias, which its
 * CreateProcess runs on MainProvider.DataProvider.Item. Both providers build their own item type
 * in GetDataProviderItem, find a new row by identity in GetTableIdentity, and pass Validate only
 * when the item has no errors.
 */
namespace PROJETO.DataProviders
{
    using System;
    using System.Collections.Generic;

    using System.Data;

    using COMPONENTS.Data;
    using System.Globalization;

    /// <summary>
    /// Page provider whose MainProvider reads and writes TB_CENTRO_CUSTO rows and which owns one
    /// grid provider for TB_CORRENTISTA rows.
    /// </summary>
    public class PrvCCListaPrestadorServicoPageProvider : GeneralProvider
    {
        /// <summary>
        /// Created in the constructor and never replaced here; the SetRelationFields handler resets
        /// its AliasVariables.
        /// </summary>
        public listacorrentista_GridCORGridDataProvider listacorrentista_GridCORProvider;

        /// <summary>
        /// MainProvider must be assigned first, because the next line reads its TableName and
        /// DatabaseName. PageProvider is pointed back at this page so the data provider can reach
        /// it. The grid is created afterwards and only then subscribed to.
        /// </summary>
        public PrvCCListaPrestadorServicoPageProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            // GetDataProviderItem recognises this instance by reference, so replacing
            // MainProvider.DataProvider later makes it return Provider.Item instead of a new
            // galvorix_TB_CENTRO_CUSTOItem.
            MainProvider.DataProvider = new galvorix_TB_CENTRO_CUSTODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_CENTRO_CUSTO", "PrvCCListaPrestadorServico");
            MainProvider.DataProvider.PageProvider = this;
            listacorrentista_GridCORProvider = new listacorrentista_GridCORGridDataProvider(this);
            listacorrentista_GridCORProvider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(listacorrentista_GridCORProvider_SetRelationFields);

        }

        /// <summary>
        /// Any exception is swallowed. If LoadItemFromControl throws, the page item stays null and
        /// the grid's AliasVariables keep their earlier contents, because the reset comes after the
        /// load.
        /// </summary>
        void listacorrentista_GridCORProvider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            try
            {
                if (MainProvider.DataProvider.Item == null)
                {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                }
                // A fresh dictionary discards every alias stored by earlier InitializeAlias calls.
                // InitializeAlias then refills the same instance, because it only allocates when
                // the dictionary is null.
                listacorrentista_GridCORProvider.AliasVariables = new Dictionary<string, object>();
                
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Compares by reference. The page's own data provider gets a new
        /// galvorix_TB_CENTRO_CUSTOItem for MainProvider.DatabaseName. Any other provider gets its
        /// current Item back, which may be null.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_TB_CENTRO_CUSTOItem(MainProvider.DatabaseName);
            }
            else return Provider.Item;
        }
        /// <summary>
        /// Supplies no display text: every provider and item yields an empty string.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            return "";
        }
        /// <summary>
        /// Supplies no value: every provider and item yields null.
        /// </summary>
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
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
        /// Asks the DAO for the identity value of CC_ID in MainProvider.TableName, then positions
        /// the data provider on the row with that key through the PK_TB_CENTRO_CUSTO index.
        /// </summary>
        public override void GetTableIdentity()
        {
            MainProvider.DataProvider.FindRecord("PK_TB_CENTRO_CUSTO", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "CC_ID"));
        }

        #region CreateProcessBeforeInsert
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            
            return "";
        }
        #endregion

        #region CreateProcess
        /// <summary>
        /// Builds every process (empty name, AllProcess true) for the given position.
        /// </summary>
        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }

        /// <summary>
        /// Builds the processes with AllProcess false and copies Process.Values into a list.
        /// ExecuteProcess runs against the main DAO only when that list has at least one entry.
        /// With CreateProcess below adding none, the list stays at zero and ExecuteProcess is not
        /// reached.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName)
        {
            CreateProcess(ProcessName, false);
            List<Process> lst = new List<Process>(Process.Values);

            if (lst.Count > 0)
                DataProcessEntry.ExecuteProcess(lst, MainProvider.DataProvider.Dao);

        }

        /// <summary>
        /// Passes -1 as the position.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);

        }

        /// <summary>
        /// Process gets a new dictionary on every call, so processes from a previous call never
        /// carry over. No entries are added after that.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            string strDescription = "";
            object pValue = "";
            object pValue_2 = "";
            Process = new Dictionary<string, Process>();
            Process.Clear();
            GeneralDataProviderItem item;
        }
        #endregion

        #region CreateReverseProcess
        /// <summary>
        /// ReverseProcess is replaced with a new dictionary and no reverse processes are added,
        /// whatever Pos or SituationProcess is.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {

            
            string strDescription = "";
            object pValue = "";
            object pValue_2 = "";
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
            Dictionary<string, bool> Validation = new Dictionary<string, bool>();
        }
        #endregion

        #region CreateEntries
        /// <summary>
        /// Entries is replaced on every call. The Insert/Update branch and the Delete branch both
        /// add nothing, so Entries holds zero entries for every command.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
            if ((EntryCommand == EntryCommand.Insert) || (EntryCommand == EntryCommand.Update))
            {

                
            }
            else if (EntryCommand == EntryCommand.Delete)
            {

            }
        }

        /// <summary>
        /// Dereferences Entry at once, so a null Entry throws NullReferenceException before
        /// anything else runs.
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            Entry.EntryItems.Clear();
            string LancamentoID = "";
            string ent_type = Entry.Title;
        }
        #endregion

        #region Validate
        /// <summary>
        /// Validity rests only on errors already recorded on the item; no rule of its own adds any.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {

            return ProviderItem.Errors.Count == 0;
        }
        #endregion

    }

    /// <summary>
    /// Grid provider for TB_CORRENTISTA rows shown under the page. It is its own MainProvider and
    /// keeps a back-reference to the page that created it.
    /// </summary>
    public class listacorrentista_GridCORGridDataProvider : GeneralGridProvider
    {
        #region Declaration of AliasVariables
        /// <summary>
        /// Each of these twelve fields is overwritten by InitializeAlias from the column of the
        /// same name without the Field suffix. Each is also stored in AliasVariables under its own
        /// field name, for example key COR_NOMEField.
        /// </summary>
        public string COR_NOMEField;
        public DateTime COR_NASCIMENTOField;
        public string COR_EMAILField;
        public string COR_TELEFONEField;
        public long COR_IDField;
        public string COR_TIPO_DOCField;
        public string COR_NUM_DOCField;
        public string COR_ENDERECOField;
        public string COR_BAIRROField;
        public string COR_CIDADEField;
        public string COR_TIPOField;
        public long CC_IDField;
        #endregion

        /// <summary>
        /// Typed backing store for DataProvider. It is null until the constructor assigns it.
        /// </summary>
        private galvorix_TB_CORRENTISTADataProvider _DataProvider;

        /// <summary>
        /// Set by the constructor and replaced by RefreshParentProvider.
        /// </summary>
        public PrvCCListaPrestadorServicoPageProvider ParentPageProvider;

        #region MaxProcess
        public override int GetMaxProcessLanc()
        {
            return 1;
        }
        #endregion

        #region DataProvider
        /// <summary>
        /// The setter converts with as, so assigning a provider of any other type stores null, and
        /// the getter then returns null.
        /// </summary>
        public override GeneralDataProvider DataProvider
        {
            get { return _DataProvider; }
            set { _DataProvider = value as galvorix_TB_CORRENTISTADataProvider; }
        }
        #endregion
        #region Table

        public override string TableName
        {
            get { return "TB_CORRENTISTA"; }
        }
        public override string DatabaseName
        {
            get { return "galvorix"; }
        }
        #endregion

        #region FormID
        /// <summary>
        /// Fixed identifier returned for this grid.
        /// </summary>
        public override string FormID
        {
            get { return "36499"; }
        }
        #endregion

        #region SetOldParameters
        public override void SetOldParameters(GeneralDataProviderItem Item)
        {

        }
        #endregion

        #region Validate
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {

            return ProviderItem.Errors.Count == 0;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// DataProvider must be assigned before MainProvider = this, because the last line reads
        /// MainProvider.DataProvider, which is this grid's own _DataProvider. The name
        /// listacorrentista_GridCOR is what GetDataProviderItem matches on.
        /// </summary>
        public listacorrentista_GridCORGridDataProvider(PrvCCListaPrestadorServicoPageProvider ParentProvider)
        {
            ParentPageProvider = ParentProvider;
            DataProvider = new galvorix_TB_CORRENTISTADataProvider(this, TableName, DatabaseName, "PK_TB_CORRENTISTA", "listacorrentista_GridCOR");
            MainProvider = this;
            MainProvider.DataProvider.PageProvider = this;
        }
        #endregion

        #region GetDataProviderItem()
        /// <summary>
        /// Typed shortcut over the override below. The as cast yields null whenever the override
        /// returns null.
        /// </summary>
        public galvorix_TB_CORRENTISTAItem GetDataProviderItem()
        {
            return GetDataProviderItem(MainProvider.DataProvider) as galvorix_TB_CORRENTISTAItem;
        }
        #endregion
        #region GetDataProviderItem(Provider)
        /// <summary>
        /// Matches by provider Name rather than by reference. Any provider with a different name
        /// gets null, unlike the page provider, which falls back to Provider.Item.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider.Name == "listacorrentista_GridCOR")
            {

                return new galvorix_TB_CORRENTISTAItem(DatabaseName);

            }
            return null;
        }
        #endregion

        #region RefreshParentProvider
        /// <summary>
        /// The cast throws InvalidCastException for a GeneralProvider that is not a
        /// PrvCCListaPrestadorServicoPageProvider. A null argument is stored as null.
        /// </summary>
        public override void RefreshParentProvider(GeneralProvider ParentProvider)
        {
            this.ParentPageProvider = (PrvCCListaPrestadorServicoPageProvider)ParentProvider;
        }
        #endregion

        #region InitializeAlias
        /// <summary>
        /// Item must not be null, or the first indexer access throws NullReferenceException. The
        /// dictionary is allocated only when missing, and each key is updated if present and added
        /// otherwise, so repeated calls never hit Add's duplicate-key ArgumentException.
        /// Conversions use CurrentCulture, so text values are parsed by the server's culture
        /// settings.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            if (AliasVariables == null)
            {
                AliasVariables = new Dictionary<string, object>();
            }
            // Convert.ToString returns an empty string when GetValue yields null, so this field is
            // never null after the call.
            COR_NOMEField = (Convert.ToString((Item["COR_NOME"].GetValue()), CultureInfo.CurrentCulture));

            if (AliasVariables.ContainsKey("COR_NOMEField"))
            {
                AliasVariables["COR_NOMEField"] = COR_NOMEField;
            }
            else
            {
                AliasVariables.Add("COR_NOMEField", COR_NOMEField);
            }
            // A null value converts to DateTime.MinValue. A text value is parsed with the current
            // culture's date pattern, so the same string can give different dates under different
            // cultures.
            COR_NASCIMENTOField = (Convert.ToDateTime((Item["COR_NASCIMENTO"].GetValue()), CultureInfo.CurrentCulture));

            if (AliasVariables.ContainsKey("COR_NASCIMENTOField"))
            {
                AliasVariables["COR_NASCIMENTOField"] = COR_NASCIMENTOField;
            }
            else
            {
                AliasVariables.Add("COR_NASCIMENTOField", COR_NASCIMENTOField);
            }
            COR_EMAILField = (Convert.ToString((Item["COR_EMAIL"].GetValue()), CultureInfo.CurrentCulture));

            if (AliasVariables.ContainsKey("COR_EMAILField"))
            {
                AliasVariables["COR_EMAILField"] = COR_EMAILField;
            }
            else
            {
                AliasVariables.Add("COR_EMAILField", COR_EMAILField);
            }
            COR_TELEFONEField = (Convert.ToString((Item["COR_TELEFONE"].GetValue()), CultureInfo.CurrentCulture));

            if (AliasVariables.ContainsKey("COR_TELEFONEField"))
            {
                AliasVariables["COR_TELEFONEField"] = COR_TELEFONEField;
            }
            else
            {
                AliasVariables.Add("COR_TELEFONEField", COR_TELEFONEField);
            }
            // Convert.ToInt64 turns null into 0 and rounds a fractional numeric value to the
            // nearest even integer: 2.5 gives 2 and 3.5 gives 4.
            COR_IDField = (Convert.ToInt64((Item["COR_ID"].GetValue()), CultureInfo.CurrentCulture));

            if (AliasVariables.ContainsKey("COR_IDField"))
            {
                AliasVariables["COR_IDField"] = COR_IDField;
            }
            else
            {
                AliasVariables.Add("COR_IDField", COR_IDField);
            }
            COR_TIPO_DOCField = (Convert.ToString((Item["COR_TIPO_DOC"].GetValue()), CultureInfo.CurrentCulture));

            if (AliasVariables.ContainsKey("COR_TIPO_DOCField"))
            {
                AliasVariables["COR_TIPO_DOCField"] = COR_TIPO_DOCField;
            }
            else
            {
                AliasVariables.Add("COR_TIPO_DOCField", COR_TIPO_DOCField);
            }
            COR_NUM_DOCField = (Convert.ToString((Item["COR_NUM_DOC"].GetValue()), CultureInfo.CurrentCulture));

            if (AliasVariables.ContainsKey("COR_NUM_DOCField"))
            {
                AliasVariables["COR_NUM_DOCField"] = COR_NUM_DOCField;
            }
            else
            {
                AliasVariables.Add("COR_NUM_DOCField", COR_NUM_DOCField);
            }
            COR_ENDERECOField = (Convert.ToString((Item["COR_ENDERECO"].GetValue()), CultureInfo.CurrentCulture));

            if (AliasVariables.ContainsKey("COR_ENDERECOField"))
            {
                AliasVariables["COR_ENDERECOField"] = COR_ENDERECOField;
            }
            else
            {
                AliasVariables.Add("COR_ENDERECOField", COR_ENDERECOField);
            }
            COR_BAIRROField = (Convert.ToString((Item["COR_BAIRRO"].GetValue()), CultureInfo.CurrentCulture));

            if (AliasVariables.ContainsKey("COR_BAIRROField"))
            {
                AliasVariables["COR_BAIRROField"] = COR_BAIRROField;
            }
            else
            {
                AliasVariables.Add("COR_BAIRROField", COR_BAIRROField);
            }
            COR_CIDADEField = (Convert.ToString((Item["COR_CIDADE"].GetValue()), CultureInfo.CurrentCulture));

            if (AliasVariables.ContainsKey("COR_CIDADEField"))
            {
                AliasVariables["COR_CIDADEField"] = COR_CIDADEField;
            }
            else
            {
                AliasVariables.Add("COR_CIDADEField", COR_CIDADEField);
            }
            COR_TIPOField = (Convert.ToString((Item["COR_TIPO"].GetValue()), CultureInfo.CurrentCulture));

            if (AliasVariables.ContainsKey("COR_TIPOField"))
            {
                AliasVariables["COR_TIPOField"] = COR_TIPOField;
            }
            else
            {
                AliasVariables.Add("COR_TIPOField", COR_TIPOField);
            }
            // Last alias set, with the same null-to-0 and rounding rules as COR_IDField.
            CC_IDField = (Convert.ToInt64((Item["CC_ID"].GetValue()), CultureInfo.CurrentCulture));

            if (AliasVariables.ContainsKey("CC_IDField"))
            {
                AliasVariables["CC_IDField"] = CC_IDField;
            }
            else
            {
                AliasVariables.Add("CC_IDField", CC_IDField);
            }
            // Runs only after all twelve aliases are in place.
            FillAuxiliarTables();

        }

        #endregion

        #region GetTableIdentity
        /// <summary>
        /// Same pattern as the page provider: looks up the identity of COR_ID in TB_CORRENTISTA and
        /// finds that row through PK_TB_CORRENTISTA.
        /// </summary>
        public override void GetTableIdentity()
        {
            MainProvider.DataProvider.FindRecord("PK_TB_CORRENTISTA", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "COR_ID"));

        }
        #endregion

        #region CreateProcessBeforeInsert
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            
            return "";
        }
        #endregion

        #region CreateProcess
        /// <summary>
        /// Builds every process (empty name, AllProcess true) for the given position.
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
        /// Process is replaced before anything else. InitializeAlias then refreshes the alias
        /// fields from the grid's current item, which throws NullReferenceException when that item
        /// is null.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            string strDescription = "";
            object pValue = "";
            object pValue_2 = "";
            Process = new Dictionary<string, Process>();
            Process.Clear();
            InitializeAlias(MainProvider.DataProvider.Item);
            GeneralDataProviderItem item;
        }
        #endregion

        #region CreateReverseProcess
        /// <summary>
        /// Forwards to the four-argument overload with an empty name and AllProcess true.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            CreateReverseProcess("", true, Pos, SituationProcess);
        }
        /// <summary>
        /// ReverseProcess gets a new dictionary and no reverse processes are added.
        /// </summary>
        public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
        {
            string strDescription = "";
            object pValue = "";
            object pValue_2 = "";
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
            Dictionary<string, bool> Validation = new Dictionary<string, bool>();
        }
        #endregion

        #region CreateEntries
        /// <summary>
        /// Entries is replaced on every call, and none of the three commands adds an entry.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
            if ((EntryCommand == EntryCommand.Insert) || (EntryCommand == EntryCommand.Update))
            {


            }
            else if (EntryCommand == EntryCommand.Delete)
            {

            }
        }
        /// <summary>
        /// Entry must be non-null; its items are cleared and none are added.
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            Entry.EntryItems.Clear();
            string LancamentoID = "";
            string ent_type = Entry.Title;
        }
        #endregion
    }
}
