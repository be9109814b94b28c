/*
 * Provides the grid data source for the "lideranca" table of the "galvorix" database on the
 * Coordenacao page. The constructor builds a galvorix_liderancaDataProvider, makes this object its
 * own MainProvider and links the data provider back to it. InitializeAlias copies every column of
 * a loaded item into a typed public field and into AliasVariables under that field's name, then
 * calls FillAuxiliarTables. CreateProcess resets Process and reruns InitializeAlias on the main
 * provider's current item, so the alias values follow that item. Reverse processes and entries are
 * only reset to empty collections.
 */
using System;

namespace PROJETO.DataProviders
{
public class DataPageCoordenacao_Grid2GridDataProvider : GeneralGridProvider
{
	/// <summary>
	/// Each public field holds the value InitializeAlias last copied from the item and mirrors the
	/// AliasVariables entry of the same name.
	/// </summary>
	public string NomeField;
	public string FuncaoField;
	public System.DateTime NascimentoField;
	public long RolMembroField;
	public string EmailField;
	public long CelulaField;
	public System.DateTime CriadoEmField;
	public string CriadoPorField;
	public System.DateTime AtualizadoEmField;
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
	/// Typed backing store for DataProvider; the setter uses `as`, so assigning a provider of any
	/// other type stores null.
	/// </summary>
	private galvorix_liderancaDataProvider _DataProvider;
	public PrvCoordenacaoPageProvider ParentPageProvider;
	public override int GetMaxProcessLanc()
	{
		return 2;
	}

	public override GeneralDataProvider DataProvider
	{
		get { return _DataProvider; }
		set { _DataProvider = value as galvorix_liderancaDataProvider; }
	}

	public override string TableName
	{
		get { return "lideranca"; }
	}

	public override string DatabaseName
	{
		get { return "galvorix"; }
	}

	public override string FormID
	{
		get { return "34952"; }
	}

	public override void SetOldParameters(GeneralDataProviderItem Item)
	{
	}

	/// <summary>
	/// Only counts errors already on the item, since this method adds none itself; the result
	/// depends on checks made before the call.
	/// </summary>
	public override bool Validate(GeneralDataProviderItem ProviderItem)
	{

		return (ProviderItem.Errors.Count == 0);
	}

	public DataPageCoordenacao_Grid2GridDataProvider(PrvCoordenacaoPageProvider ParentProvider)
	{
		this.ParentPageProvider = ParentProvider;
		// The last argument is the same string that GetDataProviderItem compares with
		// Provider.Name.
		DataProvider = new galvorix_liderancaDataProvider(this, TableName, DatabaseName, "PK_lideranca", "DataPageCoordenacao_Grid2");
		// With MainProvider set to this, GetDataProviderItem() and GetTableIdentity act on this
		// grid's own data provider.
		MainProvider = this;
		MainProvider.DataProvider.PageProvider = this;
	}

	public galvorix_liderancaItem GetDataProviderItem()
	{
		// Because of the `as` cast, the result is null whenever the overload below returns null,
		// that is, when the provider name does not match.
		return GetDataProviderItem(MainProvider.DataProvider) as galvorix_liderancaItem;
	}

	public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
	{
		// Only the provider named "DataPageCoordenacao_Grid2" gets a new empty item; every other
		// provider yields null.
		if (Provider.Name == "DataPageCoordenacao_Grid2")
		{
			return new galvorix_liderancaItem(DatabaseName);
		}
		return null;
	}

	public override void RefreshParentProvider(GeneralProvider ParentProvider)
	{
		// The cast throws InvalidCastException if the parent is not a PrvCoordenacaoPageProvider.
		this.ParentPageProvider = (PrvCoordenacaoPageProvider)ParentProvider;
	}

	public override void InitializeAlias(GeneralDataProviderItem Item)
	{
		// The dictionary is created once and reused. Each key is either overwritten or added, so
		// repeated calls never hit the ArgumentException that Add throws on a duplicate key.
		if (AliasVariables == null)
		{
			AliasVariables = new System.Collections.Generic.Dictionary<string,object>();
		}
		// Conversions use the current culture. A null value becomes an empty string for strings, 0
		// for Int64 fields and DateTime.MinValue for dates, and a value that cannot be converted
		// throws.
		NomeField = Convert.ToString(Item["Nome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("NomeField"))
		{
			AliasVariables["NomeField"] = NomeField;
		}
		else
		{
			AliasVariables.Add("NomeField", NomeField);
		}
		FuncaoField = Convert.ToString(Item["Funcao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("FuncaoField"))
		{
			AliasVariables["FuncaoField"] = FuncaoField;
		}
		else
		{
			AliasVariables.Add("FuncaoField", FuncaoField);
		}
		NascimentoField = Convert.ToDateTime(Item["Nascimento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("NascimentoField"))
		{
			AliasVariables["NascimentoField"] = NascimentoField;
		}
		else
		{
			AliasVariables.Add("NascimentoField", NascimentoField);
		}
		// Convert.ToInt64 rounds fractional input to even, so 2.5 becomes 2 and 3.5 becomes 4; the
		// string "42" parses to 42.
		RolMembroField = Convert.ToInt64(Item["RolMembro"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("RolMembroField"))
		{
			AliasVariables["RolMembroField"] = RolMembroField;
		}
		else
		{
			AliasVariables.Add("RolMembroField", RolMembroField);
		}
		EmailField = Convert.ToString(Item["Email"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("EmailField"))
		{
			AliasVariables["EmailField"] = EmailField;
		}
		else
		{
			AliasVariables.Add("EmailField", EmailField);
		}
		CelulaField = Convert.ToInt64(Item["Celula"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("CelulaField"))
		{
			AliasVariables["CelulaField"] = CelulaField;
		}
		else
		{
			AliasVariables.Add("CelulaField", CelulaField);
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
		AtualizadoEmField = Convert.ToDateTime(Item["AtualizadoEm"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("AtualizadoEmField"))
		{
			AliasVariables["AtualizadoEmField"] = AtualizadoEmField;
		}
		else
		{
			AliasVariables.Add("AtualizadoEmField", AtualizadoEmField);
		}
		AtualizadoPorField = Convert.ToString(Item["AtualizadoPor"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("AtualizadoPorField"))
		{
			AliasVariables["AtualizadoPorField"] = AtualizadoPorField;
		}
		else
		{
			AliasVariables.Add("AtualizadoPorField", AtualizadoPorField);
		}
		SexoField = Convert.ToString(Item["Sexo"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("SexoField"))
		{
			AliasVariables["SexoField"] = SexoField;
		}
		else
		{
			AliasVariables.Add("SexoField", SexoField);
		}
		DistritoField = Convert.ToInt64(Item["Distrito"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("DistritoField"))
		{
			AliasVariables["DistritoField"] = DistritoField;
		}
		else
		{
			AliasVariables.Add("DistritoField", DistritoField);
		}
		CoordenacaoField = Convert.ToInt64(Item["Coordenacao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("CoordenacaoField"))
		{
			AliasVariables["CoordenacaoField"] = CoordenacaoField;
		}
		else
		{
			AliasVariables.Add("CoordenacaoField", CoordenacaoField);
		}
		SupervisaoField = Convert.ToInt64(Item["Supervisao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("SupervisaoField"))
		{
			AliasVariables["SupervisaoField"] = SupervisaoField;
		}
		else
		{
			AliasVariables.Add("SupervisaoField", SupervisaoField);
		}
		// id is the identity column that GetTableIdentity looks up after an insert.
		idField = Convert.ToInt64(Item["id"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("idField"))
		{
			AliasVariables["idField"] = idField;
		}
		else
		{
			AliasVariables.Add("idField", idField);
		}
		fotoField = Convert.ToString(Item["foto"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("fotoField"))
		{
			AliasVariables["fotoField"] = fotoField;
		}
		else
		{
			AliasVariables.Add("fotoField", fotoField);
		}
		IgrejaField = Convert.ToString(Item["Igreja"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("IgrejaField"))
		{
			AliasVariables["IgrejaField"] = IgrejaField;
		}
		else
		{
			AliasVariables.Add("IgrejaField", IgrejaField);
		}
		NucleoField = Convert.ToInt64(Item["Nucleo"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("NucleoField"))
		{
			AliasVariables["NucleoField"] = NucleoField;
		}
		else
		{
			AliasVariables.Add("NucleoField", NucleoField);
		}
		idTurmaField = Convert.ToInt64(Item["idTurma"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("idTurmaField"))
		{
			AliasVariables["idTurmaField"] = idTurmaField;
		}
		else
		{
			AliasVariables.Add("idTurmaField", idTurmaField);
		}

		// Runs last, after every alias has been stored, so the auxiliary tables see the fresh
		// values.
		FillAuxiliarTables();
	}

	public override void GetTableIdentity()
	{
		// Repositions the data provider by the key "NK_lideranca1", using the value the Dao
		// returns as identity for column id of table lideranca.
		MainProvider.DataProvider.FindRecord("NK_lideranca1", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id"));
	}

	public override string CreateProcessBeforeInsert(string FieldName)
	{
		return "";
	}

	/// <summary>
	/// Builds every process (empty name, AllProcess true) at the given position.
	/// </summary>
	public override void CreateProcess(int Pos)
	{
		CreateProcess("", true, Pos);
	}

	/// <summary>
	/// Forwards -1 as the position.
	/// </summary>
	public void CreateProcess(string ProcessName, bool AllProcess)
	{
		CreateProcess(ProcessName, AllProcess, -1);
	}

	public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
	{
		string EntryConditionTmp = "";
		object OldStructOfTmp = "";
		object NewStructOfTmp = "";
		// Starts from an empty dictionary on each call, so no process from an earlier call
		// remains.
		Process = new System.Collections.Generic.Dictionary<string,Process>();
		Process.Clear();
		// The main provider's Item must be loaded before this call; indexing a null Item throws
		// NullReferenceException.
		InitializeAlias(MainProvider.DataProvider.Item);
	}

	public override void CreateReverseProcess(int Pos, string SituationProcess)
	{
		CreateReverseProcess("", true, Pos, SituationProcess);
	}

	public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
	{
		string EntryConditionTmp = "";
		object OldStructOfTmp = "";
		object NewStructOfTmp = "";
		// Reverse processes are reset to empty, and none are added.
		ReverseProcess = new System.Collections.Generic.Dictionary<string,Process>();
		ReverseProcess.Clear();
		System.Collections.Generic.Dictionary<string, bool> CreatedVG = new System.Collections.Generic.Dictionary<string, bool>();
	}

	public override void CreateEntries(EntryCommand EntryCommand)
	{
		// Entries end up empty for every command, including Insert, Update and Delete.
		Entries = new System.Collections.Generic.Dictionary<string,Entry>();
		Entries.Clear();
		if (EntryCommand == PROJETO.DataProviders.EntryCommand.Insert || EntryCommand == PROJETO.DataProviders.EntryCommand.Update) {}
		else if (EntryCommand == PROJETO.DataProviders.EntryCommand.Delete) {
		}
	}

	public override void CreateEntriesItems(Entry Entry, int vgNparc)
	{
		// Clears the entry's items, and none are added back.
		Entry.EntryItems.Clear();
		string EntryConditionTmp = "";
		string AliasStructEntry = Entry.Title;
	}
}
}
