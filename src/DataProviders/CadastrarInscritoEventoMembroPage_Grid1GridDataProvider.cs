/*
 * Feeds one grid of the event-registration list page with rows from the inscritosEventosGeral
 * table in the galvorix database. The constructor builds a typed data provider whose name must
 * match the one GetDataProviderItem checks, and points that provider back at this object as both
 * main and page provider. Each CreateProcess call replaces Process with an empty dictionary and
 * then, through InitializeAlias, copies the current row into typed public fields and the
 * AliasVariables dictionary. Reverse processes and entries are reset to empty collections and
 * nothing is added to them.
 */
namespace PROJETO.DataProviders
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;
	using System.Web.UI.HtmlControls;
	using System.Web.Security;

	/// <summary>
	/// Grid provider owned by a PrvListaInscritoEventoPageProvider, which passes itself to the
	/// constructor and can later be swapped through RefreshParentProvider.
	/// </summary>
	public class CadastrarInscritoEventoMembroPage_Grid1GridDataProvider : GeneralGridProvider
	{
		/// <summary>
		/// Typed copies of the current row's columns, rewritten by InitializeAlias; each one is
		/// also stored in AliasVariables under its own member name.
		/// </summary>
		public string EventoField;
		public string IdentificadorField;
		public string NomeField;
		public string ContatoField;
		public string StatusField;
		public long DistritoField;
		public string participanteField;
		public long idField;
		public int idEventoField;
		public System.DateTime NascimentoField;
		public string EmailField;
		public string IgrejaField;
		public long RolMembroField;
		public System.DateTime CreatedAtField;
		public string DocumentoField;
		/// <summary>
		/// Keeps its previous value, 0 on a new instance, when the stored value cannot be
		/// converted, because InitializeAlias ignores that failure.
		/// </summary>
		public double valor_pagoField;
		public string forma_pagamentoField;
		public System.DateTime data_pagamentoField;

		/// <summary>
		/// Backing store for DataProvider; it can only hold a
		/// galvorix_inscritosEventosGeralDataProvider or null.
		/// </summary>
		private galvorix_inscritosEventosGeralDataProvider _DataProvider;
		public PrvListaInscritoEventoPageProvider ParentPageProvider;

		public override int GetMaxProcessLanc()
		{
			return 1;
		}
		
		public override GeneralDataProvider DataProvider
		{
			get 
			{
				return _DataProvider;
			}
			set 
			{
				
				// The as cast gives null instead of throwing when value has another type, so
				// DataProvider then reads back as null.
				_DataProvider = value as galvorix_inscritosEventosGeralDataProvider;
			}
		}
			
		public override string TableName
		{
			get{
				return "inscritosEventosGeral";
			}
		}
		
		public override string DatabaseName
		{
			get{
				return "galvorix";
			}
		}
		
		public override string FormID
		{
			get{
				return "35194";
			}
		}
		
		public override void SetOldParameters(GeneralDataProviderItem Item)
		{
		}
		
		/// <summary>
		/// Passes only when no error has been recorded on the item; this grid adds no field checks
		/// of its own.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return (ProviderItem.Errors.Count == 0);
		}
		
		public CadastrarInscritoEventoMembroPage_Grid1GridDataProvider(PrvListaInscritoEventoPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			// The last argument names the provider and must equal the string tested in
			// GetDataProviderItem, or that method returns null for this grid's own provider.
			DataProvider = new galvorix_inscritosEventosGeralDataProvider(this, TableName, DatabaseName, "PK_inscritosEventosGeral", "CadastrarInscritoEventoMembroPage_Grid1");
			// MainProvider has to be set before the next line, which reaches the data provider
			// through it.
			MainProvider = this;
			MainProvider.DataProvider.PageProvider = this;
		}
		
		public galvorix_inscritosEventosGeralItem GetDataProviderItem()
		{
			// Casts with as, so the result is null whenever the base overload returns null or an
			// item of another type.
			return GetDataProviderItem(MainProvider.DataProvider) as galvorix_inscritosEventosGeralItem;
		}
		
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Only this grid's provider, matched by name, gets a fresh empty item bound to the
			// galvorix database; any other provider gets null.
			if (Provider.Name ==  "CadastrarInscritoEventoMembroPage_Grid1") {
				return new galvorix_inscritosEventosGeralItem(DatabaseName);
			}
			
			return null;
		}
		public override void RefreshParentProvider(GeneralProvider ParentProvider)
			{ 
			// Direct cast: passing any other provider type throws InvalidCastException.
			ParentPageProvider = (PrvListaInscritoEventoPageProvider) ParentProvider;
		}
		
		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// Check if dictionary has not been initialized
			if (AliasVariables == null) {
				AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
			}
			
			// Each column is read from the item, converted with the current culture, kept in its
			// public field and written to AliasVariables under that field's name, replacing the
			// value from an earlier row. Convert turns a null value into an empty string, 0 or
			// DateTime.MinValue; a value it cannot convert throws and ends the method, so later
			// fields keep the earlier row's values and FillAuxiliarTables is not reached.
			EventoField = System.Convert.ToString(Item["Evento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("EventoField")) {
				AliasVariables["EventoField"] = EventoField;
			} else {
				AliasVariables.Add("EventoField", EventoField);
			}
			
			IdentificadorField = System.Convert.ToString(Item["Identificador"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("IdentificadorField")) {
				AliasVariables["IdentificadorField"] = IdentificadorField;
			} else {
				AliasVariables.Add("IdentificadorField", IdentificadorField);
			}
			
			NomeField = System.Convert.ToString(Item["Nome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("NomeField")) {
				AliasVariables["NomeField"] = NomeField;
			} else {
				AliasVariables.Add("NomeField", NomeField);
			}
			
			ContatoField = System.Convert.ToString(Item["Contato"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("ContatoField")) {
				AliasVariables["ContatoField"] = ContatoField;
			} else {
				AliasVariables.Add("ContatoField", ContatoField);
			}
			
			StatusField = System.Convert.ToString(Item["Status"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("StatusField")) {
				AliasVariables["StatusField"] = StatusField;
			} else {
				AliasVariables.Add("StatusField", StatusField);
			}
			
			DistritoField = System.Convert.ToInt64(Item["Distrito"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("DistritoField")) {
				AliasVariables["DistritoField"] = DistritoField;
			} else {
				AliasVariables.Add("DistritoField", DistritoField);
			}
			
			participanteField = System.Convert.ToString(Item["participante"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("participanteField")) {
				AliasVariables["participanteField"] = participanteField;
			} else {
				AliasVariables.Add("participanteField", participanteField);
			}
			
			idField = System.Convert.ToInt64(Item["id"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("idField")) {
				AliasVariables["idField"] = idField;
			} else {
				AliasVariables.Add("idField", idField);
			}
			
			idEventoField = System.Convert.ToInt32(Item["idEvento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("idEventoField")) {
				AliasVariables["idEventoField"] = idEventoField;
			} else {
				AliasVariables.Add("idEventoField", idEventoField);
			}
			
			NascimentoField = System.Convert.ToDateTime(Item["Nascimento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("NascimentoField")) {
				AliasVariables["NascimentoField"] = NascimentoField;
			} else {
				AliasVariables.Add("NascimentoField", NascimentoField);
			}
			
			EmailField = System.Convert.ToString(Item["Email"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("EmailField")) {
				AliasVariables["EmailField"] = EmailField;
			} else {
				AliasVariables.Add("EmailField", EmailField);
			}
			
			IgrejaField = System.Convert.ToString(Item["Igreja"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("IgrejaField")) {
				AliasVariables["IgrejaField"] = IgrejaField;
			} else {
				AliasVariables.Add("IgrejaField", IgrejaField);
			}
			
			RolMembroField = System.Convert.ToInt64(Item["RolMembro"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("RolMembroField")) {
				AliasVariables["RolMembroField"] = RolMembroField;
			} else {
				AliasVariables.Add("RolMembroField", RolMembroField);
			}
			
			CreatedAtField = System.Convert.ToDateTime(Item["CreatedAt"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CreatedAtField")) {
				AliasVariables["CreatedAtField"] = CreatedAtField;
			} else {
				AliasVariables.Add("CreatedAtField", CreatedAtField);
			}
			
			DocumentoField = System.Convert.ToString(Item["Documento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("DocumentoField")) {
				AliasVariables["DocumentoField"] = DocumentoField;
			} else {
				AliasVariables.Add("DocumentoField", DocumentoField);
			}
			
			try {
				// The value is turned into text and every dot is replaced by a comma before
				// parsing, so 12.50 becomes 12,50, which reads as 12.5 under a culture whose
				// decimal separator is a comma. Any error here, including a null value, is caught
				// and ignored, unlike for the other columns.
				valor_pagoField = System.Convert.ToDouble(((object)Item["valor_pago"].GetValue()).ToString().Replace(".",","), System.Globalization.CultureInfo.CurrentCulture);
			}
			catch (Exception) {
			}
			// The dictionary entry is written even after a failed conversion, carrying the field's
			// earlier value.
			if (AliasVariables.ContainsKey("valor_pagoField")) {
				AliasVariables["valor_pagoField"] = valor_pagoField;
			} else {
				AliasVariables.Add("valor_pagoField", valor_pagoField);
			}
			
			forma_pagamentoField = System.Convert.ToString(Item["forma_pagamento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("forma_pagamentoField")) {
				AliasVariables["forma_pagamentoField"] = forma_pagamentoField;
			} else {
				AliasVariables.Add("forma_pagamentoField", forma_pagamentoField);
			}
			
			data_pagamentoField = System.Convert.ToDateTime(Item["data_pagamento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("data_pagamentoField")) {
				AliasVariables["data_pagamentoField"] = data_pagamentoField;
			} else {
				AliasVariables.Add("data_pagamentoField", data_pagamentoField);
			}
			
			// Runs only once every alias for the row has been stored.
			FillAuxiliarTables();
		}
		
		public override void GetTableIdentity()
		{
			// Asks the Dao for the identity value of the id column in inscritosEventosGeral and
			// looks up the record with that value through the NK_inscritosEventosGeralIdUnico key.
			MainProvider.DataProvider.FindRecord("NK_inscritosEventosGeralIdUnico", false, new string[]{MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id")});
		}
		
		public override string CreateProcessBeforeInsert(string FieldName)
		{
			return "";
		}
		
		public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}
		
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			// Pos becomes -1 when the caller gives none.
			CreateProcess(ProcessName, AllProcess, -1);
		}
		
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			string sqlEntrySource = "";
			object parentSource = "";
			object parentReverseSource = "";
			// Process is replaced by a new empty dictionary on every call, so nothing built by an
			// earlier call survives.
			Process = new System.Collections.Generic.Dictionary<string, Process>();
			Process.Clear();
			// The aliases come from whatever item the main data provider holds now; if that item
			// is null, indexing it throws NullReferenceException.
			InitializeAlias(MainProvider.DataProvider.Item);
		}
		
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			CreateReverseProcess("", true, Pos, SituationProcess);
		}
		
		public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
		{
			string sqlEntrySource = "";
			object parentSource = "";
			object parentReverseSource = "";
			// ReverseProcess is likewise reset to an empty dictionary and nothing is added to it.
			ReverseProcess = new System.Collections.Generic.Dictionary<string, Process>();
			ReverseProcess.Clear();
			System.Collections.Generic.Dictionary<string, bool> LogicalEntryDictionary = new System.Collections.Generic.Dictionary<string, bool>();
			
		}
		
		// Carrega a lista de atribuicoes
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// Entries is rebuilt empty, and every command in the switch leaves it empty.
			Entries = new System.Collections.Generic.Dictionary<string, Entry>();
			Entries.Clear();
			switch (EntryCommand) {
				case EntryCommand.Insert:
					break;
				case EntryCommand.Update:
					break;
				case EntryCommand.Delete:
					break;
			}
		}
		
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			// Removes any items already on the entry; none are added back.
			Entry.EntryItems.Clear();
			string sqlEntrySource = "";
			string entryTitle = Entry.Title;
		}
	}
}
