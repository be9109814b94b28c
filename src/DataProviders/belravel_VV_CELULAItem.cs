/*
 * Defines field layouts and data providers for the VV_CELULA view and the avisos table, plus two
 * page providers: one for the TB_CATEGORIA page and one for the TB_PARAM_OFERTA_MISSAO page. Each
 * item class builds a dictionary of typed fields through a static builder. The builder returns
 * either every field or only the requested names, in the caller's order. Each data provider reuses
 * that builder for its own item fields and for its key-based filter. Each page provider's
 * constructor creates the main data provider, stores it on MainProvider and registers itself as
 * its PageProvider. The remaining overrides supply items, combo text and values, validation, and
 * SQL values computed before insert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using COMPONENTS;
using COMPONENTS.Data;
using System.Data;
using System.Data.Common;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
	/// <summary>
	/// Holds one row of the VV_CELULA view as four integer fields (Distrito, Coordenacao,
	/// Supervisao, Celula) and four text fields (Nome, Distrito_Nome, Coordenacao_Nome,
	/// Supervisao_Nome).
	/// </summary>
	public class belravel_VV_CELULAItem : GeneralDataProviderItem
	{
		/// <summary>
		/// Database key handed to Utility.GetDAO the first time Dao is read.
		/// </summary>
		string DataBaseName;
		private COMPONENTS.Data.DataAccessObject _Dao = null;

		/// <summary>
		/// Created on the first read and cached in _Dao, so later reads on the same item return the
		/// same access object.
		/// </summary>
		public COMPONENTS.Data.DataAccessObject Dao
		{
			get
			{
				if (_Dao == null)
					_Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}

		/// <summary>
		/// Builds every field. A call with only a database name binds here rather than to the
		/// params overload, because C# prefers a candidate that applies without expanding params.
		/// </summary>
		public belravel_VV_CELULAItem(string DataBaseName) : this(DataBaseName, true, new string[] { }) { }
		/// <summary>
		/// Builds only the named fields, kept in the order given.
		/// </summary>
		public belravel_VV_CELULAItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }

		/// <summary>
		/// Shared by both public constructors; Fields is set from the static builder so the item
		/// and its data provider use the same layout.
		/// </summary>
		private belravel_VV_CELULAItem(string DataBaseName, bool AllFields, params string[] FieldNames)
		{
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}

		/// <summary>
		/// Static, so the data provider can build the same layout without an item instance. With
		/// AllFields set, every field is created; otherwise a field is created only when Contains
		/// finds its name in FieldNames. Example: FieldNames {"Nome", "Celula"} yields a dictionary
		/// with Nome first and Celula second.
		/// </summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
	{
		  Dictionary<string, COMPONENTS.Data.FieldBase> Fields = new Dictionary<string, FieldBase>();
  if (AllFields || Contains(FieldNames, "Distrito")) Fields.Add("Distrito", new COMPONENTS.Data.IntegerField("Distrito", "", null, true));
	if (AllFields || Contains(FieldNames, "Coordenacao")) Fields.Add("Coordenacao", new COMPONENTS.Data.IntegerField("Coordenacao", "", null, true));
	if (AllFields || Contains(FieldNames, "Supervisao")) Fields.Add("Supervisao", new COMPONENTS.Data.IntegerField("Supervisao", "", null, true));
	if (AllFields || Contains(FieldNames, "Celula")) Fields.Add("Celula", new COMPONENTS.Data.IntegerField("Celula", "", null, true));
	if (AllFields || Contains(FieldNames, "Nome")) Fields.Add("Nome", new COMPONENTS.Data.TextField("Nome", "", null, true));
	if (AllFields || Contains(FieldNames, "Distrito_Nome")) Fields.Add("Distrito_Nome", new COMPONENTS.Data.TextField("Distrito_Nome", "", null, true));
	if (AllFields || Contains(FieldNames, "Coordenacao_Nome")) Fields.Add("Coordenacao_Nome", new COMPONENTS.Data.TextField("Coordenacao_Nome", "", null, true));
	if (AllFields || Contains(FieldNames, "Supervisao_Nome")) Fields.Add("Supervisao_Nome", new COMPONENTS.Data.TextField("Supervisao_Nome", "", null, true));
	if (!AllFields)
			{
				Dictionary<string, FieldBase> NewFields = new Dictionary<string, FieldBase>();
				// Copying in FieldNames order fixes the key order to the caller's. A name outside
				// the layout makes the indexer throw KeyNotFoundException, and a repeated name
				// makes Add throw ArgumentException.
				foreach (string FieldName in FieldNames)
					NewFields.Add(FieldName, Fields[FieldName]);
				Fields = NewFields;
			}

			return Fields;
		}

		/// <summary>
		/// Performs no checks, so this item adds no errors here.
		/// </summary>
		public override void Validate(GeneralDataProvider provider)
		{

		}

	}

	/// <summary>
	/// Data provider for the VV_CELULA view; its field layout comes from belravel_VV_CELULAItem.
	/// </summary>
	public class belravel_VV_CELULADataProvider : GeneralDataProvider
	{
			/// <summary>
			/// Shortcut to a field of the current Item, so callers can write provider["Nome"].
			/// </summary>
			public COMPONENTS.Data.FieldBase this[string ColumnName]
			{
				get	{ return Item[ColumnName]; }
			}

		public override Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields()
		{
			return belravel_VV_CELULAItem.CreateItemFields(true);
		}

public belravel_VV_CELULADataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
    : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
			{
			}

		/// <summary>
		/// GetUniqueKeyFields returns null, so ?? substitutes an empty name list and the filter is
		/// built from an empty field dictionary.
		/// </summary>
		public override string ProviderFilterExpression()
		{
			return GetFilterExpression(belravel_VV_CELULAItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		}

		/// <summary>
		/// Declares no unique key columns for the view.
		/// </summary>
		public override string[] GetUniqueKeyFields()
		{
			return null;
		}

	}

	/// <summary>
	/// Page provider for the TB_CATEGORIA page: the main provider edits TB_CATEGORIA through index
	/// PK_TB_CATEGORIA, and CBGrupoProvider feeds a combo from TB_GRUPO_CATEGORIA.
	/// </summary>
	public class PrvCategoriaPagePageProvider : GeneralProvider
	{
		/// <summary>
		/// Combo source; the overrides below compare a Provider argument to it by reference to
		/// decide which branch applies.
		/// </summary>
		public bradaTor_TB_GRUPO_CATEGORIADataProvider CBGrupoProvider;

		public PrvCategoriaPagePageProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
			// Replaces MainProvider's DataProvider, reusing MainProvider's table and database
			// names.
			MainProvider.DataProvider = new bradaTor_TB_CATEGORIADataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_CATEGORIA", "PrvCategoriaPage");
			MainProvider.DataProvider.PageProvider = this;
			
			// Table and database are fixed here rather than taken from MainProvider, and no index
			// name is given.
			CBGrupoProvider = new bradaTor_TB_GRUPO_CATEGORIADataProvider(MainProvider, "TB_GRUPO_CATEGORIA", "bradaTor", "", "PrvCategoriaPage_CBGrupoProviderAlias");
			CBGrupoProvider.PageProvider = this;
			// Subscribes the static GeneralDataProvider.GeneralCreatingParameters handler to the
			// combo provider's CreatingParameters event.
			CBGrupoProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
		}
		
		/// <summary>
		/// Returns a new full item for the main provider, a new item holding only GC_NOME and GC_ID
		/// for CBGrupoProvider, and the current Item for any other provider.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			if (Provider == MainProvider.DataProvider)
			{
				return new bradaTor_TB_CATEGORIAItem(MainProvider.DatabaseName);
			}
			else if (Provider == CBGrupoProvider)
			{
				return new bradaTor_TB_GRUPO_CATEGORIAItem(Provider.DataBaseName, new string[] { "GC_NOME", "GC_ID" });
			}

			return Provider.Item;
		}

		/// <summary>
		/// Combo text is the GC_NOME value as a string. It is an empty string when that value is
		/// null or the provider is not CBGrupoProvider.
		/// </summary>
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if (Provider == CBGrupoProvider)
			{
				if (Item ["GC_NOME"].GetValue() != null)
				{
					return Item ["GC_NOME"].GetValue().ToString() ?? "";
				}
			}

			return "";
		}

		/// <summary>
		/// Combo value is GC_ID as stored, or an empty string when GC_ID is null; other providers
		/// get null.
		/// </summary>
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if (Provider == CBGrupoProvider)
			{
				if (Item ["GC_ID"].GetValue() != null)
				{ return Item ["GC_ID"].GetValue(); }
				else
					return "";
			}

			return null;
		}

		/// <summary>
		/// This page has no auxiliary tables to fill.
		/// </summary>
		public override void FillAuxiliarTables()
		{

		}

		/// <summary>
		/// Returns the fixed value 1.
		/// </summary>
		public override int GetMaxProcessLanc()
		{
			return 1;
		}
		
		/// <summary>
		/// Reloads the current record through PK_TB_CATEGORIA, passing the current item's formatted
		/// CAT_ID and GC_ID, in that order, as the key values.
		/// </summary>
		public override void GetTableIdentity()
		{
			MainProvider.DataProvider.FindRecord("PK_TB_CATEGORIA", false, MainProvider.DataProvider.Item["CAT_ID"].GetFormattedValue(), MainProvider.DataProvider.Item["GC_ID"].GetFormattedValue());
		}
		/// <summary>
		/// Returns an empty string for every field name, so no field gets a value computed before
		/// insert.
		/// </summary>
		public override string CreateProcessBeforeInsert(string FieldName)
		{
			return "";
		}

		/// <summary>
		/// Position-based entry point; it runs the full overload with no process name and
		/// AllProcess set to true.
		/// </summary>
		public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}

		/// <summary>
		/// Builds the Process dictionary for ProcessName and runs it against the main provider's
		/// Dao. The count guard skips ExecuteProcess when nothing was built.
		/// </summary>
		public void ExecuteSingleProcess(string ProcessName)
		{
			CreateProcess(ProcessName, false);
			List<Process> AllProcess = new List<Process>(Process.Values);
			if (AllProcess.Count > 0)
				DataProcessEntry.ExecuteProcess(AllProcess, MainProvider.DataProvider.Dao);
		}

		/// <summary>
		/// Uses -1 as the position when none is given.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}

		/// <summary>
		/// Each call starts from a new, empty Process dictionary, so processes from an earlier call
		/// are not carried over.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			string Usuario = "";
			object Data = "";
			object Hora = "";
			Process = new Dictionary<string, Process>();
			Process.Clear();

			GeneralDataProviderItem itm;


		}

		/// <summary>
		/// Each call resets ReverseProcess to a new, empty dictionary.
		/// </summary>
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			string Usuario = "";
			object Data = "";
			object Hora = "";
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
			Dictionary<string, bool> ZerarSaldo = new Dictionary<string, bool>();

		}

		/// <summary>
		/// Resets Entries to a new, empty dictionary for every command.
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
		/// Clears the given entry's EntryItems, so Entry must not be null.
		/// </summary>
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			Entry.EntryItems.Clear();
			object Title = "";
				
			Title = Entry.Title;
		}

		/// <summary>
		/// For CBGrupoProvider and a non-empty Value, looks the record up by GC_ID and returns the
		/// provider's Item as FindRecord leaves it. A null or empty Value, any other provider, or
		/// any exception gives null.
		/// </summary>
		public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
		{
			try
			{
				DataAccessObject dao = Provider.Dao;

				if (Provider == CBGrupoProvider)
				{
					if (!string.IsNullOrEmpty(Value))
					{
						Provider.FindRecord(new Dictionary<string, object>() { { "GC_ID", Value } });
						return Provider.Item;
					}
				}

			}
			catch
			{ }
			return null;
		}
		
		/// <summary>
		/// Forwards to the full overload with null ClientFields.
		/// </summary>
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
		}

		/// <summary>
		/// Only CBGrupoProvider is filled; any other provider, or any exception, returns false.
		/// Parameters are reset before the optional text filter is set.
		/// </summary>
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
		{
			try
			{
				DataAccessObject dao = Provider.Dao;
				if (Provider == CBGrupoProvider)
				{
					int Count;
					Provider.ResetParameters();

					if (AllowFilter)
					{
						// Trailing whitespace is trimmed. A null TextFilter throws here when
						// AllowFilter is set, and the catch turns the call into false.
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "GC_NOME";	
					}

					// Calls SelectItems with 0 and 100. The out Count decides the return value:
					// true only when Count is above zero.
					DataTable tb = Provider.SelectItems(0, 100, out Count);
					// Fills the combo with GC_ID as the value and GC_NOME as the text, passing 100
					// as the item limit.
					bool Result = Utility.FillComboBoxItems(ComboBox, 100, tb, "GC_ID", " GC_NOME", false);
					return (Count > 0);
				}
			}
			catch { }

			return false;
		}
		
		/// <summary>
		/// Filters a fixed list by a case-insensitive substring match, lowering both sides first,
		/// and passes 15 to FillComboBoxItems. Example: TextFilter "nac" keeps an item with text
		/// "Nacional". An empty filter, or AllowFilter set to false, keeps the whole list.
		/// </summary>
		public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
			else
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
		}
				/// <summary>
				/// Checks that the CAT_NOMEField alias variable is not empty. A missing key, or any
				/// exception in the check, counts as empty and adds one error. The result is false
				/// when ProviderItem.Errors holds any error, including errors added before this
				/// call.
				/// </summary>
				public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			bool ExistRecord = false;

			try { ExistRecord = ServerValidation.CheckNotEmpty(AliasVariables ["CAT_NOMEField"]); } catch (Exception) { ExistRecord = false; }
			if (!ExistRecord)
			{
				ProviderItem.Errors.Add("ServerValidationError:txtDescricao=Label14", "CAT_NOME não pode ser vazio!");
			}

			return ProviderItem.Errors.Count == 0;
		}

	}

	/// <summary>
	/// Holds one row of the avisos table: Data as a date, avisos as text, conteudo as a memo,
	/// Distrito as an integer and codAviso as a long.
	/// </summary>
	public class galvorix_avisosItem : GeneralDataProviderItem
	{
		string DataBaseName;
		private COMPONENTS.Data.DataAccessObject _Dao = null;

		/// <summary>
		/// Created on the first read from DataBaseName and cached in _Dao.
		/// </summary>
		public COMPONENTS.Data.DataAccessObject Dao
		{
			get
			{
				if (_Dao == null)
					_Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}

		/// <summary>
		/// Builds every field.
		/// </summary>
		public galvorix_avisosItem(string DataBaseName) : this(DataBaseName, true, new string[] { }) { }
		/// <summary>
		/// Builds only the named fields, in the order given.
		/// </summary>
		public galvorix_avisosItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }

		private galvorix_avisosItem(string DataBaseName, bool AllFields, params string[] FieldNames)
		{
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}

		/// <summary>
		/// Same scheme as the VV_CELULA item, except that codAviso is added unconditionally and
		/// with false as its last argument, unlike the other fields. In filtered mode codAviso
		/// still appears in the result only when named. For example, {"codAviso"} from
		/// GetUniqueKeyFields yields a one-entry dictionary.
		/// </summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
	{
		  Dictionary<string, COMPONENTS.Data.FieldBase> Fields = new Dictionary<string, FieldBase>();
  if (AllFields || Contains(FieldNames, "Data")) Fields.Add("Data", new COMPONENTS.Data.DateField("Data", "", null, true));
	if (AllFields || Contains(FieldNames, "avisos")) Fields.Add("avisos", new COMPONENTS.Data.TextField("avisos", "", null, true));
	if (AllFields || Contains(FieldNames, "conteudo")) Fields.Add("conteudo", new COMPONENTS.Data.MemoField("conteudo", "", null, true));
	if (AllFields || Contains(FieldNames, "Distrito")) Fields.Add("Distrito", new COMPONENTS.Data.IntegerField("Distrito", "", null, true));
	Fields.Add("codAviso", new COMPONENTS.Data.LongField("codAviso", "", null, false));
	if (!AllFields)
			{
				Dictionary<string, FieldBase> NewFields = new Dictionary<string, FieldBase>();
				// Rebuilds the result in FieldNames order; an unknown name throws
				// KeyNotFoundException and a repeated name throws ArgumentException.
				foreach (string FieldName in FieldNames)
					NewFields.Add(FieldName, Fields[FieldName]);
				Fields = NewFields;
			}

			return Fields;
		}

		public override void Validate(GeneralDataProvider provider)
		{

		}

	}

	/// <summary>
	/// Data provider for the avisos table; records are keyed by codAviso through the PK_avisos
	/// index.
	/// </summary>
	public class galvorix_avisosDataProvider : GeneralDataProvider
	{
			public COMPONENTS.Data.FieldBase this[string ColumnName]
			{
				get	{ return Item[ColumnName]; }
			}

		public override Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields()
		{
			return galvorix_avisosItem.CreateItemFields(true);
		}

public galvorix_avisosDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
    : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
			{
			}

		

		/// <summary>
		/// Rebuilds the parameter list for a unique lookup. With IndexName PK_avisos it holds only
		/// codAviso; any other index name leaves it empty.
		/// </summary>
		public override void CreateUniqueParameter()
		{
			Parameters.Clear();
						switch (IndexName)
			{
				case "PK_avisos":
				CreateParameter("codAviso");
				break;
			}
		}

		/// <summary>
		/// Adds the same key parameter as CreateUniqueParameter, then calls base.CreateParameters
		/// once the key is in place. The Clear keeps parameters from an earlier call out of the
		/// list.
		/// </summary>
		public override void CreateParameters()
		{
			Parameters.Clear();
				switch (IndexName)
			{
				case "PK_avisos":
				CreateParameter("codAviso");
				break;
			}base.CreateParameters();
		}

		/// <summary>
		/// GetUniqueKeyFields returns a non-null list here, so the field dictionary passed to the
		/// filter holds codAviso alone.
		/// </summary>
		public override string ProviderFilterExpression()
		{
			return GetFilterExpression(galvorix_avisosItem.CreateItemFields(false, GetUniqueKeyFields()));
		}

		/// <summary>
		/// codAviso is the only key column; it must be a name the item builder knows, or the
		/// filtered build throws.
		/// </summary>
		public override string[] GetUniqueKeyFields()
		{
			return new string[]{"codAviso"};
		}

	}

	/// <summary>
	/// Page provider for the TB_PARAM_OFERTA_MISSAO page, keyed by PK_TB_PARAM_OFERTA_MISSAO. It
	/// also owns a grid provider and an auxiliary provider for the VV_SOMA_PERC_OFERTAMISSAO view.
	/// </summary>
	public class prvdestinoofertamissoesPageProvider : GeneralProvider
	{
		public Grid_OFERTA_MISSAOGridDataProvider Grid_OFERTA_MISSAOProvider;
		public galvorix_VV_SOMA_PERC_OFERTAMISSAODataProvider AUX_VV_SOMA_PERC_OFERTAMISSAOProvider;

		/// <summary>
		/// Builds a new two-item list on each read: resource GComboBoxItem2 with value "4" and
		/// GComboBoxItem1 with value "5". These are the GC_IDField values tested in
		/// CreateProcessBeforeInsert. MainProvider must be a Page, or the cast throws
		/// InvalidCastException.
		/// </summary>
		public List<RadComboBoxDataItem> ComboBox2Items
		{
			get
			{
				return new List<RadComboBoxDataItem> {  
                                                      new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem2").ToString(), "4"), 
                                                               new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem1").ToString(), "5")};
			}
		}

		public prvdestinoofertamissoesPageProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
			MainProvider.DataProvider = new galvorix_TB_PARAM_OFERTA_MISSAODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_PARAM_OFERTA_MISSAO", "prvdestinoofertamissoes");
			MainProvider.DataProvider.PageProvider = this;
			// Reads a fixed view and database; GetDataProviderItem recognises this provider by its
			// Name, AUX_VV_SOMA_PERC_OFERTAMISSAO.
			AUX_VV_SOMA_PERC_OFERTAMISSAOProvider = new galvorix_VV_SOMA_PERC_OFERTAMISSAODataProvider(MainProvider, "VV_SOMA_PERC_OFERTAMISSAO", "galvorix", "", "AUX_VV_SOMA_PERC_OFERTAMISSAO");
			Grid_OFERTA_MISSAOProvider = new Grid_OFERTA_MISSAOGridDataProvider(this);
			// Subscribes the handler below, which copies the main item's field values into the
			// grid's alias variables.
			Grid_OFERTA_MISSAOProvider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(Grid_OFERTA_MISSAOProvider_SetRelationFields);
		}
		
		/// <summary>
		/// Loads the main item from the page controls if none is loaded yet. It then gives the grid
		/// a fresh AliasVariables dictionary holding OFERTA_DESTINO, PERC_DESTINO and GC_ID. Any
		/// exception is swallowed; because the dictionary is assigned before the adds, a failure
		/// part-way leaves it partly filled.
		/// </summary>
		void Grid_OFERTA_MISSAOProvider_SetRelationFields(object sender, GeneralDataProviderItem Item)
		{
			try
			{
				if (MainProvider.DataProvider.Item == null)
				{
					MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
				}

				Grid_OFERTA_MISSAOProvider.AliasVariables = new Dictionary<string, object>();
				Grid_OFERTA_MISSAOProvider.AliasVariables.Add ("OFERTA_DESTINOField", MainProvider.DataProvider.Item ["OFERTA_DESTINO"].Value);
				Grid_OFERTA_MISSAOProvider.AliasVariables.Add ("PERC_DESTINOField", MainProvider.DataProvider.Item ["PERC_DESTINO"].Value);
				Grid_OFERTA_MISSAOProvider.AliasVariables.Add ("GC_IDField", MainProvider.DataProvider.Item ["GC_ID"].Value);
			}
			catch (Exception)
			{

			}
		}
		
		/// <summary>
		/// Unlike the main provider, which is matched by reference, the auxiliary provider is
		/// matched by its Name.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			if (Provider == MainProvider.DataProvider)
			{
				return new galvorix_TB_PARAM_OFERTA_MISSAOItem(MainProvider.DatabaseName);
			}
			else if (Provider.Name == "AUX_VV_SOMA_PERC_OFERTAMISSAO")
			{
					return new galvorix_VV_SOMA_PERC_OFERTAMISSAOItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]") ;
			}

			return Provider.Item;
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
		/// Refreshes the auxiliary view: copies parameter values from MainProvider, shares the main
		/// provider's Dao, then selects the first record. Parameters and Dao are set before
		/// SelectItem so the selection runs with them.
		/// </summary>
		public override void FillAuxiliarTables()
		{
			MainProvider.SetParametersValues(AUX_VV_SOMA_PERC_OFERTAMISSAOProvider);
			AUX_VV_SOMA_PERC_OFERTAMISSAOProvider.Dao = MainProvider.DataProvider.Dao;
			AUX_VV_SOMA_PERC_OFERTAMISSAOProvider.SelectItem(1, FormPositioningEnum.First, false);

		}

		/// <summary>
		/// Returns the fixed value 3.
		/// </summary>
		public override int GetMaxProcessLanc()
		{
			return 3;
		}
		
		/// <summary>
		/// Asks the main Dao for the identity value of column IDFERTAMISSAO in the main table, then
		/// finds that record through PK_TB_PARAM_OFERTA_MISSAO.
		/// </summary>
		public override void GetTableIdentity()
		{
			MainProvider.DataProvider.FindRecord("PK_TB_PARAM_OFERTA_MISSAO", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "IDFERTAMISSAO"));
		}
		/// <summary>
		/// Returns SQL literals for CAT_NOME and CAT_ID depending on GC_IDField. Value 4 gives the
		/// text "Oferta Missionária Nacional" and id 3; value 5 gives "Oferta Missionária Estadual"
		/// and id 4; any other field or value gives an empty string. Example: FieldName CAT_ID with
		/// GC_IDField "5" fails the first three checks and returns the Dao's SQL form of integer 4.
		/// A null GC_IDField converts to 0 and matches nothing, and a missing key throws, because
		/// nothing here catches it.
		/// </summary>
		public override string CreateProcessBeforeInsert(string FieldName)
		{
			if (FieldName == "CAT_NOME") 
			{
				if(Convert.ToDouble(AliasVariables["GC_IDField"]) == 4 )
				{
					return MainProvider.DataProvider.Dao.ToSql(new TextField("","Oferta Missionária Nacional").GetFormattedValue(""), FieldType.Text);
				}
			}
			if (FieldName == "CAT_ID") 
			{
				if(Convert.ToDouble(AliasVariables["GC_IDField"]) == 4 )
				{
					return MainProvider.DataProvider.Dao.ToSql(new LongField("","3").GetFormattedValue(""), FieldType.Integer);
				}
			}
			if (FieldName == "CAT_NOME") 
			{
				if(Convert.ToDouble(AliasVariables["GC_IDField"]) == 5 )
				{
					return MainProvider.DataProvider.Dao.ToSql(new TextField("","Oferta Missionária Estadual").GetFormattedValue(""), FieldType.Text);
				}
			}
			if (FieldName == "CAT_ID") 
			{
				if(Convert.ToDouble(AliasVariables["GC_IDField"]) == 5 )
				{
					return MainProvider.DataProvider.Dao.ToSql(new LongField("","4").GetFormattedValue(""), FieldType.Integer);
				}
			}
			return "";
		}

		/// <summary>
		/// Position-based entry point; it runs the full overload with no process name and
		/// AllProcess set to true.
		/// </summary>
		public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}

		/// <summary>
		/// Builds the Process dictionary and runs it against the main Dao only when at least one
		/// process was built.
		/// </summary>
		public void ExecuteSingleProcess(string ProcessName)
		{
			CreateProcess(ProcessName, false);
			List<Process> AllProcess = new List<Process>(Process.Values);
			if (AllProcess.Count > 0)
				DataProcessEntry.ExecuteProcess(AllProcess, MainProvider.DataProvider.Dao);
		}

		/// <summary>
		/// Uses -1 as the position when none is given.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}

		/// <summary>
		/// Each call starts from a new, empty Process dictionary.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			string Usuario = "";
			object Data = "";
			object Hora = "";
			Process = new Dictionary<string, Process>();
			Process.Clear();

			GeneralDataProviderItem itm;


		}

		/// <summary>
		/// Each call resets ReverseProcess to a new, empty dictionary.
		/// </summary>
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			string Usuario = "";
			object Data = "";
			object Hora = "";
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
			Dictionary<string, bool> ZerarSaldo = new Dictionary<string, bool>();

		}

		/// <summary>
		/// Resets Entries to a new, empty dictionary for every command.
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
		/// Clears the given entry's EntryItems, so Entry must not be null.
		/// </summary>
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			Entry.EntryItems.Clear();
			object Title = "";
				
			Title = Entry.Title;
		}

		/// <summary>
		/// No provider is handled here, so every path returns null.
		/// </summary>
		public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
		{
			try
			{
				DataAccessObject dao = Provider.Dao;

			}
			catch
			{ }
			return null;
		}
		
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
		}

		/// <summary>
		/// No provider is filled here; every call returns false.
		/// </summary>
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
		{
			try
			{
				DataAccessObject dao = Provider.Dao;
			}
			catch { }

			return false;
		}
		
		/// <summary>
		/// Uses the same case-insensitive substring filter and the same limit argument of 15 as the
		/// TB_CATEGORIA page's overload.
		/// </summary>
		public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
			else
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
		}
				/// <summary>
				/// Runs three independent checks, each adding its own error keyed by its control.
				/// All three run even after one fails, so every empty field is reported in one
				/// call. The result is false if Errors holds any error.
				/// </summary>
				public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			bool ExistRecord = false;

			try { ExistRecord = ServerValidation.CheckNotEmpty(AliasVariables ["OFERTA_DESTINOField"]); } catch (Exception) { ExistRecord = false; }
			if (!ExistRecord)
			{
				ProviderItem.Errors.Add("ServerValidationError:RadTextBox_OFERTA_DESTINO", "OFERTA_DESTINO não pode ser vazio!");
			}
			try { ExistRecord = ServerValidation.CheckNotEmpty(AliasVariables ["PERC_DESTINOField"]); } catch (Exception) { ExistRecord = false; }
			if (!ExistRecord)
			{
				ProviderItem.Errors.Add("ServerValidationError:RadTextBox_PERC_DESTINO", "PERC_DESTINO não pode ser vazio!");
			}
			try { ExistRecord = ServerValidation.CheckNotEmpty(AliasVariables ["GC_IDField"]); } catch (Exception) { ExistRecord = false; }
			if (!ExistRecord)
			{
				ProviderItem.Errors.Add("ServerValidationError:ComboBox2", "GC_ID não pode ser vazio!");
			}

			return ProviderItem.Errors.Count == 0;
		}

	}

}
