/*
 * Generates rows in TB_LANCAMENTO from a set of alias variables and defines item and data-provider
 * classes that describe the fields of several other tables. ExecutePreDefinedProcess selects every
 * row of the main provider's table. For each row it rebinds the select parameters and positions
 * the auxiliary TB_LANCAMENTO provider. It then builds one "Lançamento" entry and inserts one row
 * per installment, moving each installment's date forward by whole months. The item classes build
 * field dictionaries, either all known fields or a chosen subset in the caller's order. Their
 * data-provider classes use those dictionaries for filter expressions, and key parameters are
 * created only when IndexName matches the primary-key name.
 */
namespace PROJETO.DataProviders {
	using System;
	using System.Collections.Generic;
	using PROJETO;
	using COMPONENTS.Data;
	
	/// <summary>
	/// Entries and AliasVariables are not declared here, so they come from GeneralProvider and are
	/// shared between the methods. ExecutePreDefinedProcess must set AliasVariables before PegaData
	/// reads it, and CreateEntries replaces Entries for every selected row.
	/// </summary>
	public class TB_PARAMETROProcessProvider :GeneralProvider {

		/// <summary>
		/// The provider name "AUX_TB_PARAMETRO_TB_LANCAMENTO" given in the constructor is the key
		/// that CreateEntries, CreateEntriesItems and ExecutePreDefinedProcess use to look it up,
		/// so renaming it means changing those string lookups too.
		/// </summary>
		public galvorix_TB_LANCAMENTODataProvider
		AUX_TB_PARAMETRO_TB_LANCAMENTOProvider;

		public galvorix_TB_PARAMETRODataProvider DataProvider;

		/// <summary>
		/// MainProvider is assigned first because both providers built below receive it. Setting
		/// PageProvider links the main provider back to this process.
		/// </summary>
		public TB_PARAMETROProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName) {
			this.MainProvider		       = Provider;

			this.DataProvider		       = new galvorix_TB_PARAMETRODataProvider(MainProvider, TableName, DataBaseName, "", "GerarParcela");
			this.DataProvider.PageProvider = this;

			this.AUX_TB_PARAMETRO_TB_LANCAMENTOProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider, "TB_LANCAMENTO", "galvorix", "", "AUX_TB_PARAMETRO_TB_LANCAMENTO");
		}

		/// <summary>
		/// Always returns null, so no item is supplied to callers through this override.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
			return null;
		}
		
		
		/// <summary>
		/// AllDaos must hold a key equal to DataProvider.DataBaseName, or the indexer throws
		/// KeyNotFoundException. AliasVariables must hold every key read later (ParQuantidade,
		/// ParDescricao, ParDataPrimeiroVenc and the other Par names) or the lookups in
		/// CreateEntries, CreateEntriesItems and PegaData throw.
		/// </summary>
		public void ExecutePreDefinedProcess(
		Dictionary<string, GeneralDataProvider> AllParentItemsFromParent,
		Dictionary<string, object>              AliasVariables,
		Dictionary<string, DataAccessObject>    AllDaos
		) {

			// The auxiliary provider receives this same Dao in FillAuxiliarTables, so both
			// providers work through one connection object.
			this.DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
			
			this.AliasVariables   = AliasVariables;

			Dictionary<string, GeneralDataProvider> AllParentItems = null;

			// The caller's dictionary is copied so the two Adds below do not change it; a null
			// argument starts from an empty dictionary instead.
			if (AllParentItemsFromParent != null) {
				AllParentItems = new Dictionary<string, GeneralDataProvider>(
				    AllParentItemsFromParent);
			}

			if (AllParentItems == null) {
				AllParentItems = new Dictionary<string, GeneralDataProvider>();
			}

			// Dictionary.Add throws ArgumentException if the parent dictionary already has a key
			// equal to either provider's name.
			AllParentItems.Add(this.DataProvider.Name, this.DataProvider);
			AllParentItems.Add(this.AUX_TB_PARAMETRO_TB_LANCAMENTOProvider.Name, this.AUX_TB_PARAMETRO_TB_LANCAMENTOProvider);


		
			
			
			// Clearing the filter and the ordering makes SelectAllItems return every row. If
			// either assignment throws, the filter "1 = 2" matches nothing, so the loop below runs
			// zero times and nothing is inserted.
			try {
				DataProvider.FiltroAtual = "";
				DataProvider.SelectCommand.OrderBy = "";
			} catch (Exception ex) {
				DataProvider.FiltroAtual = "1 = 2";
			}

			DataProvider.CreateParameters();
			List<GeneralDataProviderItem> Items = DataProvider.SelectAllItems(true);

			foreach (GeneralDataProviderItem Item in Items) {
				if (Item != null) {
					
					// Before each row's work, the select command's parameter list is emptied and
					// rebuilt from DataProvider.Parameters. Date parameters get the command's
					// DateFormat and all others an empty format, with each name passed through
					// Dao.PoeColAspas.
					DataProvider.Item = Item;

					((TableCommand) DataProvider.SelectCommand).Parameters.Clear();

					foreach (ParameterStruct ps in DataProvider.Parameters.Values) {

						string Format = "";

						if (ps.Parameter is DateParameter) {
							Format = DataProvider.SelectCommand.DateFormat;
						}

						((TableCommand) DataProvider.SelectCommand).AddParameter(ps.Name, ps.Parameter, Format, DataProvider.Dao.PoeColAspas(ps.Name));
					}

					
					// The order matters: CreateEntries reads the auxiliary provider's Dao and
					// Item.CodLan, which exist only after FillAuxiliarTables has selected its
					// first item.
					this.FillAuxiliarTables(AllParentItems);
					
					this.CreateEntries(AllParentItems, AliasVariables);

					// Each entry inserts NumberEntries rows with vgNparc running from 1. For
					// example, ParQuantidade 3 gives three inserts whose LANC_DATA is the first
					// due date, plus one month, then plus two months; zero or less inserts
					// nothing. A copy of EntryItems is passed because the next CreateEntriesItems
					// call clears and refills the same list.
					foreach (Entry entry in Entries.Values) {

						for (int vgNparc = 1; vgNparc <= entry.NumberEntries; vgNparc++) {
							this.CreateEntriesItems(entry, AllParentItems, AliasVariables, vgNparc);
							if (entry.EntryItems != null && entry.EntryItems.Count > 0) {
								DataProcessEntry.ExecuteInsertEntry(new List<EntryItem>(entry.EntryItems), entry.Provider.Dao);
							}
						}

						// After the installments, only the auxiliary TB_LANCAMENTO provider is
						// repositioned. It is moved to the record whose PK_TB_LANCAMENTO value is
						// the identity returned for LANC_ID, which is the last inserted row as
						// reported by GetIdentity.
						if (entry.EntryItems != null && entry.EntryItems.Count > 0) {
							if (entry.Provider.Name == "AUX_TB_PARAMETRO_TB_LANCAMENTO") {
								((galvorix_TB_LANCAMENTODataProvider) entry.Provider).FindRecord("PK_TB_LANCAMENTO", false, entry.Provider.Dao.GetIdentity(entry.Provider.TableName, "LANC_ID"));

							}
						}
					}
				}
			}
		}



		
		/// <summary>
		/// SetParametersValues has an empty body, so the auxiliary provider keeps whatever
		/// parameters it already had. It then shares the main Dao and selects its first item.
		/// </summary>
		public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems) {

			this.SetParametersValues(this.AUX_TB_PARAMETRO_TB_LANCAMENTOProvider, AllParentItems);

			this.AUX_TB_PARAMETRO_TB_LANCAMENTOProvider.Dao = DataProvider.Dao;
			this.AUX_TB_PARAMETRO_TB_LANCAMENTOProvider.SelectItem(1, FormPositioningEnum.First, false);
		
		
		}

		/// <summary>
		/// The body is empty, so calling it has no effect on the provider or the dictionary.
		/// </summary>
		public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems) {
		}

		/// <summary>
		/// A new dictionary is made on every call, so the entry from the previous selected row is
		/// discarded. The single "Lançamento" entry uses the quoted table name and a count from
		/// ParQuantidade; a null value converts to 0 and a non-numeric string throws
		/// FormatException. It also takes CodLan from the auxiliary item and the auxiliary provider
		/// itself, while 2, 52 and true are passed as they stand.
		/// </summary>
		public void CreateEntries(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables) {
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();

			Entries.Add("Lançamento", new Entry("Lançamento", AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), Convert.ToInt32(Convert.ToInt32(AliasVariables["ParQuantidade"])), AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Item.CodLan, AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"], 2, 52, true));
		}

		/// <summary>
		/// Clears the entry's list and, for the title "Lançamento" only, fills it with 17
		/// column/value pairs for TB_LANCAMENTO. Any other title leaves the list empty, so the
		/// caller inserts nothing. Each value is formatted through a field object and then
		/// converted with Dao.ToSql for the matching FieldType.
		/// </summary>
		public void CreateEntriesItems(Entry Entry, Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, int vgNparc) {
			Entry.EntryItems.Clear();

			object        FieldValue       = "";

			switch(Entry.Title) {
				case "Lançamento" :
					// LANC_DESCRICAO comes from ParDescricao, converted to string by
					// Utility.FixValue.
					FieldValue = AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AliasVariables["ParDescricao"])).GetFormattedValue(""), FieldType.Text);
					EntryItem NewEntryItem = new EntryItem(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DESCRICAO"), FieldValue);
					Entry.EntryItems.Add(NewEntryItem);

					// LANC_DATA is the only value that changes between installments. It is
					// PegaData(vgNparc), formatted with the auxiliary command's DateFormat.
					FieldValue = AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.ToSql(new DateField(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].SelectCommand.DateFormat, PegaData(vgNparc)).GetFormattedValue(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].SelectCommand.DateFormat), FieldType.Datetime);
					EntryItem NewEntryItem2 = new EntryItem(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DATA"), FieldValue);
					Entry.EntryItems.Add(NewEntryItem2);

					FieldValue = AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AliasVariables["ParTipo"])).GetFormattedValue(""), FieldType.Text);
					EntryItem NewEntryItem3 = new EntryItem(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_TIPO"), FieldValue);
					Entry.EntryItems.Add(NewEntryItem3);

					FieldValue = AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.ToSql(new DecimalField("", Utility.FixValue<double>(AliasVariables["ParValor"])).GetFormattedValue(""), FieldType.Money);
					EntryItem NewEntryItem4 = new EntryItem(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_VALOR"), FieldValue);
					Entry.EntryItems.Add(NewEntryItem4);

					// LANC_PAGO is always written from the literal "0" in the command's
					// BoolFormat.
					FieldValue = AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.ToSql(new BooleanField(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].SelectCommand.BoolFormat, "0").GetFormattedValue(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].SelectCommand.BoolFormat), FieldType.Boolean);
					EntryItem NewEntryItem5 = new EntryItem(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_PAGO"), FieldValue);
					Entry.EntryItems.Add(NewEntryItem5);

					// LANC_DATA_HORA_INCLUSAO is read from EnvironmentVariable.ActualDateTime on
					// each call, not from the alias variables.
					FieldValue = AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.ToSql(new DateField(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].SelectCommand.DateFormat), FieldType.Datetime);
					EntryItem NewEntryItem6 = new EntryItem(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DATA_HORA_INCLUSAO"), FieldValue);
					Entry.EntryItems.Add(NewEntryItem6);

					// COR_ID, CAT_ID, CT_ID, CC_ID and id_membro are read as double through
					// FixValue and then formatted as LongField values.
					FieldValue = AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParCorrentista"])).GetFormattedValue(""), FieldType.Long);
					EntryItem NewEntryItem7 = new EntryItem(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("COR_ID"), FieldValue);
					Entry.EntryItems.Add(NewEntryItem7);

					FieldValue = AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParCategoria"])).GetFormattedValue(""), FieldType.Long);
					EntryItem NewEntryItem8 = new EntryItem(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("CAT_ID"), FieldValue);
					Entry.EntryItems.Add(NewEntryItem8);

					FieldValue = AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParConta"])).GetFormattedValue(""), FieldType.Long);
					EntryItem NewEntryItem9 = new EntryItem(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("CT_ID"), FieldValue);
					Entry.EntryItems.Add(NewEntryItem9);

					FieldValue = AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParCC"])).GetFormattedValue(""), FieldType.Long);
					EntryItem NewEntryItem10 = new EntryItem(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("CC_ID"), FieldValue);
					Entry.EntryItems.Add(NewEntryItem10);

					FieldValue = AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParRolMembro"])).GetFormattedValue(""), FieldType.Long);
					EntryItem NewEntryItem11 = new EntryItem(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("id_membro"), FieldValue);
					Entry.EntryItems.Add(NewEntryItem11);

					// tipo_ofertante is the one boolean taken from the alias variables, converted
					// with FixValue<bool> and formatted with BoolFormat.
					FieldValue = AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.ToSql(new BooleanField(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].SelectCommand.BoolFormat, Utility.FixValue<bool>(AliasVariables["ParTipoOfertante"])).GetFormattedValue(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].SelectCommand.BoolFormat), FieldType.Boolean);
					EntryItem NewEntryItem12 = new EntryItem(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("tipo_ofertante"), FieldValue);
					Entry.EntryItems.Add(NewEntryItem12);

					// The key is "ParaCatNome", not the "Par" prefix used by the others, and it
					// must match the alias name exactly.
					FieldValue = AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AliasVariables["ParaCatNome"])).GetFormattedValue(""), FieldType.Text);
					EntryItem NewEntryItem13 = new EntryItem(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("CAT_NOME"), FieldValue);
					Entry.EntryItems.Add(NewEntryItem13);

					// mesReferencia and anoReferencia are both written as the fixed value "0" for
					// every installment.
					FieldValue = AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.ToSql(new LongField("", "0").GetFormattedValue(""), FieldType.Long);
					EntryItem NewEntryItem14 = new EntryItem(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("mesReferencia"), FieldValue);
					Entry.EntryItems.Add(NewEntryItem14);

					FieldValue = AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.ToSql(new LongField("", "0").GetFormattedValue(""), FieldType.Long);
					EntryItem NewEntryItem15 = new EntryItem(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("anoReferencia"), FieldValue);
					Entry.EntryItems.Add(NewEntryItem15);

					// GC_ID comes from the alias key "ParamGC_ID".
					FieldValue = AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamGC_ID"])).GetFormattedValue(""), FieldType.Long);
					EntryItem NewEntryItem16 = new EntryItem(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("GC_ID"), FieldValue);
					Entry.EntryItems.Add(NewEntryItem16);

					// CriadoPor records EnvironmentVariable.LoggedNameUser as text.
					FieldValue = AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.ToSql(new TextField("", EnvironmentVariable.LoggedNameUser).GetFormattedValue(""), FieldType.Text);
					EntryItem NewEntryItem17 = new EntryItem(AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_PARAMETRO_TB_LANCAMENTO"].Dao.PoeColAspas("CriadoPor"), FieldValue);
					Entry.EntryItems.Add(NewEntryItem17);

					break;
			}
		}
		
		/// <summary>
		/// ParDataPrimeiroVenc must hold a boxed DateTime, or the cast throws. Installment 1
		/// returns it unchanged and installment n adds n-1 months. DateTime.AddMonths clamps the
		/// day, so a 31st moved into a 30-day month becomes the 30th.
		/// </summary>
		private DateTime PegaData(int parcela) {
			return ((DateTime) AliasVariables["ParDataPrimeiroVenc"]).AddMonths(parcela - 1);
		}
		
		
	}

	/// <summary>
	/// Describes the three fields LANC_TIPO, TOTAL and anoReferencia. Dao is looked up by
	/// DataBaseName on first access and cached after that.
	/// </summary>
	public class galvorix_CONS_TIPOItem : GeneralDataProviderItem {
		
		private String DataBaseName;

		private DataAccessObject _Dao;
		public DataAccessObject Dao {
			get {
				if (_Dao == null) { _Dao = Utility.GetDAO(DataBaseName); }
				return _Dao;
			}
		}

		/// <summary>
		/// Passing AllFields true with null names skips the subset step in CreateItemFields, so the
		/// null array is never iterated.
		/// </summary>
		public galvorix_CONS_TIPOItem(String DataBaseName) :this(DataBaseName, true, (String[])null) {}

		public galvorix_CONS_TIPOItem(String DataBaseName, params String[] FieldNames) :this(DataBaseName, false, FieldNames) {}

		private galvorix_CONS_TIPOItem(String DataBaseName, bool AllFields, params String[]  FieldNames) {
			this.DataBaseName = DataBaseName;
			Fields            = CreateItemFields(AllFields, FieldNames);
		}

		/// <summary>
		/// Adds each known field that is requested, or all of them when AllFields is true. For a
		/// subset, the result is rebuilt in the order of FieldNames. An unknown name throws
		/// KeyNotFoundException, a repeated name throws ArgumentException, and null FieldNames with
		/// AllFields false fails in the foreach.
		/// </summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params String[]  FieldNames) {
			Dictionary<string, FieldBase> FullFields = new Dictionary<string, FieldBase>();

			if (AllFields || Contains(FieldNames, "LANC_TIPO")) { FullFields.Add("LANC_TIPO", new TextField(    "LANC_TIPO", "",null, true)); }
			if (AllFields || Contains(FieldNames, "TOTAL")) { FullFields.Add("TOTAL", new DecimalField(    "TOTAL", "",null, true)); }
			if (AllFields || Contains(FieldNames, "anoReferencia")) { FullFields.Add("anoReferencia", new LongField(    "anoReferencia", "",null, true)); }

			if (!AllFields) {
				Dictionary<string, FieldBase> SelectedFields = new Dictionary<string, FieldBase>();

				foreach (string FieldName in FieldNames) {
					SelectedFields.Add(FieldName, FullFields[FieldName]);
				}

				FullFields = SelectedFields;
			}

			return FullFields;
		}

		/// <summary>
		/// The body is empty, so no field value is ever rejected for this item.
		/// </summary>
		public override void Validate(GeneralDataProvider provider) {
		}
		
	}
	
	
	
	public class galvorix_CONS_TIPODataProvider : GeneralDataProvider {

		/// <summary>
		/// Returns the field of the current Item; the call fails if no item is selected or the
		/// column is not one of the item's fields.
		/// </summary>
		public FieldBase this[string ColumnName] {
			get {
				return this.Item[ColumnName];
			}
		}

		
		
		public override Dictionary<string, FieldBase> CreateItemFields() {
			return galvorix_CONS_TIPOItem.CreateItemFields(true);
		}

		public galvorix_CONS_TIPODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
			
		}

		public override String ProviderFilterExpression() {
			// GetUniqueKeyFields returns null here, so an empty array is substituted. That lets
			// CreateItemFields iterate safely and return an empty field dictionary.
			return this.GetFilterExpression(galvorix_CONS_TIPOItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		}
		
		public override String[] GetUniqueKeyFields() {
			return null;
		}
	}

	/// <summary>
	/// Same pattern as galvorix_CONS_TIPOItem for four fields, with idNucleo as the long key and
	/// Status as a boolean.
	/// </summary>
	public class galvorix_NucleosItem : GeneralDataProviderItem {
		
		private String DataBaseName;

		private DataAccessObject _Dao;
		public DataAccessObject Dao {
			get {
				if (_Dao == null) { _Dao = Utility.GetDAO(DataBaseName); }
				return _Dao;
			}
		}

		public galvorix_NucleosItem(String DataBaseName) :this(DataBaseName, true, (String[])null) {}

		public galvorix_NucleosItem(String DataBaseName, params String[] FieldNames) :this(DataBaseName, false, FieldNames) {}

		private galvorix_NucleosItem(String DataBaseName, bool AllFields, params String[]  FieldNames) {
			this.DataBaseName = DataBaseName;
			Fields            = CreateItemFields(AllFields, FieldNames);
		}

		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params String[]  FieldNames) {
			Dictionary<string, FieldBase> FullFields = new Dictionary<string, FieldBase>();

			if (AllFields || Contains(FieldNames, "idNucleo")) { FullFields.Add("idNucleo", new LongField(    "idNucleo", "",null, true)); }
			if (AllFields || Contains(FieldNames, "nomeNucleo")) { FullFields.Add("nomeNucleo", new TextField(    "nomeNucleo", "",null, true)); }
			if (AllFields || Contains(FieldNames, "Endereco")) { FullFields.Add("Endereco", new TextField(    "Endereco", "",null, true)); }
			if (AllFields || Contains(FieldNames, "Status")) { FullFields.Add("Status", new BooleanField(    "Status", "",null, true)); }

			if (!AllFields) {
				Dictionary<string, FieldBase> SelectedFields = new Dictionary<string, FieldBase>();

				foreach (string FieldName in FieldNames) {
					SelectedFields.Add(FieldName, FullFields[FieldName]);
				}

				FullFields = SelectedFields;
			}

			return FullFields;
		}

		public override void Validate(GeneralDataProvider provider) {
		}
		
	}
	
	
	
	public class galvorix_NucleosDataProvider : GeneralDataProvider {

		public FieldBase this[string ColumnName] {
			get {
				return this.Item[ColumnName];
			}
		}

		
		
		public override Dictionary<string, FieldBase> CreateItemFields() {
			return galvorix_NucleosItem.CreateItemFields(true);
		}

		public galvorix_NucleosDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
			
		}
		
		/// <summary>
		/// Only IndexName "PK_Nucleos" creates a parameter (idNucleo); any other index name leaves
		/// Parameters empty.
		/// </summary>
		public override void CreateUniqueParameter() {
			Parameters.Clear();

			switch (IndexName) {
			case "PK_Nucleos": {
			CreateParameter("idNucleo");
			
			}
			break;
			}
		}
		
		/// <summary>
		/// The key parameter is added first, then base.CreateParameters runs on the list that
		/// already contains it.
		/// </summary>
		public override void CreateParameters() {
			Parameters.Clear();

			switch (IndexName) {
			case "PK_Nucleos": {
			CreateParameter("idNucleo");
			
			}
			break;
			}

			base.CreateParameters();
		}

		public override String ProviderFilterExpression() {
			// Builds the filter from idNucleo alone; the array is never null, so no fallback is
			// needed as in galvorix_CONS_TIPODataProvider.
			return this.GetFilterExpression(galvorix_NucleosItem.CreateItemFields(false, GetUniqueKeyFields()));
		}
		
		public override String[] GetUniqueKeyFields() {
			return new String[] {"idNucleo",};
		}
	}

	/// <summary>
	/// Same pattern for four fields, where mesReferencia and anoReferencia together form the key
	/// used by the data provider.
	/// </summary>
	public class galvorix_TB_MES_REFERENCIAItem : GeneralDataProviderItem {
		
		private String DataBaseName;

		private DataAccessObject _Dao;
		public DataAccessObject Dao {
			get {
				if (_Dao == null) { _Dao = Utility.GetDAO(DataBaseName); }
				return _Dao;
			}
		}

		public galvorix_TB_MES_REFERENCIAItem(String DataBaseName) :this(DataBaseName, true, (String[])null) {}

		public galvorix_TB_MES_REFERENCIAItem(String DataBaseName, params String[] FieldNames) :this(DataBaseName, false, FieldNames) {}

		private galvorix_TB_MES_REFERENCIAItem(String DataBaseName, bool AllFields, params String[]  FieldNames) {
			this.DataBaseName = DataBaseName;
			Fields            = CreateItemFields(AllFields, FieldNames);
		}

		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params String[]  FieldNames) {
			Dictionary<string, FieldBase> FullFields = new Dictionary<string, FieldBase>();

			if (AllFields || Contains(FieldNames, "mesReferencia")) { FullFields.Add("mesReferencia", new LongField(    "mesReferencia", "",null, true)); }
			if (AllFields || Contains(FieldNames, "anoReferencia")) { FullFields.Add("anoReferencia", new LongField(    "anoReferencia", "",null, true)); }
			if (AllFields || Contains(FieldNames, "CriadoEm")) { FullFields.Add("CriadoEm", new DateField(    "CriadoEm", "",null, true)); }
			if (AllFields || Contains(FieldNames, "CriadoPor")) { FullFields.Add("CriadoPor", new TextField(    "CriadoPor", "",null, true)); }

			if (!AllFields) {
				Dictionary<string, FieldBase> SelectedFields = new Dictionary<string, FieldBase>();

				foreach (string FieldName in FieldNames) {
					SelectedFields.Add(FieldName, FullFields[FieldName]);
				}

				FullFields = SelectedFields;
			}

			return FullFields;
		}

		public override void Validate(GeneralDataProvider provider) {
		}
		
	}
	
	
	
	public class galvorix_TB_MES_REFERENCIADataProvider : GeneralDataProvider {

		public FieldBase this[string ColumnName] {
			get {
				return this.Item[ColumnName];
			}
		}

		
		
		public override Dictionary<string, FieldBase> CreateItemFields() {
			return galvorix_TB_MES_REFERENCIAItem.CreateItemFields(true);
		}

		public galvorix_TB_MES_REFERENCIADataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
			
		}
		
		/// <summary>
		/// The composite key is created as mesReferencia then anoReferencia, and only when
		/// IndexName is "PK_TB_MES_REFERENCIA".
		/// </summary>
		public override void CreateUniqueParameter() {
			Parameters.Clear();

			switch (IndexName) {
			case "PK_TB_MES_REFERENCIA": {
			CreateParameter("mesReferencia");
			CreateParameter("anoReferencia");
			
			}
			break;
			}
		}
		
		/// <summary>
		/// Mirrors CreateUniqueParameter and then calls base.CreateParameters, so both key
		/// parameters exist before the base logic runs.
		/// </summary>
		public override void CreateParameters() {
			Parameters.Clear();

			switch (IndexName) {
			case "PK_TB_MES_REFERENCIA": {
			CreateParameter("mesReferencia");
			CreateParameter("anoReferencia");
			
			}
			break;
			}

			base.CreateParameters();
		}

		/// <summary>
		/// Both key fields go into the filter, in the order returned by GetUniqueKeyFields.
		/// </summary>
		public override String ProviderFilterExpression() {
			return this.GetFilterExpression(galvorix_TB_MES_REFERENCIAItem.CreateItemFields(false, GetUniqueKeyFields()));
		}
		
		public override String[] GetUniqueKeyFields() {
			return new String[] {"mesReferencia","anoReferencia",};
		}
	}
}
