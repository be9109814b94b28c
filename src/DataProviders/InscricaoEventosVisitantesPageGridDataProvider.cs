/*
 * Backs a grid page over the inscritosEventosGeral table of the galvorix database through a
 * galvorix_inscritosEventosGeralDataProvider. The constructor builds that provider, then makes
 * this object both its main provider and its page provider. GetDataProviderItem hands out fresh
 * row items only for the provider named InscricaoEventosVisitantesPage. InitializeAlias copies
 * each column of a row item into a typed public field and into AliasVariables, then fills
 * auxiliary tables; CreateProcess runs it against the main provider's current item. The process,
 * reverse-process and entry builders replace their collections with new empty dictionaries on each
 * call.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using COMPONENTS.Data;
using PROJETO.DataProviders;
using System.Globalization;

namespace PROJETO.DataProviders
{
	///<summary>
	/// Provider Class for InscricaoEventosVisitantesPage
	///</summary>
	public class InscricaoEventosVisitantesPageGridDataProvider : GeneralGridProvider
	{
		///<summary>
		/// Alias Variables
		///</summary>
		public string NomeField;
		public string DocumentoField;
		public string ContatoField;
		public string StatusField;
		public string IdentificadorField;
		/// <summary>
		/// idField, RolMembroField and DistritoField are Int64 and idEventoField is int;
		/// InitializeAlias converts each with the matching Convert method, so a null column value
		/// yields 0.
		/// </summary>
		public Int64 idField;
		public int idEventoField;
		public string EventoField;
		/// <summary>
		/// Date fields are set through Convert.ToDateTime, which gives DateTime.MinValue when the
		/// column value is null.
		/// </summary>
		public System.DateTime NascimentoField;
		public string EmailField;
		public string IgrejaField;
		public Int64 RolMembroField;
		public System.DateTime CreatedAtField;
		public Int64 DistritoField;
		public string participanteField;
		/// <summary>
		/// This is the only field whose conversion failure is swallowed in InitializeAlias, so it
		/// can keep a value from an earlier row.
		/// </summary>
		public double valor_pagoField;
		public string forma_pagamentoField;
		public System.DateTime data_pagamentoField;
		
		public override int GetMaxProcessLanc()
		{
			return 3;
		}

		///<summary>
		///	Declare DataProvider
		///</summary>
        galvorix_inscritosEventosGeralDataProvider _DataProvider;

		/// <summary>
		/// The setter casts with as, so assigning any provider that is not a
		/// galvorix_inscritosEventosGeralDataProvider stores null, and the getter then returns
		/// null.
		/// </summary>
		public override GeneralDataProvider DataProvider
		{
			get{
				return _DataProvider;
			}
			set{
                _DataProvider = value as galvorix_inscritosEventosGeralDataProvider;
			}
		}

		///<summary>
		///	Declare Parent Provider Class
		///</summary>
		public CadastroVisitanteEventosPageProvider ParentPageProvider;

		/// <summary>
		/// TableName and DatabaseName are handed to the data provider in the constructor, and
		/// TableName also selects the table whose identity GetTableIdentity reads.
		/// </summary>
		public override string TableName
		{
			get
			{
				return "inscritosEventosGeral";
			}
		}

		public override string DatabaseName
		{
			get
			{
                return "galvorix";
			}
		}

		public override string FormID
		{
			get
			{
				return "35068";
			}
		}

		public override void SetOldParameters(GeneralDataProviderItem Item)
		{
		}

		///<summary>
		/// This method enable developers to include custom validation
		///</summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			// Passes only when no errors are already recorded on the item; no checks of its own
			// are added.
			return ProviderItem.Errors.Count == 0;
		}

		/// <summary>
		/// This contructor creates data provider
		/// </summary>
		public InscricaoEventosVisitantesPageGridDataProvider(CadastroVisitanteEventosPageProvider ParentProvider)
		{
			// ParentPageProvider is set first. The data provider receives this object, the table
			// and database names, the primary-key index name and the provider name that
			// GetDataProviderItem(GeneralDataProvider) later matches.
			ParentPageProvider = ParentProvider;
            DataProvider = new galvorix_inscritosEventosGeralDataProvider(this, TableName, DatabaseName, "PK_inscritosEventosGeral","InscricaoEventosVisitantesPage");
			// MainProvider must be assigned before the next line, which reaches the data provider
			// through it; the data provider then points back to this object as its page provider.
			MainProvider = this;
			MainProvider.DataProvider.PageProvider = this;
		}

        /// <summary>
        /// Returns this class casted as a specific DataProvider Item
        /// </summary>
        public galvorix_inscritosEventosGeralItem GetDataProviderItem()
        {
            // Resolves through the overload below with the main provider; a null result from that
            // overload stays null after the as cast.
            return GetDataProviderItem(MainProvider.DataProvider) as galvorix_inscritosEventosGeralItem;
        }

		/// <summary>
		/// Get Data Provider Item
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Matches on provider name only. Each call returns a new item holding every field, and
			// any other name gets null.
			if (Provider.Name == "InscricaoEventosVisitantesPage")
			{
				return new galvorix_inscritosEventosGeralItem(DatabaseName);
			}
			else
				return null;
		}

		/// <summary>
		/// Refreh Parent Provider
		/// </summary>
		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			// Uses a direct cast, so passing any other GeneralProvider type throws
			// InvalidCastException, unlike the as cast in the DataProvider setter.
			ParentPageProvider = (CadastroVisitanteEventosPageProvider)ParentProvider;
		}

		///<summary>
		///This method create all alias for the provider fields
		///</summary>
		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// AliasVariables is created on first use and kept across calls, so later calls
			// overwrite the same keys instead of starting over.
			if (AliasVariables == null)
			{
				AliasVariables = new Dictionary<string, object>();
			}
			
			// Each block reads one column of Item by name, converts it with the current culture,
			// stores it in its typed field and mirrors it in AliasVariables under the field's own
			// name. The ContainsKey check keeps a second call from throwing on Add. A null text
			// column becomes an empty string.
			NomeField = Convert.ToString(Item["Nome"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("NomeField"))
			{
				AliasVariables["NomeField"] = NomeField;
			}
			else
			{
				AliasVariables.Add("NomeField", NomeField);
			}
			
			DocumentoField = Convert.ToString(Item["Documento"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("DocumentoField"))
			{
				AliasVariables["DocumentoField"] = DocumentoField;
			}
			else
			{
				AliasVariables.Add("DocumentoField", DocumentoField);
			}
			
			ContatoField = Convert.ToString(Item["Contato"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("ContatoField"))
			{
				AliasVariables["ContatoField"] = ContatoField;
			}
			else
			{
				AliasVariables.Add("ContatoField", ContatoField);
			}
			
			StatusField = Convert.ToString(Item["Status"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("StatusField"))
			{
				AliasVariables["StatusField"] = StatusField;
			}
			else
			{
				AliasVariables.Add("StatusField", StatusField);
			}
			
			IdentificadorField = Convert.ToString(Item["Identificador"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("IdentificadorField"))
			{
				AliasVariables["IdentificadorField"] = IdentificadorField;
			}
			else
			{
				AliasVariables.Add("IdentificadorField", IdentificadorField);
			}
			
			// Conversions outside the valor_pago block are not guarded, so a value that cannot be
			// converted throws out of InitializeAlias and leaves the later aliases unset.
			idField = Convert.ToInt64(Item["id"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("idField"))
			{
				AliasVariables["idField"] = idField;
			}
			else
			{
				AliasVariables.Add("idField", idField);
			}
			
			idEventoField = Convert.ToInt32(Item["idEvento"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("idEventoField"))
			{
				AliasVariables["idEventoField"] = idEventoField;
			}
			else
			{
				AliasVariables.Add("idEventoField", idEventoField);
			}
			
			EventoField = Convert.ToString(Item["Evento"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("EventoField"))
			{
				AliasVariables["EventoField"] = EventoField;
			}
			else
			{
				AliasVariables.Add("EventoField", EventoField);
			}
			
			NascimentoField = Convert.ToDateTime(Item["Nascimento"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("NascimentoField"))
			{
				AliasVariables["NascimentoField"] = NascimentoField;
			}
			else
			{
				AliasVariables.Add("NascimentoField", NascimentoField);
			}
			
			EmailField = Convert.ToString(Item["Email"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("EmailField"))
			{
				AliasVariables["EmailField"] = EmailField;
			}
			else
			{
				AliasVariables.Add("EmailField", EmailField);
			}
			
			IgrejaField = Convert.ToString(Item["Igreja"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("IgrejaField"))
			{
				AliasVariables["IgrejaField"] = IgrejaField;
			}
			else
			{
				AliasVariables.Add("IgrejaField", IgrejaField);
			}
			
			RolMembroField = Convert.ToInt64(Item["RolMembro"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("RolMembroField"))
			{
				AliasVariables["RolMembroField"] = RolMembroField;
			}
			else
			{
				AliasVariables.Add("RolMembroField", RolMembroField);
			}
			
			CreatedAtField = Convert.ToDateTime(Item["CreatedAt"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CreatedAtField"))
			{
				AliasVariables["CreatedAtField"] = CreatedAtField;
			}
			else
			{
				AliasVariables.Add("CreatedAtField", CreatedAtField);
			}
			
			DistritoField = Convert.ToInt64(Item["Distrito"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("DistritoField"))
			{
				AliasVariables["DistritoField"] = DistritoField;
			}
			else
			{
				AliasVariables.Add("DistritoField", DistritoField);
			}
			
			participanteField = Convert.ToString(Item["participante"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("participanteField"))
			{
				AliasVariables["participanteField"] = participanteField;
			}
			else
			{
				AliasVariables.Add("participanteField", participanteField);
			}
			
            // The value's text has dots turned into commas before parsing with the current
            // culture, so the text "12.5" becomes "12,5", which reads as twelve and a half where
            // the comma is the decimal separator. A null value or unparsable text is swallowed,
            // leaving valor_pagoField with its previous value, and that value is still written to
            // AliasVariables.
            try
            {
                valor_pagoField = Convert.ToDouble(Item["valor_pago"].GetValue().ToString().Replace(".", ","), CultureInfo.CurrentCulture);
            }
            catch (Exception){}
			if (AliasVariables.ContainsKey("valor_pagoField"))
			{
				AliasVariables["valor_pagoField"] = valor_pagoField;
			}
			else
			{
				AliasVariables.Add("valor_pagoField", valor_pagoField);
			}
			
			forma_pagamentoField = Convert.ToString(Item["forma_pagamento"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("forma_pagamentoField"))
			{
				AliasVariables["forma_pagamentoField"] = forma_pagamentoField;
			}
			else
			{
				AliasVariables.Add("forma_pagamentoField", forma_pagamentoField);
			}
			
			data_pagamentoField = Convert.ToDateTime(Item["data_pagamento"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("data_pagamentoField"))
			{
				AliasVariables["data_pagamentoField"] = data_pagamentoField;
			}
			else
			{
				AliasVariables.Add("data_pagamentoField", data_pagamentoField);
			}
			

			// Runs only after every alias has been refreshed, so it sees this item's values.
			FillAuxiliarTables();
		}

		/// <summary>
		/// This method retrieves Identity in an Insert
		/// </summary>
		public override void GetTableIdentity()
		{
            // Reads the identity value of the id column for inscritosEventosGeral and looks that
            // row up through the NK_inscritosEventosGeralIdUnico index.
            MainProvider.DataProvider.FindRecord("NK_inscritosEventosGeralIdUnico", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id"));
			
		}

		///<summary>
		/// Create Process before Insert
		///</summary>
		public override string CreateProcessBeforeInsert(string FieldName)
		{
			// Returns an empty string for every field name.
			string ConstantValue = "";
			
			return ConstantValue;
		}

		///<summary>
		/// Create Process
		///</summary>
		public override void CreateProcess(int Pos)
		{
			// Runs every process: an empty name with AllProcess true.
			CreateProcess("", true, Pos);
		}

		///<summary>
		/// Create Process
		///</summary>
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			// Uses -1 as Pos when no position is given.
			CreateProcess(ProcessName, AllProcess, -1);
		}

		///<summary>
		/// Create Process
		///</summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			string Filter = "";
			object Dis = "";
			object DisOld = "";
			
			// Process is replaced with a new dictionary on each call, so nothing from an earlier
			// call survives. The aliases are then refreshed from the main provider's current item,
			// and Process is left empty when the method returns.
			Process = new Dictionary<string, Process>();
			Process.Clear();

			InitializeAlias(MainProvider.DataProvider.Item);
			
			GeneralDataProviderItem p;
			
			
			
		}

		///<summary>
		/// Create Process
		///</summary>
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			// Delegates with an empty name and AllProcess true.
			CreateReverseProcess("", true, Pos, SituationProcess);
		}

		///<summary>
		/// Create Process
		///</summary>
		public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
		{
            string Filter = "";
			object Dis = "";
			object DisOld = "";
			
			// ReverseProcess is replaced on every call and left empty when the method returns.
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();

            Dictionary<string, bool> LancaEntrada = new Dictionary<string, bool>();
		}


		/// <summary>
		/// This method creates the entry object with the Entry Items and
		/// enter them in the entries list
		/// </summary>
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// Entries is replaced on every call; none of the command branches adds an entry, so
			// Entries is empty afterwards.
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
			
			if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
			{
			}
			else if (EntryCommand == EntryCommand.Delete)
			{
			}
		}

		/// <summary>
		/// This method creates each entry item, and fill it with
		/// the Fields information
		/// </summary>
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			// Removes every existing item from the given entry before anything else reads it.
			Entry.EntryItems.Clear();
			
			string Filter = "";
			
			string EspecialFinParc = Entry.Title;
			string EspecialFinItem = Entry.Title;
			
		}
	}
}
