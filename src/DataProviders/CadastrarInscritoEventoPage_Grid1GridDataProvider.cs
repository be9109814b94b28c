/*
 * Backs one grid on the event-registration page with rows from the inscritosEventosGeral table of
 * the galvorix database. The constructor builds a typed data provider, makes this object its own
 * main provider, and points that data provider back at it. Later calls such as GetDataProviderItem
 * and GetTableIdentity therefore go through this.MainProvider.DataProvider. InitializeAlias copies
 * each column of the current item into a public field and into AliasVariables. CreateProcess calls
 * it after resetting the Process dictionary, so the aliases match the item that is current at that
 * moment. The process, reverse-process and entry methods reset their dictionaries on every call.
 */
namespace PROJETO.DataProviders
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using System.Web;
	using Telerik.Web.UI;
	using Telerik.Reporting;
	using COMPONENTS.Data;

	/// <summary>
	/// Summary description for PrvCadastrarInscritoEventoPageProvider_CadastrarInscritoEventoPage_Grid1GridDataProvider.
	/// </summary>    
	public class CadastrarInscritoEventoPage_Grid1GridDataProvider : GeneralGridProvider
	{
		/// <summary>
		/// Each public alias field below holds one column of the last item passed to
		/// InitializeAlias and keeps that value until the next call.
		/// </summary>
		public System.String EventoField;
		
		public System.String IdentificadorField;
		
		public System.String NomeField;
		
		public System.String ContatoField;
		
		public System.String StatusField;
		
		public long DistritoField;
		
		public System.String participanteField;
		
		public long idField;
		
		public int idEventoField;
		
		public System.DateTime NascimentoField;
		
		public System.String EmailField;
		
		public System.String IgrejaField;
		
		public long RolMembroField;
		
		public System.DateTime CreatedAtField;
		
		public System.String DocumentoField;
		
		/// <summary>
		/// If the payment amount cannot be parsed, this keeps its previous value, which is 0 before
		/// any successful read.
		/// </summary>
		public double valor_pagoField;
		
		public System.String forma_pagamentoField;
		
		public System.DateTime data_pagamentoField;
		/// <summary>
		/// Typed store behind DataProvider. The setter casts with 'as', so assigning any other
		/// provider type leaves this null and the getter then returns null.
		/// </summary>
		private galvorix_inscritosEventosGeralDataProvider _DataProvider;
		/// <summary>
		/// Parent page provider given to the constructor; RefreshParentProvider replaces it.
		/// </summary>
		public PrvCadastrarInscritoEventoPageProvider ParentPageProvider;

		

		/// <summary>
		/// Fixed count of 1 reported to the base provider.
		/// </summary>
		public override int GetMaxProcessLanc()
		{
			return 1;
		}

		public override GeneralDataProvider DataProvider
		{
			get
			{
				return this._DataProvider;
			}
			set
			{
				// A value of another type becomes null here instead of throwing an exception.
				this._DataProvider =
					value as galvorix_inscritosEventosGeralDataProvider;
			}
		}
		/// <summary>
		/// Table name.
		/// </summary>
		public override string TableName
		{
			get
			{
				// Also passed to the data provider in the constructor and to GetIdentity in
				// GetTableIdentity.
				return "inscritosEventosGeral";
			}
		}
		/// <summary>
		/// Database name.
		/// </summary>
		public override string DatabaseName
		{
			get
			{
				// The same database name is used to build each new row item in
				// GetDataProviderItem.
				return "galvorix";
			}
		}

		public override string FormID
		{
			get
			{
				// Fixed form identifier string for this grid.
				return "35067";
			}
		}


		
		/// <summary>
		/// Records nothing from the item.
		/// </summary>
		public override void SetOldParameters(GeneralDataProviderItem Item)
		{
		}

		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			// An item passes only when no errors were recorded on it; this method adds no checks
			// of its own.
			return ProviderItem.Errors.Count == 0;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="ParentProvider">Parent provider.</param>
		public CadastrarInscritoEventoPage_Grid1GridDataProvider(PrvCadastrarInscritoEventoPageProvider ParentProvider) : base()
		{
			// Kept so that RefreshParentProvider can swap it later.
			ParentPageProvider = ParentProvider;

			// Create data provider.
			DataProvider = new galvorix_inscritosEventosGeralDataProvider(this, TableName, DatabaseName, "PK_inscritosEventosGeral", "CadastrarInscritoEventoPage_Grid1");

			// Define provider's main data provider.
			this.MainProvider = this;
			// The data provider was created just above, so MainProvider.DataProvider is set here.
			// Its PageProvider points back at this grid provider, not at the parent page.
			this.MainProvider.DataProvider.PageProvider = this;
		}

		/// <summary>
		/// Returns the current provider item.
		/// </summary>
		/// <returns>The item.</returns>
		public galvorix_inscritosEventosGeralItem GetDataProviderItem()
		{
			// Goes through the overload below with the main data provider, which was named
			// CadastrarInscritoEventoPage_Grid1 in the constructor. The result is a new, empty row
			// item rather than the current one.
			return GetDataProviderItem(this.MainProvider.DataProvider) as galvorix_inscritosEventosGeralItem;
		}

		/// <summary>
		/// Returns the current provider item for the specified data provider.
		/// </summary>
		/// <param name="Provider">The data provider.</param>
		/// <returns>The current provider item.</returns>
		public override GeneralDataProviderItem GetDataProviderItem(
			GeneralDataProvider Provider)
		{
			// Matches by provider name only. Any other provider gets null, so callers must handle
			// a null result.
			if (Provider.Name == "CadastrarInscritoEventoPage_Grid1")
				return new galvorix_inscritosEventosGeralItem(DatabaseName);
			return null;
		}

		/// <summary>
		/// Refresh the parent provider of the providers based on the new parent.
		/// </summary>
		/// <param name="ParentProvider">The new parent provider.</param>
		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			// Direct cast, so a parent of any other type throws InvalidCastException.
			this.ParentPageProvider = (PrvCadastrarInscritoEventoPageProvider) ParentProvider;
		}

		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// Record variables.
			if (this.AliasVariables == null)
			{
				// Created only when missing, so later calls reuse and update the same dictionary.
				this.AliasVariables = new Dictionary<string, object>();
			}
			// Every column follows the same pattern. The value is converted with the current
			// culture and stored in the field. It is then written to AliasVariables under the
			// field's name, updating an existing key because Dictionary.Add would throw on a
			// duplicate. For string columns, a null value becomes an empty string.
			this.EventoField = Convert.ToString(Item["Evento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("EventoField"))
			{
				AliasVariables["EventoField"] = this.EventoField;
			}
			else
			{
				AliasVariables.Add("EventoField", this.EventoField);
			}
			this.IdentificadorField = Convert.ToString(Item["Identificador"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("IdentificadorField"))
			{
				AliasVariables["IdentificadorField"] = this.IdentificadorField;
			}
			else
			{
				AliasVariables.Add("IdentificadorField", this.IdentificadorField);
			}
			this.NomeField = Convert.ToString(Item["Nome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("NomeField"))
			{
				AliasVariables["NomeField"] = this.NomeField;
			}
			else
			{
				AliasVariables.Add("NomeField", this.NomeField);
			}
			this.ContatoField = Convert.ToString(Item["Contato"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("ContatoField"))
			{
				AliasVariables["ContatoField"] = this.ContatoField;
			}
			else
			{
				AliasVariables.Add("ContatoField", this.ContatoField);
			}
			this.StatusField = Convert.ToString(Item["Status"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("StatusField"))
			{
				AliasVariables["StatusField"] = this.StatusField;
			}
			else
			{
				AliasVariables.Add("StatusField", this.StatusField);
			}
			// Convert.ToInt64 turns null into 0 but throws on DBNull or non-numeric text, which
			// stops the remaining aliases from being set.
			this.DistritoField = Convert.ToInt64(Item["Distrito"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("DistritoField"))
			{
				AliasVariables["DistritoField"] = this.DistritoField;
			}
			else
			{
				AliasVariables.Add("DistritoField", this.DistritoField);
			}
			this.participanteField = Convert.ToString(Item["participante"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("participanteField"))
			{
				AliasVariables["participanteField"] = this.participanteField;
			}
			else
			{
				AliasVariables.Add("participanteField", this.participanteField);
			}
			this.idField = Convert.ToInt64(Item["id"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("idField"))
			{
				AliasVariables["idField"] = this.idField;
			}
			else
			{
				AliasVariables.Add("idField", this.idField);
			}
			// Read as Int32, unlike the long ids; a value outside the int range throws
			// OverflowException.
			this.idEventoField = Convert.ToInt32(Item["idEvento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("idEventoField"))
			{
				AliasVariables["idEventoField"] = this.idEventoField;
			}
			else
			{
				AliasVariables.Add("idEventoField", this.idEventoField);
			}
			// Convert.ToDateTime turns null into DateTime.MinValue and parses text with the
			// current culture's date format.
			this.NascimentoField = Convert.ToDateTime(Item["Nascimento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("NascimentoField"))
			{
				AliasVariables["NascimentoField"] = this.NascimentoField;
			}
			else
			{
				AliasVariables.Add("NascimentoField", this.NascimentoField);
			}
			this.EmailField = Convert.ToString(Item["Email"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("EmailField"))
			{
				AliasVariables["EmailField"] = this.EmailField;
			}
			else
			{
				AliasVariables.Add("EmailField", this.EmailField);
			}
			this.IgrejaField = Convert.ToString(Item["Igreja"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("IgrejaField"))
			{
				AliasVariables["IgrejaField"] = this.IgrejaField;
			}
			else
			{
				AliasVariables.Add("IgrejaField", this.IgrejaField);
			}
			this.RolMembroField = Convert.ToInt64(Item["RolMembro"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("RolMembroField"))
			{
				AliasVariables["RolMembroField"] = this.RolMembroField;
			}
			else
			{
				AliasVariables.Add("RolMembroField", this.RolMembroField);
			}
			this.CreatedAtField = Convert.ToDateTime(Item["CreatedAt"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CreatedAtField"))
			{
				AliasVariables["CreatedAtField"] = this.CreatedAtField;
			}
			else
			{
				AliasVariables.Add("CreatedAtField", this.CreatedAtField);
			}
			this.DocumentoField = Convert.ToString(Item["Documento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("DocumentoField"))
			{
				AliasVariables["DocumentoField"] = this.DocumentoField;
			}
			else
			{
				AliasVariables.Add("DocumentoField", this.DocumentoField);
			}
			// The amount is turned into text and every dot is replaced with a comma before parsing
			// with the current culture. For example, 12.50 becomes 12,50, which reads as 12.5
			// where the comma is the decimal separator.
			try
			{
				this.valor_pagoField = Convert.ToDouble(Item["valor_pago"].GetValue().ToString().Replace(".", ","), System.Globalization.CultureInfo.CurrentCulture);
			}
			catch (Exception)
			{
			}
			// Any parse failure above is discarded, so the alias stored here is the field's
			// previous value.
			if (AliasVariables.ContainsKey("valor_pagoField"))
			{
				AliasVariables["valor_pagoField"] = this.valor_pagoField;
			}
			else
			{
				AliasVariables.Add("valor_pagoField", this.valor_pagoField);
			}
			this.forma_pagamentoField = Convert.ToString(Item["forma_pagamento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("forma_pagamentoField"))
			{
				AliasVariables["forma_pagamentoField"] = this.forma_pagamentoField;
			}
			else
			{
				AliasVariables.Add("forma_pagamentoField", this.forma_pagamentoField);
			}
			this.data_pagamentoField = Convert.ToDateTime(Item["data_pagamento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("data_pagamentoField"))
			{
				AliasVariables["data_pagamentoField"] = this.data_pagamentoField;
			}
			else
			{
				AliasVariables.Add("data_pagamentoField", this.data_pagamentoField);
			}

			// Called last, once every field and alias holds the current item's values.
			FillAuxiliarTables();
		}

		public override void GetTableIdentity()
		{
			// Asks the DAO for the identity value last generated for this table's id column. It
			// then finds the row by the NK_inscritosEventosGeralIdUnico key, so the provider is
			// positioned on it.
			this.MainProvider.DataProvider.FindRecord("NK_inscritosEventosGeralIdUnico", false, new object[] { this.MainProvider.DataProvider.Dao.GetIdentity(this.MainProvider.TableName, "id") });
		}

		public override string CreateProcessBeforeInsert(string FieldName)
		{
			// Returns an empty string whatever the field name.
			string ProcessSQL = "";
			return ProcessSQL;
		}

		
		
		public override void CreateProcess(int Pos)
		{
			// Requests all processes (AllProcess true) with no process name.
			CreateProcess("", true, Pos);
		}

		/// <summary>
		/// Create process class.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			// Uses -1 as the position when the caller gives none.
			CreateProcess(ProcessName, AllProcess, -1);
		}

		/// <summary>
		/// Create process class.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			string ProcessCode = "";
			object Idr_Datasource = "";
			object Idr_DatasourceL = "";

			// A new dictionary replaces any processes from an earlier call. Aliases are then
			// refreshed from the main data provider's current Item, so that item must be set, or
			// the first column lookup fails.
			this.Process = new Dictionary<string, Process>();
			this.Process.Clear();

						// Define fields aliases.
			this.InitializeAlias(this.MainProvider.DataProvider.Item);

					
			GeneralDataProviderItem UaaPositionItem;
			
		}

		/// <summary>
		/// Create reverse process.
		/// </summary>
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			// Delegates with an empty name and AllProcess true, passing the position and situation
			// through.
			CreateReverseProcess("", true, Pos, SituationProcess);
		}

		public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
		{	
			string ProcessCode = "";
			object Idr_Datasource = "";
			object Idr_DatasourceL = "";
			
			// Replaced on every call, so reverse processes from earlier calls are dropped.
			this.ReverseProcess = new Dictionary<string, Process>();
			this.ReverseProcess.Clear();
			Dictionary<string, bool> ReverseProcessAdded = new Dictionary<string, bool>();
			
		}

		/// <summary>
		/// Creates entries.
		/// </summary>
		/// <param name="EntryCommand">Entry command.</param>
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// Create entries.
			this.Entries = new Dictionary<string, Entry>();
			// Entries starts empty on every call, whatever the command.
			this.Entries.Clear();

			if (EntryCommand == EntryCommand.Insert ||
				EntryCommand == EntryCommand.Update)
			{
			}
			else if(EntryCommand == EntryCommand.Delete)
			{
			}
		}

		/// <summary>
		/// Creates the entries items.
		/// </summary>
		/// <param name="Entry">Entry.</param>
		/// <param name="vgNparc">Parcel count.</param>
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{			
			// Clears the items of the given entry; the entry's title is then read into a local.
			Entry.EntryItems.Clear();
			
			string SampleTitle;
			SampleTitle = "";
			SampleTitle = Entry.Title;
		}
	}
}
