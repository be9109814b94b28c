/*
 * Grid provider for the CONS_SALDO rows of the galvorix database on form 33243, owned by a
 * ProvPainelPageProvider page. It is its own main provider and wraps a
 * galvorix_CONS_SALDODataProvider named "SaldoGrid". InitializeAlias copies the current row's five
 * columns into typed fields and into AliasVariables, and CreateProcess calls it on the data
 * provider's current item. The process, reverse-process and entry builders leave their collections
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PROJETO.DataProviders
{
	public class SaldoGridGridDataProvider : GeneralGridProvider
	{
		/// <summary>
		/// Typed copies of the current row, refreshed by InitializeAlias. Each is also stored in
		/// AliasVariables under its own field name; for example, the SALDO value goes under
		/// "SALDOField".
		/// </summary>
		public string CT_NOMEField;
		public double PENDENTEField;
		public double SALDOField;
		public long anoReferenciaField;
		public long mesReferenciaField;

		private galvorix_CONS_SALDODataProvider _DataProvider;
		public ProvPainelPageProvider ParentPageProvider;

		public override int GetMaxProcessLanc() { return 4; }

		public override GeneralDataProvider DataProvider
		{
			get { return _DataProvider; }
			// The setter casts with as, so a provider of any other type is stored as null.
			set { _DataProvider = value as galvorix_CONS_SALDODataProvider; }
		}

		public override string TableName { get { return "CONS_SALDO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "33243"; } }

		public override void SetOldParameters(GeneralDataProviderItem Item) { }

		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}

		public SaldoGridGridDataProvider(ProvPainelPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			// No index name is given. The name "SaldoGrid" is what GetDataProviderItem matches
			// before handing out new items.
			DataProvider = new galvorix_CONS_SALDODataProvider(this, TableName, DatabaseName, "", "SaldoGrid");
			MainProvider = this;
			MainProvider.DataProvider.PageProvider = this;
		}

		/// <summary>
		/// Returns null when the main provider's name is not "SaldoGrid".
		/// </summary>
		public galvorix_CONS_SALDOItem GetDataProviderItem() { return GetDataProviderItem(MainProvider.DataProvider) as galvorix_CONS_SALDOItem; }

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			if (Provider.Name == "SaldoGrid")
				return new galvorix_CONS_SALDOItem(DatabaseName);
			return null;
		}

		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			// Throws InvalidCastException if the new parent is not a ProvPainelPageProvider.
			ParentPageProvider = (ProvPainelPageProvider)ParentProvider;
		}

		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// The alias dictionary is created on the first call and reused afterwards.
			if (AliasVariables == null)
				AliasVariables = new Dictionary<string, object>();
			// Convert.ToString turns a null value into an empty string.
			CT_NOMEField = Convert.ToString(Item["CT_NOME"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CT_NOMEField")) AliasVariables["CT_NOMEField"] = CT_NOMEField; else AliasVariables.Add("CT_NOMEField", CT_NOMEField);
			// A null value converts to 0. Text is parsed with the current culture; for example,
			// "1,5" becomes 1.5 where the comma is the decimal separator.
			PENDENTEField = Convert.ToDouble(Item["PENDENTE"].GetValue(), CultureInfo.CurrentCulture);
			// Updates the key when it is present and adds it otherwise, so repeated calls never
			// hit a duplicate-key error.
			if (AliasVariables.ContainsKey("PENDENTEField")) AliasVariables["PENDENTEField"] = PENDENTEField; else AliasVariables.Add("PENDENTEField", PENDENTEField);
			SALDOField = Convert.ToDouble(Item["SALDO"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("SALDOField")) AliasVariables["SALDOField"] = SALDOField; else AliasVariables.Add("SALDOField", SALDOField);
			anoReferenciaField = Convert.ToInt64(Item["anoReferencia"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("anoReferenciaField")) AliasVariables["anoReferenciaField"] = anoReferenciaField; else AliasVariables.Add("anoReferenciaField", anoReferenciaField);
			mesReferenciaField = Convert.ToInt64(Item["mesReferencia"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("mesReferenciaField")) AliasVariables["mesReferenciaField"] = mesReferenciaField; else AliasVariables.Add("mesReferenciaField", mesReferenciaField);
			FillAuxiliarTables();
		}

		public override void GetTableIdentity() { }

		public override string CreateProcessBeforeInsert(string FieldName) { return ""; }

		public override void CreateProcess(int Pos) { CreateProcess("", true, Pos); }

		public void CreateProcess(string ProcessName, bool AllProcess) { CreateProcess(ProcessName, AllProcess, -1); }

		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			Process = new Dictionary<string, Process>();
			Process.Clear();
			// Needs a current item: if Item is null, reading its columns throws
			// NullReferenceException.
			InitializeAlias(MainProvider.DataProvider.Item);
		}

		public override void CreateReverseProcess(int Pos, string SituationProcess) { CreateReverseProcess("", true, Pos, SituationProcess); }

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

		public override void CreateEntriesItems(Entry Entry, int vgNparc) { Entry.EntryItems.Clear(); }
	}
}
