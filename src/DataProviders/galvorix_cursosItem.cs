/*
 * Defines item and data-provider pairs for several tables and queries, plus a page provider that
 * binds a TB_CONTA data provider to a TB_CENTRO_CUSTO combo box. Each item class builds its typed
 * fields with a static CreateItemFields, for all columns or a named subset, and opens its
 * DataAccessObject lazily. Each provider reuses that method for its own field set and for its
 * filter expression, which holds only the declared key columns. The page provider swaps its
 * TB_CONTA provider into the main provider and picks the item, text and value for each provider.
 * It also fills the combo with optional text filtering and checks that the CT_NOME and CC_ID alias
 * values are not empty.
 */
using System;
using System.Web;
using System.Collections.Generic;

using COMPONENTS.Data;
using Telerik.Web.UI;
using System.Data;

namespace PROJETO.DataProviders
{
#region galvorix_cursos

public class galvorix_cursosItem : GeneralDataProviderItem
{
	string DataBaseName;
	DataAccessObject _Dao = null;
	public DataAccessObject Dao {
		get {
			// Created from DataBaseName on the first read, then reused for every later read of
			// this item.
			if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
			return _Dao;
		}
	}

	public galvorix_cursosItem(string DataBaseName):this(DataBaseName, true, new string[] {})
	{ 
	}

	public galvorix_cursosItem(string DataBaseName, params string[] FieldNames):this(DataBaseName, false, FieldNames)
	{ 
	}

	galvorix_cursosItem(string DataBaseName, bool AllFields, params string[] FieldNames)
	{ 
		this.DataBaseName = DataBaseName;
		Fields = CreateItemFields(AllFields, FieldNames);
	}
	public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
	{
		Dictionary<string, FieldBase> d = new Dictionary<string, FieldBase>();
		if (AllFields || Contains(FieldNames, "codigoCurso")) d.Add("codigoCurso", new LongField("codigoCurso", "", null, true));
		if (AllFields || Contains(FieldNames, "Curso")) d.Add("Curso", new TextField("Curso", "", null, true));
		if (AllFields || Contains(FieldNames, "imagemCurso")) d.Add("imagemCurso", new TextField("imagemCurso", "", null, true));
		if (AllFields || Contains(FieldNames, "PreRequisito")) d.Add("PreRequisito", new BooleanField("PreRequisito", "", null, true));
		if (AllFields || Contains(FieldNames, "Requisito")) d.Add("Requisito", new LongField("Requisito", "", null, true));
		if (AllFields || Contains(FieldNames, "inscricao")) d.Add("inscricao", new BooleanField("inscricao", "", null, true));
		if (AllFields || Contains(FieldNames, "codIgreja")) d.Add("codIgreja", new TextField("codIgreja", "", null, true));
		// A subset is rebuilt in FieldNames order: {"Curso", "codigoCurso"} returns Curso first.
		// An unknown name throws KeyNotFoundException, and a duplicate makes Add throw
		// ArgumentException.
		if (!AllFields)
		{ 
			Dictionary<string, FieldBase> dlist = new Dictionary<string,FieldBase>();
			foreach (string FieldName in FieldNames) dlist.Add(FieldName, d[FieldName]);
			d = dlist;
		}
		return d;
	}
	public override void Validate(GeneralDataProvider provider)
	{ 
	}
}

public class galvorix_cursosDataProvider : GeneralDataProvider
{
	public FieldBase this[string ColumnName] 
	{
		get 
		{
			return Item[ColumnName];
		}
	}

	public override Dictionary<string, FieldBase> CreateItemFields()
	{
		return galvorix_cursosItem.CreateItemFields(true);
	}

	public galvorix_cursosDataProvider(IGeneralDataProvider BasePage, 
		string TableName, 
		string DataBaseName, 
		string IndexName,
		string Name):base(BasePage, 
		TableName, 
		DataBaseName, 
		IndexName, 
		Name, "", false)
	{ 
	}


	/// <summary>
	/// Clearing first means a repeated call never stacks parameters. Only the PK_cursos index gets
	/// its codigoCurso parameter; any other IndexName leaves Parameters empty.
	/// </summary>
	public override void CreateUniqueParameter()
	{ 
		Parameters.Clear();
		switch (IndexName)
		{
			case "PK_cursos":
				CreateParameter(new string[]{"codigoCurso"});
				break;
		}
	}

	/// <summary>
	/// Same key setup as CreateUniqueParameter. base.CreateParameters runs last, after the list has
	/// been cleared and, for PK_cursos, given the codigoCurso parameter.
	/// </summary>
	public override void CreateParameters()
	{ 
		Parameters.Clear();
		switch (IndexName)
		{
			case "PK_cursos":
				CreateParameter(new string[]{"codigoCurso"});
				break;
		}
		base.CreateParameters();
	}

	/// <summary>
	/// GetUniqueKeyFields never returns null here, so no ?? fallback is used, and the filter is
	/// built from a dictionary holding only codigoCurso.
	/// </summary>
	public override string ProviderFilterExpression()
	{
		return GetFilterExpression(galvorix_cursosItem.CreateItemFields(false, GetUniqueKeyFields()));
	}

	/// <summary>
	/// Declares codigoCurso as the single key column; the same name drives the PK_cursos parameters
	/// above.
	/// </summary>
	public override string []GetUniqueKeyFields()
	{ 
		return new string[]{"codigoCurso"};
	}
}
#endregion galvorix_cursos

#region provContaPage

/// <summary>
/// Wires one page: the main TB_CONTA provider and a TB_CENTRO_CUSTO lookup provider for ComboBox1.
/// It answers the framework's per-provider questions by comparing the provider passed in against
/// these two references.
/// </summary>
public class provContaPagePageProvider : GeneralProvider
{
	/// <summary>
	/// Lookup provider for ComboBox1; every combo-related method below branches on reference
	/// equality with this field.
	/// </summary>
	public galvorix_TB_CENTRO_CUSTODataProvider ComboBox1Provider;

	public provContaPagePageProvider(IGeneralDataProvider Provider):base()
	{
		MainProvider = Provider;
		// Replaces whatever DataProvider the main provider had with a TB_CONTA provider on index
		// PK_TB_CONTA, keeping the main provider's table and database names.
		MainProvider.DataProvider = new galvorix_TB_CONTADataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_CONTA", "provContaPage");
		MainProvider.DataProvider.PageProvider = this;

		// Unlike the main data provider, the combo provider uses a fixed database name and an
		// empty index name rather than the main provider's values.
		ComboBox1Provider = new galvorix_TB_CENTRO_CUSTODataProvider(MainProvider, "TB_CENTRO_CUSTO", "galvorix", "", "provContaPage_ComboBox1ProviderAlias");
		ComboBox1Provider.PageProvider = this;
		ComboBox1Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);


	}


	/// <summary>
	/// Chooses the item shape per provider: the full TB_CONTA item for the main provider and a
	/// two-field CC_NOME/CC_ID item for the combo. Any other provider gets its current Item.
	/// </summary>
	public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
	{
		if (Provider == MainProvider.DataProvider)
		{
			return new galvorix_TB_CONTAItem(MainProvider.DatabaseName);
		}
		else if (Provider == ComboBox1Provider)
		{
			return new galvorix_TB_CENTRO_CUSTOItem(Provider.DataBaseName, new string[] {"CC_NOME", "CC_ID"});
		}
		return Provider.Item;
	}


	/// <summary>
	/// Only the combo has display text, CC_NOME converted to a string. A null CC_NOME, or any other
	/// provider, gives an empty string.
	/// </summary>
	public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
	{
if (Provider == ComboBox1Provider)
{
	if (Item["CC_NOME"].GetValue() != null) { return Item["CC_NOME"].GetValue().ToString(); }
}

		return "";
	}

	/// <summary>
	/// Returns the combo's CC_ID value as stored, or an empty string when it is null; any other
	/// provider gets null, not an empty string.
	/// </summary>
	public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
	{
if (Provider == ComboBox1Provider)
{
	if (Item["CC_ID"].GetValue() != null) { return Item["CC_ID"].GetValue(); }
	else { return ""; }
}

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
	/// GetIdentity is asked for the CT_ID column of the main table, and its value is passed as the
	/// only key value to FindRecord on PK_TB_CONTA.
	/// </summary>
	public override void GetTableIdentity()
	{
		//Busca o Identity da tabela principal para posicionar o banco de dados no registro
		MainProvider.DataProvider.FindRecord("PK_TB_CONTA", false, new string[] { MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "CT_ID") });
	}

	/// <summary>
	/// No field gets a pre-insert process command; the result is an empty string for every
	/// FieldName.
	/// </summary>
	public override string CreateProcessBeforeInsert(string FieldName)
	{
	string Result = "";
		return Result;
	}

	/// <summary>
	/// Forwards to the three-argument CreateProcess with an empty name and AllProcess true, keeping
	/// the given position.
	/// </summary>
	public override void CreateProcess(int Pos)
	{
		CreateProcess("", true, Pos);
	}

	/// <summary>
	/// Builds only the named process, then runs what CreateProcess left in Process with the main
	/// provider's DAO. Because CreateProcess replaces the dictionary, nothing from an earlier call
	/// is run, and an empty set skips ExecuteProcess.
	/// </summary>
	public void ExecuteSingleProcess(string ProcessName) 
	{
		CreateProcess(ProcessName, false);
		var L = new List<Process>(Process.Values);
		if (L.Count > 0) DataProcessEntry.ExecuteProcess(L, MainProvider.DataProvider.Dao);
	}

	public void CreateProcess(string ProcessName, bool AllProcess)
	{
		//Passa o -1 para o Pos para indicar que irá usar o valor do Item
		CreateProcess(ProcessName, AllProcess, -1);
	}

	/// <summary>
	/// Process is reset to a new dictionary on each call, so a call never sees entries left by the
	/// one before it.
	/// </summary>
	public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
	{
		string Comando = ""; 
		object YYYYMM = ""; 
		object CC_ID = ""; 
		Process = new System.Collections.Generic.Dictionary<string, Process>();
		Process.Clear();
		GeneralDataProviderItem Item;
	}

	/// <summary>
	/// ReverseProcess is likewise replaced on every call.
	/// </summary>
	public override void CreateReverseProcess(int Pos, string SituationProcess)
	{
		string Comando = ""; 
		object YYYYMM = ""; 
		object CC_ID = ""; 
		ReverseProcess = new System.Collections.Generic.Dictionary<string, Process>();
		ReverseProcess.Clear();
		System.Collections.Generic.Dictionary<string, bool> Diferenciador = new System.Collections.Generic.Dictionary<string, bool>();
	}

	/// <summary>
	/// Entries starts empty on every call, whatever the command.
	/// </summary>
	public override void CreateEntries(EntryCommand EntryCommand)
	{
		Entries = new System.Collections.Generic.Dictionary<string, Entry>();
		Entries.Clear();
		if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
		{
		}
		else if (EntryCommand == EntryCommand.Delete)
		{
		}
	}

	/// <summary>
	/// The entry's existing items are cleared on each call.
	/// </summary>
	public override void CreateEntriesItems(Entry Entry, int vgNparc)
	{
		Entry.EntryItems.Clear();
		object YYMMDD = ""; 
		string LANC_DESCRICAO = Entry.Title;
	}

	/// <summary>
	/// Looks up the combo record whose CC_ID equals Value and returns the provider's Item after
	/// FindRecord. A null or empty Value, any other provider, or any exception during the lookup
	/// gives null.
	/// </summary>
	public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
	{
		try
		{
			DataAccessObject Dao = Provider.Dao;
			if (Provider == ComboBox1Provider && !string.IsNullOrEmpty(Value))
			{
				Provider.FindRecord(new System.Collections.Generic.Dictionary<string, object>(){{ "CC_ID", Value }});
				return Provider.Item;
			}
		}
		catch 
		{
		}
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
	/// Refills ComboBox1 from TB_CENTRO_CUSTO. Parameters are reset, an optional filter on CC_NOME
	/// is set, and the rows from SelectItems(0, 100, ...) go to Utility.FillComboBoxItems with
	/// CC_ID as the value column. Returns true only when RecordCount is positive; any other
	/// provider or any exception returns false.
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
					// TrimEnd keeps leading spaces but drops trailing ones, so "abc  " filters as
					// "abc". A null TextFilter throws here and the catch turns it into false.
					Provider.FiltroAtual = TextFilter.TrimEnd();
					Provider.FilterFields = "CC_NOME";
				}
				int RecordCount;
				DataTable Records = Provider.SelectItems(0, 100, out RecordCount);
				bool Result = Utility.FillComboBoxItems(ComboBox, 100, Records, "CC_ID", " CC_NOME", false);
				return RecordCount > 0;
			}
		}
		catch 
		{
		}
		return false;
	}
	/// <summary>
	/// In-memory variant that keeps items whose Text contains TextFilter, ignoring case: "ana"
	/// matches "Mariana". The kept items go to FillComboBoxItems with a limit of 15. When filtering
	/// is off, or the filter is null or empty, every item is passed.
	/// </summary>
	public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
	{
		if (AllowFilter && !String.IsNullOrEmpty(TextFilter)) return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
		else return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
	}

	/// <summary>
	/// Both checks always run, so one call can add two errors. A missing alias key or any exception
	/// from CheckNotEmpty counts as empty. The result is true only when ProviderItem.Errors is
	/// empty, including errors added before this call. For example, CT_NOME filled and CC_ID empty
	/// adds one error, keyed to ComboBox1, and returns false.
	/// </summary>
	public override bool Validate(GeneralDataProviderItem ProviderItem)
	{
		bool validado = false;
		try 
		{ 
			validado = ServerValidation.CheckNotEmpty(AliasVariables["CT_NOMEField"]); 
		} 
		catch (Exception) 
		{ 
			validado = false; 
		}
		if (!validado)
		{
			ProviderItem.Errors.Add("ServerValidationError:txtDescricao=Label14","CT_NOME não pode ser vazio!");
		}
		// validado is overwritten here, so the CC_ID outcome does not depend on the CT_NOME one.
		try 
		{ 
			validado = ServerValidation.CheckNotEmpty(AliasVariables["CC_IDField"]); 
		} 
		catch (Exception) 
		{ 
			validado = false; 
		}
		if (!validado)
		{
			ProviderItem.Errors.Add("ServerValidationError:ComboBox1","CC_ID não pode ser vazio!");
		}
		return ProviderItem.Errors.Count == 0;
	}
}
#endregion provContaPage

#region belravel_avisos

public class belravel_avisosItem : GeneralDataProviderItem
{
	string DataBaseName;
	DataAccessObject _Dao = null;
	public DataAccessObject Dao {
		get {
			if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
			return _Dao;
		}
	}

	public belravel_avisosItem(string DataBaseName):this(DataBaseName, true, new string[] {})
	{ 
	}

	public belravel_avisosItem(string DataBaseName, params string[] FieldNames):this(DataBaseName, false, FieldNames)
	{ 
	}

	belravel_avisosItem(string DataBaseName, bool AllFields, params string[] FieldNames)
	{ 
		this.DataBaseName = DataBaseName;
		Fields = CreateItemFields(AllFields, FieldNames);
	}
	public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
	{
		Dictionary<string, FieldBase> d = new Dictionary<string, FieldBase>();
		if (AllFields || Contains(FieldNames, "Data")) d.Add("Data", new DateField("Data", "", null, true));
		if (AllFields || Contains(FieldNames, "avisos")) d.Add("avisos", new TextField("avisos", "", null, true));
		if (AllFields || Contains(FieldNames, "conteudo")) d.Add("conteudo", new MemoField("conteudo", "", null, true));
		if (AllFields || Contains(FieldNames, "Distrito")) d.Add("Distrito", new IntegerField("Distrito", "", null, true));
		// codAviso is added whatever AllFields says and ends up last when all fields are built. In
		// subset mode it survives only if FieldNames names it.
		d.Add("codAviso", new LongField("codAviso", "", null, false));
		if (!AllFields)
		{ 
			Dictionary<string, FieldBase> dlist = new Dictionary<string,FieldBase>();
			foreach (string FieldName in FieldNames) dlist.Add(FieldName, d[FieldName]);
			d = dlist;
		}
		return d;
	}
	public override void Validate(GeneralDataProvider provider)
	{ 
	}
}

public class belravel_avisosDataProvider : GeneralDataProvider
{
	public FieldBase this[string ColumnName] 
	{
		get 
		{
			return Item[ColumnName];
		}
	}

	public override Dictionary<string, FieldBase> CreateItemFields()
	{
		return belravel_avisosItem.CreateItemFields(true);
	}

	public belravel_avisosDataProvider(IGeneralDataProvider BasePage, 
		string TableName, 
		string DataBaseName, 
		string IndexName,
		string Name):base(BasePage, 
		TableName, 
		DataBaseName, 
		IndexName, 
		Name, "", false)
	{ 
	}


	/// <summary>
	/// Only the PK_avisos index gets a codAviso parameter; the list is cleared first, so any other
	/// IndexName leaves it empty.
	/// </summary>
	public override void CreateUniqueParameter()
	{ 
		Parameters.Clear();
		switch (IndexName)
		{
			case "PK_avisos":
				CreateParameter(new string[]{"codAviso"});
				break;
		}
	}

	/// <summary>
	/// Same order as galvorix_cursosDataProvider: clear, add the PK_avisos key, then the base
	/// parameters.
	/// </summary>
	public override void CreateParameters()
	{ 
		Parameters.Clear();
		switch (IndexName)
		{
			case "PK_avisos":
				CreateParameter(new string[]{"codAviso"});
				break;
		}
		base.CreateParameters();
	}

	/// <summary>
	/// The filter is built from codAviso alone, the one declared key column.
	/// </summary>
	public override string ProviderFilterExpression()
	{
		return GetFilterExpression(belravel_avisosItem.CreateItemFields(false, GetUniqueKeyFields()));
	}

	public override string []GetUniqueKeyFields()
	{ 
		return new string[]{"codAviso"};
	}
}
#endregion belravel_avisos

#region belravel_VV_LANCAMENTO_MEMBROS

public class belravel_VV_LANCAMENTO_MEMBROSItem : GeneralDataProviderItem
{
	string DataBaseName;
	DataAccessObject _Dao = null;
	public DataAccessObject Dao {
		get {
			if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
			return _Dao;
		}
	}

	public belravel_VV_LANCAMENTO_MEMBROSItem(string DataBaseName):this(DataBaseName, true, new string[] {})
	{ 
	}

	public belravel_VV_LANCAMENTO_MEMBROSItem(string DataBaseName, params string[] FieldNames):this(DataBaseName, false, FieldNames)
	{ 
	}

	belravel_VV_LANCAMENTO_MEMBROSItem(string DataBaseName, bool AllFields, params string[] FieldNames)
	{ 
		this.DataBaseName = DataBaseName;
		Fields = CreateItemFields(AllFields, FieldNames);
	}
	public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
	{
		Dictionary<string, FieldBase> d = new Dictionary<string, FieldBase>();
		// LANC_ID is always added first and is the only field here built with false as its last
		// argument. In subset mode it is kept only when FieldNames lists it.
		d.Add("LANC_ID", new LongField("LANC_ID", "", null, false));
		if (AllFields || Contains(FieldNames, "LANC_DESCRICAO")) d.Add("LANC_DESCRICAO", new TextField("LANC_DESCRICAO", "", null, true));
		if (AllFields || Contains(FieldNames, "LANC_DATA")) d.Add("LANC_DATA", new DateField("LANC_DATA", "", null, true));
		if (AllFields || Contains(FieldNames, "LANC_TIPO")) d.Add("LANC_TIPO", new TextField("LANC_TIPO", "", null, true));
		if (AllFields || Contains(FieldNames, "LANC_VALOR")) d.Add("LANC_VALOR", new DecimalField("LANC_VALOR", "", null, true));
		if (AllFields || Contains(FieldNames, "LANC_PAGO")) d.Add("LANC_PAGO", new BooleanField("LANC_PAGO", "", null, true));
		if (AllFields || Contains(FieldNames, "LANC_DATA_HORA_INCLUSAO")) d.Add("LANC_DATA_HORA_INCLUSAO", new DateField("LANC_DATA_HORA_INCLUSAO", "", null, true));
		if (AllFields || Contains(FieldNames, "COR_ID")) d.Add("COR_ID", new LongField("COR_ID", "", null, true));
		if (AllFields || Contains(FieldNames, "CAT_ID")) d.Add("CAT_ID", new LongField("CAT_ID", "", null, true));
		if (AllFields || Contains(FieldNames, "CT_ID")) d.Add("CT_ID", new LongField("CT_ID", "", null, true));
		if (AllFields || Contains(FieldNames, "CC_ID")) d.Add("CC_ID", new LongField("CC_ID", "", null, true));
		if (AllFields || Contains(FieldNames, "nota_recibo")) d.Add("nota_recibo", new TextField("nota_recibo", "", null, true));
		if (AllFields || Contains(FieldNames, "id_membro")) d.Add("id_membro", new LongField("id_membro", "", null, true));
		if (AllFields || Contains(FieldNames, "tipo_ofertante")) d.Add("tipo_ofertante", new BooleanField("tipo_ofertante", "", null, true));
		if (AllFields || Contains(FieldNames, "plano_conta")) d.Add("plano_conta", new TextField("plano_conta", "", null, true));
		if (AllFields || Contains(FieldNames, "forma_pagamento")) d.Add("forma_pagamento", new TextField("forma_pagamento", "", null, true));
		if (AllFields || Contains(FieldNames, "CAT_NOME")) d.Add("CAT_NOME", new TextField("CAT_NOME", "", null, true));
		if (AllFields || Contains(FieldNames, "mesReferencia")) d.Add("mesReferencia", new LongField("mesReferencia", "", null, true));
		if (AllFields || Contains(FieldNames, "anoReferencia")) d.Add("anoReferencia", new LongField("anoReferencia", "", null, true));
		if (AllFields || Contains(FieldNames, "GC_ID")) d.Add("GC_ID", new LongField("GC_ID", "", null, true));
		if (AllFields || Contains(FieldNames, "Nome")) d.Add("Nome", new TextField("Nome", "", null, true));
		if (AllFields || Contains(FieldNames, "Distrito")) d.Add("Distrito", new LongField("Distrito", "", null, true));
		if (AllFields || Contains(FieldNames, "Distrito_Nome")) d.Add("Distrito_Nome", new TextField("Distrito_Nome", "", null, true));
		if (AllFields || Contains(FieldNames, "Coordenacao")) d.Add("Coordenacao", new LongField("Coordenacao", "", null, true));
		if (AllFields || Contains(FieldNames, "Coordenacao_Nome")) d.Add("Coordenacao_Nome", new TextField("Coordenacao_Nome", "", null, true));
		if (AllFields || Contains(FieldNames, "Supervisao")) d.Add("Supervisao", new LongField("Supervisao", "", null, true));
		if (AllFields || Contains(FieldNames, "Supervisao_Nome")) d.Add("Supervisao_Nome", new TextField("Supervisao_Nome", "", null, true));
		if (AllFields || Contains(FieldNames, "Celula")) d.Add("Celula", new LongField("Celula", "", null, true));
		if (AllFields || Contains(FieldNames, "CelulaNome")) d.Add("CelulaNome", new TextField("CelulaNome", "", null, true));
		if (AllFields || Contains(FieldNames, "Situacao")) d.Add("Situacao", new TextField("Situacao", "", null, true));
		if (AllFields || Contains(FieldNames, "CT_NOME")) d.Add("CT_NOME", new TextField("CT_NOME", "", null, true));
		// Subset mode rebuilds in FieldNames order, so {"Nome", "LANC_VALOR"} gives exactly those
		// two fields in that order. Unknown names throw KeyNotFoundException.
		if (!AllFields)
		{ 
			Dictionary<string, FieldBase> dlist = new Dictionary<string,FieldBase>();
			foreach (string FieldName in FieldNames) dlist.Add(FieldName, d[FieldName]);
			d = dlist;
		}
		return d;
	}
	public override void Validate(GeneralDataProvider provider)
	{ 
	}
}

public class belravel_VV_LANCAMENTO_MEMBROSDataProvider : GeneralDataProvider
{
	public FieldBase this[string ColumnName] 
	{
		get 
		{
			return Item[ColumnName];
		}
	}

	public override Dictionary<string, FieldBase> CreateItemFields()
	{
		return belravel_VV_LANCAMENTO_MEMBROSItem.CreateItemFields(true);
	}

	public belravel_VV_LANCAMENTO_MEMBROSDataProvider(IGeneralDataProvider BasePage, 
		string TableName, 
		string DataBaseName, 
		string IndexName,
		string Name):base(BasePage, 
		TableName, 
		DataBaseName, 
		IndexName, 
		Name, "", false)
	{ 
	}


	/// <summary>
	/// No key columns are declared, so the null becomes an empty array and the filter is built from
	/// an empty field set.
	/// </summary>
	public override string ProviderFilterExpression()
	{
		return GetFilterExpression(belravel_VV_LANCAMENTO_MEMBROSItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
	}

	public override string []GetUniqueKeyFields()
	{ 
		return null;
	}
}
#endregion belravel_VV_LANCAMENTO_MEMBROS

#region galvorix_VV_SOMA_PERC_OFERTAMISSAO

public class galvorix_VV_SOMA_PERC_OFERTAMISSAOItem : GeneralDataProviderItem
{
	string DataBaseName;
	DataAccessObject _Dao = null;
	public DataAccessObject Dao {
		get {
			if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
			return _Dao;
		}
	}

	public galvorix_VV_SOMA_PERC_OFERTAMISSAOItem(string DataBaseName):this(DataBaseName, true, new string[] {})
	{ 
	}

	public galvorix_VV_SOMA_PERC_OFERTAMISSAOItem(string DataBaseName, params string[] FieldNames):this(DataBaseName, false, FieldNames)
	{ 
	}

	galvorix_VV_SOMA_PERC_OFERTAMISSAOItem(string DataBaseName, bool AllFields, params string[] FieldNames)
	{ 
		this.DataBaseName = DataBaseName;
		Fields = CreateItemFields(AllFields, FieldNames);
	}
	public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
	{
		Dictionary<string, FieldBase> d = new Dictionary<string, FieldBase>();
		if (AllFields || Contains(FieldNames, "TotalPercentual")) d.Add("TotalPercentual", new TextField("TotalPercentual", "", null, true));
		// With AllFields false, FieldNames can only be empty or hold "TotalPercentual" once. Any
		// other name throws KeyNotFoundException in the lookup below, and a repeat makes Add throw
		// ArgumentException.
		if (!AllFields)
		{ 
			Dictionary<string, FieldBase> dlist = new Dictionary<string,FieldBase>();
			foreach (string FieldName in FieldNames) dlist.Add(FieldName, d[FieldName]);
			d = dlist;
		}
		return d;
	}
	public override void Validate(GeneralDataProvider provider)
	{ 
	}
}

public class galvorix_VV_SOMA_PERC_OFERTAMISSAODataProvider : GeneralDataProvider
{
	public FieldBase this[string ColumnName] 
	{
		get 
		{
			return Item[ColumnName];
		}
	}

	public override Dictionary<string, FieldBase> CreateItemFields()
	{
		return galvorix_VV_SOMA_PERC_OFERTAMISSAOItem.CreateItemFields(true);
	}

	public galvorix_VV_SOMA_PERC_OFERTAMISSAODataProvider(IGeneralDataProvider BasePage, 
		string TableName, 
		string DataBaseName, 
		string IndexName,
		string Name):base(BasePage, 
		TableName, 
		DataBaseName, 
		IndexName, 
		Name, "", false)
	{ 
	}


	/// <summary>
	/// With no key columns, the filter is built from an empty field dictionary.
	/// </summary>
	public override string ProviderFilterExpression()
	{
		return GetFilterExpression(galvorix_VV_SOMA_PERC_OFERTAMISSAOItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
	}

	public override string []GetUniqueKeyFields()
	{ 
		return null;
	}
}

#endregion galvorix_VV_SOMA_PERC_OFERTAMISSAO
}
