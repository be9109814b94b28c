/*
 * Exposes one row of the galvorix CONS_SALDO_TOTAL_CONTAS source to a grid owned by a
 * ProvPainelPageProvider. The constructor builds the typed data provider without a key name and
 * makes this object its main provider and its page provider. InitializeAlias copies the row's four
 * columns into the public fields and AliasVariables, and CreateProcess is the path that calls it.
 * The process, reverse-process and entry hooks only empty their collections, and GetTableIdentity
 * does nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PROJETO.DataProviders
{
	public class PainelPage_Grid2GridDataProvider : GeneralGridProvider
	{
		/// <summary>
		/// Filled by InitializeAlias and mirrored in AliasVariables under "CT_IDField"; the other
		/// three fields follow the same pattern.
		/// </summary>
		public long CT_IDField;
		public string CT_NOMEField;
		public double TotalSaldoField;
		public string TotalPendenteField;

		private galvorix_CONS_SALDO_TOTAL_CONTASDataProvider _DataProvider;
		public ProvPainelPageProvider ParentPageProvider;

		public override int GetMaxProcessLanc() { return 4; }

		public override GeneralDataProvider DataProvider
		{
			get { return _DataProvider; }
			// A value of any other type is stored as null by the as cast.
			set { _DataProvider = value as galvorix_CONS_SALDO_TOTAL_CONTASDataProvider; }
		}

		public override string TableName { get { return "CONS_SALDO_TOTAL_CONTAS"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "33243"; } }

		public override void SetOldParameters(GeneralDataProviderItem Item) { }

		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}

		public PainelPage_Grid2GridDataProvider(ProvPainelPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			DataProvider = new galvorix_CONS_SALDO_TOTAL_CONTASDataProvider(this, TableName, DatabaseName, "", "PainelPage_Grid2");
			MainProvider = this;
			MainProvider.DataProvider.PageProvider = this;
		}

		public galvorix_CONS_SALDO_TOTAL_CONTASItem GetDataProviderItem() { return GetDataProviderItem(MainProvider.DataProvider) as galvorix_CONS_SALDO_TOTAL_CONTASItem; }

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Returns a new empty item only for the provider named in the constructor; every other
			// provider gets null.
			if (Provider.Name == "PainelPage_Grid2")
				return new galvorix_CONS_SALDO_TOTAL_CONTASItem(DatabaseName);
			return null;
		}

		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			// Throws InvalidCastException if the parent is not a ProvPainelPageProvider.
			ParentPageProvider = (ProvPainelPageProvider)ParentProvider;
		}

		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			if (AliasVariables == null)
				AliasVariables = new Dictionary<string, object>();
			CT_IDField = Convert.ToInt64(Item["CT_ID"].GetValue(), CultureInfo.CurrentCulture);
			// Overwriting an existing key lets each later row refresh the value without Add
			// throwing.
			if (AliasVariables.ContainsKey("CT_IDField")) AliasVariables["CT_IDField"] = CT_IDField; else AliasVariables.Add("CT_IDField", CT_IDField);
			CT_NOMEField = Convert.ToString(Item["CT_NOME"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CT_NOMEField")) AliasVariables["CT_NOMEField"] = CT_NOMEField; else AliasVariables.Add("CT_NOMEField", CT_NOMEField);
			TotalSaldoField = Convert.ToDouble(Item["TotalSaldo"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("TotalSaldoField")) AliasVariables["TotalSaldoField"] = TotalSaldoField; else AliasVariables.Add("TotalSaldoField", TotalSaldoField);
			// TotalPendente stays text, so no numeric parsing or culture rule applies to it.
			TotalPendenteField = Convert.ToString(Item["TotalPendente"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("TotalPendenteField")) AliasVariables["TotalPendenteField"] = TotalPendenteField; else AliasVariables.Add("TotalPendenteField", TotalPendenteField);
			FillAuxiliarTables();
		}

		public override void GetTableIdentity() { }

		public override string CreateProcessBeforeInsert(string FieldName) { return ""; }

		public override void CreateProcess(int Pos) { CreateProcess("", true, Pos); }

		public void CreateProcess(string ProcessName, bool AllProcess) { CreateProcess(ProcessName, AllProcess, -1); }

		/// <summary>
		/// The arguments have no effect. Process always ends empty, and the aliases are then
		/// reloaded from the current item.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			Process = new Dictionary<string, Process>();
			Process.Clear();
			InitializeAlias(MainProvider.DataProvider.Item);
		}

		public override void CreateReverseProcess(int Pos, string SituationProcess) { CreateReverseProcess("", true, Pos, SituationProcess); }

		/// <summary>
		/// ReverseProcess is always left empty, whatever the arguments.
		/// </summary>
		public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
		{
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
		}

		public override void CreateEntries(EntryCommand EntryCommand)
		{
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
		}

		/// <summary>
		/// Throws NullReferenceException if Entry is null.
		/// </summary>
		public override void CreateEntriesItems(Entry Entry, int vgNparc) { Entry.EntryItems.Clear(); }
	}
}
