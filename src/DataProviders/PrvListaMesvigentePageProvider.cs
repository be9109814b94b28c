/*
 * Holds three providers. PrvListaMesvigentePageProvider backs a page over TB_MES_REFERENCIA and
 * owns a listameReferencia_Grid1GridDataProvider. It handles that grid's SetRelationFields event
 * by making sure the main item is loaded and giving the grid a fresh AliasVariables dictionary.
 * The grid provider's CreateProcess copies four columns of its current row into fields and
 * AliasVariables through InitializeAlias. Prv_Excluir_Lancamento_IgrejaProcessProvider reads
 * ParamCodIgreja, ParamAno and ParamMes from the AliasVariables a caller passes in, then selects
 * the matching TB_REL_FECHAMENTO rows and deletes them one by one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using COMPONENTS;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    #region System.Object
	public class PrvListaMesvigentePageProvider : GeneralProvider
	{
		#region Declaration Grids
		
		public listameReferencia_Grid1GridDataProvider listameReferencia_Grid1Provider;
		#endregion

		#region Constructor
		
        public PrvListaMesvigentePageProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
			
			// Swaps in a data provider for the page's table with key PK_TB_MES_REFERENCIA and
			// links it back to this page provider.
			MainProvider.DataProvider = new galvorix_TB_MES_REFERENCIADataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_MES_REFERENCIA", "PrvListaMesvigente");
			MainProvider.DataProvider.PageProvider = this;			
			
			listameReferencia_Grid1Provider = new listameReferencia_Grid1GridDataProvider(this);
			// The grid keeps this page provider as its parent and calls the handler below whenever
			// it raises SetRelationFields.
			listameReferencia_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(listameReferencia_Grid1Provider_SetRelationFields);
		}
		#endregion
		#region SetRelationFields
		
		/// <summary>
		/// Loads the main item from the page controls only when none is set. It then replaces the
		/// grid's AliasVariables with an empty dictionary, discarding any values an earlier
		/// InitializeAlias stored. Any exception from either step is caught and ignored, which
		/// leaves the main item and aliases as they were at that point.
		/// </summary>
		private void listameReferencia_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
		{
		  try {
              if(MainProvider.DataProvider.Item == null)
              {
                 MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
              }
			  listameReferencia_Grid1Provider.AliasVariables = new Dictionary<string, object>();
		  }catch(Exception)
		  {
		  }
		}
		#endregion
		#region Methods
		
        /// <summary>
        /// Only the main data provider gets a new galvorix_TB_MES_REFERENCIAItem; any other
        /// provider returns its own current Item.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
			if (Provider == MainProvider.DataProvider)
			{
				return new galvorix_TB_MES_REFERENCIAItem(MainProvider.DatabaseName);
			}
			else
			{
			    return Provider.Item;
			}
		}
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			return "";
		}
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			return null;
		}

		/// <summary>
		/// Has no auxiliary providers to load, so nothing is filled.
		/// </summary>
		public override void FillAuxiliarTables()
		{
			
			
		}

		
		
		public override int GetMaxProcessLanc()
		{
			return 1;
		}

        /// <summary>
        /// Finds the current record by its two-part key, passing mesReferencia before
        /// anoReferencia.
        /// </summary>
        public override void GetTableIdentity()
        {
						MainProvider.DataProvider.FindRecord("PK_TB_MES_REFERENCIA", false,
				new String[] { MainProvider.DataProvider.Item["mesReferencia"].GetFormattedValue(),MainProvider.DataProvider.Item["anoReferencia"].GetFormattedValue() });
		}	

		public override string CreateProcessBeforeInsert(string FieldName)
		{

			return "";
		}
        public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}
		public void ExecuteSingleProcess(String ProcessName)
		{
			CreateProcess(ProcessName, false);
			List<Process> ProcessToRun = new List<Process>(Process.Values);
			if (ProcessToRun.Count > 0)
				DataProcessEntry.ExecuteProcess(ProcessToRun, MainProvider.DataProvider.Dao);
		}
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			String ComplementMessageToUser = "";
			Object Id = "";
			Object OldId = "";

			Process = new Dictionary<string, Process>();
			Process.Clear();
			GeneralDataProviderItem bririvikTotvsCentroGiroUnicoItem;

			
			
		}

        public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			String ComplementMessageToUser = "";
			Object Id = "";
			Object OldId = "";

			ReverseProcess = new Dictionary<String, Process>();
			ReverseProcess.Clear();

			var ReverseString = new Dictionary<string, bool>();
		}
		
		public override void CreateEntries(EntryCommand EntryCommand){
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();

			if ((EntryCommand == EntryCommand.Insert) || (EntryCommand == EntryCommand.Update))
			{
			}
			else if (EntryCommand == EntryCommand.Delete)
			{
			}
		}
	
		public override void CreateEntriesItems(Entry Entry, int vgNparc){
			Entry.EntryItems.Clear();

			object codEstab = "";
			String EntryTitle = Entry.Title;
		}
		
		public override Boolean Validate(GeneralDataProviderItem ProviderItem)
		{	
			return ProviderItem.Errors.Count == 0;
		}
		#endregion
	}
   #endregion

   #region System.Object
   /// <summary>
   /// Supplies data for the listameReferencia_Grid1 grid on TB_MES_REFERENCIA, with its own data
   /// provider and itself as MainProvider.
   /// </summary>
   public class listameReferencia_Grid1GridDataProvider : GeneralGridProvider
   {
		#region Declaration Auxiliar Variables
		
		
		/// <summary>
		/// These four fields mirror columns of the current row; InitializeAlias fills them and
		/// stores each in AliasVariables under the same name.
		/// </summary>
		public long anoReferenciaField;
		public long mesReferenciaField;
		public DateTime CriadoEmField;
		public String CriadoPorField;
		#endregion
	    private galvorix_TB_MES_REFERENCIADataProvider _DataProvider;

        public PrvListaMesvigentePageProvider ParentPageProvider;
		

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
				 // The as-cast stores null when the value is not a
				 // galvorix_TB_MES_REFERENCIADataProvider, and the getter then returns null.
				 _DataProvider = value as galvorix_TB_MES_REFERENCIADataProvider;
			}
		}
		
		public override string TableName
		{
			get
			{
				return "TB_MES_REFERENCIA";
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
                return "35208";					
            }
        }
		
        public override void SetOldParameters(GeneralDataProviderItem Item)
        {
			
		}


		public override Boolean Validate(GeneralDataProviderItem ProviderItem)
		{	
			
			return ProviderItem.Errors.Count == 0;
		}

		/// <summary>
		/// Order matters. The data provider is created first, using the TableName and DatabaseName
		/// overrides. MainProvider is then set to this grid provider, so the last line reaches the
		/// new data provider through it.
		/// </summary>
		public listameReferencia_Grid1GridDataProvider(PrvListaMesvigentePageProvider ParentProvider)
        {
            ParentPageProvider = ParentProvider;
			DataProvider = new galvorix_TB_MES_REFERENCIADataProvider(this, TableName, DatabaseName, "PK_TB_MES_REFERENCIA", "listameReferencia_Grid1");
            MainProvider = this;
            MainProvider.DataProvider.PageProvider = this;			
        }
		#region GetDataProviderItem
		/// <summary>
		/// The main data provider was created with the name listameReferencia_Grid1, so this typed
		/// shortcut yields a new item rather than null.
		/// </summary>
		public galvorix_TB_MES_REFERENCIAItem GetDataProviderItem()
		{         
			return GetDataProviderItem(MainProvider.DataProvider) as galvorix_TB_MES_REFERENCIAItem;
		}

        /// <summary>
        /// Matches by Name only; a provider with any other name gets null rather than its current
        /// item.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
			if (Provider.Name == "listameReferencia_Grid1")
			{
				return new galvorix_TB_MES_REFERENCIAItem(DatabaseName);
			}
			else
			{
			    return null;
			}
		}
		#endregion

		#region RefreshParentProvider
		
		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			// The explicit cast throws InvalidCastException when ParentProvider is not a
			// PrvListaMesvigentePageProvider.
			ParentPageProvider = (PrvListaMesvigentePageProvider)ParentProvider;
		}
	    #endregion
		
		#region properties from parent or filter
		
		
		/// <summary>
		/// Copies anoReferencia, mesReferencia, CriadoEm and CriadoPor from Item into the matching
		/// fields and into AliasVariables, converting with the current culture. For example, an
		/// anoReferencia value of "5" becomes 5 under the key "anoReferenciaField". Item is indexed
		/// without a null check. A null value becomes 0 through Convert.ToInt64 and an empty string
		/// through Convert.ToString.
		/// </summary>
		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			if (AliasVariables == null)
			{
				AliasVariables = new Dictionary<String, object>();
			}
			
			

			
			anoReferenciaField = Convert.ToInt64(Item["anoReferencia"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			// Overwriting an existing key instead of calling Add, which throws on duplicates, lets
			// this method run again on the same dictionary for each new row.
			if (AliasVariables.ContainsKey("anoReferenciaField"))
			{
				AliasVariables["anoReferenciaField"] = anoReferenciaField;
			}
			else
			{
				AliasVariables.Add("anoReferenciaField", anoReferenciaField);
			}
			
			
			mesReferenciaField = Convert.ToInt64(Item["mesReferencia"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("mesReferenciaField"))
			{
				AliasVariables["mesReferenciaField"] = mesReferenciaField;
			}
			else
			{
				AliasVariables.Add("mesReferenciaField", mesReferenciaField);
			}
			
			
			CriadoEmField = Convert.ToDateTime(Item["CriadoEm"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CriadoEmField"))
			{
				AliasVariables["CriadoEmField"] = CriadoEmField;
			}
			else
			{
				AliasVariables.Add("CriadoEmField", CriadoEmField);
			}
			
			
			CriadoPorField = Convert.ToString(Item["CriadoPor"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CriadoPorField"))
			{
				AliasVariables["CriadoPorField"] = CriadoPorField;
			}
			else
			{
				AliasVariables.Add("CriadoPorField", CriadoPorField);
			}
			// Runs only after all four aliases are stored.
			FillAuxiliarTables();
		}
        #endregion
		#region GetTableIdentity
		
        public override void GetTableIdentity()
        {
					
			MainProvider.DataProvider.FindRecord("PK_TB_MES_REFERENCIA", false,
			new String[] { MainProvider.DataProvider.Item["mesReferencia"].GetFormattedValue(),MainProvider.DataProvider.Item["anoReferencia"].GetFormattedValue() });
		}	
        #endregion
        #region CreateProcessBeforeInsert
		
		
		public override string CreateProcessBeforeInsert(string FieldName)
		{

			return "";
		}
		#endregion

		#region process

        public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}

		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}
		
		/// <summary>
		/// Resets Process to an empty dictionary and adds no process. It then refreshes the aliases
		/// from the grid's current item, which must already be set because it is indexed directly.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			String ComplementMessageToUser = "";
			Object Id = "";
			Object OldId = "";

			Process = new Dictionary<string, Process>();
			Process.Clear();
			
			GeneralDataProviderItem bririvikTotvsCentroGiroUnicoItem;
			
			InitializeAlias(MainProvider.DataProvider.Item);
			
		}
		#endregion		
		#region Reverse process

      /// <summary>
      /// Delegates for all process names at position Pos; the overload below only resets
      /// ReverseProcess to an empty dictionary.
      /// </summary>
      public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			CreateReverseProcess("", true, Pos, SituationProcess);
		}

		public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
		{
			String ComplementMessageToUser = "";
			Object Id = "";
			Object OldId = "";

			ReverseProcess = new Dictionary<String, Process>();
			ReverseProcess.Clear();

			var ReverseString = new Dictionary<string, bool>();
		}
		#endregion	
		#region Create Entries
		
		/// <summary>
		/// Starts every command with an empty Entries dictionary; no entries are added for insert,
		/// update or delete.
		/// </summary>
		public override void CreateEntries(EntryCommand EntryCommand){
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();

			if ((EntryCommand == EntryCommand.Insert) || (EntryCommand == EntryCommand.Update))
			{
			}
			else if (EntryCommand == EntryCommand.Delete)
			{
			}
		}
	
		public override void CreateEntriesItems(Entry Entry, int vgNparc){
			Entry.EntryItems.Clear();
			String ComplementMessageUser = "";
			String EntryTitle = Entry.Title;
		}
		#endregion
	}
   #endregion

   #region System.Object
	/// <summary>
	/// Deletes the TB_REL_FECHAMENTO rows of one church, year and month, driven by values a caller
	/// passes in AliasVariables.
	/// </summary>
	public class Prv_Excluir_Lancamento_IgrejaProcessProvider : GeneralProvider
	{
		#region Declaration Process Providers
		
		public bradaTor_TB_REL_FECHAMENTODataProvider DataProvider;
		#endregion

		#region Constructor
		
        public Prv_Excluir_Lancamento_IgrejaProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
		{
			MainProvider = Provider;
			DataProvider = new bradaTor_TB_REL_FECHAMENTODataProvider(MainProvider, TableName, DataBaseName, "PK_TB_REL_FECHAMENTO", "Excluir_Lancamento_Igreja");
			DataProvider.PageProvider = this;
		}
		#endregion
		
		#region Methods

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return null;
		}

		/// <summary>
		/// Takes its Dao from AllDaos by the data provider's DataBaseName, so that key must be
		/// present, and keeps the caller's AliasVariables. The parent dictionary is copied before
		/// this provider adds itself under its Name, which leaves the caller's dictionary
		/// unchanged. Add throws if a provider with the same Name is already in it.
		/// </summary>
		public void ExecutePreDefinedProcess(Dictionary<String, GeneralDataProvider> AllParentItemsFromParent, Dictionary<String, object> AliasVariables, Dictionary<String, DataAccessObject> AllDaos)
		{
			DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
			this.AliasVariables = AliasVariables;
			
			Dictionary<String, GeneralDataProvider> AllParentItems = null;
			if (AllParentItemsFromParent != null)
			{
				AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
			}
			
			if (AllParentItems == null)
			{
				AllParentItems = new Dictionary<string, GeneralDataProvider>();
			}
			AllParentItems.Add(DataProvider.Name, DataProvider);
			
			try {
			// The filter has the shape ((codigoIgreja = c ) and anoReferencia = a ) and
			// mesReferencia = m, with column quoting and literals supplied by the Dao. If building
			// it throws, for example because the ParamCodIgreja, ParamAno or ParamMes key is
			// absent, the filter becomes 1 = 2. That filter matches no row, so nothing is deleted.
			DataProvider.FiltroAtual = "((" + DataProvider.Dao.PoeColAspas("codigoIgreja") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamCodIgreja"].ToString(), FieldType.tpString) + " ) and " + DataProvider.Dao.PoeColAspas("anoReferencia") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamAno"].ToString(), FieldType.tpForeignKey) + " ) and " + DataProvider.Dao.PoeColAspas("mesReferencia") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamMes"].ToString(), FieldType.tpForeignKey);
			DataProvider.SelectCommand.OrderBy = "";
			}
			catch{
				DataProvider.FiltroAtual = "1 = 2";
			}
            DataProvider.CreateParameters();
			var items = DataProvider.SelectAllItems(true);
			// Each non-null row becomes the current item, and the select parameters are rebuilt
			// from Parameters before FillAuxiliarTables runs and the row is deleted.
			foreach (GeneralDataProviderItem item in items)
			{
			    if (item != null)
			    {
					DataProvider.Item = item;
					DataProvider.SelectCommand.Parameters.Clear();
					foreach (ParameterStruct ParameterCommand in DataProvider.Parameters.Values)
					{
						// Only date parameters carry the select command's date format; every other
						// parameter gets an empty format.
						String DateFormat = "";
						if (ParameterCommand.Parameter is DateParameter)
						{
						    DateFormat = DataProvider.SelectCommand.DateFormat;
						}
						DataProvider.SelectCommand.AddParameter(ParameterCommand.Name, ParameterCommand.Parameter, DateFormat, DataProvider.Dao.PoeColAspas(ParameterCommand.Name), Condition.And, false);
					}
					FillAuxiliarTables(AllParentItems);
					
					
					
					
					DataProvider.DeleteItem(item, true);
				}
			}
		}

		/// <summary>
		/// Empty hook, called once per row just before that row is deleted.
		/// </summary>
		public void FillAuxiliarTables(Dictionary<String, GeneralDataProvider> AllParentItems)
		{
			
			
		}

		/// <summary>
		/// Takes a provider and the parent providers but sets no values.
		/// </summary>
		public void SetParametersValues(GeneralDataProvider Provider, Dictionary<String, GeneralDataProvider> AllParentItems)
		{
			
			
		}
		#endregion
	}
   #endregion
}
