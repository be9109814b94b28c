/*
 * Connects a page grid to the "inscritosEventosGeral" table of the "galvorix" database through a
 * galvorix_inscritosEventosGeralDataProvider, and turns each grid row into typed public fields.
 * The constructor creates that data provider, makes this object the MainProvider and links the
 * data provider back to it. InitializeAlias then reads every column of a row item into the
 * matching field and also into AliasVariables under the field's own name. CreateProcess refreshes
 * those values from the current item. The reverse-process and entry hooks only reset their
 * collections to empty.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using PROJETO;
using PROJETO.DataProviders;
namespace PROJETO.DataProviders
{
	/// <summary>
	/// Grid provider whose public fields mirror one row of inscritosEventosGeral; other code reads
	/// them, or AliasVariables, after InitializeAlias has run.
	/// </summary>
	public class InscricaoEventosPage_Grid1GridDataProvider: GeneralGridProvider
	{
		/// <summary>
		/// Column fields hold the last row passed to InitializeAlias; each is overwritten on every
		/// call, except valor_pagoField when its conversion fails.
		/// </summary>
		public string NomeField;
		public string ContatoField;
		public string StatusField;
		public string IdentificadorField;
		public long idField;
		public int idEventoField;
		public string EventoField;
		public DateTime NascimentoField;
		public string EmailField;
		public string IgrejaField;
		public long RolMembroField;
		public DateTime CreatedAtField;
		public long DistritoField;
		public string participanteField;
		public string DocumentoField;
		public double valor_pagoField;
		public string forma_pagamentoField;
		public DateTime data_pagamentoField;
		/// <summary>
		/// Typed backing store for DataProvider; it is written only through that property's setter.
		/// </summary>
		private galvorix_inscritosEventosGeralDataProvider _DataProvider;
		public PrvInscricaoEventosPageProvider ParentPageProvider;
		/// <summary>
		/// Número máximo de processamento de lançamentos
		/// </summary>
		public override int GetMaxProcessLanc()
		{
			// Fixed limit of 4 returned to the base class.
			return 4;
		}
		/// <summary>
		/// Provedor de Dados
		/// </summary>
		public override GeneralDataProvider DataProvider
		{
			get
			{
				return _DataProvider;
			}
			set
			{
				// The "as" cast stores null when the assigned provider is any other type, so
				// DataProvider then reads back null.
				_DataProvider = value as galvorix_inscritosEventosGeralDataProvider;
			}
		}
		/// <summary>
		/// Nome da Tabela
		/// </summary>
		public override string TableName
		{
			get
			{
				return "inscritosEventosGeral";
			}
		}
		/// <summary>
		/// Nome do Banco de Dados
		/// </summary>
		public override string DatabaseName
		{
			get
			{
				return "galvorix";
			}
		}
		/// <summary>
		/// Id do Formulário
		/// </summary>
		public override string FormID
		{
			get
			{
				return "35066";
			}
		}
		public override void SetOldParameters(GeneralDataProviderItem Item)
		{
		}
		/// <summary>
		/// No checks of its own are added; an item is valid exactly when the errors already
		/// collected on it number zero.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}
		public InscricaoEventosPage_Grid1GridDataProvider(PrvInscricaoEventosPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			// The provider name "InscricaoEventosPage_Grid1" must stay equal to the name tested in
			// GetDataProviderItem, otherwise no row items are created.
			DataProvider = new galvorix_inscritosEventosGeralDataProvider(this, TableName, DatabaseName, "PK_inscritosEventosGeral", "InscricaoEventosPage_Grid1");
			// MainProvider must be assigned before the next line, which reaches the data provider
			// through it to set the back-reference.
			MainProvider = this;
			MainProvider.DataProvider.PageProvider = this;
		}
		public galvorix_inscritosEventosGeralItem GetDataProviderItem()
		{
			// Typed shortcut that asks the main data provider for a new item; it yields null if
			// that provider's name does not match.
			return GetDataProviderItem(MainProvider.DataProvider) as galvorix_inscritosEventosGeralItem;
		}
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Only the provider named for this grid gets a fresh item; any other provider gets
			// null.
			if (Provider.Name == "InscricaoEventosPage_Grid1")
			{
				return new galvorix_inscritosEventosGeralItem(DatabaseName);
			}
			return null;
		}
		/// <summary>
		/// Atualiza a referência do provedor pai
		/// </summary>
		/// <param name="ParentProvider">Provedor pai</param>
		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			// Explicit cast: a parent of any other type throws InvalidCastException instead of
			// leaving the reference null.
			ParentPageProvider = (PrvInscricaoEventosPageProvider)ParentProvider;
		}
		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// Created lazily so the first call has a dictionary; later calls reuse it.
			if (AliasVariables == null)
			{
				AliasVariables = new Dictionary<string, object>();
			}
			
			// Each column follows the same pattern: convert, then overwrite the key if present or
			// add it. Dictionary.Add would throw on the second call for a key that already exists.
			// A null value becomes an empty string.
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
			
			StatusField = Convert.ToString(Item["Status"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("StatusField"))
			{
				AliasVariables["StatusField"] = StatusField;
			}
			else 
			{
				AliasVariables.Add("StatusField", StatusField);
			}
			
			IdentificadorField = Convert.ToString(Item["Identificador"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("IdentificadorField"))
			{
				AliasVariables["IdentificadorField"] = IdentificadorField;
			}
			else 
			{
				AliasVariables.Add("IdentificadorField", IdentificadorField);
			}
			
			// Numeric columns use Convert.ToInt64/ToInt32; a null value becomes 0, while text that
			// is not a number throws and stops the remaining columns from loading.
			idField = Convert.ToInt64(Item["id"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("idField"))
			{
				AliasVariables["idField"] = idField;
			}
			else 
			{
				AliasVariables.Add("idField", idField);
			}
			
			idEventoField = Convert.ToInt32(Item["idEvento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("idEventoField"))
			{
				AliasVariables["idEventoField"] = idEventoField;
			}
			else 
			{
				AliasVariables.Add("idEventoField", idEventoField);
			}
			
			EventoField = Convert.ToString(Item["Evento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("EventoField"))
			{
				AliasVariables["EventoField"] = EventoField;
			}
			else 
			{
				AliasVariables.Add("EventoField", EventoField);
			}
			
			// Date columns become DateTime.MinValue when the value is null.
			NascimentoField = Convert.ToDateTime(Item["Nascimento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("NascimentoField"))
			{
				AliasVariables["NascimentoField"] = NascimentoField;
			}
			else 
			{
				AliasVariables.Add("NascimentoField", NascimentoField);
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
			
			IgrejaField = Convert.ToString(Item["Igreja"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("IgrejaField"))
			{
				AliasVariables["IgrejaField"] = IgrejaField;
			}
			else 
			{
				AliasVariables.Add("IgrejaField", IgrejaField);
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
			
			CreatedAtField = Convert.ToDateTime(Item["CreatedAt"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CreatedAtField"))
			{
				AliasVariables["CreatedAtField"] = CreatedAtField;
			}
			else 
			{
				AliasVariables.Add("CreatedAtField", CreatedAtField);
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
			
			participanteField = Convert.ToString(Item["participante"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("participanteField"))
			{
				AliasVariables["participanteField"] = participanteField;
			}
			else 
			{
				AliasVariables.Add("participanteField", participanteField);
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
			
			try
			{
				// Dots are replaced by commas before parsing with the current culture. For
				// example, "12.50" becomes "12,50", which reads as 12.5 under a culture that uses
				// a comma as the decimal mark.
				valor_pagoField = Convert.ToDouble(Item["valor_pago"].GetValue().ToString().Replace(".", ","), System.Globalization.CultureInfo.CurrentCulture);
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
			
			forma_pagamentoField = Convert.ToString(Item["forma_pagamento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("forma_pagamentoField"))
			{
				AliasVariables["forma_pagamentoField"] = forma_pagamentoField;
			}
			else 
			{
				AliasVariables.Add("forma_pagamentoField", forma_pagamentoField);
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
			// Runs only after every field and alias holds this row's values.
			FillAuxiliarTables();
		}
		public override void GetTableIdentity()
		{
			
			// Reads the identity value of the table's "id" column from the Dao and positions the
			// main data provider on the record with that key through
			// "NK_inscritosEventosGeralIdUnico".
			MainProvider.DataProvider.FindRecord("NK_inscritosEventosGeralIdUnico", false, new string[] { MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id") });
		}
		public override string CreateProcessBeforeInsert(string FieldName)
		{
			// Nothing is processed before an insert; the returned message is always empty.
			string strProcessMessage = "";
			return strProcessMessage;
		}
		/// <summary>
		/// Processamento do formulário
		/// </summary>
		public override void CreateProcess(int Pos)
		{
			// Runs every process, under an empty name, for the given entry position.
			CreateProcess("", true, Pos);
		}
		/// <summary>
		/// Processamento do formulário
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			// Position -1 is passed when no specific entry is involved.
			CreateProcess(ProcessName, AllProcess, -1);
		}
		/// <summary>
		/// Processamento do formulário
		/// </summary>
		/// <param name="ProcessName">Nome do processo</param>
		/// <param name="AllProcess">Processar todos os processos</param>
		/// <param name="Pos">Número da Lançamento</param>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			// No processes are registered. Each call starts from a new, empty dictionary, and its
			// only other effect is to reload the fields and aliases from the main data provider's
			// current item.
			Process = new Dictionary<string, Process>();
			Process.Clear();
			InitializeAlias(MainProvider.DataProvider.Item);
		}
		/// <summary>
		/// Processamento do formulário (reverso)
		/// </summary>
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			CreateReverseProcess("", true, Pos, SituationProcess);
		}
		/// <summary>
		/// Processamento do formulário (reverso)
		/// </summary>
		/// <param name="ProcessName">Nome do processo</param>
		/// <param name="AllProcess">Processar todos os processos</param>
		/// <param name="Pos">Número da Lançamento</param>
		/// <param name="SituationProcess">Situação da Lançamento</param>
		public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
		{
			// No reverse processes exist; the collection is simply reset to empty.
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
		}
		/// <summary>
		/// Processamento do formulário
		/// </summary>
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// Entries are recreated empty on each call, so no entries are ever produced here.
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
		}
		/// <summary>
		/// Processamento das partidas do formulário
		/// </summary>
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			// Removes every item from the given entry; nothing is added back.
			Entry.EntryItems.Clear();
		}
	}
}
