/*
 * Serves as the page-level provider for the coordination form. The constructor attaches a
 * galvorix_cordenacaoDataProvider named "PrvCoordenacao" to the supplied main provider. It then
 * creates an auxiliary cordenacao provider, four combo-box providers and two grid providers, each
 * pointed back at this page. The grids' SetRelationFields handlers copy Coordenacao,
 * Coordenacao_Nome and Distrito from the main item into each grid's alias variables.
 * GetDataProviderItem, GetItemText, GetItemValue, GetComboItem and FillCombo branch on which
 * provider instance is passed in. Validate requires three page alias values to be non-empty.
 */
using System;

namespace PROJETO.DataProviders
{
public class PrvCoordenacaoPageProvider : GeneralProvider
{
	public DataPageCoordenacao_Grid2GridDataProvider DataPageCoordenacao_Grid2Provider;
	public CoordenacaoGrid1GridDataProvider CoordenacaoGrid1Provider;
	/// <summary>
	/// Unlike the combo providers, this one gets no PageProvider or CreatingParameters handler;
	/// FillAuxiliarTables loads it using the main provider's Dao.
	/// </summary>
	public galvorix_cordenacaoDataProvider AUX_cordenacao1Provider;
	/// <summary>
	/// ComboBox1Provider and CBDistritoProvider both read table distrito, so the dispatch methods
	/// tell them apart only by reference comparison.
	/// </summary>
	public galvorix_distritoDataProvider ComboBox1Provider;
	public galvorix_membrosDataProvider ComboBox2Provider;
	public galvorix_distritoDataProvider CBDistritoProvider;
	public galvorix_cordenacaoDataProvider CBCoordenacaoProvider;
	public PrvCoordenacaoPageProvider(IGeneralDataProvider Provider)
	{
		MainProvider = Provider;
		MainProvider.DataProvider = new galvorix_cordenacaoDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_cordenacao", "PrvCoordenacao");
		MainProvider.DataProvider.PageProvider = this;
		AUX_cordenacao1Provider = new galvorix_cordenacaoDataProvider(MainProvider,"cordenacao","galvorix","","AUX_cordenacao1");
		ComboBox1Provider = new galvorix_distritoDataProvider(MainProvider,"distrito","galvorix","","PrvCoordenacao_ComboBox1ProviderAlias");
		ComboBox1Provider.PageProvider = this;
		// Each combo provider subscribes the shared static
		// GeneralDataProvider.GeneralCreatingParameters handler.
		ComboBox1Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
		ComboBox2Provider = new galvorix_membrosDataProvider(MainProvider,"membros","galvorix","","PrvCoordenacao_ComboBox2ProviderAlias");
		ComboBox2Provider.PageProvider = this;
		ComboBox2Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
		CBDistritoProvider = new galvorix_distritoDataProvider(MainProvider,"distrito","galvorix","","PrvCoordenacao_CBDistritoProviderAlias");
		CBDistritoProvider.PageProvider = this;
		CBDistritoProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
		CBCoordenacaoProvider = new galvorix_cordenacaoDataProvider(MainProvider,"cordenacao","galvorix","","PrvCoordenacao_CBCoordenacaoProviderAlias");
		CBCoordenacaoProvider.PageProvider = this;
		CBCoordenacaoProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
		DataPageCoordenacao_Grid2Provider = new DataPageCoordenacao_Grid2GridDataProvider(this);
		// Each grid gets its own SetRelationFields handler, which fills that grid's alias
		// variables from the main item.
		DataPageCoordenacao_Grid2Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(DataPageCoordenacao_Grid2Provider_SetRelationFields);
		CoordenacaoGrid1Provider = new CoordenacaoGrid1GridDataProvider(this);
		CoordenacaoGrid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(CoordenacaoGrid1Provider_SetRelationFields);
	}
	/// <summary>
	/// Loads the main item from the controls when none is present, then rebuilds the grid's
	/// AliasVariables from scratch. Any exception is swallowed, and the dictionary keeps only what
	/// was added before the failure. For example, if reading Coordenacao_Nome throws, only
	/// CoordenacaoField remains.
	/// </summary>
	private void DataPageCoordenacao_Grid2Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
	{
		try
		{
			if (MainProvider.DataProvider.Item == null) {
				MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
			}
			// A new dictionary on each event, so the Add calls below cannot meet duplicate keys.
			DataPageCoordenacao_Grid2Provider.AliasVariables = new System.Collections.Generic.Dictionary<string,object>();
			DataPageCoordenacao_Grid2Provider.AliasVariables.Add("CoordenacaoField", MainProvider.DataProvider.Item["Coordenacao"].Value);
			DataPageCoordenacao_Grid2Provider.AliasVariables.Add("Coordenacao_NomeField", MainProvider.DataProvider.Item["Coordenacao_Nome"].Value);
			DataPageCoordenacao_Grid2Provider.AliasVariables.Add("DistritoField", MainProvider.DataProvider.Item["Distrito"].Value);
		}
		catch (Exception) {}
	}

	/// <summary>
	/// Same steps as the Grid2 handler, but targets CoordenacaoGrid1Provider's alias variables.
	/// </summary>
	private void CoordenacaoGrid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
	{
		try
		{
			if (MainProvider.DataProvider.Item == null) {
				MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
			}
			CoordenacaoGrid1Provider.AliasVariables = new System.Collections.Generic.Dictionary<string,object>();
			CoordenacaoGrid1Provider.AliasVariables.Add("CoordenacaoField", MainProvider.DataProvider.Item["Coordenacao"].Value);
			CoordenacaoGrid1Provider.AliasVariables.Add("Coordenacao_NomeField", MainProvider.DataProvider.Item["Coordenacao_Nome"].Value);
			CoordenacaoGrid1Provider.AliasVariables.Add("DistritoField", MainProvider.DataProvider.Item["Distrito"].Value);
		}
		catch (Exception) {}
	}

	/// <summary>
	/// The main provider is matched by reference and the auxiliary provider by Name. Each combo
	/// provider gets an item with only its key and name columns, which is all GetItemText and
	/// GetItemValue read. Any other provider gets back its own current Item.
	/// </summary>
	public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
	{
		if (Provider == MainProvider.DataProvider) {
			return new galvorix_cordenacaoItem(MainProvider.DatabaseName);
		}
		else if (Provider.Name == "AUX_cordenacao1") {
			return new galvorix_cordenacaoItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
		}
		else if (Provider == ComboBox1Provider) {
			return new galvorix_distritoItem(Provider.DataBaseName, new string[] {"Distrito", "Distrito_Nome"});
		}
		else if (Provider == ComboBox2Provider) {
			return new galvorix_membrosItem(Provider.DataBaseName, new string[] {"RolMembro", "Nome"});
		}
		else if (Provider == CBDistritoProvider) {
			return new galvorix_distritoItem(Provider.DataBaseName, new string[] {"Distrito", "Distrito_Nome"});
		}
		else if (Provider == CBCoordenacaoProvider) {
			return new galvorix_cordenacaoItem(Provider.DataBaseName, new string[] {"Coordenacao", "Coordenacao_Nome"});
		}
		else return Provider.Item;
	}

	/// <summary>
	/// Builds "key-name" text. For example, Distrito 3 with Distrito_Nome "Norte" gives "3-Norte".
	/// The result is "" when either value is null or the provider is not one of the four combos.
	/// </summary>
	public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
	{
		if (Provider == ComboBox1Provider) {
			if (Item["Distrito"].GetValue() != null && Item["Distrito_Nome"].GetValue() != null) {
				return Item["Distrito"].GetValue().ToString()+"-"+Item["Distrito_Nome"].GetValue().ToString();
			}
		}
		else if (Provider == ComboBox2Provider) {
			if (Item["RolMembro"].GetValue() != null && Item["Nome"].GetValue() != null) {
				return Item["RolMembro"].GetValue().ToString()+"-"+Item["Nome"].GetValue().ToString();
			}
		}
		else if (Provider == CBDistritoProvider) {
			if (Item["Distrito"].GetValue() != null && Item["Distrito_Nome"].GetValue() != null) {
				return Item["Distrito"].GetValue().ToString()+"-"+Item["Distrito_Nome"].GetValue().ToString();
			}
		}
		else if (Provider == CBCoordenacaoProvider) {
			if (Item["Coordenacao"].GetValue() != null && Item["Coordenacao_Nome"].GetValue() != null) {
				return Item["Coordenacao"].GetValue().ToString()+"-"+Item["Coordenacao_Nome"].GetValue().ToString();
			}
		}
		return "";
	}

	/// <summary>
	/// Returns the raw key value for a known combo, "" when that key is null, and null for any
	/// other provider.
	/// </summary>
	public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
	{
		if (Provider == ComboBox1Provider) {
			if (Item["Distrito"].GetValue() != null) {
				return Item["Distrito"].GetValue();
			}
			else return "";
		}
		else if (Provider == ComboBox2Provider) {
			if (Item["RolMembro"].GetValue() != null) {
				return Item["RolMembro"].GetValue();
			}
			else return "";
		}
		else if (Provider == CBDistritoProvider) {
			if (Item["Distrito"].GetValue() != null) {
				return Item["Distrito"].GetValue();
			}
			else return "";
		}
		else if (Provider == CBCoordenacaoProvider) {
			if (Item["Coordenacao"].GetValue() != null) {
				return Item["Coordenacao"].GetValue();
			}
			else return "";
		}
		else return null;
	}

	/// <summary>
	/// Copies the main provider's parameter values to the auxiliary provider and gives it the main
	/// Dao object before selecting, so the query uses that Dao. SelectItem then positions it on the
	/// first record.
	/// </summary>
	public override void FillAuxiliarTables()
	{
		MainProvider.SetParametersValues(AUX_cordenacao1Provider);
		AUX_cordenacao1Provider.Dao = MainProvider.DataProvider.Dao;
		AUX_cordenacao1Provider.SelectItem(1, FormPositioningEnum.First, false);
	}

	public override int GetMaxProcessLanc()
	{
		return 2;
	}

	public override void GetTableIdentity()
	{
		// PK_cordenacao is a two-column key: Coordenacao first, then Distrito, both in formatted
		// form from the current main item.
		MainProvider.DataProvider.FindRecord("PK_cordenacao", false, MainProvider.DataProvider.Item["Coordenacao"].GetFormattedValue(),MainProvider.DataProvider.Item["Distrito"].GetFormattedValue());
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
	/// Builds only the named process (AllProcess false). It executes the resulting list with the
	/// main Dao only when at least one process exists.
	/// </summary>
	public void ExecuteSingleProcess(string ProcessName)
	{
		CreateProcess(ProcessName, false);
		System.Collections.Generic.List<Process> P = new System.Collections.Generic.List<Process>(Process.Values);
		if (P.Count > 0) DataProcessEntry.ExecuteProcess(P, MainProvider.DataProvider.Dao);
	}

	public void CreateProcess(string ProcessName, bool AllProcess)
	{
		CreateProcess(ProcessName, AllProcess, -1);
	}

	/// <summary>
	/// Resets Process to empty; unlike the grid version, it does not reload alias values.
	/// </summary>
	public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
	{
		string EntryConditionTmp = "";
		object OldStructOfTmp = "";
		object NewStructOfTmp = "";
		Process = new System.Collections.Generic.Dictionary<string, Process>();
		Process.Clear();
	}

	public override void CreateReverseProcess(int Pos, string SituationProcess)
	{
		string EntryConditionTmp = "";
		object OldStructOfTmp = "";
		object NewStructOfTmp = "";
		ReverseProcess = new System.Collections.Generic.Dictionary<string, Process>();
		ReverseProcess.Clear();
		System.Collections.Generic.Dictionary<string, bool> CreatedVG = new System.Collections.Generic.Dictionary<string, bool>();
	}

	/// <summary>
	/// Entries end up empty for every command.
	/// </summary>
	public override void CreateEntries(EntryCommand EntryCommand)
	{
		Entries = new System.Collections.Generic.Dictionary<string, Entry>();
		Entries.Clear();
		if (EntryCommand == PROJETO.DataProviders.EntryCommand.Insert || EntryCommand == PROJETO.DataProviders.EntryCommand.Update) {}
		else if (EntryCommand == PROJETO.DataProviders.EntryCommand.Delete) {
		}
	}

	public override void CreateEntriesItems(Entry Entry, int vgNparc)
	{
		Entry.EntryItems.Clear();
		object NewStructOfTmp = "";
		string AliasStructEntry = Entry.Title;
	}

	/// <summary>
	/// Finds one combo record by its key column and returns the provider's Item. A null or empty
	/// Value, an unknown provider or any exception yields null.
	/// </summary>
	public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
	{
		try
		{
			COMPONENTS.Data.DataAccessObject Dao = Provider.Dao;
			if (Provider == ComboBox1Provider && !string.IsNullOrEmpty(Value))
			{
				Provider.FindRecord(new System.Collections.Generic.Dictionary<string, object>() {{"Distrito", Value}});
				return Provider.Item;
			}
			if (Provider == ComboBox2Provider && !string.IsNullOrEmpty(Value))
			{
				Provider.FindRecord(new System.Collections.Generic.Dictionary<string, object>() {{"RolMembro", Value}});
				return Provider.Item;
			}
			if (Provider == CBDistritoProvider && !string.IsNullOrEmpty(Value))
			{
				Provider.FindRecord(new System.Collections.Generic.Dictionary<string, object>() {{"Distrito", Value}});
				return Provider.Item;
			}
			if (Provider == CBCoordenacaoProvider && !string.IsNullOrEmpty(Value))
			{
				try
				{
					// Narrows the lookup to coordinations whose Distrito equals the page alias
					// CBDistritoField, converted as Int64. If that alias is missing, the catch
					// leaves FiltroAtual as it was.
					Provider.FiltroAtual = Provider.Dao.PoeColAspas("Distrito") + " = " + Provider.Dao.ToSql(AliasVariables["CBDistritoField"].ToString(), COMPONENTS.Data.FieldType.Int64, true);
				}
				catch {}
				Provider.FindRecord(new System.Collections.Generic.Dictionary<string, object>() {{"Coordenacao", Value}});
				return Provider.Item;
			}
		}
		catch {}
		return null;
	}

	/// <summary>
	/// Passes null ClientFields, so in the CBCoordenacao branch reading CBDistrito throws, the
	/// catch skips it, and no district filter is set.
	/// </summary>
	public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
	{
		return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
	}

	/// <summary>
	/// Each branch resets parameters, optionally applies the text filter, selects rows and fills
	/// the combo. It returns true only when Count is above zero, and false for an unknown provider
	/// or on any exception. The boolean from FillComboBoxItems does not affect the result.
	/// </summary>
	public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, System.Collections.Generic.Dictionary<string, object> ClientFields)
	{
		try
		{
			COMPONENTS.Data.DataAccessObject Dao = Provider.Dao;
			if (Provider == ComboBox1Provider)
			{
				// Called before any filter is set, so settings from an earlier fill do not carry
				// over.
				Provider.ResetParameters();
				if (AllowFilter) {
					// Trailing spaces are trimmed, so "Nor " filters as "Nor"; FilterFields names
					// the key and name columns.
					Provider.FiltroAtual = TextFilter.TrimEnd();
					Provider.FilterFields = "Distrito,Distrito_Nome";
				}
				try
				{
					// Only this combo sets an explicit ordering, by the Distrito column.
					Provider.OrderBy = Provider.Dao.PoeColAspas("Distrito");
				}
				catch {}
				// 0 and 100 are passed to SelectItems, and the same limit of 100 goes to
				// FillComboBoxItems.
				int Count; System.Data.DataTable Itens = Provider.SelectItems(0, 100, out Count);
				bool Result = Utility.FillComboBoxItems(ComboBox, 100, Itens, "Distrito", " Distrito#-Distrito_Nome", false);
				return Count > 0;
			}
			else if (Provider == ComboBox2Provider)
			{
				Provider.ResetParameters();
				if (AllowFilter) {
					Provider.FiltroAtual = TextFilter.TrimEnd();
					Provider.FilterFields = "RolMembro,Nome";
				}
				int Count; System.Data.DataTable Itens = Provider.SelectItems(0, 100, out Count);
				bool Result = Utility.FillComboBoxItems(ComboBox, 100, Itens, "RolMembro", " RolMembro#-Nome", false);
				return Count > 0;
			}
			else if (Provider == CBDistritoProvider)
			{
				Provider.ResetParameters();
				if (AllowFilter) {
					Provider.FiltroAtual = TextFilter.TrimEnd();
					Provider.FilterFields = "Distrito,Distrito_Nome";
				}
				int Count; System.Data.DataTable Itens = Provider.SelectItems(0, 100, out Count);
				bool Result = Utility.FillComboBoxItems(ComboBox, 100, Itens, "Distrito", " Distrito#-Distrito_Nome", false);
				return Count > 0;
			}
			else if (Provider == CBCoordenacaoProvider)
			{
				Provider.ResetParameters();
				if (AllowFilter) {
					Provider.FiltroAtual = TextFilter.TrimEnd();
					Provider.FilterFields = "Coordenacao,Coordenacao_Nome";
				}
				try
				{
					// Restricts coordinations to the district chosen in the CBDistrito client
					// field. A missing key or a null dictionary is swallowed, and StartFilter
					// stays unset.
					Provider.StartFilter = Provider.Dao.PoeColAspas("Distrito") + " = " + Provider.Dao.ToSql(ClientFields["CBDistrito"].ToString(), COMPONENTS.Data.FieldType.Int64, true);
				}
				catch {}
				int Count; System.Data.DataTable Itens = Provider.SelectItems(0, 100, out Count);
				bool Result = Utility.FillComboBoxItems(ComboBox, 100, Itens, "Coordenacao", " Coordenacao#-Coordenacao_Nome", false);
				return Count > 0;
			}
		}
		catch {}
		return false;
	}

	/// <summary>
	/// Fills from an in-memory list with a limit of 15. The filter is a case-insensitive substring
	/// match through ToLower, so "nor" matches "Norte". An empty filter or AllowFilter false passes
	/// the whole list.
	/// </summary>
	public bool FillCombo(System.Collections.Generic.List<RadComboBoxDataItem> ComboBoxDataItem, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
	{
		if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
		{
			return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
		}
		else return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
	}

	/// <summary>
	/// Checks three page alias values in turn. A missing key throws and counts as empty. Each
	/// failure adds one error keyed to its control. The method returns true only if the item has no
	/// errors, including errors added before the call.
	/// </summary>
	public override bool Validate(GeneralDataProviderItem ProviderItem)
	{
		bool ObTmp = false;

		// Valida campo alias
		try
		{
			// ObTmp is reassigned by each check, so an earlier result never carries into the next
			// one.
			ObTmp = ServerValidation.CheckNotEmpty(AliasVariables["CoordenacaoField"]);
		}
		catch (Exception)
		{
			ObTmp = false;
		}
		if (!ObTmp)
		{
			ProviderItem.Errors.Add("ServerValidationError:txtCoordenacao=Label13", "Coordenacao não pode ser vazio!");
		}
		// Valida campo alias
		try
		{
			ObTmp = ServerValidation.CheckNotEmpty(AliasVariables["Coordenacao_NomeField"]);
		}
		catch (Exception)
		{
			ObTmp = false;
		}
		if (!ObTmp)
		{
			ProviderItem.Errors.Add("ServerValidationError:txtNomeCoordenacao=Label15", "Coordenacao_Nome não pode ser vazio!");
		}
		// Valida campo alias
		try
		{
			ObTmp = ServerValidation.CheckNotEmpty(AliasVariables["DistritoField"]);
		}
		catch (Exception)
		{
			ObTmp = false;
		}
		if (!ObTmp)
		{
			ProviderItem.Errors.Add("ServerValidationError:ComboBox1", "O valor não pode ser vazio");
		}

		return (ProviderItem.Errors.Count == 0);
	}
}
}
