/*
 * Supplies server-side data handling for three screens built on a shared GeneralProvider base. The
 * first class is a grid provider over the Nucleos table. The second runs one predefined process
 * inside a database transaction. The third is a page provider for a turma record with three lookup
 * combo boxes and two auxiliary cursos and membros lookups. Each constructor builds a data
 * provider and sets its PageProvider back to the owning class. For the turma page, the auxiliary
 * items selected in FillAuxiliarTables supply the values that CreateProcessBeforeInsert turns into
 * SQL literals, and Validate reads required values from AliasVariables.
 */
using System.Collections.Generic;
using System;
using System.Data;
using COMPONENTS.Data;
using System.Globalization;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Web.UI;
using System.Xml.Serialization;
using System.Web;
using Newtonsoft.Json.Linq;
using System.Linq;
namespace PROJETO.DataProviders
{
	// Grids
		public  class NucleosPage_Grid3GridDataProvider: GeneralGridProvider
		{
		
			/// <summary>
			/// Hold the current row's values. InitializeAlias fills them and also mirrors each one
			/// into AliasVariables under the same name as the field.
			/// </summary>
			public long idNucleoField;
			public string nomeNucleoField;
			public string EnderecoField;
			public bool StatusField;
			/// <summary>
			/// Typed backing store for DataProvider. The setter's as cast leaves this null when it
			/// is given any provider that is not a galvorix_NucleosDataProvider.
			/// </summary>
			private galvorix_NucleosDataProvider _DataProvider;
		public PrvNucleosPageProvider ParentPageProvider;
		
		

		public override int GetMaxProcessLanc()
		{
			return 2;
		}


		public override GeneralDataProvider DataProvider
		{
			get{ return _DataProvider; }
			set{ _DataProvider = value as galvorix_NucleosDataProvider; }
		}

		
		/// <summary>
		/// The constructor reads TableName and DatabaseName to build the data provider, so changing
		/// them changes which table and database the grid uses.
		/// </summary>
		public override string TableName
		{
			get { return "Nucleos"; }
		}

		public override string DatabaseName
		{
			get { return "galvorix"; }
		}

		public override string FormID
		{
			get { return "35090"; }
		}

		public override void SetOldParameters(GeneralDataProviderItem Item)
		{
		}

		/// <summary>
		/// A row passes only when no error has already been added to the item, because this
		/// override adds no checks of its own.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}
		
		/// <summary>
		/// GetDataProviderItem compares Provider.Name with the same NucleosPage_Grid3 string passed
		/// here, so the two must stay equal. The grid acts as its own MainProvider, so
		/// MainProvider.DataProvider on the following lines is the provider just created.
		/// </summary>
		public NucleosPage_Grid3GridDataProvider(PrvNucleosPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			DataProvider = new galvorix_NucleosDataProvider(this,TableName, DatabaseName, "PK_Nucleos", "NucleosPage_Grid3");
			MainProvider = this;
			MainProvider.DataProvider.PageProvider= this;
		}

        #region Métodos Helpers
        /// <summary>
        /// Returns null when the main data provider is not named NucleosPage_Grid3, because the
        /// base lookup then yields null and the as cast keeps it.
        /// </summary>
        public galvorix_NucleosItem GetDataProviderItem()
        {
        	return GetDataProviderItem(MainProvider.DataProvider) as galvorix_NucleosItem;
        }
       #region Métodos de Preenchimento de Combobox
       

        /// <summary>
        /// Only the grid's own provider gets a fresh empty item bound to DatabaseName. Every other
        /// provider gets null.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
			if (Provider.Name == "NucleosPage_Grid3")
			{
				return new galvorix_NucleosItem(DatabaseName);
					}
			else
            return null;
        }

        #endregion
        #endregion

		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			// The cast throws InvalidCastException if the parent passed in is not a
			// PrvNucleosPageProvider.
			ParentPageProvider = (PrvNucleosPageProvider) ParentProvider;
		}

            		/// <summary>
            		/// Creates the dictionary lazily and then overwrites or adds each key. A second
            		/// call for another row therefore reuses the dictionary and replaces values
            		/// instead of throwing on duplicate keys. Conversions follow Convert's rules: a
            		/// null value becomes 0, an empty string or false.
            		/// </summary>
            		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			if(AliasVariables==null)
			{
				AliasVariables = new Dictionary<string, object>();
			}
			
			// For example, an idNucleo value of the string "42" becomes the long 42, and the same
			// number is stored under idNucleoField.
			idNucleoField = Convert.ToInt64(Item["idNucleo"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("idNucleoField"))
			{
				AliasVariables["idNucleoField"] = idNucleoField;
			}
			else
			{
				AliasVariables.Add("idNucleoField", idNucleoField);
			}
			nomeNucleoField = Convert.ToString(Item["nomeNucleo"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("nomeNucleoField"))
			{
				AliasVariables["nomeNucleoField"] = nomeNucleoField;
			}
			else
			{
				AliasVariables.Add("nomeNucleoField", nomeNucleoField);
			}
			EnderecoField = Convert.ToString(Item["Endereco"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("EnderecoField"))
			{
				AliasVariables["EnderecoField"] = EnderecoField;
			}
			else
			{
				AliasVariables.Add("EnderecoField", EnderecoField);
			}
			StatusField = Convert.ToBoolean(Item["Status"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("StatusField"))
			{
				AliasVariables["StatusField"] = StatusField;
			}
			else
			{
				AliasVariables.Add("StatusField", StatusField);
			}

			// Called only after all four values are stored, so the auxiliary tables are filled
			// with the aliases already set for this row.
			FillAuxiliarTables();
		}

		public override void GetTableIdentity()
		{
		// Repositions the provider by primary key using the formatted idNucleo already on the
		// current item. It does not ask the database for a generated identity as
		// PrvTurmaPageProvider does.
		MainProvider.DataProvider.FindRecord("PK_Nucleos", false, MainProvider.DataProvider.Item["idNucleo"].GetFormattedValue());
		}

        public override string CreateProcessBeforeInsert(string FieldName)
        {
            return "";
        }

		#region "CreateProcess"

		/// <summary>
		/// Every CreateProcess overload ends in the three-argument version. This one passes an
		/// empty name with AllProcess true, and the two-argument one passes -1 for Pos.
		/// </summary>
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
			String strProcess = "";
			Object updatedText = "";
			Object hasUpdatedField = "";
					
			// Each call starts from a new Process dictionary, so processes from an earlier call do
			// not carry over.
			Process = new Dictionary<string, Process>();
			Process.Clear();

			// Refreshes the alias fields from the current item of the main provider. The item must
			// be loaded before this point, because its fields are read by name.
			InitializeAlias(MainProvider.DataProvider.Item);

			GeneralDataProviderItem ProviderItem = null;
		}

		public override void CreateReverseProcess(int Pos, String SituationProcess)
		{
			CreateReverseProcess("", true, Pos, SituationProcess);
		}

		public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, String SituationProcess)
		{
			String strProcess = "";
			Object updatedText = "";
			Object hasUpdatedField = "";
					
			// ReverseProcess is likewise replaced on every call.
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
			Dictionary<string, bool> ApplySituation = new Dictionary<string, bool>(); 
		}
		#endregion

		#region "CreateEntries"

		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// Entries is replaced on every call, whatever the command.
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();

			if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
			{
			}
			else if (EntryCommand == EntryCommand.Delete)
			{
			}
		}


		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			// Removes the entry's existing items before anything else runs.
			Entry.EntryItems.Clear();
			String strEntry = "";
			String strTitle = Entry.Title;
		}

		#endregion
	}



	//////////////////////// Fim grid 
	// Main Forms Controller

	public class Processo_Abri_Mes_BRADATORProcessProvider : GeneralProvider
		{		
			/// <summary>
			/// Built once in the constructor around the same MainProvider. ExecutePreDefinedProcess
			/// delegates the actual work to it.
			/// </summary>
			public PrvAbrirMesBRADATORProcessProvider PrvAbrirMesBRADATORPreDefProvider;
		private COMPONENTS.Data.DataAccessObject _Daogalvorix;

		public Processo_Abri_Mes_BRADATORProcessProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
			PrvAbrirMesBRADATORPreDefProvider = new PrvAbrirMesBRADATORProcessProvider(MainProvider,  "igreja", "galvorix");
		}

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
        	return null;
        }


		/// <summary>
		/// Lazily fetched from Utility.GetDAO on first read and reused afterwards. Assigning null
		/// makes the next read fetch a new one.
		/// </summary>
		public COMPONENTS.Data.DataAccessObject Daogalvorix
		{
			get
			{
				if(_Daogalvorix == null)
					_Daogalvorix = Utility.GetDAO("galvorix");
				return _Daogalvorix;
			}
			set { _Daogalvorix = value; }
		}


		/// <summary>
		/// Runs the predefined process as one transaction on the galvorix connection. It opens the
		/// connection, begins the transaction, places the DAO map in session under AllDaos for the
		/// duration of the call, commits, and removes the session entry. The session key is removed
		/// on both the success path and the error path.
		/// </summary>
		public void ExecutePreDefinedProcess()
		{
			bool blnTransactionStarted = false;
			try
			{
				Dictionary<string, COMPONENTS.Data.DataAccessObject> vClientDaos = 
					new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>();
				Daogalvorix.OpenConnection();
				Daogalvorix.BeginTrans();
				// Set only after BeginTrans returns. A failure while opening the connection or
				// starting the transaction is therefore rethrown without a rollback attempt.
				blnTransactionStarted = true;
				// The map is keyed by database name, and the same instance is both stored in
				// session and passed to the process provider.
				vClientDaos.Add("galvorix", Daogalvorix);
				System.Web.HttpContext.Current.Session["AllDaos"] = vClientDaos;
				PrvAbrirMesBRADATORPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, vClientDaos);
				Daogalvorix.CommitTrans();
				System.Web.HttpContext.Current.Session.Remove("AllDaos");
			}
			catch (Exception Ex)
			{
    			System.Web.HttpContext.Current.Session.Remove("AllDaos");
				// Rolls back before rethrowing, so a failed process leaves no partial changes
				// committed through this DAO.
				if (blnTransactionStarted) Daogalvorix.RollBack();
				throw Ex;
			}
		}
			
		    public override void FillAuxiliarTables()
        {
        }
    }


	public class PrvTurmaPageProvider: GeneralProvider
	{		
		
		/// <summary>
		/// The AUX providers each read one cursos or membros row for CreateProcessBeforeInsert. The
		/// ComboBox providers back the three lookup combos and are matched by reference in
		/// GetDataProviderItem, GetItemText, GetItemValue, GetComboItem and FillCombo.
		/// </summary>
		public TurmaPage_Grid1GridDataProvider TurmaPage_Grid1Provider;
		public galvorix_cursosDataProvider AUX_cursosProvider;		
		public galvorix_membrosDataProvider AUX_membrosProvider;
		public galvorix_cursosDataProvider ComboBox2Provider;
		public galvorix_membrosDataProvider ComboBox3Provider;
		public galvorix_distritoDataProvider ComboBox1Provider;
			
		
		/// <summary>
		/// Builds a new list on every read from the page's local resources, so MainProvider must be
		/// a System.Web.UI.Page or the cast throws. The stored values are the fixed codes emAberto
		/// and concluido, and only the display text comes from resources.
		/// </summary>
		public System.Collections.Generic.List<RadComboBoxDataItem> ComboBox4Items { get{ return new System.Collections.Generic.List<RadComboBoxDataItem>()
		{
			new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page) this.MainProvider).AppRelativeVirtualPath, "GComboBoxItem1").ToString(), "emAberto"),
			new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page) this.MainProvider).AppRelativeVirtualPath, "GComboBoxItem2").ToString(), "concluido")
		}; } }
		
		/// <summary>
		/// The main data provider is created first and linked back to this page. The combo
		/// providers then get an empty key name, this page as PageProvider and the shared
		/// GeneralCreatingParameters handler, which the AUX providers do not get here. The grid is
		/// created last with this page as its parent.
		/// </summary>
		public PrvTurmaPageProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
			MainProvider.DataProvider = new galvorix_turmaDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_turma", "PrvTurma");
			MainProvider.DataProvider.PageProvider= this;
AUX_cursosProvider = new galvorix_cursosDataProvider(MainProvider, "cursos", "galvorix", "PK_cursos", "AUX_cursos");
AUX_membrosProvider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "PK_membros", "AUX_membros");
ComboBox2Provider = new galvorix_cursosDataProvider(MainProvider, "cursos", "galvorix", "", "PrvTurma_ComboBox2ProviderAlias");
ComboBox2Provider.PageProvider = this;
ComboBox2Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
ComboBox3Provider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "", "PrvTurma_ComboBox3ProviderAlias");
ComboBox3Provider.PageProvider = this;
ComboBox3Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
ComboBox1Provider = new galvorix_distritoDataProvider(MainProvider, "distrito", "galvorix", "", "PrvTurma_ComboBox1ProviderAlias");
ComboBox1Provider.PageProvider = this;
ComboBox1Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
TurmaPage_Grid1Provider = new TurmaPage_Grid1GridDataProvider(this);
// When the grid asks for relation fields, the handler below copies values from the parent turma
// record into the grid's aliases.
TurmaPage_Grid1Provider.SetRelationFields += TurmaPage_Grid1Provider_SetRelationFields;
		
		
		}

		/// <summary>
		/// Loads the parent item from the page controls if none is loaded yet. It then gives the
		/// grid a new AliasVariables with nine parent values, each under the column name plus
		/// Field; for example, idTurma becomes idTurmaField. Raw Value is used rather than
		/// GetValue. Any exception, such as a missing column, is caught, which leaves the grid with
		/// only the keys added before the failure.
		/// </summary>
		private void TurmaPage_Grid1Provider_SetRelationFields(object sender,  GeneralDataProviderItem Item)
		{
			try
			{
				if (MainProvider.DataProvider.Item == null)
	 				MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
	 			TurmaPage_Grid1Provider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
				TurmaPage_Grid1Provider.AliasVariables.Add("valorField", MainProvider.DataProvider.Item["valor"].Value);
				TurmaPage_Grid1Provider.AliasVariables.Add("idTurmaField", MainProvider.DataProvider.Item["idTurma"].Value);
				TurmaPage_Grid1Provider.AliasVariables.Add("codigoCursoField", MainProvider.DataProvider.Item["codigoCurso"].Value);
				TurmaPage_Grid1Provider.AliasVariables.Add("RolMembroField", MainProvider.DataProvider.Item["RolMembro"].Value);
				TurmaPage_Grid1Provider.AliasVariables.Add("DistritoField", MainProvider.DataProvider.Item["Distrito"].Value);
				TurmaPage_Grid1Provider.AliasVariables.Add("StatusField", MainProvider.DataProvider.Item["Status"].Value);
				TurmaPage_Grid1Provider.AliasVariables.Add("DataCursoField", MainProvider.DataProvider.Item["DataCurso"].Value);
				TurmaPage_Grid1Provider.AliasVariables.Add("inicioDivulgacaoField", MainProvider.DataProvider.Item["inicioDivulgacao"].Value);
				TurmaPage_Grid1Provider.AliasVariables.Add("fimDivulgacaoField", MainProvider.DataProvider.Item["fimDivulgacao"].Value);
	 		}
	  			catch (Exception)
	 		{
			}
		}


		/// <summary>
		/// The page's own provider and the combo providers are matched by reference, and the AUX
		/// providers by the Name given as their last constructor argument. Each combo item is built
		/// with a key column and a display column. Any unmatched provider gets its own current Item
		/// back.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			if (Provider == MainProvider.DataProvider)
			{
				return new galvorix_turmaItem(MainProvider.DatabaseName);
			}
			
			else if (Provider.Name == "AUX_cursos")
			{
				return new galvorix_cursosItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
			}
			else if (Provider.Name == "AUX_membros")
			{
				return new galvorix_membrosItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
			}
			else if (Provider == ComboBox2Provider)
			{
				return new galvorix_cursosItem(Provider.DataBaseName, "codigoCurso", "Curso");
			}
			else if (Provider == ComboBox3Provider)
			{
				return new galvorix_membrosItem(Provider.DataBaseName, "RolMembro", "Nome");
			}
			else if (Provider == ComboBox1Provider)
			{
				return new galvorix_distritoItem(Provider.DataBaseName, "Distrito", "Distrito_Nome");
			}
			
			else return Provider.Item;
		}

		/// <summary>
		/// Joins the key and display columns with a hyphen; for example, codigoCurso 7 and Curso
		/// "Biblia" give "7-Biblia". If either value is null, or the provider is not one of the
		/// three combos, the result is an empty string.
		/// </summary>
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if (Provider == ComboBox2Provider)
			{
				if (Item["codigoCurso"].GetValue() != null && Item["Curso"].GetValue() != null)
				{
					return (Item["codigoCurso"].GetValue()).ToString() + "-" + (Item["Curso"].GetValue()).ToString();
				}
			}
			else if (Provider == ComboBox3Provider)
			{
				if (Item["RolMembro"].GetValue() != null && Item["Nome"].GetValue() != null)
				{
					return (Item["RolMembro"].GetValue()).ToString() + "-" + (Item["Nome"].GetValue()).ToString();
				}
			}
			else if (Provider == ComboBox1Provider)
			{
				if (Item["Distrito"].GetValue() != null && Item["Distrito_Nome"].GetValue() != null)
				{
					return (Item["Distrito"].GetValue()).ToString() + "-" + (Item["Distrito_Nome"].GetValue()).ToString();
				}
			}
			
			return "";
		}

		/// <summary>
		/// Returns the raw key value, or an empty string when the key is null. A provider that is
		/// not a combo gets null, so the two cases give different results.
		/// </summary>
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if (Provider == ComboBox2Provider)
			{
				if (Item["codigoCurso"].GetValue() != null)
				{
					return Item["codigoCurso"].GetValue();
				}
				else return "";
			}
			else if (Provider == ComboBox3Provider)
			{
				if (Item["RolMembro"].GetValue() != null)
				{
					return Item["RolMembro"].GetValue();
				}
				else return "";
			}
			else if (Provider == ComboBox1Provider)
			{
				if (Item["Distrito"].GetValue() != null)
				{
					return Item["Distrito"].GetValue();
				}
				else return "";
			}
			else return null;
		}
		
		/// <summary>
		/// Each AUX provider receives parameter values from MainProvider, uses the main provider's
		/// Dao, and selects its first row. CreateProcessBeforeInsert later reads from those
		/// selected items, so this must run after the main provider has a Dao and before an insert.
		/// </summary>
		public override void FillAuxiliarTables()
		{
MainProvider.SetParametersValues(AUX_cursosProvider);
AUX_cursosProvider.Dao = MainProvider.DataProvider.Dao;
AUX_cursosProvider.SelectItem(1, FormPositioningEnum.First, true);
MainProvider.SetParametersValues(AUX_membrosProvider);
AUX_membrosProvider.Dao = MainProvider.DataProvider.Dao;
AUX_membrosProvider.SelectItem(1, FormPositioningEnum.First, true);
		}

		public override int GetMaxProcessLanc()
		{
			return 3;
		}

		public override void GetTableIdentity()
		{
		// Asks the Dao for the identity value of idTurma in the main table, then positions the
		// main provider on that record through PK_turma.
		MainProvider.DataProvider.FindRecord("PK_turma", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "idTurma"));

			
		}

		/// <summary>
		/// Supplies SQL literals for columns that are not on the form, copied from the AUX items at
		/// insert time. PreRequisito is written as a boolean in the select command's BoolFormat,
		/// Requisito is read as a double and written as an integer, and the text columns are
		/// written as Char. Professor takes the membros Nome and Email takes the membros Email. Any
		/// other field name gets an empty string.
		/// </summary>
		public override string CreateProcessBeforeInsert(string FieldName)
		{
			if (FieldName == "PreRequisito")
			{
				return MainProvider.DataProvider.Dao.ToSql(new BooleanField(MainProvider.DataProvider.SelectCommand.BoolFormat, Utility.FixValue<bool>(AUX_cursosProvider.Item["PreRequisito"].GetValue())).GetFormattedValue(MainProvider.DataProvider.SelectCommand.BoolFormat), FieldType.Boolean);
			}
			else if (FieldName == "Requisito")
			{
				return MainProvider.DataProvider.Dao.ToSql(new LongField("", Utility.FixValue<double>(AUX_cursosProvider.Item["Requisito"].GetValue())).GetFormattedValue(""), FieldType.Integer);
			}
			else if (FieldName == "imagemCurso")
			{
				return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_cursosProvider.Item["imagemCurso"].GetValue())).GetFormattedValue(""), FieldType.Char);
			}
			else if (FieldName == "Curso")
			{
				return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_cursosProvider.Item["Curso"].GetValue())).GetFormattedValue(""), FieldType.Char);
			}
			else if (FieldName == "Professor")
			{
				return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_membrosProvider.Item["Nome"].GetValue())).GetFormattedValue(""), FieldType.Char);
			}
			else if (FieldName == "Email")
			{
				return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_membrosProvider.Item["Email"].GetValue())).GetFormattedValue(""), FieldType.Char);
			}
			else if (FieldName == "imagemCurso")
			{
				return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_cursosProvider.Item["imagemCurso"].GetValue())).GetFormattedValue(""), FieldType.Char);
			}
			else return "";
		}

			#region CreateProcessArea
        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }
				/// <summary>
				/// Rebuilds Process for one named process with AllProcess false. It executes the
				/// collected processes with the main Dao only when at least one was produced.
				/// </summary>
				public void ExecuteSingleProcess(string ProcessName)
		{
			CreateProcess(ProcessName, false);
			var process = new List<Process>(this.Process.Values);
			if (process.Count > 0)
    			DataProcessEntry.ExecuteProcess(process, MainProvider.DataProvider.Dao);
		}

		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}

		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			String strProcess = "";
			Object updatedText = "";
			Object hasUpdatedField = "";
					
			// Process is replaced on each call, so a single-process run never executes entries
			// left over from an earlier full run.
			Process = new Dictionary<string, Process>();
			Process.Clear();

			GeneralDataProviderItem ProviderItem = null;
		}

		public override void CreateReverseProcess(int Pos, String SituationProcess)
		{
			String strProcess = "";
			Object updatedText = "";
			Object hasUpdatedField = "";
					
			// ReverseProcess is replaced on every call, just as Process is.
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
			Dictionary<string, bool> ApplySituation = new Dictionary<string, bool>(); 
		}
		#endregion


    	#region CreateEntryArea

		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// Entries is replaced on every call, whatever the command.
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();

			if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
			{

			}
			else if (EntryCommand == EntryCommand.Delete)
			{
			}
		}


		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			Entry.EntryItems.Clear();
			String strEntry = "";
			String strTitle = Entry.Title;
		}
		#endregion
        #region "GetItems"


        /// <summary>
        /// Positions a combo provider on the record whose key equals Value and returns that
        /// provider's current item. An empty Value, a provider that is not a combo, or any
        /// exception gives null.
        /// </summary>
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
		{
			try
			{
				COMPONENTS.Data.DataAccessObject Dao = Provider.Dao;
		
				if (Provider == ComboBox2Provider && !string.IsNullOrEmpty(Value))
				{
					try
					{
												// Restricts the cursos lookup to rows where
												// inscricao is true. If building this filter throws,
												// the lookup continues without it.
												Provider.FiltroAtual = Provider.Dao.PoeColAspas("inscricao") + " = " + Provider.Dao.ToSql("1", FieldType.Boolean, true);
											}
					catch {}
					Provider.FindRecord(new Dictionary<string, object>() { { "codigoCurso", Value } });
					return Provider.Item;
				}
				else if (Provider == ComboBox3Provider && !string.IsNullOrEmpty(Value))
				{
					Provider.FindRecord(new Dictionary<string, object>() { { "RolMembro", Value } });
					return Provider.Item;
				}
				else if (Provider == ComboBox1Provider && !string.IsNullOrEmpty(Value))
				{
					Provider.FindRecord(new Dictionary<string, object>() { { "Distrito", Value } });
					return Provider.Item;
				}
				
			}
			catch
			{
			}
			return null;
		}
		#endregion
#region "FillComboBox"
		/// <summary>
		/// Convenience overload that forwards with null ClientFields.
		/// </summary>
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, 
   			int NumberOfItems, string TextFilter, bool AllowFilter)
        {
        	return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
        }

		/// <summary>
		/// For the matched combo, resets parameters and, if AllowFilter is set, filters on the text
		/// across the key and display columns. It then selects up to 100 rows and fills the combo
		/// with the key as value and text from the template. Returns whether SelectItems reported
		/// any rows. A provider that is not a combo, or any exception, returns false.
		/// </summary>
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, 
   			int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
		{
			try
			{
				COMPONENTS.Data.DataAccessObject Dao = Provider.Dao;
				
				if (Provider == ComboBox2Provider)
				{
												Provider.ResetParameters();
							if(AllowFilter)
					{
						// TrimEnd drops only trailing spaces, so "12 " filters as "12" while
						// leading spaces stay.
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "codigoCurso,Curso";
					}
					try
						{
							// Set after ResetParameters, so the inscricao restriction applies on
							// every fill whether or not the user filter is on.
							Provider.StartFilter = Provider.Dao.PoeColAspas("inscricao") + " = " + Provider.Dao.ToSql("1", FieldType.Boolean, true);
						}
						catch {}
				   	int recordCount;
				   	DataTable table = Provider.SelectItems(0, 100, out recordCount);
					bool b = Utility.FillComboBoxItems(ComboBox, 100, table, "codigoCurso", 
						" codigoCurso#-Curso", false);
					return recordCount > 0;
				}
				else if (Provider == ComboBox3Provider)
				{
												Provider.ResetParameters();
							if(AllowFilter)
					{
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "RolMembro,Nome";
					}
				   	int recordCount;
				   	DataTable table = Provider.SelectItems(0, 100, out recordCount);
					bool b = Utility.FillComboBoxItems(ComboBox, 100, table, "RolMembro", 
						" RolMembro#-Nome", false);
					return recordCount > 0;
				}
				else if (Provider == ComboBox1Provider)
				{
												Provider.ResetParameters();
							if(AllowFilter)
					{
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "Distrito,Distrito_Nome";
					}
				   	int recordCount;
				   	DataTable table = Provider.SelectItems(0, 100, out recordCount);
					bool b = Utility.FillComboBoxItems(ComboBox, 100, table, "Distrito", 
						" Distrito#-Distrito_Nome", false);
					return recordCount > 0;
				}
				
			}
			catch
			{
			}
			return false;
		}
		/// <summary>
		/// Filters the in-memory list by case-insensitive substring on Text; for example, "ABE"
		/// matches a text of "aberto". At most 15 items are loaded, and the full list is used when
		/// filtering is off or the text is empty.
		/// </summary>
		public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, 
   			int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			if (AllowFilter && ! string.IsNullOrEmpty(TextFilter))
			{
				string str = TextFilter;
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(str.ToLower())));
			}
			else
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
		}

		#endregion
		#region "Validate"
        
		/// <summary>
		/// Checks six required values read from AliasVariables. For each empty value it adds one
		/// error keyed by ServerValidationError: plus the control name; for example, Status maps to
		/// ComboBox4. A missing key throws KeyNotFoundException, which is caught and counted as
		/// empty. The result is true only if the item has no errors, including errors added before
		/// this call.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
		bool NotEmpty = false;
		
			try { NotEmpty = ServerValidation.CheckNotEmpty(AliasVariables["inicioDivulgacaoField"]);}
			catch (Exception) { NotEmpty = false; }
			if (!NotEmpty)
			{
				ProviderItem.Errors.Add("ServerValidationError:DatePicker1", "inicioDivulgacao não pode ser vazio!");
			}
			try { NotEmpty = ServerValidation.CheckNotEmpty(AliasVariables["fimDivulgacaoField"]);}
			catch (Exception) { NotEmpty = false; }
			if (!NotEmpty)
			{
				ProviderItem.Errors.Add("ServerValidationError:DatePicker2", "fimDivulgacao não pode ser vazio!");
			}
			try { NotEmpty = ServerValidation.CheckNotEmpty(AliasVariables["codigoCursoField"]);}
			catch (Exception) { NotEmpty = false; }
			if (!NotEmpty)
			{
				ProviderItem.Errors.Add("ServerValidationError:ComboBox2", "codigoCurso não pode ser vazio!");
			}
			try { NotEmpty = ServerValidation.CheckNotEmpty(AliasVariables["DataCursoField"]);}
			catch (Exception) { NotEmpty = false; }
			if (!NotEmpty)
			{
				ProviderItem.Errors.Add("ServerValidationError:DatePicker3", "DataCurso não pode ser vazio!");
			}
			try { NotEmpty = ServerValidation.CheckNotEmpty(AliasVariables["valorField"]);}
			catch (Exception) { NotEmpty = false; }
			if (!NotEmpty)
			{
				ProviderItem.Errors.Add("ServerValidationError:RadTextBox1", "valor não pode ser vazio!");
			}
			try { NotEmpty = ServerValidation.CheckNotEmpty(AliasVariables["StatusField"]);}
			catch (Exception) { NotEmpty = false; }
			if (!NotEmpty)
			{
				ProviderItem.Errors.Add("ServerValidationError:ComboBox4", "Status não pode ser vazio!");
			}
		
			
			return ProviderItem.Errors.Count==0;
		}

        #endregion
    }


}
/////////////////////// EOF /////////////////////// 
