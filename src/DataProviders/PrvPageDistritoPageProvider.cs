/*
 * Drives the district (distrito) page. The constructor wires up five providers: the main district
 * record, an auxiliary district lookup, a member combo box and two grids over the lideranca and
 * cordenacao tables. Before either grid loads, its SetRelationFields handler copies the Distrito,
 * Distrito_Nome and Endereco values of the current main item into that grid's AliasVariables. If
 * no item is loaded yet, the handler first reads one from the page controls. On save,
 * CreateProcessBeforeInsert supplies SQL literals for the audit columns, and Validate rejects an
 * empty district id or name.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Data;
using System.Web;
using System.Web.UI;
using COMPONENTS.Data;
using Telerik.Web.UI;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.DataProviders {
	// GeneralDataPageProvider override
	public class PrvPageDistritoPageProvider : GeneralProvider {
		/// <summary>
		/// Grid over the lideranca table. Its relation aliases are rebuilt from the current
		/// district item by DataPageNucleo_GridProvider_SetRelationFields.
		/// </summary>
		public DataPageNucleo_GridGridDataProvider DataPageNucleo_GridProvider;
		/// <summary>
		/// Grid over the cordenacao table. It is fed the same three district aliases as the
		/// lideranca grid.
		/// </summary>
		public DataPageDistrito_Grid1GridDataProvider DataPageDistrito_Grid1Provider;
		/// <summary>
		/// Second provider on the distrito table, named "AUX_distrito1". GetDataProviderItem
		/// recognises it by that name, and FillAuxiliarTables positions it on its first record.
		/// </summary>
		public galvorix_distritoDataProvider AUX_distrito1Provider;
		/// <summary>
		/// Member lookup behind ComboBox1. Its items carry only the RolMembro and Nome columns, and
		/// GetItemText, GetItemValue, GetComboItem and FillCombo recognise it by reference.
		/// </summary>
		public galvorix_membrosDataProvider ComboBox1Provider;

		public PrvPageDistritoPageProvider(IGeneralDataProvider Provider) {

			// MainProvider must be assigned first, because every provider built below receives it,
			// or this object, as its parent.
			MainProvider = Provider;
			// The key name "PK_distrito" is the same one GetTableIdentity later uses to re-find
			// the record.
			MainProvider.DataProvider = new galvorix_distritoDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_distrito", "PrvPageDistrito");
			MainProvider.DataProvider.PageProvider = this;
			// This provider gets an empty key name. The name "AUX_distrito1" is what
			// GetDataProviderItem compares against.
			AUX_distrito1Provider = new galvorix_distritoDataProvider(MainProvider, "distrito", "galvorix" ,"" , "AUX_distrito1");
			ComboBox1Provider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix" ,"" , "PrvPageDistrito_ComboBox1ProviderAlias");
			ComboBox1Provider.PageProvider = this;
			// Parameter creation for the combo provider goes through the shared
			// GeneralDataProvider.GeneralCreatingParameters handler.
			ComboBox1Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
			DataPageNucleo_GridProvider = new DataPageNucleo_GridGridDataProvider(this);
			// Each grid gets its own handler, but both handlers fill identical alias keys from the
			// same main item.
			DataPageNucleo_GridProvider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(DataPageNucleo_GridProvider_SetRelationFields);
			DataPageDistrito_Grid1Provider = new DataPageDistrito_Grid1GridDataProvider(this);
			DataPageDistrito_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(DataPageDistrito_Grid1Provider_SetRelationFields);
		}

		/// <summary>
		/// Replaces the grid's AliasVariables with a new dictionary on every call, so aliases from
		/// a previous district never survive. Any exception is swallowed. If it occurs while
		/// loading the item, the old dictionary stays in place. If it occurs while reading a field,
		/// the grid keeps a new dictionary holding only the aliases added before the failure.
		/// </summary>
		private void DataPageNucleo_GridProvider_SetRelationFields(object sender, GeneralDataProviderItem Item) {
			try {
			// With no loaded record, the values are taken from what the page controls currently
			// hold.
			if (MainProvider.DataProvider.Item == null) { MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false); }
				DataPageNucleo_GridProvider.AliasVariables = new Dictionary<string, object>();
				DataPageNucleo_GridProvider.AliasVariables.Add("DistritoField", MainProvider.DataProvider.Item["Distrito"].Value);
				DataPageNucleo_GridProvider.AliasVariables.Add("Distrito_NomeField", MainProvider.DataProvider.Item["Distrito_Nome"].Value);
				DataPageNucleo_GridProvider.AliasVariables.Add("EnderecoField", MainProvider.DataProvider.Item["Endereco"].Value);
			} catch (Exception) {}
		}
		/// <summary>
		/// Same steps as the lideranca grid handler, with the same swallowed-exception behaviour,
		/// applied to the cordenacao grid.
		/// </summary>
		private void DataPageDistrito_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item) {
			try {
			if (MainProvider.DataProvider.Item == null) { MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false); }
				DataPageDistrito_Grid1Provider.AliasVariables = new Dictionary<string, object>();
				DataPageDistrito_Grid1Provider.AliasVariables.Add("DistritoField", MainProvider.DataProvider.Item["Distrito"].Value);
				DataPageDistrito_Grid1Provider.AliasVariables.Add("Distrito_NomeField", MainProvider.DataProvider.Item["Distrito_Nome"].Value);
				DataPageDistrito_Grid1Provider.AliasVariables.Add("EnderecoField", MainProvider.DataProvider.Item["Endereco"].Value);
			} catch (Exception) {}
		}

		/*********************************************************************
	 * GetDataProviderItem - Retrieve DataProviderItem given a GeneralDataProvider
	 */
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
			// The main provider is matched by reference and gets an item in MainProvider's
			// database, while the auxiliary provider is matched by Name and gets a fixed
			// "galvorix" item. The combo provider gets an item restricted to RolMembro and Nome.
			// Any other provider is handed back its own current Item.
			if (Provider == MainProvider.DataProvider)
				return new galvorix_distritoItem(MainProvider.DatabaseName);
			else if (Provider.Name == "AUX_distrito1")
				return new galvorix_distritoItem("galvorix");
			else if (Provider == ComboBox1Provider)
				return new galvorix_membrosItem(Provider.DataBaseName, new string[]{"RolMembro", "Nome"});
			else return Provider.Item;
		}

		/// <summary>
		/// Builds combo text as "RolMembro-Nome", so RolMembro 15 with Nome N shows as "15-N". It
		/// returns "" when either value is null or the provider is not the combo provider.
		/// </summary>
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
				if (Provider == ComboBox1Provider) { if (Item["RolMembro"].GetValue() != null && Item["Nome"].GetValue() != null) { return Item["RolMembro"].GetValue().ToString() + "-" + Item["Nome"].GetValue().ToString(); }
				}
				return "";
		}
		/// <summary>
		/// Gives the RolMembro value as the combo key. It returns "" when that value is null, but
		/// returns null for any provider other than the combo provider.
		/// </summary>
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
				if (Provider == ComboBox1Provider) { if (Item["RolMembro"].GetValue() != null ) { return Item["RolMembro"].GetValue();
					}else{ return ""; } }
				return null;
		}

		/*********************************************************************
	 * FillAuxiliarTables - Fill auxiliar DataProvider Items (tables)
	 */
		public override void FillAuxiliarTables() {
			// Set Parameters
			MainProvider.SetParametersValues(AUX_distrito1Provider);
			// Sharing the main provider's data access object makes the auxiliary select run
			// through the same Dao as the main record.
			AUX_distrito1Provider.Dao = MainProvider.DataProvider.Dao;
			// AUX_distrito1 - Return first item
			AUX_distrito1Provider.SelectItem(1, FormPositioningEnum.First, false);
		}

		public override int GetMaxProcessLanc() {
			// Overrides the base GetMaxProcessLanc with a fixed value.
			return 2;
		}
		public override void GetTableIdentity() {
			// Positions the main provider on the record whose PK_distrito key equals the current
			// item's formatted Distrito value.
			MainProvider.DataProvider.FindRecord("PK_distrito", false, new string[] { MainProvider.DataProvider.Item["Distrito"].GetFormattedValue() });
		}

		/// <summary>
		/// Returns a SQL literal for audit columns and "" for every other field. CriadoEm and
		/// CriadoPor are filled only while the page is in Insert state, and AtualizadoEm and
		/// AtualizadoPor only in Edit state. MainProvider must be a GeneralDataPage, otherwise the
		/// cast throws InvalidCastException.
		/// </summary>
		public override string CreateProcessBeforeInsert(string FieldName) {
			if (FieldName == "CriadoEm" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Insert) {
				// The current time is formatted with the select command's DateFormat before ToSql,
				// so the literal follows the same date format the provider's queries use.
				return MainProvider.DataProvider.Dao.ToSql(new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.DateTime);
			}else if (FieldName == "CriadoPor" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Insert) {
				// The logged-in login name becomes a string literal for the creator column.
				return MainProvider.DataProvider.Dao.ToSql(new TextField("", EnvironmentVariable.LoggedLoginUser).GetFormattedValue(""), FieldType.String);
			}else if (FieldName == "AtualizadoEm" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Edit) {
				// Same date handling as CriadoEm, applied on edit.
				return MainProvider.DataProvider.Dao.ToSql(new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.DateTime);
			}else if (FieldName == "AtualizadoPor" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Edit) {
				return MainProvider.DataProvider.Dao.ToSql(new TextField("", EnvironmentVariable.LoggedLoginUser).GetFormattedValue(""), FieldType.String);
			}
			return "";
		}


		public override void CreateProcess(int Pos) {
			// An empty process name with AllProcess true requests every process at position Pos.
			CreateProcess("", true, Pos);
		}

		/// <summary>
		/// Builds the Process dictionary for the named process only, then hands its values to
		/// DataProcessEntry together with the main provider's Dao.
		/// </summary>
		public void ExecuteSingleProcess(string ProcessName) {
			CreateProcess(ProcessName, false);
			List<Process> ProcessList = new List<Process>(Process.Values);
			// The count check skips the execution call whenever Process holds no entries.
			if (ProcessList.Count > 0)
				DataProcessEntry.ExecuteProcess(ProcessList, MainProvider.DataProvider.Dao);
		}

		public void CreateProcess(string ProcessName, bool AllProcess) {
			// A position of -1 is passed when the caller supplies none.
			CreateProcess(ProcessName, AllProcess, -1);
		}

		public void CreateProcess(string ProcessName, bool AllProcess, int Pos) {
			string vAlias = "";
			object vPlanoContas;
			object vProcessClass;
			// Process is replaced with a new dictionary, so entries from an earlier call cannot
			// carry over.
			Process = new Dictionary<string, Process>();
			Process.Clear();
			GeneralDataProviderItem item;
		}

		public override void CreateReverseProcess(int Pos, string SituationProcess) {
			string vAlias = "";
			object vPlanoContas;
			object vProcessClass;
			// ReverseProcess is likewise rebuilt on every call.
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
			Dictionary<string, bool> UsedKeysForDelete = new Dictionary<string, bool>();
		}

		public override void CreateEntries(EntryCommand EntryCommand) {
			// Entries starts empty on each call, whatever the command.
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
			if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update) {

			} else if (EntryCommand == EntryCommand.Delete) {

			}
		}

		public override void CreateEntriesItems(Entry Entry, int vgNparc) {
			Entry.EntryItems.Clear();
			string vAlias = "";
			switch(Entry.Title) {
			}
		}

		/*********************************************************************
	 * GetComboItem - Get combobox items that are not loaded.
	 */
		public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value) {
			// Looks up a single member by RolMembro when the value is not among the loaded combo
			// items. It returns null for an empty Value, for any provider other than the combo
			// provider, or when any exception is raised.
			try {
				DataAccessObject Dao = Provider.Dao;
				// ComboBox1
				if (Provider == ComboBox1Provider) {
					if (!string.IsNullOrEmpty(Value)) {
						// The search is by the RolMembro column alone, and the provider's current
						// Item is returned afterwards.
						Provider.FindRecord(new Dictionary<string, object>(){{"RolMembro", Value}});
						return Provider.Item;
					}
				}
			} catch { }
			return null;
		}

		/*********************************************************************
		 * FillCombo - Fills combobox items
		 */
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter) {
			// Delegates with null ClientFields.
			return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
		}

		/// <summary>
		/// Fills the combo from the member provider. The return value reports whether the query
		/// counted any rows, not how many items were added. Any exception, including a null
		/// TextFilter when AllowFilter is true, yields false.
		/// </summary>
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields) {
			try {
				DataAccessObject Dao = Provider.Dao;
				// ComboBox1
				if (Provider == ComboBox1Provider) {
					// Parameters are reset first, so a filter from an earlier fill is not applied
					// again.
					Provider.ResetParameters();
					if (AllowFilter) {
						// Trailing whitespace is trimmed from the filter, which is then applied to
						// both RolMembro and Nome.
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "RolMembro,Nome";
					}
					// Select Items
					int NumItems;
					// Reads at most 100 rows starting at offset 0, and the same cap of 100 is
					// passed to the combo fill.
					DataTable dt = Provider.SelectItems(0, 100, out NumItems);
					// RolMembro is used as the value column of the combo items.
					bool r = Utility.FillComboBoxItems(ComboBox, 100, dt, "RolMembro", " RolMembro#-Nome", false);
					return (NumItems > 0);
				}
			} catch { }
			return false;
		}

		/// <summary>
		/// Filters an in-memory list with a case-insensitive substring match, because both sides
		/// are lowered; "CEN" matches an item text of "Centro". An empty TextFilter, or AllowFilter
		/// set to false, shows the unfiltered list. At most 15 items are added either way.
		/// </summary>
		public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter) {
			if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(x => x.Text.ToLower().Contains(TextFilter.ToLower())));
			else
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
		}

		/// <summary>
		/// Checks the page's DistritoField and Distrito_NomeField aliases. A missing key throws
		/// inside the try and is treated like an empty value. Each failure adds an error keyed to
		/// its control and label.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem) {
			bool ValidationResult = false;
				try { ValidationResult = ServerValidation.CheckNotEmpty(AliasVariables["DistritoField"]); } catch (Exception) { ValidationResult = false; }
				if (!ValidationResult) { ProviderItem.Errors.Add("ServerValidationError:txtDistrito=Label13", "Distrito não pode ser vazio!"); }
				try { ValidationResult = ServerValidation.CheckNotEmpty(AliasVariables["Distrito_NomeField"]); } catch (Exception) { ValidationResult = false; }
				if (!ValidationResult) { ProviderItem.Errors.Add("ServerValidationError:TxtNome=Label14", "Distrito_Nome não pode ser vazio!"); }

			// Errors already present on ProviderItem before the call also make validation fail.
			return ProviderItem.Errors.Count == 0;
		}
	}

// GeneralGridProvider
public class DataPageNucleo_GridGridDataProvider : GeneralGridProvider {
	/// <summary>
	/// Typed copies of the current lideranca row. InitializeAlias refreshes them together with the
	/// AliasVariables entries of the same name.
	/// </summary>
	public string NomeField;
	public string FuncaoField;
	public DateTime NascimentoField;
	public long RolMembroField;
	public string EmailField;
	public long CelulaField;
	public DateTime CriadoEmField;
	public string CriadoPorField;
	public DateTime AtualizadoEmField;
	public string AtualizadoPorField;
	public string SexoField;
	public long DistritoField;
	public long CoordenacaoField;
	public long SupervisaoField;
	public long idField;
	public string fotoField;
	public string IgrejaField;
	public long NucleoField;
	public long idTurmaField;

	/// <summary>
	/// Typed backing store for DataProvider.
	/// </summary>
	private galvorix_liderancaDataProvider _DataProvider = null;
	public PrvPageDistritoPageProvider ParentPageProvider;

	/*********************************************************************
	*GetMaxProcessLanc
	*/
	public override int GetMaxProcessLanc() {
		return 2;
	}
	public override GeneralDataProvider DataProvider {
		get { return _DataProvider; }
		// Because of the "as" cast, assigning a provider of any other type stores null.
		set { _DataProvider = value as galvorix_liderancaDataProvider; }
	}
	/// <summary>
	/// TableName and DatabaseName feed the constructor's data provider and the base class.
	/// </summary>
	public override string TableName { get { return "lideranca"; } }
	public override string DatabaseName { get { return "galvorix"; } }
	public override string FormID { get { return "35064"; } }
	public override void SetOldParameters(GeneralDataProviderItem Item) { }

	public override bool Validate(GeneralDataProviderItem ProviderItem) {
		// No checks of its own, so validation fails only on errors already recorded on the item.
		return ProviderItem.Errors.Count == 0;
	}

	/*********************************************************************
		* DataPageNucleo_GridGridDataProvider
		*/
	public DataPageNucleo_GridGridDataProvider(PrvPageDistritoPageProvider ParentProvider) {
		// DataProvider is built before MainProvider is set to this grid, and
		// MainProvider.DataProvider.PageProvider below reads back that same provider. The key is
		// PK_lideranca, and the name "DataPageNucleo_Grid" is what GetDataProviderItem matches.
		ParentPageProvider = ParentProvider;
		DataProvider = new galvorix_liderancaDataProvider(this, TableName, DatabaseName, "PK_lideranca", "DataPageNucleo_Grid");
		MainProvider = this;
		MainProvider.DataProvider.PageProvider = this;
	}
	/*********************************************************************
	 * GetDataProviderItem - Retrieve DataProviderItem given a GeneralDataProvider
	 */
	public galvorix_liderancaItem GetDataProviderItem() {
		// Returns a new, empty lideranca item, or null if the provider's name does not match.
		return GetDataProviderItem(MainProvider.DataProvider) as galvorix_liderancaItem;
	}

	public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
		// Matched by name, so only the provider created in the constructor yields an item.
		if (Provider.Name == "DataPageNucleo_Grid")
			return new galvorix_liderancaItem(DatabaseName);
		return null;
	}

	public override void RefreshParentProvider(GeneralProvider ParentProvider) {
			// Throws InvalidCastException if the new parent is not a PrvPageDistritoPageProvider.
			this.ParentPageProvider = (PrvPageDistritoPageProvider)ParentProvider;
	}

	/// <summary>
	/// For each column, converts the item's value in the current culture into the typed field, then
	/// inserts or overwrites the alias with that name. Null values become "" for strings, 0 for
	/// longs and DateTime.MinValue for dates. Values that cannot be converted throw, because
	/// nothing here catches them. Item must not be null.
	/// </summary>
	public override void InitializeAlias(GeneralDataProviderItem Item) {
		if (AliasVariables == null)
			AliasVariables = new Dictionary<string, object>();

		NomeField = Convert.ToString(Item["Nome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		// The insert-or-overwrite check lets InitializeAlias run repeatedly, whereas a plain Add
		// would throw ArgumentException on the second call.
		if (AliasVariables.ContainsKey("NomeField"))
			AliasVariables["NomeField"] = NomeField;
		else
			AliasVariables.Add("NomeField", NomeField);
		FuncaoField = Convert.ToString(Item["Funcao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("FuncaoField"))
			AliasVariables["FuncaoField"] = FuncaoField;
		else
			AliasVariables.Add("FuncaoField", FuncaoField);
		NascimentoField = Convert.ToDateTime(Item["Nascimento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("NascimentoField"))
			AliasVariables["NascimentoField"] = NascimentoField;
		else
			AliasVariables.Add("NascimentoField", NascimentoField);
		RolMembroField = Convert.ToInt64(Item["RolMembro"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("RolMembroField"))
			AliasVariables["RolMembroField"] = RolMembroField;
		else
			AliasVariables.Add("RolMembroField", RolMembroField);
		EmailField = Convert.ToString(Item["Email"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("EmailField"))
			AliasVariables["EmailField"] = EmailField;
		else
			AliasVariables.Add("EmailField", EmailField);
		CelulaField = Convert.ToInt64(Item["Celula"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("CelulaField"))
			AliasVariables["CelulaField"] = CelulaField;
		else
			AliasVariables.Add("CelulaField", CelulaField);
		CriadoEmField = Convert.ToDateTime(Item["CriadoEm"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("CriadoEmField"))
			AliasVariables["CriadoEmField"] = CriadoEmField;
		else
			AliasVariables.Add("CriadoEmField", CriadoEmField);
		CriadoPorField = Convert.ToString(Item["CriadoPor"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("CriadoPorField"))
			AliasVariables["CriadoPorField"] = CriadoPorField;
		else
			AliasVariables.Add("CriadoPorField", CriadoPorField);
		AtualizadoEmField = Convert.ToDateTime(Item["AtualizadoEm"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("AtualizadoEmField"))
			AliasVariables["AtualizadoEmField"] = AtualizadoEmField;
		else
			AliasVariables.Add("AtualizadoEmField", AtualizadoEmField);
		AtualizadoPorField = Convert.ToString(Item["AtualizadoPor"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("AtualizadoPorField"))
			AliasVariables["AtualizadoPorField"] = AtualizadoPorField;
		else
			AliasVariables.Add("AtualizadoPorField", AtualizadoPorField);
		SexoField = Convert.ToString(Item["Sexo"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("SexoField"))
			AliasVariables["SexoField"] = SexoField;
		else
			AliasVariables.Add("SexoField", SexoField);
		DistritoField = Convert.ToInt64(Item["Distrito"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("DistritoField"))
			AliasVariables["DistritoField"] = DistritoField;
		else
			AliasVariables.Add("DistritoField", DistritoField);
		CoordenacaoField = Convert.ToInt64(Item["Coordenacao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("CoordenacaoField"))
			AliasVariables["CoordenacaoField"] = CoordenacaoField;
		else
			AliasVariables.Add("CoordenacaoField", CoordenacaoField);
		SupervisaoField = Convert.ToInt64(Item["Supervisao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("SupervisaoField"))
			AliasVariables["SupervisaoField"] = SupervisaoField;
		else
			AliasVariables.Add("SupervisaoField", SupervisaoField);
		idField = Convert.ToInt64(Item["id"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("idField"))
			AliasVariables["idField"] = idField;
		else
			AliasVariables.Add("idField", idField);
		fotoField = Convert.ToString(Item["foto"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("fotoField"))
			AliasVariables["fotoField"] = fotoField;
		else
			AliasVariables.Add("fotoField", fotoField);
		IgrejaField = Convert.ToString(Item["Igreja"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("IgrejaField"))
			AliasVariables["IgrejaField"] = IgrejaField;
		else
			AliasVariables.Add("IgrejaField", IgrejaField);
		NucleoField = Convert.ToInt64(Item["Nucleo"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("NucleoField"))
			AliasVariables["NucleoField"] = NucleoField;
		else
			AliasVariables.Add("NucleoField", NucleoField);
		idTurmaField = Convert.ToInt64(Item["idTurma"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("idTurmaField"))
			AliasVariables["idTurmaField"] = idTurmaField;
		else
			AliasVariables.Add("idTurmaField", idTurmaField);

		// Called only after every alias holds the current row's values.
		FillAuxiliarTables();
	}
	/*********************************************************************
	 * GetTableIdentity
	 */
	public override void GetTableIdentity() {
			// Asks the Dao for the identity value of lideranca's id column, then finds the record
			// through NK_lideranca1. Concatenating with "" turns the identity value into a string.
			MainProvider.DataProvider.FindRecord("NK_lideranca1", false, new string[] { "" + MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id") });
	}

	/*********************************************************************
	 * CreateProcessBeforeInsert
	 */
	public override string CreateProcessBeforeInsert(string FieldName) {
		// This grid supplies no before-insert values.
		return "";
	}
	public override void CreateProcess(int Pos) {
		CreateProcess("", true, Pos);
	}

	public void CreateProcess(string ProcessName, bool AllProcess) {
		CreateProcess(ProcessName, AllProcess, -1);
	}

	public void CreateProcess(string ProcessName, bool AllProcess, int Pos) {
		string vAlias = "";
		object vPlanoContas;
		object vProcessClass;
		Process = new Dictionary<string, Process>();
		Process.Clear();
		// Refreshes the aliases from the current item, so a null Item makes this throw.
		InitializeAlias(MainProvider.DataProvider.Item);
		GeneralDataProviderItem item;
	}

	public override void CreateReverseProcess(int Pos, string SituationProcess) {
		// Forwards with an empty name and AllProcess set to true.
		CreateReverseProcess("", true, Pos, SituationProcess);
	}

	public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess) {
		string vAlias = "";
		object vPlanoContas;
		object vProcessClass;
		ReverseProcess = new Dictionary<string, Process>();
		ReverseProcess.Clear();
		Dictionary<string, bool> UsedKeysForDelete = new Dictionary<string, bool>();
	}

	public override void CreateEntries(EntryCommand EntryCommand) {
		Entries = new Dictionary<string, Entry>();
		Entries.Clear();
		if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update) {
		} else if (EntryCommand == EntryCommand.Delete) {
		}
	}

	/*********************************************************************
	 * CreateEntriesItems
	 */
	public override void CreateEntriesItems(Entry Entry, int vgNparc) {
		Entry.EntryItems.Clear();
		string vAlias = "";
		switch(Entry.Title) {
		}
	}
}

// GeneralGridProvider
public class DataPageDistrito_Grid1GridDataProvider : GeneralGridProvider {

	/// <summary>
	/// Typed backing store for DataProvider. It follows the same "as" cast rule as the lideranca
	/// grid.
	/// </summary>
	private galvorix_cordenacaoDataProvider _DataProvider = null;
	public PrvPageDistritoPageProvider ParentPageProvider;

	/*********************************************************************
	*GetMaxProcessLanc
	*/
	public override int GetMaxProcessLanc() {
		return 2;
	}
	public override GeneralDataProvider DataProvider {
		get { return _DataProvider; }
		set { _DataProvider = value as galvorix_cordenacaoDataProvider; }
	}
	/// <summary>
	/// The grid's data provider is built on these two names.
	/// </summary>
	public override string TableName { get { return "cordenacao"; } }
	public override string DatabaseName { get { return "galvorix"; } }
	public override string FormID { get { return "35064"; } }
	public override void SetOldParameters(GeneralDataProviderItem Item) { }

	public override bool Validate(GeneralDataProviderItem ProviderItem) {
		return ProviderItem.Errors.Count == 0;
	}

	/*********************************************************************
		* DataPageDistrito_Grid1GridDataProvider
		*/
	public DataPageDistrito_Grid1GridDataProvider(PrvPageDistritoPageProvider ParentProvider) {
		ParentPageProvider = ParentProvider;
		// The key is PK_cordenacao, and the name "DataPageDistrito_Grid1" is what
		// GetDataProviderItem matches.
		DataProvider = new galvorix_cordenacaoDataProvider(this, TableName, DatabaseName, "PK_cordenacao", "DataPageDistrito_Grid1");
		MainProvider = this;
		MainProvider.DataProvider.PageProvider = this;
	}
	/*********************************************************************
	 * GetDataProviderItem - Retrieve DataProviderItem given a GeneralDataProvider
	 */
	public galvorix_cordenacaoItem GetDataProviderItem() {
		// Returns a new, empty cordenacao item, or null if the name does not match.
		return GetDataProviderItem(MainProvider.DataProvider) as galvorix_cordenacaoItem;
	}

	public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
		if (Provider.Name == "DataPageDistrito_Grid1")
			return new galvorix_cordenacaoItem(DatabaseName);
		return null;
	}
	/*********************************************************************
	 * GetTableIdentity
	 */
	public override void GetTableIdentity() {
			// PK_cordenacao is searched with two values, in the order Coordenacao then Distrito,
			// both taken from the current item.
			MainProvider.DataProvider.FindRecord("PK_cordenacao", false, new string[] { MainProvider.DataProvider.Item["Coordenacao"].GetFormattedValue(), MainProvider.DataProvider.Item["Distrito"].GetFormattedValue() });
	}

	/*********************************************************************
	 * CreateProcessBeforeInsert
	 */
	public override string CreateProcessBeforeInsert(string FieldName) {
		// No before-insert values are supplied for cordenacao.
		return "";
	}
	public override void CreateProcess(int Pos) {
		CreateProcess("", true, Pos);
	}

	public void CreateProcess(string ProcessName, bool AllProcess) {
		CreateProcess(ProcessName, AllProcess, -1);
	}

	public void CreateProcess(string ProcessName, bool AllProcess, int Pos) {
		string vAlias = "";
		object vPlanoContas;
		object vProcessClass;
		Process = new Dictionary<string, Process>();
		Process.Clear();
		// This class declares no InitializeAlias of its own, so the GeneralGridProvider version
		// runs, using the current item.
		InitializeAlias(MainProvider.DataProvider.Item);
		GeneralDataProviderItem item;
	}

	public override void CreateReverseProcess(int Pos, string SituationProcess) {
		// Forwards with an empty name and AllProcess set to true.
		CreateReverseProcess("", true, Pos, SituationProcess);
	}

	public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess) {
		string vAlias = "";
		object vPlanoContas;
		object vProcessClass;
		ReverseProcess = new Dictionary<string, Process>();
		ReverseProcess.Clear();
		Dictionary<string, bool> UsedKeysForDelete = new Dictionary<string, bool>();
	}

	public override void CreateEntries(EntryCommand EntryCommand) {
		Entries = new Dictionary<string, Entry>();
		Entries.Clear();
		if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update) {
		} else if (EntryCommand == EntryCommand.Delete) {
		}
	}

	/*********************************************************************
	 * CreateEntriesItems
	 */
	public override void CreateEntriesItems(Entry Entry, int vgNparc) {
		Entry.EntryItems.Clear();
		string vAlias = "";
		switch(Entry.Title) {
		}
	}
}

}
