/*
 * Builds the data layer behind a form that takes an installment description, type, first due date,
 * cost center, category, account and installment count and value. The constructor creates the main
 * provider over the page's table (read through galvorix_TB_PARAMETRO items) and one lookup
 * provider per combo box, and points each back to this object. The base framework then calls back
 * with a provider, and each override picks its branch by comparing that provider's reference with
 * these fields. Those branches shape items, give combo text and values, find a selected row and
 * fill combos. The category combo is narrowed by the group chosen in ComboBox2. The file also
 * holds the item and data provider classes for TB_GRUPO_CATEGORIA and CONS_CATEGORIA.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Collections.Generic;
using COMPONENTS.Data;
using Telerik.Web.UI;
using System.Linq;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using GAS;
using System.Web.UI.WebControls;
namespace PROJETO.DataProviders {
	/// <summary>
	/// Every provider-dispatching override below relies on the fields set in the constructor, so
	/// the constructor must run before any framework callback; a provider not created here falls to
	/// each method's default branch.
	/// </summary>
	public class ProvGerarParcelasPageProvider : GeneralProvider {
		/// <summary>
		/// Unlike the combo providers, this one is opened on the PK_TB_CATEGORIA index and gets
		/// neither PageProvider nor the CreatingParameters handler, and GetDataProviderItem
		/// recognises it by Name rather than by reference.
		/// </summary>
		public bradaTor_TB_CATEGORIADataProvider AUX_TB_CATEGORIAProvider;
		public galvorix_TB_CENTRO_CUSTODataProvider CBCentroCustoProvider;
		public bradaTor_TB_GRUPO_CATEGORIADataProvider ComboBox2Provider;
		public bradaTor_TB_CATEGORIADataProvider CBCategoriaProvider;
		public galvorix_TB_CONTADataProvider CBContaProvider;
		public galvorix_TB_CORRENTISTADataProvider CBCorrentistaProvider;
		public galvorix_membrosDataProvider ComboBox1Provider;
		/// <summary>
		/// Builds a new two-item list on every read, with the visible text taken from the page's
		/// local resources and the stored values fixed as "Receita" and "Despesa". MainProvider
		/// must be a Page, or the cast gives null and reading AppRelativeVirtualPath throws.
		/// </summary>
		public List<RadComboBoxDataItem> CBTipoItems {
			get {
				return new List<RadComboBoxDataItem>() {
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject((MainProvider as Page).AppRelativeVirtualPath, "GComboBoxItem1").ToString(),"Receita"),
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject((MainProvider as Page).AppRelativeVirtualPath, "GComboBoxItem2").ToString(),"Despesa")
				};
			}
		}
		/// <summary>
		/// MainProvider is assigned first because every provider created below receives it as its
		/// base page.
		/// </summary>
		public ProvGerarParcelasPageProvider(IGeneralDataProvider Provider) : base() {
			MainProvider = Provider;
			MainProvider.DataProvider = new galvorix_TB_PARAMETRODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "", "ProvGerarParcelas");
			// Lets the main data provider call back into this page provider for items, text and
			// validation.
			MainProvider.DataProvider.PageProvider = this;
			AUX_TB_CATEGORIAProvider = new bradaTor_TB_CATEGORIADataProvider(MainProvider, "TB_CATEGORIA", "bradaTor", "PK_TB_CATEGORIA", "AUX_TB_CATEGORIA");
			// The combo providers are opened with an empty index name, so their data provider
			// classes create no key parameters for them (see
			// bradaTor_TB_GRUPO_CATEGORIADataProvider.CreateUniqueParameter).
			CBCentroCustoProvider = new galvorix_TB_CENTRO_CUSTODataProvider(MainProvider, "TB_CENTRO_CUSTO", "galvorix", "", "ProvGerarParcelas_CBCentroCustoProviderAlias");
			CBCentroCustoProvider.PageProvider = this;
			// Each combo provider gets the same pair of settings: this object as PageProvider and
			// the shared static GeneralCreatingParameters handler for building its query
			// parameters.
			CBCentroCustoProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
			ComboBox2Provider = new bradaTor_TB_GRUPO_CATEGORIADataProvider(MainProvider, "TB_GRUPO_CATEGORIA", "bradaTor", "", "ProvGerarParcelas_ComboBox2ProviderAlias");
			ComboBox2Provider.PageProvider = this;
			ComboBox2Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
			CBCategoriaProvider = new bradaTor_TB_CATEGORIADataProvider(MainProvider, "TB_CATEGORIA", "bradaTor", "", "ProvGerarParcelas_CBCategoriaProviderAlias");
			CBCategoriaProvider.PageProvider = this;
			CBCategoriaProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
			CBContaProvider = new galvorix_TB_CONTADataProvider(MainProvider, "TB_CONTA", "galvorix", "", "ProvGerarParcelas_CBContaProviderAlias");
			CBContaProvider.PageProvider = this;
			CBContaProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
			CBCorrentistaProvider = new galvorix_TB_CORRENTISTADataProvider(MainProvider, "TB_CORRENTISTA", "galvorix", "", "ProvGerarParcelas_CBCorrentistaProviderAlias");
			CBCorrentistaProvider.PageProvider = this;
			CBCorrentistaProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
			ComboBox1Provider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "", "ProvGerarParcelas_ComboBox1ProviderAlias");
			ComboBox1Provider.PageProvider = this;
			ComboBox1Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
		}
		/// <summary>
		/// Returns an empty item shaped for the given provider. The main provider gets every
		/// column, while each combo provider gets only its key and display columns, which are
		/// exactly the columns GetItemText and GetItemValue read back.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
			if (object.ReferenceEquals(Provider, MainProvider.DataProvider)) {
				return new galvorix_TB_PARAMETROItem(MainProvider.DatabaseName);
			} else if (Provider.Name == "AUX_TB_CATEGORIA") {
				return new bradaTor_TB_CATEGORIAItem("bradaTor" + typeof(ObservableCollection<TableField>).ToString());
			} else if (object.ReferenceEquals(Provider, CBCentroCustoProvider)) {
				return new galvorix_TB_CENTRO_CUSTOItem(Provider.DataBaseName, "CC_NOME", "CC_ID");
			} else if (object.ReferenceEquals(Provider, ComboBox2Provider)) {
				return new bradaTor_TB_GRUPO_CATEGORIAItem(Provider.DataBaseName, "GC_ID", "GC_NOME");
			} else if (object.ReferenceEquals(Provider, CBCategoriaProvider)) {
				return new bradaTor_TB_CATEGORIAItem(Provider.DataBaseName, "CAT_ID", "CAT_NOME");
			} else if (object.ReferenceEquals(Provider, CBContaProvider)) {
				return new galvorix_TB_CONTAItem(Provider.DataBaseName, "CT_NOME", "CT_ID");
			} else if (object.ReferenceEquals(Provider, CBCorrentistaProvider)) {
				return new galvorix_TB_CORRENTISTAItem(Provider.DataBaseName, "COR_NOME", "COR_ID");
			} else if (object.ReferenceEquals(Provider, ComboBox1Provider)) {
				return new galvorix_membrosItem(Provider.DataBaseName, "RolMembro", "Nome");
			} else return Provider.Item;
		}
		/// <summary>
		/// Gives the label shown for a combo row. Group, category and member rows join key and name
		/// with a hyphen, so GC_ID 3 with GC_NOME "Fixas" gives "3-Fixas". Cost center, account and
		/// holder rows show the name alone. A null column or an unknown provider falls through to
		/// the empty string.
		/// </summary>
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
			if (object.ReferenceEquals(Provider, CBCentroCustoProvider)) {
				if (Item["CC_NOME"].GetValue() != null) {
					return (Item["CC_NOME"].GetValue()).ToString();
				}
			} else if (object.ReferenceEquals(Provider, ComboBox2Provider)) {
				// Both columns must be non-null; if either is missing the row gets an empty label
				// rather than a half-built one.
				if (Item["GC_ID"].GetValue() != null && Item["GC_NOME"].GetValue() != null) {
					return (Item["GC_ID"].GetValue()).ToString() + "-" + (Item["GC_NOME"].GetValue()).ToString();
				}
			} else if (object.ReferenceEquals(Provider, CBCategoriaProvider)) {
				if (Item["CAT_ID"].GetValue() != null && Item["CAT_NOME"].GetValue() != null) {
					return (Item["CAT_ID"].GetValue()).ToString() + "-" + (Item["CAT_NOME"].GetValue()).ToString();
				}
			} else if (object.ReferenceEquals(Provider, CBContaProvider)) {
				if (Item["CT_NOME"].GetValue() != null) {
					return (Item["CT_NOME"].GetValue()).ToString();
				}
			} else if (object.ReferenceEquals(Provider, CBCorrentistaProvider)) {
				if (Item["COR_NOME"].GetValue() != null) {
					return (Item["COR_NOME"].GetValue()).ToString();
				}
			} else if (object.ReferenceEquals(Provider, ComboBox1Provider)) {
				if (Item["RolMembro"].GetValue() != null && Item["Nome"].GetValue() != null) {
					return (Item["RolMembro"].GetValue()).ToString() + "-" + (Item["Nome"].GetValue()).ToString();
				}
			}
			// Reached for unknown providers and for rows whose display columns are null.
			return "";
		}
		/// <summary>
		/// Returns the raw key value of the row, not converted to string, for use as the combo
		/// value. A known provider with a null key yields "", while an unknown provider yields
		/// null, so callers can tell the two cases apart.
		/// </summary>
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
			if (object.ReferenceEquals(Provider, CBCentroCustoProvider)) {
				if (Item["CC_ID"].GetValue() != null) {
					return Item["CC_ID"].GetValue();
				} else return "";
			} else if (object.ReferenceEquals(Provider, ComboBox2Provider)) {
				if (Item["GC_ID"].GetValue() != null) {
					return Item["GC_ID"].GetValue();
				} else return "";
			} else if (object.ReferenceEquals(Provider, CBCategoriaProvider)) {
				if (Item["CAT_ID"].GetValue() != null) {
					return Item["CAT_ID"].GetValue();
				} else return "";
			} else if (object.ReferenceEquals(Provider, CBContaProvider)) {
				if (Item["CT_ID"].GetValue() != null) {
					return Item["CT_ID"].GetValue();
				} else return "";
			} else if (object.ReferenceEquals(Provider, CBCorrentistaProvider)) {
				if (Item["COR_ID"].GetValue() != null) {
					return Item["COR_ID"].GetValue();
				} else return "";
			} else if (object.ReferenceEquals(Provider, ComboBox1Provider)) {
				// Member rows are keyed by RolMembro, the same column GetComboItem searches on.
				if (Item["RolMembro"].GetValue() != null) {
					return Item["RolMembro"].GetValue();
				} else return "";
			} else return null;
		}
		/// <summary>
		/// Copies the main provider's parameter values into the auxiliary category provider and
		/// then selects on it with FormPositioningEnum.First.
		/// </summary>
		public override void FillAuxiliarTables() {
			MainProvider.SetParametersValues(AUX_TB_CATEGORIAProvider);
			AUX_TB_CATEGORIAProvider.SelectItem(1, FormPositioningEnum.First, true);
		}
		public override int GetMaxProcessLanc() {
			return 2;
		}
		/// <summary>
		/// Locates the main record through the PK_TB_PARAMETRO index, using the formatted
		/// CC_SAIDA_CONTRIBUICAOMM value of the current main item as the key.
		/// </summary>
		public override void GetTableIdentity() {
			MainProvider.DataProvider.FindRecord("PK_TB_PARAMETRO", false, new string[] { MainProvider.DataProvider.Item["CC_SAIDA_CONTRIBUICAOMM"].GetFormattedValue() });
		}
		/// <summary>
		/// Yields an empty string for every field name.
		/// </summary>
		public override string CreateProcessBeforeInsert(string FieldName) {
			string tmpReturn = "";
			return tmpReturn;
		}
		/// <summary>
		/// Runs the full build with no process name.
		/// </summary>
		public override void CreateProcess(int Pos) {
			CreateProcess("", true, Pos);
		}
		/// <summary>
		/// Rebuilds the Process dictionary, then hands its values to DataProcessEntry with the main
		/// provider's Dao; the call is skipped when the dictionary holds nothing.
		/// </summary>
		public void ExecuteSingleProcess(string ProcessName) {
			CreateProcess(ProcessName, false);
			List<Process> ListPRC = new List<Process>(Process.Values);
			if (ListPRC.Count > 0) DataProcessEntry.ExecuteProcess(ListPRC, MainProvider.DataProvider.Dao);
		}
		public void CreateProcess(string ProcessName, bool AllProcess) {
			CreateProcess(ProcessName, AllProcess, -1);
		}
		/// <summary>
		/// Replaces Process with a new empty dictionary, so anything built by an earlier call is
		/// dropped.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos) {
			Process = new Dictionary<string, Process>();
			Process.Clear();
		}
		/// <summary>
		/// Same reset as CreateProcess, applied to ReverseProcess.
		/// </summary>
		public override void CreateReverseProcess(int Pos, string SituationProcess) {
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
		}
		/// <summary>
		/// Replaces Entries with a new empty dictionary on each call.
		/// </summary>
		public override void CreateEntries(EntryCommand EntryCommand) {
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
		}
		/// <summary>
		/// Empties the entry's item list in place; the Entry object itself is kept.
		/// </summary>
		public override void CreateEntriesItems(Entry Entry, int vgNparc) {
			Entry.EntryItems.Clear();
		}
		/// <summary>
		/// Finds the row behind a stored combo value by searching the matching provider on its key
		/// column and returns that provider's Item. An empty or null Value, an unknown provider or
		/// any exception during the search all give null.
		/// </summary>
		public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value) {
			try {
				DataAccessObject Dao = Provider.Dao;
				if (object.ReferenceEquals(Provider, CBCentroCustoProvider) && !string.IsNullOrEmpty(Value)) {
					Provider.FindRecord(new Dictionary<string, object>() { { "CC_ID", Value } });
					return Provider.Item;
				}
				if (object.ReferenceEquals(Provider, ComboBox2Provider) && !string.IsNullOrEmpty(Value)) {
					Provider.FindRecord(new Dictionary<string, object>() { { "GC_ID", Value } });
					return Provider.Item;
				}
				if (object.ReferenceEquals(Provider, CBCategoriaProvider) && !string.IsNullOrEmpty(Value)) {
					try {
						// Limits the category search to the group held in the ComboBox2Field alias
						// variable, converted as a Long. If that variable is missing or null, the
						// exception is swallowed and the search runs with the provider's current
						// filter unchanged.
						Provider.FiltroAtual = Provider.Dao.PoeColAspas("GC_ID") + " = " + Provider.Dao.ToSql(AliasVariables["ComboBox2Field"].ToString(), FieldType.Long, true);
					} catch {
					}
					Provider.FindRecord(new Dictionary<string, object>() { { "CAT_ID", Value } });
					return Provider.Item;
				}
				if (object.ReferenceEquals(Provider, CBContaProvider) && !string.IsNullOrEmpty(Value)) {
					Provider.FindRecord(new Dictionary<string, object>() { { "CT_ID", Value } });
					return Provider.Item;
				}
				if (object.ReferenceEquals(Provider, CBCorrentistaProvider) && !string.IsNullOrEmpty(Value)) {
					Provider.FindRecord(new Dictionary<string, object>() { { "COR_ID", Value } });
					return Provider.Item;
				}
				if (object.ReferenceEquals(Provider, ComboBox1Provider) && !string.IsNullOrEmpty(Value)) {
					Provider.FindRecord(new Dictionary<string, object>() { { "RolMembro", Value } });
					return Provider.Item;
				}
			} catch {
			}
			return null;
		}
		/// <summary>
		/// Passes null ClientFields. For the category combo, reading ClientFields["ComboBox2"] then
		/// throws inside its own try, so no group restriction is applied and categories of all
		/// groups are listed.
		/// </summary>
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter) {
			return this.FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
		}
		/// <summary>
		/// Each branch follows the same order: reset parameters, apply the typed text as a filter
		/// over the listed columns when AllowFilter is set, set a sort where there is one, call
		/// SelectItems with 0 and 100, and load the table into the combo. It returns true only when
		/// Count is above zero. A null TextFilter with filtering on, or any other failure, is
		/// caught by the outer handler and yields false.
		/// </summary>
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields) {
			try {
				DataAccessObject Dao = Provider.Dao;
				int Count;
				DataTable Table;
				bool added;
				if (object.ReferenceEquals(Provider, CBCentroCustoProvider)) {
					Provider.ResetParameters();
					if (AllowFilter) {
						// TrimEnd removes trailing spaces, so "abc  " filters the same as "abc".
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "CC_NOME";
					}
					// The sort sits in its own try, so a failure to quote the column only loses
					// the ordering and the combo still fills.
					try {
						Provider.OrderBy = Provider.Dao.PoeColAspas("CC_NOME");
					} catch {
					}
					Table = Provider.SelectItems(0, 100, out Count);
					added = Utility.FillComboBoxItems(ComboBox, 100, Table, "CC_ID", " CC_NOME", false);
					return Count > 0;
				} else if (object.ReferenceEquals(Provider, ComboBox2Provider)) {
					Provider.ResetParameters();
					if (AllowFilter) {
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "GC_ID,GC_NOME";
					}
					// This branch and the category branch set no OrderBy, so rows come in whatever
					// order SelectItems returns.
					Table = Provider.SelectItems(0, 100, out Count);
					added = Utility.FillComboBoxItems(ComboBox, 100, Table, "GC_ID", " GC_ID#-GC_NOME", false);
					return Count > 0;
				} else if (object.ReferenceEquals(Provider, CBCategoriaProvider)) {
					Provider.ResetParameters();
					if (AllowFilter) {
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "CAT_ID,CAT_NOME";
					}
					try {
						// StartFilter, unlike FiltroAtual above, restricts categories to the group
						// currently chosen on the client in ComboBox2, converted as a Long. When
						// that field is absent, the catch leaves categories unrestricted.
						Provider.StartFilter = Provider.Dao.PoeColAspas("GC_ID") + " = " + Provider.Dao.ToSql(ClientFields["ComboBox2"].ToString(), FieldType.Long, true);
					} catch {
					}
					Table = Provider.SelectItems(0, 100, out Count);
					added = Utility.FillComboBoxItems(ComboBox, 100, Table, "CAT_ID", " CAT_ID#-CAT_NOME", false);
					return Count > 0;
				} else if (object.ReferenceEquals(Provider, CBContaProvider)) {
					Provider.ResetParameters();
					if (AllowFilter) {
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "CT_NOME";
					}
					try {
						Provider.OrderBy = Provider.Dao.PoeColAspas("CT_NOME");
					} catch {
					}
					Table = Provider.SelectItems(0, 100, out Count);
					added = Utility.FillComboBoxItems(ComboBox, 100, Table, "CT_ID", " CT_NOME", false);
					return Count > 0;
				} else if (object.ReferenceEquals(Provider, CBCorrentistaProvider)) {
					Provider.ResetParameters();
					if (AllowFilter) {
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "COR_NOME";
					}
					try {
						Provider.OrderBy = Provider.Dao.PoeColAspas("COR_NOME");
					} catch {
					}
					Table = Provider.SelectItems(0, 100, out Count);
					added = Utility.FillComboBoxItems(ComboBox, 100, Table, "COR_ID", " COR_NOME", false);
					return Count > 0;
				} else if (object.ReferenceEquals(Provider, ComboBox1Provider)) {
					Provider.ResetParameters();
					if (AllowFilter) {
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "RolMembro,Nome";
					}
					try {
						Provider.OrderBy = Provider.Dao.PoeColAspas("RolMembro");
					} catch {
					}
					Table = Provider.SelectItems(0, 100, out Count);
					added = Utility.FillComboBoxItems(ComboBox, 100, Table, "RolMembro", " RolMembro#-Nome", false);
					return Count > 0;
				}
			} catch {
			}
			return false;
		}
		/// <summary>
		/// Fills a combo from a fixed list such as CBTipoItems. The filter is a case-insensitive
		/// substring test, so "ES" matches an item whose text is "Teste". When filtering is off or
		/// the filter is empty, the whole list goes to the combo, and in both cases 15 is passed as
		/// the item count.
		/// </summary>
		public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter) {
			if (AllowFilter && !string.IsNullOrEmpty(TextFilter)) {
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
			} else return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
		}
		/// <summary>
		/// Checks eight required alias variables in turn, reusing Result for each. A missing key
		/// throws and is treated as empty. Every failure adds its own error, keyed by control and
		/// label, so the user sees all empty fields at once. The return is true only if
		/// ProviderItem.Errors is empty, so errors already on the item before the call also make it
		/// fail.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem) {
			bool Result = false;
			try {
				Result = ServerValidation.CheckNotEmpty(AliasVariables["GER_DESCField"]);
			} catch (Exception) {
				Result = false;
			}
			if (!Result) {
				ProviderItem.Errors.Add("ServerValidationError:txtDescricao=Label14", "O valor não pode ser vazio");
			}
			try {
				Result = ServerValidation.CheckNotEmpty(AliasVariables["LANC_TIPOField"]);
			} catch (Exception) {
				Result = false;
			}
			if (!Result) {
				ProviderItem.Errors.Add("ServerValidationError:CBTipo=Label22", "O valor não pode ser vazio");
			}
			try {
				Result = ServerValidation.CheckNotEmpty(AliasVariables["DATA_INICIO_VENCField"]);
			} catch (Exception) {
				Result = false;
			}
			if (!Result) {
				ProviderItem.Errors.Add("ServerValidationError:DPVencimento=Label16", "LANC_DATA não pode ser vazio!");
			}
			try {
				Result = ServerValidation.CheckNotEmpty(AliasVariables["CC_IDField"]);
			} catch (Exception) {
				Result = false;
			}
			if (!Result) {
				ProviderItem.Errors.Add("ServerValidationError:CBCentroCusto=Label21", "CC_ID não pode ser vazio!");
			}
			try {
				Result = ServerValidation.CheckNotEmpty(AliasVariables["CAT_IDField"]);
			} catch (Exception) {
				Result = false;
			}
			if (!Result) {
				ProviderItem.Errors.Add("ServerValidationError:CBCategoria=Label17", "CAT_ID não pode ser vazio!");
			}
			try {
				Result = ServerValidation.CheckNotEmpty(AliasVariables["CT_IDField"]);
			} catch (Exception) {
				Result = false;
			}
			if (!Result) {
				ProviderItem.Errors.Add("ServerValidationError:CBConta=Label20", "CT_ID não pode ser vazio!");
			}
			try {
				Result = ServerValidation.CheckNotEmpty(AliasVariables["QT_ParcelasField"]);
			} catch (Exception) {
				Result = false;
			}
			if (!Result) {
				ProviderItem.Errors.Add("ServerValidationError:txtParcelas=Label18", "O valor não pode ser vazio");
			}
			try {
				Result = ServerValidation.CheckNotEmpty(AliasVariables["VALOR_PARCField"]);
			} catch (Exception) {
				Result = false;
			}
			if (!Result) {
				ProviderItem.Errors.Add("ServerValidationError:txtValor=Label19", "LANC_VALOR não pode ser vazio!");
			}
			return ProviderItem.Errors.Count == 0;
		}
	}

	/// <summary>
	/// Item shape for TB_GRUPO_CATEGORIA with a long GC_ID and a text GC_NOME; its Dao is created
	/// on first read from DataBaseName and then reused.
	/// </summary>
	public class bradaTor_TB_GRUPO_CATEGORIAItem : GeneralDataProviderItem {
		private string DataBaseName { get; set; }
		private DataAccessObject _Dao;
		public DataAccessObject Dao {
			get {
				if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}
		/// <summary>
		/// Creates the item with both columns.
		/// </summary>
		public bradaTor_TB_GRUPO_CATEGORIAItem(string DataBaseName)
			: this(DataBaseName, true) {
		}
		/// <summary>
		/// Creates the item with only the named columns, as GetDataProviderItem does with "GC_ID"
		/// and "GC_NOME".
		/// </summary>
		public bradaTor_TB_GRUPO_CATEGORIAItem(string DataBaseName, params string[] FieldNames)
			: this(DataBaseName, false, FieldNames) {
		}
		private bradaTor_TB_GRUPO_CATEGORIAItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
			this.DataBaseName = DataBaseName;
			this.Fields = CreateItemFields(AllFields, FieldNames);
		}
		/// <summary>
		/// First adds each known column that is requested, then in subset mode copies them into a
		/// new dictionary keyed by FieldNames. A name other than GC_ID or GC_NOME throws
		/// KeyNotFoundException, and a name listed twice throws ArgumentException on the second
		/// Add.
		/// </summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
			var tableFields = new Dictionary<string, FieldBase>();
			if (AllFields || Contains(FieldNames, "GC_ID")) tableFields.Add("GC_ID", new LongField("GC_ID", "", null, true));
			if (AllFields || Contains(FieldNames, "GC_NOME")) tableFields.Add("GC_NOME", new TextField("GC_NOME", "", null, true));
			if (!AllFields) {
				var result = new Dictionary<string, FieldBase>();
				foreach (string key in FieldNames) {
					result.Add(key, tableFields[key]);
				}
				tableFields = result;
			}
			return tableFields;
		}
		public override void Validate(GeneralDataProvider provider) {
		}
	}
	/// <summary>
	/// Data provider for TB_GRUPO_CATEGORIA whose items always carry both columns.
	/// </summary>
	public class bradaTor_TB_GRUPO_CATEGORIADataProvider : GeneralDataProvider {
		/// <summary>
		/// Hides the base indexer and reads the column straight from the current Item.
		/// </summary>
		public new FieldBase this[string ColumnName] {
			get {
				return this.Item[ColumnName];
			}
		}
		public override Dictionary<string, FieldBase> CreateItemFields() {
			return bradaTor_TB_GRUPO_CATEGORIAItem.CreateItemFields(true);
		}
		public bradaTor_TB_GRUPO_CATEGORIADataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
		}
		/// <summary>
		/// Only the PK_TB_GRUPO_CATEGORIA index yields a GC_ID parameter; with the empty index name
		/// used for ComboBox2Provider, Parameters is left empty.
		/// </summary>
		public override void CreateUniqueParameter() {
			Parameters.Clear();
			switch (this.IndexName) {
				case "PK_TB_GRUPO_CATEGORIA":
					CreateParameter("GC_ID");
					break;
			}
		}
		/// <summary>
		/// Adds the key parameter first and then lets the base class add its own, so base
		/// parameters follow GC_ID.
		/// </summary>
		public override void CreateParameters() {
			Parameters.Clear();
			switch (this.IndexName) {
				case "PK_TB_GRUPO_CATEGORIA":
					CreateParameter("GC_ID");
					break;
			}
			base.CreateParameters();
		}
		/// <summary>
		/// Builds the filter from a field set holding only the key column GC_ID.
		/// </summary>
		public override string ProviderFilterExpression() {
			return GetFilterExpression(bradaTor_TB_GRUPO_CATEGORIAItem.CreateItemFields(false, this.GetUniqueKeyFields()));
		}
		public override string[] GetUniqueKeyFields() {
			return new string[] { "GC_ID" };
		}
	}
	/// <summary>
	/// Item shape for CONS_CATEGORIA. CAT_ID is always added first and marked with false where the
	/// other columns pass true. In subset mode, though, only names in FieldNames are copied, so
	/// CAT_ID is dropped unless listed.
	/// </summary>
	public class galvorix_CONS_CATEGORIAItem : GeneralDataProviderItem {
		private string DataBaseName { get; set; }
		private DataAccessObject _Dao;
		public DataAccessObject Dao {
			get {
				if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}
		public galvorix_CONS_CATEGORIAItem(string DataBaseName)
			: this(DataBaseName, true) {
		}
		public galvorix_CONS_CATEGORIAItem(string DataBaseName, params string[] FieldNames)
			: this(DataBaseName, false, FieldNames) {
		}
		private galvorix_CONS_CATEGORIAItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
			this.DataBaseName = DataBaseName;
			this.Fields = CreateItemFields(AllFields, FieldNames);
		}
		/// <summary>
		/// A requested name outside CAT_ID, CAT_NOME, GC_ID and GC_NOME throws KeyNotFoundException
		/// when copied, and a duplicate name throws ArgumentException.
		/// </summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
			var tableFields = new Dictionary<string, FieldBase>();
			tableFields.Add("CAT_ID", new LongField("CAT_ID", "", null, false));
			if (AllFields || Contains(FieldNames, "CAT_NOME")) tableFields.Add("CAT_NOME", new TextField("CAT_NOME", "", null, true));
			if (AllFields || Contains(FieldNames, "GC_ID")) tableFields.Add("GC_ID", new LongField("GC_ID", "", null, true));
			if (AllFields || Contains(FieldNames, "GC_NOME")) tableFields.Add("GC_NOME", new TextField("GC_NOME", "", null, true));
			if (!AllFields) {
				var result = new Dictionary<string, FieldBase>();
				foreach (string key in FieldNames) {
					result.Add(key, tableFields[key]);
				}
				tableFields = result;
			}
			return tableFields;
		}
		public override void Validate(GeneralDataProvider provider) {
		}
	}
	/// <summary>
	/// Data provider for CONS_CATEGORIA with no index-specific parameter overrides.
	/// </summary>
	public class galvorix_CONS_CATEGORIADataProvider : GeneralDataProvider {
		public new FieldBase this[string ColumnName] {
			get {
				return this.Item[ColumnName];
			}
		}
		public override Dictionary<string, FieldBase> CreateItemFields() {
			return galvorix_CONS_CATEGORIAItem.CreateItemFields(true);
		}
		public galvorix_CONS_CATEGORIADataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
		}
		public override string ProviderFilterExpression() {
			return GetFilterExpression(galvorix_CONS_CATEGORIAItem.CreateItemFields(false, this.GetUniqueKeyFields()));
		}
		public override string[] GetUniqueKeyFields() {
			return null;
		}
	}
}
