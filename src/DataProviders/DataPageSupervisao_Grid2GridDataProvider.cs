/*
 * Grid-side data provider for the lideranca table shown in a grid on the Supervisao page. The
 * constructor wires a galvorix_liderancaDataProvider to this object as both its owner and its page
 * provider. GetDataProviderItem hands out fresh row items only to the provider carrying the grid's
 * name. CreateProcess is the path that refreshes state: it resets the Process dictionary, then
 * runs InitializeAlias, which copies the current row's columns into the public *Field members and
 * the AliasVariables dictionary before calling FillAuxiliarTables. The remaining overrides return
 * fixed values or reset their collections to empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Web.UI;
using System.Web;
using PROJETO;
using COMPONENTS.Data;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
	#region DataPageSupervisao_Grid2GridDataProvider

public class DataPageSupervisao_Grid2GridDataProvider : GeneralGridProvider
{
    #region Globals
	
	/// <summary>
	/// Typed copies of the current lideranca row, written only by InitializeAlias; each has a twin
	/// entry in AliasVariables keyed by its own member name.
	/// </summary>
	public string NomeField;
	public string FuncaoField;
	public DateTime NascimentoField;
	public Int64 RolMembroField;
	public string EmailField;
	public Int64 CelulaField;
	public DateTime CriadoEmField;
	public string CriadoPorField;
	public DateTime AtualizadoEmField;
	public string AtualizadoPorField;
	public string SexoField;
	public Int64 DistritoField;
	public Int64 CoordenacaoField;
	public Int64 SupervisaoField;
	public Int64 idField;
	public string fotoField;
	public string IgrejaField;
	public Int64 NucleoField;
	public Int64 idTurmaField;
    #endregion
    #region Function
    public override int GetMaxProcessLanc()
    {
        return 4;
    }
    #endregion Function
	/// <summary>
	/// Typed backing store. The setter uses an as-cast, so assigning a provider of any other type
	/// stores null instead of throwing.
	/// </summary>
	private galvorix_liderancaDataProvider _DataProvider;
	public override GeneralDataProvider DataProvider
	{
		get { return _DataProvider; }
		set { _DataProvider = value as galvorix_liderancaDataProvider; }
	}
	public override string TableName { get { return "lideranca"; } }
	public override string DatabaseName { get { return "galvorix"; } }
	public override string FormID { get { return "34958"; } }

    #region SetItemParameters
    public override void SetOldParameters(GeneralDataProviderItem Item)
    {

    }
     #endregion
    #region Validate
    /// <summary>
    /// Adds no checks of its own: the item passes only when no earlier step has recorded an error
    /// on it.
    /// </summary>
    public override Boolean Validate(GeneralDataProviderItem ProviderItem)
    {
        return ProviderItem.Errors.Count == 0;
    }
    #endregion
	/// <summary>
	/// Set by the constructor and replaced by RefreshParentProvider.
	/// </summary>
	public PrvSupervisaoPageProvider ParentPageProvider;
	
    public  DataPageSupervisao_Grid2GridDataProvider(PrvSupervisaoPageProvider ParentProvider)
    {
			ParentPageProvider = ParentProvider;
			// GetDataProviderItem compares Provider.Name with this same literal,
			// "DataPageSupervisao_Grid2", so change both together or the main provider gets null
			// items.
			DataProvider = new galvorix_liderancaDataProvider(this, TableName, DatabaseName,"PK_lideranca","DataPageSupervisao_Grid2");
			MainProvider = this;
			// Reaches the data provider through MainProvider, so it has to come after the
			// assignment on the line above.
			MainProvider.DataProvider.PageProvider = this;
    }
	/// <summary>
	/// Declared new, so it is reached only through a reference typed as this class. It returns null
	/// when the main provider's name does not match.
	/// </summary>
	public new galvorix_liderancaItem GetDataProviderItem()
	{
		return (GetDataProviderItem(MainProvider.DataProvider)) as galvorix_liderancaItem;
	}
	public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
	{
		// Each call builds a new, empty item rather than returning the provider's current one; any
		// other provider gets null.
		if (Provider.Name == "DataPageSupervisao_Grid2")
			return new galvorix_liderancaItem(DatabaseName);		
		return null;
	}
	public override void RefreshParentProvider(GeneralProvider ParentProvider)
	{
		// Hard cast: a provider of any other type throws InvalidCastException and the previous
		// parent is kept.
		ParentPageProvider = (PrvSupervisaoPageProvider)ParentProvider;
	}
    #region InitializeAlias
    /// <summary>
    /// Overwrites all 19 typed fields from the item and mirrors each into AliasVariables under the
    /// key "&lt;Column&gt;Field". Checking ContainsKey before Add lets repeated calls update
    /// entries instead of failing on a duplicate key. Conversions use the current culture. A null
    /// value becomes "" for the strings, 0 for the Int64 fields and DateTime.MinValue for the
    /// dates. A DBNull value makes the Int64 and DateTime conversions throw.
    /// </summary>
    public override void InitializeAlias(GeneralDataProviderItem Item)
	{
		if (AliasVariables == null)
		{
			AliasVariables = new Dictionary<string, object>();
		}
		NomeField = Convert.ToString(Item["Nome"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("NomeField"))
			AliasVariables["NomeField"] = NomeField;
		else
			AliasVariables.Add("NomeField", NomeField);
		FuncaoField = Convert.ToString(Item["Funcao"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("FuncaoField"))
			AliasVariables["FuncaoField"] = FuncaoField;
		else
			AliasVariables.Add("FuncaoField", FuncaoField);
		NascimentoField = Convert.ToDateTime(Item["Nascimento"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("NascimentoField"))
			AliasVariables["NascimentoField"] = NascimentoField;
		else
			AliasVariables.Add("NascimentoField", NascimentoField);
		// Example: a RolMembro value of "125" becomes 125L, stored both in RolMembroField and as a
		// boxed long under "RolMembroField".
		RolMembroField = Convert.ToInt64(Item["RolMembro"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("RolMembroField"))
			AliasVariables["RolMembroField"] = RolMembroField;
		else
			AliasVariables.Add("RolMembroField", RolMembroField);
		EmailField = Convert.ToString(Item["Email"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("EmailField"))
			AliasVariables["EmailField"] = EmailField;
		else
			AliasVariables.Add("EmailField", EmailField);
		CelulaField = Convert.ToInt64(Item["Celula"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("CelulaField"))
			AliasVariables["CelulaField"] = CelulaField;
		else
			AliasVariables.Add("CelulaField", CelulaField);
		CriadoEmField = Convert.ToDateTime(Item["CriadoEm"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("CriadoEmField"))
			AliasVariables["CriadoEmField"] = CriadoEmField;
		else
			AliasVariables.Add("CriadoEmField", CriadoEmField);
		CriadoPorField = Convert.ToString(Item["CriadoPor"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("CriadoPorField"))
			AliasVariables["CriadoPorField"] = CriadoPorField;
		else
			AliasVariables.Add("CriadoPorField", CriadoPorField);
		AtualizadoEmField = Convert.ToDateTime(Item["AtualizadoEm"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("AtualizadoEmField"))
			AliasVariables["AtualizadoEmField"] = AtualizadoEmField;
		else
			AliasVariables.Add("AtualizadoEmField", AtualizadoEmField);
		AtualizadoPorField = Convert.ToString(Item["AtualizadoPor"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("AtualizadoPorField"))
			AliasVariables["AtualizadoPorField"] = AtualizadoPorField;
		else
			AliasVariables.Add("AtualizadoPorField", AtualizadoPorField);
		SexoField = Convert.ToString(Item["Sexo"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("SexoField"))
			AliasVariables["SexoField"] = SexoField;
		else
			AliasVariables.Add("SexoField", SexoField);
		DistritoField = Convert.ToInt64(Item["Distrito"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("DistritoField"))
			AliasVariables["DistritoField"] = DistritoField;
		else
			AliasVariables.Add("DistritoField", DistritoField);
		CoordenacaoField = Convert.ToInt64(Item["Coordenacao"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("CoordenacaoField"))
			AliasVariables["CoordenacaoField"] = CoordenacaoField;
		else
			AliasVariables.Add("CoordenacaoField", CoordenacaoField);
		SupervisaoField = Convert.ToInt64(Item["Supervisao"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("SupervisaoField"))
			AliasVariables["SupervisaoField"] = SupervisaoField;
		else
			AliasVariables.Add("SupervisaoField", SupervisaoField);
		idField = Convert.ToInt64(Item["id"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("idField"))
			AliasVariables["idField"] = idField;
		else
			AliasVariables.Add("idField", idField);
		fotoField = Convert.ToString(Item["foto"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("fotoField"))
			AliasVariables["fotoField"] = fotoField;
		else
			AliasVariables.Add("fotoField", fotoField);
		IgrejaField = Convert.ToString(Item["Igreja"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("IgrejaField"))
			AliasVariables["IgrejaField"] = IgrejaField;
		else
			AliasVariables.Add("IgrejaField", IgrejaField);
		NucleoField = Convert.ToInt64(Item["Nucleo"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("NucleoField"))
			AliasVariables["NucleoField"] = NucleoField;
		else
			AliasVariables.Add("NucleoField", NucleoField);
		idTurmaField = Convert.ToInt64(Item["idTurma"].GetValue(), CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("idTurmaField"))
			AliasVariables["idTurmaField"] = idTurmaField;
		else
			AliasVariables.Add("idTurmaField", idTurmaField);
		// Called only after all 19 values are stored, so it runs against the fully refreshed row.
		FillAuxiliarTables();
	}
    #endregion
    #region Get
    /// <summary>
    /// Reads the last identity value generated for the id column of lideranca. It then positions
    /// the data provider on that record through the NK_lideranca1 index.
    /// </summary>
    public override void GetTableIdentity()
	{
		MainProvider.DataProvider.FindRecord("NK_lideranca1", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName,"id"));

	}
    #endregion

    #region Create

	public override string CreateProcessBeforeInsert(string FieldName)
	{
			string ProcessBeforeInsert ="";
		
				return ProcessBeforeInsert;
	}

    /// <summary>
    /// The only CreateProcess overload reached through virtual dispatch; it requests all processes
    /// with an empty name and forwards the position.
    /// </summary>
    public override void CreateProcess(int Pos)
    {
     CreateProcess("", true, Pos);   
    }
	
    /// <summary>
    /// Declared new rather than override, so a caller holding a base-class reference runs the base
    /// method, not this one. Here -1 is passed as the position.
    /// </summary>
    public new void CreateProcess(String ProcessName, Boolean AllProcess)
    {
     CreateProcess(ProcessName, AllProcess, -1);   
    }
    public new void CreateProcess(String ProcessName, Boolean AllProcess, int Pos)
	{
		string IncNFe ="";
		object Value = "";
		object Condition = "";
		// Replaced on each call, so processes from an earlier call never carry over.
		Process = new Dictionary<string, Process>();
		Process.Clear();
		GeneralDataProviderItem Item = MainProvider.DataProvider.Item;
		// This step refreshes the typed fields and AliasVariables from the row the data provider
		// currently holds.
		InitializeAlias(Item);
	}
    #endregion
    #region CreateReverse
    public override void CreateReverseProcess(int Pos, string SituationProcess)
    {
        CreateReverseProcess("", true, Pos, SituationProcess);
    }
	
    public new void CreateReverseProcess(String ProcessName, Boolean AllProcess, int Pos, string SituationProcess)
    {
		string IncNFe ="";
		object Value = "";
		object Condition = "";
		// ReverseProcess likewise starts over as a new dictionary each time.
		ReverseProcess = new Dictionary<string, Process>();
		ReverseProcess.Clear();
		Dictionary<string,bool> ProcessDone = new Dictionary<string,bool>();
    }
	
    #endregion CreateReverse

    #region Entries
    public override void CreateEntries(EntryCommand EntryCommand)
    {
        // Entries is rebuilt as an empty dictionary for every command; neither the Insert/Update
        // branch nor the Delete branch adds anything.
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
        // Empties the entry's items, and nothing is added back.
        Entry.EntryItems.Clear();
        string EntryItemEntry ="";
        string Title = Entry.Title;

    }
    #endregion
	}
#endregion
}
