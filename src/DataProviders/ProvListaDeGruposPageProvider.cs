/*
 * Wires a group-listing page. The page provider points its main provider at a TB_PARAMETRO data
 * provider and owns a grid provider over TB_GRUPO_CATEGORIA. A separate item and data provider
 * pair describes the VV_PONTUACAO columns. The page provider has no processes, entries or combo
 * lists of its own; its work is to create the grid provider and answer its SetRelationFields
 * event. That handler makes sure the main item is loaded from the page controls and gives the grid
 * a new empty alias dictionary, which the grid's CreateProcess refills from its current row
 * through InitializeAlias.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Web.UI;
using System.Collections.Generic;
using Telerik.Web.UI;
using System.Linq;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    /// <summary>
    /// Page-level provider whose process, reverse-process and entry builders all leave their
    /// collections empty, so none of them queues any work.
    /// </summary>
    public class ProvListaDeGruposPageProvider : GeneralProvider
    {           
        /// <summary>
        /// Created and subscribed in the constructor, so it is set for the whole life of the page
        /// provider.
        /// </summary>
        public listagrupod_Grid1GridDataProvider listagrupod_Grid1Provider;
  
        public ProvListaDeGruposPageProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            // An empty index name is passed here; GetTableIdentity names PK_TB_PARAMETRO
            // explicitly when it looks the record up.
            MainProvider.DataProvider = new galvorix_TB_PARAMETRODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName,"", "ProvListaDeGrupos");
            MainProvider.DataProvider.PageProvider = this;

            listagrupod_Grid1Provider = new listagrupod_Grid1GridDataProvider(this);
            // The handler ignores both the sender and the item it receives and works only on the
            // main provider and the grid's alias dictionary.
            listagrupod_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(listagrupod_Grid1Provider_SetRelationFields);
        }

        /// <summary>
        /// Prepares the grid before it reads relation values. If the main provider has no current
        /// item yet, one is built from the page controls, and the grid then gets a new empty
        /// AliasVariables. An exception in either step is caught and dropped. If
        /// LoadItemFromControl throws, the alias dictionary is left as it was.
        /// </summary>
        private void listagrupod_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            try
            {         
                if (MainProvider.DataProvider.Item == null)
                { MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false); }                     
                // The grid starts with no aliases; InitializeAlias adds GC_IDField and
                // GC_NOMEField later, when the grid builds its processes.
                listagrupod_Grid1Provider.AliasVariables = new Dictionary<string,object>();
  
            }
            catch (Exception)
            { }
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // Only the main TB_PARAMETRO provider gets a fresh item with all fields; any other
            // provider is handed back its own current Item.
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_TB_PARAMETROItem (MainProvider.DatabaseName);
            }
            return Provider.Item;
        }
        
        /// <summary>
        /// No combo providers belong to this page, so text lookups return an empty string and value
        /// lookups return null.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            return "";
        }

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

        public override void GetTableIdentity()
        {
            // Relocates the main record through the PK_TB_PARAMETRO index, using the formatted
            // CC_SAIDA_CONTRIBUICAOMM value of the current item as the single key value, so Item
            // must already be set.
            MainProvider.DataProvider.FindRecord("PK_TB_PARAMETRO", false, new string[] { MainProvider.DataProvider.Item["CC_SAIDA_CONTRIBUICAOMM"].GetFormattedValue() });
        }

        public override string CreateProcessBeforeInsert(string FieldName)
        {
            return "";
        }

   		public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos); 
        }

        /// <summary>
        /// Builds the named process set and runs it on the main provider's Dao only when it is
        /// non-empty; because CreateProcess here adds nothing, ExecuteProcess is not reached.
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
        /// Every CreateProcess overload ends here; ProcessName, AllProcess and Pos are ignored, and
        /// Process is left as a new empty dictionary.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            Process = new Dictionary<string, Process>();
            Process.Clear();
        }

        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            // Reverse processes, entries and entry items are likewise reset to empty, with nothing
            // added.
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
        }

        public override void CreateEntries(EntryCommand EntryCommand)
        {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();   
        }

        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            Entry.EntryItems.Clear();
        }
        
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            // Valid exactly when the item has collected no errors; no rule here adds any.
            return (ProviderItem.Errors.Count == 0);
        } 
    }
    
    /// <summary>
    /// Grid provider for TB_GRUPO_CATEGORIA in database galvorix. It acts as its own MainProvider
    /// and keeps a link back to the owning page provider.
    /// </summary>
    public class listagrupod_Grid1GridDataProvider : GeneralGridProvider
    {
        /// <summary>
        /// Copies of the current row's GC_ID and GC_NOME, refreshed by InitializeAlias and mirrored
        /// into AliasVariables under the same names.
        /// </summary>
        public long GC_IDField;    
        public string GC_NOMEField;				
 
        private galvorix_TB_GRUPO_CATEGORIADataProvider _DataProvider;  
		public ProvListaDeGruposPageProvider ParentPageProvider;       
        
        public override int GetMaxProcessLanc()
        {
            return 1;
        }
		
		public override GeneralDataProvider DataProvider
        {
            get
            {
                return _DataProvider;
            }
            set
            {
                // The as cast stores null when the assigned provider is of any other type, so the
                // getter then returns null.
                _DataProvider = value as galvorix_TB_GRUPO_CATEGORIADataProvider;
            }
        }		
		
		public override string TableName
        {
            get
            {
                return "TB_GRUPO_CATEGORIA"; 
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
                return "33275"; 
            }
        }
        public override void SetOldParameters(GeneralDataProviderItem Item)
        {
        } 
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return (ProviderItem.Errors.Count == 0);
        }

        public listagrupod_Grid1GridDataProvider(ProvListaDeGruposPageProvider ParentProvider)
        {		
            ParentPageProvider = (ProvListaDeGruposPageProvider)ParentProvider;
            // Order matters here. The data provider is created with this grid as its base page and
            // the name listagrupod_Grid1, which GetDataProviderItem matches later. MainProvider
            // must be set to this before the next line, because that line reaches the data
            // provider through MainProvider.
            DataProvider = new galvorix_TB_GRUPO_CATEGORIADataProvider(this, this.TableName, this.DatabaseName,"PK_TB_GRUPO_CATEGORIA", "listagrupod_Grid1");
            MainProvider = this;
            MainProvider.DataProvider.PageProvider = this;
        }
        
        public galvorix_TB_GRUPO_CATEGORIAItem GetDataProviderItem()
        {
            return GetDataProviderItem(MainProvider.DataProvider) as galvorix_TB_GRUPO_CATEGORIAItem;
        }
        
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)

        {
            // Matches by name, not by reference. A provider with any other name gets null, not its
            // own Item as the page provider returns.
            if (Provider.Name == "listagrupod_Grid1")
            {
                return new galvorix_TB_GRUPO_CATEGORIAItem(this.DatabaseName);
            }
            return null;
        }

        public override void RefreshParentProvider(GeneralProvider ParentProvider)
        {
            // The cast throws InvalidCastException if the new parent is not a
            // ProvListaDeGruposPageProvider.
            ParentPageProvider = (ProvListaDeGruposPageProvider)ParentProvider;
        }

        /// <summary>
        /// Reads GC_ID and GC_NOME from the given item into the public fields and into
        /// AliasVariables, then calls FillAuxiliarTables. Each key is overwritten or added, so
        /// repeated calls never fail on a duplicate. The dictionary is created here if
        /// SetRelationFields has not already supplied one.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            if (AliasVariables == null)
            {
                AliasVariables = new Dictionary<string, object>();
            }    
            
            // Convert.ToInt64 turns a null value into 0 and throws FormatException for text that
            // is not a number; the current culture governs how numeric text is parsed.
            GC_IDField = Convert. ToInt64(Item["GC_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("GC_IDField"))
            {
                AliasVariables["GC_IDField"] = GC_IDField;
            }
            else
            {
                AliasVariables.Add("GC_IDField", GC_IDField);
            }
            
            // Convert.ToString yields an empty string for a null value, so GC_NOMEField is never
            // null after this line.
            GC_NOMEField = Convert. ToString(Item["GC_NOME"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("GC_NOMEField"))
            {
                AliasVariables["GC_NOMEField"] = GC_NOMEField;
            }
            else
            {
                AliasVariables.Add("GC_NOMEField", GC_NOMEField);
            }
            FillAuxiliarTables();
        }

        public override void GetTableIdentity()
        {
            // Relocates the grid's current row through PK_TB_GRUPO_CATEGORIA, using the formatted
            // GC_ID as the only key value.
            MainProvider.DataProvider.FindRecord("PK_TB_GRUPO_CATEGORIA", false, new string[] { MainProvider.DataProvider.Item["GC_ID"].GetFormattedValue() });
        }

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

        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            Process = new Dictionary<string, Process>();
            Process.Clear();     
            // The process list stays empty, but the alias values are refreshed from the current
            // row, so MainProvider.DataProvider.Item must be set before any CreateProcess overload
            // runs.
            InitializeAlias(MainProvider.DataProvider.Item);
        }

        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            CreateReverseProcess("", true, Pos, SituationProcess);
        }

        public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
        {
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
        }

        public override void CreateEntries(EntryCommand EntryCommand)
        {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();   
        }

        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            Entry.EntryItems.Clear();
        }
    }

    /// <summary>
    /// Field layout of the VV_PONTUACAO data; it has no validation rules and opens its data access
    /// object only when first needed.
    /// </summary>
    public class galvorix_VV_PONTUACAOItem : GeneralDataProviderItem
    {

        private string DataBaseName;
        private DataAccessObject _Dao;
        /// <summary>
        /// Created through Utility.GetDAO for the stored database name on first read and reused
        /// after that.
        /// </summary>
        public DataAccessObject Dao
        {
            get
            {
                if (_Dao == null)
                    _Dao = Utility.GetDAO(DataBaseName);
                return _Dao;
            }
        }        
        /// <InheritDoc/>
        public galvorix_VV_PONTUACAOItem(string DataBaseName) : this(DataBaseName, true)
        {
        }
        /// <InheritDoc/>
        public galvorix_VV_PONTUACAOItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
        {
        }

        /// <summary>
        /// Both public constructors land here: the one-argument form asks for every field, and the
        /// params form asks for just the listed names.
        /// </summary>
        private galvorix_VV_PONTUACAOItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            this.Fields = CreateItemFields(AllFields, FieldNames);
        }

        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase> allFields = new Dictionary<string, FieldBase>();
            // id is added before the checks, so it is in the full set whatever FieldNames holds.
            allFields.Add("id",new IntegerField("id", "",null,false));
            
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Semana"))
                allFields.Add("Semana", new IntegerField("Semana", "",null,true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Ano"))
                allFields.Add("Ano", new IntegerField("Ano", "",null,true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Celula"))
                allFields.Add("Celula", new IntegerField("Celula", "",null,true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Supervisao"))
                allFields.Add("Supervisao", new IntegerField("Supervisao", "",null,true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Distrito"))
                allFields.Add("Distrito", new IntegerField("Distrito", "",null,true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Pontuacao"))
                allFields.Add("Pontuacao", new TextField("Pontuacao", "",null,true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "TotalRank"))
                allFields.Add("TotalRank", new DecimalField("TotalRank", "",null,true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Total"))
                allFields.Add("Total", new TextField("Total", "",null,true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Distrito_Nome"))
                allFields.Add("Distrito_Nome", new TextField("Distrito_Nome", "",null,true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Coordenacao_Nome"))
                allFields.Add("Coordenacao_Nome", new TextField("Coordenacao_Nome", "",null,true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Supervisao_Nome"))
                allFields.Add("Supervisao_Nome", new TextField("Supervisao_Nome", "",null,true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Nome"))
                allFields.Add("Nome", new TextField("Nome", "",null,true));

            // For a subset, the result is rebuilt in the order of FieldNames. For example,
            // FieldNames {"Nome", "Ano"} first yields id, Ano and Nome, then returns only Nome and
            // Ano, in that order. A name with no matching field throws KeyNotFoundException, and a
            // repeated name throws ArgumentException from Add.
            if (!AllFields)
            {
                Dictionary<string, FieldBase> NewFields = new Dictionary<string, FieldBase>();
                foreach (string Field in FieldNames)
                {
                    NewFields.Add(Field, allFields[Field]);
                }
                allFields = NewFields;
            }
            return allFields;
        }       

        public override void Validate(GeneralDataProvider provider)
        {
        }        
    }
    /// <summary>
    /// Data provider over VV_PONTUACAO whose item fields come from galvorix_VV_PONTUACAOItem.
    /// </summary>
    public class galvorix_VV_PONTUACAODataProvider : GeneralDataProvider
    {                
        #region Atributos

        /// <summary>
        /// Gets a field of the current item by column name.
        /// </summary>
        public FieldBase this[string ColumnName]
        {
            get
            {
                return this.Item[ColumnName];
            }
        }

        #endregion

        /// <InheritDoc/>
        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            
            // The provider always works with the full column set, id included.
            return galvorix_VV_PONTUACAOItem.CreateItemFields(true);
        }

        #region Constructors
        public galvorix_VV_PONTUACAODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }
        #endregion
        
        #region Métodos públicos

        /// <InheritDoc/>
        public override string ProviderFilterExpression()
        {
            // Builds the filter from the item field subset named by GetUniqueKeyFields, which
            // returns null in this class.
            return this.GetFilterExpression(galvorix_VV_PONTUACAOItem.CreateItemFields(false, this.GetUniqueKeyFields()));
        }

        public override string[] GetUniqueKeyFields()
        {
            return null;
        }
        
        #endregion
    }
    
}
