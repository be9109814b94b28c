/*
 * Serves a page that lists inscritosCursos rows from the "galvorix" database, together with the
 * grid on that page. PrvListaInscritoTurmaPageProvider swaps the page's main data provider for an
 * inscritosCursos provider and creates a ListaInscritoTurmaEventoPage_Grid1GridDataProvider. It
 * handles the grid's SetRelationFields event by making sure the main item is loaded, then clearing
 * the grid's aliases. Neither provider builds processes, reverse processes or entries: those
 * methods only reset their collections. The grid's CreateProcess also copies the current row's
 * columns into typed fields and AliasVariables through InitializeAlias.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Net.Mail;
using System.Net.Http;
using System.Collections.Generic;
using System.Drawing.Imaging;
using Telerik.Reporting.Services;
using Telerik.Reporting.Services.WebApi;
using COMPONENTS.Data;
using Telerik.Web.UI;
using System.Linq.Expressions;
using System.Diagnostics.CodeAnalysis;
using Telerik.Reporting;
using Telerik.Reporting.Cache;
using Amazon.S3.Model;

namespace PROJETO.DataProviders
{
public class PrvListaInscritoTurmaPageProvider : GeneralProvider
{
	
	/// <summary>
	/// Grid provider owned by this page; the constructor subscribes to its SetRelationFields event.
	/// </summary>
	public ListaInscritoTurmaEventoPage_Grid1GridDataProvider ListaInscritoTurmaEventoPage_Grid1Provider;

	public PrvListaInscritoTurmaPageProvider(IGeneralDataProvider Provider)
	{
		MainProvider = Provider;

		// Replaces whatever data provider the page had. The new one keeps the page's table and
		// database names, and GetDataProviderItem later recognises it by reference.
		MainProvider.DataProvider = new galvorix_inscritosCursosDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_inscritosCursos", "PrvListaInscritoTurma");
		MainProvider.DataProvider.PageProvider = this;
		

		ListaInscritoTurmaEventoPage_Grid1Provider = new ListaInscritoTurmaEventoPage_Grid1GridDataProvider(this);
		// The handler runs each time the grid raises SetRelationFields; the Item it receives is
		// not read.
		ListaInscritoTurmaEventoPage_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(ListaInscritoTurmaEventoPage_Grid1Provider_SetRelationFields);
		
	}
	
	private void ListaInscritoTurmaEventoPage_Grid1Provider_SetRelationFields(System.Object sender, GeneralDataProviderItem Item)
	{
		try
		{
		 // The main item is loaded from the page controls only when none is set, so an existing
		 // item is kept.
		 if (MainProvider.DataProvider.Item == null)
		 {
			MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
		 }

		// Gives the grid a new empty alias map on each call. If loading the main item throws, the
		// exception is dropped and this reset is skipped.
		ListaInscritoTurmaEventoPage_Grid1Provider.AliasVariables = new Dictionary<String, Object>();
		}
		catch (Exception)
		{
		}
	}
	
	public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
	{
		
		// Reference comparison: the page's own data provider gets a new empty item, and any other
		// provider gets back its current Item.
		if (Provider == MainProvider.DataProvider)
		{
			return new galvorix_inscritosCursosItem(MainProvider.DatabaseName);
		}
		else
		return Provider.Item;
	}
	public override String GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
	{
		
		return "";
	}
	public override Object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
	{
		
		return null;
	}
	public override void FillAuxiliarTables()
	{
		
	}
	
	public override int GetMaxProcessLanc()
	{
		
		return 1;
	}
	public override void GetTableIdentity()
	{
		
		// Passes the value the DAO's GetIdentity returns for the table's "id" column to FindRecord
		// through the "NK_inscritosCursos1" key.
		MainProvider.DataProvider.FindRecord("NK_inscritosCursos1", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id"));
	}

	public override String CreateProcessBeforeInsert(String FieldName)
	{
		
		return "";
	}
		

	public override void CreateProcess(int Pos)
	{
		
	    CreateProcess("", true, Pos);
	}

	/// <summary>
	/// Builds the processes for one name and runs them on the main provider's DAO. CreateProcess
	/// here adds none, so the list is empty and ExecuteProcess is not called.
	/// </summary>
	public void ExecuteSingleProcess(String ProcessName)
	{
		
	    CreateProcess(ProcessName, false);

	    List<Process> ListProcess = new List<Process>(this.Process.Values);

	    if (ListProcess.Count > 0)
	        DataProcessEntry.ExecuteProcess(ListProcess, MainProvider.DataProvider.Dao);
	}

    public void CreateProcess(String ProcessName, bool AllProcess)
	{
		CreateProcess(ProcessName, AllProcess, -1);
	}
		
	/// <summary>
	/// Only resets Process to an empty dictionary; ProcessName, AllProcess and Pos are not read.
	/// </summary>
	public void CreateProcess(String ProcessName, bool AllProcess, int Pos)
	{
		
		string ProcessCondition = "";
		Object Value = "";
		Object vOldValue = "";

		this.Process = new Dictionary<String, Process>();
		this.Process.Clear();
	}

	/// <summary>
	/// Leaves ReverseProcess as an empty dictionary whatever Pos and SituationProcess hold.
	/// </summary>
	public override void CreateReverseProcess(int Pos, String SituationProcess)
	{
		 string ProcessCondition = "";
		Object Value = "";
		Object vOldValue = "";
		this.ReverseProcess = new Dictionary<String, Process>();
        this.ReverseProcess.Clear();
        Dictionary<String, Boolean> vIdProcess = new Dictionary<String, Boolean>();
	}
	
	/// <summary>
	/// Every command, Insert, Update, Delete or any other, leaves Entries empty.
	/// </summary>
	public override void CreateEntries(EntryCommand EntryCommand)
	{
		
		Entries = new Dictionary<String, Entry>();
		Entries.Clear();
		if ((EntryCommand == EntryCommand.Insert) || (EntryCommand == EntryCommand.Update))
		{
		}
		else if (EntryCommand == EntryCommand.Delete)
		{
		}
	}
	
	public override void CreateEntriesItems(Entry Entry, int vgNparc)
	{
		// Empties the entry's item list and adds nothing back.
		Entry.EntryItems.Clear();
		Object Value = "";
		String vEntryTitle = Entry.Title;
	}
		
	/// <summary>
	/// An item counts as valid exactly when no errors were recorded on it.
	/// </summary>
	public override bool Validate(GeneralDataProviderItem ProviderItem)
	{
		
		return (ProviderItem.Errors.Count == 0);
	}
}
/// <summary>
/// Grid provider for the inscritosCursos rows shown in the list. The public fields below hold the
/// last row copied by InitializeAlias, one per column, typed as String, long, DateTime or double.
/// </summary>
public class ListaInscritoTurmaEventoPage_Grid1GridDataProvider : GeneralGridProvider
{

	public String CursoField;
	public String NomeField;
	public String ContatoField;
	public String EmailField;
	public String StatusField;
	public String participanteField;
	public long idField;
	public long idTurmaField;
	public long codigoCursoField;
	public System.DateTime DataCursoField;
	public String DocumentoField;
	public long RolMembroField;
	public System.DateTime NascimentoField;
	public String IgrejaField;
	public String NotaField;
	public String FrequenciaField;
	public String SituacaoField;
	public System.DateTime CreatedAtField;
	public String CriadoPorField;
	public double valor_pagoField;
	public System.DateTime data_pagamentoField;
	public String forma_pagamentoField;
	
	/// <summary>
	/// Typed backing store for DataProvider. The setter uses "as", so assigning a provider of
	/// another type stores null.
	/// </summary>
	private galvorix_inscritosCursosDataProvider _DataProvider;
	/// <summary>
	/// Set by the constructor and replaced by RefreshParentProvider.
	/// </summary>
	public PrvListaInscritoTurmaPageProvider ParentPageProvider;
	
	public override int GetMaxProcessLanc()
	{
		
		return 1;
	}

	public override GeneralDataProvider DataProvider 
	{
		get { return _DataProvider; } 
		set { _DataProvider = value as galvorix_inscritosCursosDataProvider; } 
	}
	public override String TableName { get { return "inscritosCursos"; } }
	public override String DatabaseName { get { return "galvorix"; } }
	public override String FormID { get { return "35069"; } }
	public override void SetOldParameters(GeneralDataProviderItem Item)
	{
		
	}
	public override bool Validate(GeneralDataProviderItem ProviderItem)
	{
		
		return (ProviderItem.Errors.Count == 0);
	}
	
	

	public ListaInscritoTurmaEventoPage_Grid1GridDataProvider(PrvListaInscritoTurmaPageProvider ParentProvider)
	{
		ParentPageProvider = ParentProvider;
		// The provider is named "ListaInscritoTurmaEventoPage_Grid1", the same text
		// GetDataProviderItem tests. It uses the fixed table and database names from the overrides
		// above.
		_DataProvider = new galvorix_inscritosCursosDataProvider(this, TableName, DatabaseName, "PK_inscritosCursos", "ListaInscritoTurmaEventoPage_Grid1");
		MainProvider = this;
		// Order matters: _DataProvider must already be set, because MainProvider.DataProvider
		// reads it back through the overridden property once MainProvider points at this object.
		MainProvider.DataProvider.PageProvider = this;
	}
	/// <summary>
	/// Typed shortcut; it returns null when the item is not a galvorix_inscritosCursosItem.
	/// </summary>
	public galvorix_inscritosCursosItem GetDataProviderItem()
	{
		return GetDataProviderItem(MainProvider.DataProvider) as galvorix_inscritosCursosItem;
	}
	public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
	{
		
		// Matched by name: only the grid's own provider gets a new empty item, and any other
		// provider gets null.
		if (Provider.Name == "ListaInscritoTurmaEventoPage_Grid1")
		{
			return new galvorix_inscritosCursosItem(DatabaseName);
		}
		else
		return null;
	}

	public override void RefreshParentProvider(GeneralProvider ParentProvider)
	{
		
		// The cast throws InvalidCastException if a provider of another type is passed.
		ParentPageProvider = (PrvListaInscritoTurmaPageProvider)ParentProvider;
	}

	/// <summary>
	/// Copies each column of Item into its typed field and into AliasVariables, under the column
	/// name plus "Field". Existing keys are overwritten and missing ones added, so repeated calls
	/// keep one entry per column.
	/// </summary>
	public override void InitializeAlias(GeneralDataProviderItem Item)
	{
		
		if (AliasVariables == null)
		{
			AliasVariables = new Dictionary<String, Object>();
		}
		// Conversions use the current culture. A null value becomes an empty string for the String
		// fields, 0 for the long fields and DateTime.MinValue for the date fields.
		CursoField = Convert.ToString(Item["Curso"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("CursoField"))
		{
			AliasVariables["CursoField"] = CursoField;
		}
		else
		{
			AliasVariables.Add("CursoField", CursoField);
		}
		NomeField = Convert.ToString(Item["Nome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("NomeField"))
		{
			AliasVariables["NomeField"] = NomeField;
		}
		else
		{
			AliasVariables.Add("NomeField", NomeField);
		}
		ContatoField = Convert.ToString(Item["Contato"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("ContatoField"))
		{
			AliasVariables["ContatoField"] = ContatoField;
		}
		else
		{
			AliasVariables.Add("ContatoField", ContatoField);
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
		StatusField = Convert.ToString(Item["Status"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("StatusField"))
		{
			AliasVariables["StatusField"] = StatusField;
		}
		else
		{
			AliasVariables.Add("StatusField", StatusField);
		}
		participanteField = Convert.ToString(Item["participante"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("participanteField"))
		{
			AliasVariables["participanteField"] = participanteField;
		}
		else
		{
			AliasVariables.Add("participanteField", participanteField);
		}
		idField = Convert.ToInt64(Item["id"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("idField"))
		{
			AliasVariables["idField"] = idField;
		}
		else
		{
			AliasVariables.Add("idField", idField);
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
		codigoCursoField = Convert.ToInt64(Item["codigoCurso"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("codigoCursoField"))
		{
			AliasVariables["codigoCursoField"] = codigoCursoField;
		}
		else
		{
			AliasVariables.Add("codigoCursoField", codigoCursoField);
		}
		DataCursoField = Convert.ToDateTime(Item["DataCurso"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("DataCursoField"))
		{
			AliasVariables["DataCursoField"] = DataCursoField;
		}
		else
		{
			AliasVariables.Add("DataCursoField", DataCursoField);
		}
		DocumentoField = Convert.ToString(Item["Documento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("DocumentoField"))
		{
			AliasVariables["DocumentoField"] = DocumentoField;
		}
		else
		{
			AliasVariables.Add("DocumentoField", DocumentoField);
		}
		RolMembroField = Convert.ToInt64(Item["RolMembro"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("RolMembroField"))
		{
			AliasVariables["RolMembroField"] = RolMembroField;
		}
		else
		{
			AliasVariables.Add("RolMembroField", RolMembroField);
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
		IgrejaField = Convert.ToString(Item["Igreja"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("IgrejaField"))
		{
			AliasVariables["IgrejaField"] = IgrejaField;
		}
		else
		{
			AliasVariables.Add("IgrejaField", IgrejaField);
		}
		NotaField = Convert.ToString(Item["Nota"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("NotaField"))
		{
			AliasVariables["NotaField"] = NotaField;
		}
		else
		{
			AliasVariables.Add("NotaField", NotaField);
		}
		FrequenciaField = Convert.ToString(Item["Frequencia"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("FrequenciaField"))
		{
			AliasVariables["FrequenciaField"] = FrequenciaField;
		}
		else
		{
			AliasVariables.Add("FrequenciaField", FrequenciaField);
		}
		SituacaoField = Convert.ToString(Item["Situacao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("SituacaoField"))
		{
			AliasVariables["SituacaoField"] = SituacaoField;
		}
		else
		{
			AliasVariables.Add("SituacaoField", SituacaoField);
		}
		CreatedAtField = Convert.ToDateTime(Item["CreatedAt"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("CreatedAtField"))
		{
			AliasVariables["CreatedAtField"] = CreatedAtField;
		}
		else
		{
			AliasVariables.Add("CreatedAtField", CreatedAtField);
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
		try
		
		{
	// Each "." in the text is replaced by ",". Under a culture whose decimal separator is the
	// comma, "12.5" becomes "12,5" and parses to 12.5. A null value or unparsable text throws, and
	// the catch leaves valor_pagoField at its previous value (0 on first use), which is still
	// stored below.
	valor_pagoField = Convert.ToDouble(((object)Item["valor_pago"].GetValue()).ToString().Replace(".", ","), System.Globalization.CultureInfo.CurrentCulture);
		}
		catch (Exception)
		{
		}
		if (AliasVariables.ContainsKey("valor_pagoField"))
		{
			AliasVariables["valor_pagoField"] = valor_pagoField;
		}
		else
		{
			AliasVariables.Add("valor_pagoField", valor_pagoField);
		}
		data_pagamentoField = Convert.ToDateTime(Item["data_pagamento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("data_pagamentoField"))
		{
			AliasVariables["data_pagamentoField"] = data_pagamentoField;
		}
		else
		{
			AliasVariables.Add("data_pagamentoField", data_pagamentoField);
		}
		forma_pagamentoField = Convert.ToString(Item["forma_pagamento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
		if (AliasVariables.ContainsKey("forma_pagamentoField"))
		{
			AliasVariables["forma_pagamentoField"] = forma_pagamentoField;
		}
		else
		{
			AliasVariables.Add("forma_pagamentoField", forma_pagamentoField);
		}
		FillAuxiliarTables();
	}
	
	public override void GetTableIdentity()
	{
		
		MainProvider.DataProvider.FindRecord("NK_inscritosCursos1", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id"));
	}
	
	public override String CreateProcessBeforeInsert(String FieldName)
	{
		
		return "";
	}
	/// <summary>
	/// Builds every process, passing Pos through.
	/// </summary>
	public override void CreateProcess(int Pos)
	{
		
	    CreateProcess("", true, Pos);
	}
	public void CreateProcess(String ProcessName, bool AllProcess)
	{
		
		CreateProcess(ProcessName, AllProcess, -1);
	}
	public void CreateProcess(String ProcessName, bool AllProcess, int Pos)
	{
		String ProcessCondition = "";
		Object Value = "";
		Object vOldValue = "";
		this.Process = new Dictionary<String, Process>();
        this.Process.Clear();
		
        // The only real work here: the typed fields and aliases are reloaded from the current data
        // provider item, which must be set or the indexer calls throw.
        InitializeAlias(MainProvider.DataProvider.Item);
	}
	public override void CreateReverseProcess(int Pos, String SituationProcess)
	{
		
		CreateReverseProcess("", true, Pos, SituationProcess);
	}
	/// <summary>
	/// Only resets ReverseProcess; the arguments are not read.
	/// </summary>
	public void CreateReverseProcess(String ProcessName, bool AllProcess, int Pos, String SituationProcess)
	{
		String ProcessCondition = "";
		Object Value = "";
		Object vOldValue = "";
		this.ReverseProcess = new Dictionary<String, Process>();
        this.ReverseProcess.Clear();
        Dictionary<String, Boolean> vIdProcess = new Dictionary<String, Boolean>();
	}
	/// <summary>
	/// Entries ends empty for every command.
	/// </summary>
	public override void CreateEntries(EntryCommand EntryCommand)
	{
		
		Entries = new Dictionary<String, Entry>();
		Entries.Clear();
		if ((EntryCommand == EntryCommand.Insert) || (EntryCommand == EntryCommand.Update))
		{
		}
		else if (EntryCommand == EntryCommand.Delete)
		{
		}
	}
	/// <summary>
	/// Clears the entry's items and adds none.
	/// </summary>
	public override void CreateEntriesItems(Entry Entry, int vgNparc)
	{
		
		Entry.EntryItems.Clear();
		Object Value = "";
		String vEntryTitle = Entry.Title;
	}
}

}
