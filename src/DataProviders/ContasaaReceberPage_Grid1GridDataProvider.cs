/*
 * Backs a grid over the CONS_CONTASARECEBER source of database galvorix for a
 * PrvContasaReceberPageProvider page. The constructor creates a typed data provider named
 * ContasaaReceberPage_Grid1 and registers this object as both its main provider and its page
 * provider. GetDataProviderItem creates row items only for a provider with that name.
 * CreateProcess empties the process table and runs InitializeAlias on the data provider's current
 * item. InitializeAlias converts every column into a typed public field, mirrors each one into the
 * shared AliasVariables dictionary and then calls FillAuxiliarTables. Reverse processes, entries
 * and entry items are only ever reset to empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PROJETO.DataProviders
{
	public class ContasaaReceberPage_Grid1GridDataProvider : GeneralGridProvider
	{
		/// <summary>
		/// Typed copies of the current row's columns. InitializeAlias overwrites all of them on
		/// each call, so they only describe the most recently initialised row.
		/// </summary>
		public long LANC_IDField;
		public string LANC_DESCRICAOField;
		public DateTime LANC_DATAField;
		public string LANC_TIPOField;
		public string PAGOField;
		public DateTime LANC_DATA_HORA_INCLUSAOField;
		public long CT_IDField;
		public string CT_NOMEField;
		public long COR_IDField;
		public string COR_NOMEField;
		public long CAT_IDField;
		public string CAT_NOMEField;
		public double LANC_VALORField;
		public long CC_IDField;
		public long mesReferenciaField;
		public long anoReferenciaField;
		public string recebimentoField;
		public long ANO_VENCIMENTOField;
		public long MES_VENCIMENTOField;

		private belravel_CONS_CONTASARECEBERDataProvider _DataProvider;
		public PrvContasaReceberPageProvider ParentPageProvider;

		public override int GetMaxProcessLanc() { return 1; }

		public override GeneralDataProvider DataProvider
		{
			get { return _DataProvider; }
			// The as cast stores null when a provider of any other type is assigned, and the
			// getter then returns null too.
			set { _DataProvider = value as belravel_CONS_CONTASARECEBERDataProvider; }
		}

		public override string TableName { get { return "CONS_CONTASARECEBER"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35615"; } }

		public override void SetOldParameters(GeneralDataProviderItem Item) { }

		/// <summary>
		/// An item passes exactly when its Errors collection is empty; this grid adds no checks of
		/// its own.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}

		public ContasaaReceberPage_Grid1GridDataProvider(PrvContasaReceberPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			// The last argument is the name that GetDataProviderItem tests, so the two strings
			// must stay equal or no items are created. The key name passed here is empty.
			DataProvider = new belravel_CONS_CONTASARECEBERDataProvider(this, TableName, DatabaseName, "", "ContasaaReceberPage_Grid1");
			// MainProvider has to be assigned before the next line, which reaches the data
			// provider through it.
			MainProvider = this;
			MainProvider.DataProvider.PageProvider = this;
		}

		/// <summary>
		/// Yields null when the provider's name does not match or the created item is not a
		/// belravel_CONS_CONTASARECEBERItem.
		/// </summary>
		public belravel_CONS_CONTASARECEBERItem GetDataProviderItem() { return GetDataProviderItem(MainProvider.DataProvider) as belravel_CONS_CONTASARECEBERItem; }

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// The string == comparison is ordinal and case-sensitive, so a name differing only in
			// letter case gets null.
			if (Provider.Name == "ContasaaReceberPage_Grid1")
				return new belravel_CONS_CONTASARECEBERItem(DatabaseName);
			return null;
		}

		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			// The explicit cast throws InvalidCastException for a parent of any other type,
			// leaving ParentPageProvider unchanged.
			ParentPageProvider = (PrvContasaReceberPageProvider)ParentProvider;
		}

		/// <summary>
		/// Each column is read by name, converted with the current culture and stored twice: in its
		/// field, and under the field's name in AliasVariables.
		/// </summary>
		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// The dictionary is created only when absent and is then reused, so later rows
			// overwrite the same keys.
			if (AliasVariables == null)
				AliasVariables = new Dictionary<string, object>();
			// Convert turns a null value into 0 for numbers, an empty string for text,
			// DateTime.MinValue for dates and false for booleans. Unparsable text throws
			// FormatException, and the columns after it are then left with the previous row's
			// values.
			LANC_IDField = Convert.ToInt64(Item["LANC_ID"].GetValue(), CultureInfo.CurrentCulture);
			// Overwriting an existing key instead of always calling Add keeps a second call from
			// throwing ArgumentException on a duplicate key.
			if (AliasVariables.ContainsKey("LANC_IDField")) AliasVariables["LANC_IDField"] = LANC_IDField; else AliasVariables.Add("LANC_IDField", LANC_IDField);
			LANC_DESCRICAOField = Convert.ToString(Item["LANC_DESCRICAO"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("LANC_DESCRICAOField")) AliasVariables["LANC_DESCRICAOField"] = LANC_DESCRICAOField; else AliasVariables.Add("LANC_DESCRICAOField", LANC_DESCRICAOField);
			LANC_DATAField = Convert.ToDateTime(Item["LANC_DATA"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("LANC_DATAField")) AliasVariables["LANC_DATAField"] = LANC_DATAField; else AliasVariables.Add("LANC_DATAField", LANC_DATAField);
			LANC_TIPOField = Convert.ToString(Item["LANC_TIPO"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("LANC_TIPOField")) AliasVariables["LANC_TIPOField"] = LANC_TIPOField; else AliasVariables.Add("LANC_TIPOField", LANC_TIPOField);
			PAGOField = Convert.ToString(Item["PAGO"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("PAGOField")) AliasVariables["PAGOField"] = PAGOField; else AliasVariables.Add("PAGOField", PAGOField);
			LANC_DATA_HORA_INCLUSAOField = Convert.ToDateTime(Item["LANC_DATA_HORA_INCLUSAO"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("LANC_DATA_HORA_INCLUSAOField")) AliasVariables["LANC_DATA_HORA_INCLUSAOField"] = LANC_DATA_HORA_INCLUSAOField; else AliasVariables.Add("LANC_DATA_HORA_INCLUSAOField", LANC_DATA_HORA_INCLUSAOField);
			CT_IDField = Convert.ToInt64(Item["CT_ID"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CT_IDField")) AliasVariables["CT_IDField"] = CT_IDField; else AliasVariables.Add("CT_IDField", CT_IDField);
			CT_NOMEField = Convert.ToString(Item["CT_NOME"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CT_NOMEField")) AliasVariables["CT_NOMEField"] = CT_NOMEField; else AliasVariables.Add("CT_NOMEField", CT_NOMEField);
			COR_IDField = Convert.ToInt64(Item["COR_ID"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("COR_IDField")) AliasVariables["COR_IDField"] = COR_IDField; else AliasVariables.Add("COR_IDField", COR_IDField);
			COR_NOMEField = Convert.ToString(Item["COR_NOME"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("COR_NOMEField")) AliasVariables["COR_NOMEField"] = COR_NOMEField; else AliasVariables.Add("COR_NOMEField", COR_NOMEField);
			CAT_IDField = Convert.ToInt64(Item["CAT_ID"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CAT_IDField")) AliasVariables["CAT_IDField"] = CAT_IDField; else AliasVariables.Add("CAT_IDField", CAT_IDField);
			CAT_NOMEField = Convert.ToString(Item["CAT_NOME"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CAT_NOMEField")) AliasVariables["CAT_NOMEField"] = CAT_NOMEField; else AliasVariables.Add("CAT_NOMEField", CAT_NOMEField);
			// Text is parsed with the current culture, so under pt-BR "1.234,56" becomes 1234.56,
			// while another culture may read it differently or reject it.
			LANC_VALORField = Convert.ToDouble(Item["LANC_VALOR"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("LANC_VALORField")) AliasVariables["LANC_VALORField"] = LANC_VALORField; else AliasVariables.Add("LANC_VALORField", LANC_VALORField);
			CC_IDField = Convert.ToInt64(Item["CC_ID"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CC_IDField")) AliasVariables["CC_IDField"] = CC_IDField; else AliasVariables.Add("CC_IDField", CC_IDField);
			// If the value arrives as a double, Convert.ToInt64 rounds half to even: 2.5 becomes 2
			// and 3.5 becomes 4.
			mesReferenciaField = Convert.ToInt64(Item["mesReferencia"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("mesReferenciaField")) AliasVariables["mesReferenciaField"] = mesReferenciaField; else AliasVariables.Add("mesReferenciaField", mesReferenciaField);
			anoReferenciaField = Convert.ToInt64(Item["anoReferencia"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("anoReferenciaField")) AliasVariables["anoReferenciaField"] = anoReferenciaField; else AliasVariables.Add("anoReferenciaField", anoReferenciaField);
			recebimentoField = Convert.ToString(Item["recebimento"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("recebimentoField")) AliasVariables["recebimentoField"] = recebimentoField; else AliasVariables.Add("recebimentoField", recebimentoField);
			ANO_VENCIMENTOField = Convert.ToInt64(Item["ANO_VENCIMENTO"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("ANO_VENCIMENTOField")) AliasVariables["ANO_VENCIMENTOField"] = ANO_VENCIMENTOField; else AliasVariables.Add("ANO_VENCIMENTOField", ANO_VENCIMENTOField);
			MES_VENCIMENTOField = Convert.ToInt64(Item["MES_VENCIMENTO"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("MES_VENCIMENTOField")) AliasVariables["MES_VENCIMENTOField"] = MES_VENCIMENTOField; else AliasVariables.Add("MES_VENCIMENTOField", MES_VENCIMENTOField);
			// Runs after every field and alias has been written, so it sees only the new row's
			// values.
			FillAuxiliarTables();
		}

		public override void GetTableIdentity() { }

		public override string CreateProcessBeforeInsert(string FieldName) { return ""; }

		public override void CreateProcess(int Pos) { CreateProcess("", true, Pos); }

		public void CreateProcess(string ProcessName, bool AllProcess) { CreateProcess(ProcessName, AllProcess, -1); }

		/// <summary>
		/// Each call discards the previous process table and refreshes fields and aliases from
		/// MainProvider.DataProvider.Item, so that item must already hold a row.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			Process = new Dictionary<string, Process>();
			Process.Clear();
			InitializeAlias(MainProvider.DataProvider.Item);
		}

		public override void CreateReverseProcess(int Pos, string SituationProcess) { CreateReverseProcess("", true, Pos, SituationProcess); }

		/// <summary>
		/// Each call leaves ReverseProcess as a new empty dictionary.
		/// </summary>
		public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
		{
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
		}

		/// <summary>
		/// Entries always ends up as a new empty dictionary, whatever command is passed.
		/// </summary>
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
		}

		/// <summary>
		/// Clears the given entry's items. A null Entry throws NullReferenceException.
		/// </summary>
		public override void CreateEntriesItems(Entry Entry, int vgNparc) { Entry.EntryItems.Clear(); }
	}
}
