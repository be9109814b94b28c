/*
 * Backs a grid over the supervisao table of database galvorix for a PrvCoordenacaoPageProvider
 * page. The constructor builds a typed data provider named CoordenacaoGrid1 with key PK_supervisao
 * and registers this object as its main provider and page provider. CreateProcess resets the
 * process table and runs InitializeAlias on the current item, which copies nine columns into typed
 * fields and into AliasVariables before FillAuxiliarTables runs. GetTableIdentity finds the
 * current row again through PK_supervisao using three of those columns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PROJETO.DataProviders
{
	public class CoordenacaoGrid1GridDataProvider : GeneralGridProvider
	{
		/// <summary>
		/// Typed mirrors of the current row, overwritten on each InitializeAlias call.
		/// </summary>
		public long SupervisaoField;
		public string Supervisao_NomeField;
		public DateTime CriadoEmField;
		public string CriadoPorField;
		public DateTime AtualizadoEmField;
		public string AtualizadoPorField;
		public long CoordenacaoField;
		public long DistritoField;
		public bool StatusField;

		private galvorix_supervisaoDataProvider _DataProvider;
		public PrvCoordenacaoPageProvider ParentPageProvider;

		public override int GetMaxProcessLanc() { return 2; }

		public override GeneralDataProvider DataProvider
		{
			get { return _DataProvider; }
			// The as cast leaves the field null if the assigned provider is not a
			// galvorix_supervisaoDataProvider.
			set { _DataProvider = value as galvorix_supervisaoDataProvider; }
		}

		public override string TableName { get { return "supervisao"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "34952"; } }

		public override void SetOldParameters(GeneralDataProviderItem Item) { }

		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}

		public CoordenacaoGrid1GridDataProvider(PrvCoordenacaoPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			// PK_supervisao is the key that GetTableIdentity searches by. The final name must
			// equal the string tested in GetDataProviderItem.
			DataProvider = new galvorix_supervisaoDataProvider(this, TableName, DatabaseName, "PK_supervisao", "CoordenacaoGrid1");
			MainProvider = this;
			// Works only because MainProvider was assigned on the line above.
			MainProvider.DataProvider.PageProvider = this;
		}

		public galvorix_supervisaoItem GetDataProviderItem() { return GetDataProviderItem(MainProvider.DataProvider) as galvorix_supervisaoItem; }

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Any other provider name gets null, and the parameterless overload passes that null
			// on.
			if (Provider.Name == "CoordenacaoGrid1")
				return new galvorix_supervisaoItem(DatabaseName);
			return null;
		}

		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			// Throws InvalidCastException for any parent that is not a PrvCoordenacaoPageProvider.
			ParentPageProvider = (PrvCoordenacaoPageProvider)ParentProvider;
		}

		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// Created once, then reused; later calls update the same keys in place.
			if (AliasVariables == null)
				AliasVariables = new Dictionary<string, object>();
			SupervisaoField = Convert.ToInt64(Item["Supervisao"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("SupervisaoField")) AliasVariables["SupervisaoField"] = SupervisaoField; else AliasVariables.Add("SupervisaoField", SupervisaoField);
			Supervisao_NomeField = Convert.ToString(Item["Supervisao_Nome"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("Supervisao_NomeField")) AliasVariables["Supervisao_NomeField"] = Supervisao_NomeField; else AliasVariables.Add("Supervisao_NomeField", Supervisao_NomeField);
			// A null value becomes DateTime.MinValue. Text is parsed with the current culture's
			// date format.
			CriadoEmField = Convert.ToDateTime(Item["CriadoEm"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CriadoEmField")) AliasVariables["CriadoEmField"] = CriadoEmField; else AliasVariables.Add("CriadoEmField", CriadoEmField);
			CriadoPorField = Convert.ToString(Item["CriadoPor"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CriadoPorField")) AliasVariables["CriadoPorField"] = CriadoPorField; else AliasVariables.Add("CriadoPorField", CriadoPorField);
			AtualizadoEmField = Convert.ToDateTime(Item["AtualizadoEm"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("AtualizadoEmField")) AliasVariables["AtualizadoEmField"] = AtualizadoEmField; else AliasVariables.Add("AtualizadoEmField", AtualizadoEmField);
			AtualizadoPorField = Convert.ToString(Item["AtualizadoPor"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("AtualizadoPorField")) AliasVariables["AtualizadoPorField"] = AtualizadoPorField; else AliasVariables.Add("AtualizadoPorField", AtualizadoPorField);
			CoordenacaoField = Convert.ToInt64(Item["Coordenacao"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CoordenacaoField")) AliasVariables["CoordenacaoField"] = CoordenacaoField; else AliasVariables.Add("CoordenacaoField", CoordenacaoField);
			DistritoField = Convert.ToInt64(Item["Distrito"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("DistritoField")) AliasVariables["DistritoField"] = DistritoField; else AliasVariables.Add("DistritoField", DistritoField);
			// For text, Convert.ToBoolean accepts only "true" or "false" in any letter case, and
			// something like "S" throws FormatException. For a number, 0 gives false and any other
			// value gives true.
			StatusField = Convert.ToBoolean(Item["Status"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("StatusField")) AliasVariables["StatusField"] = StatusField; else AliasVariables.Add("StatusField", StatusField);
			FillAuxiliarTables();
		}

		public override void GetTableIdentity()
		{
			// Looks the current row up again by three formatted values from
			// MainProvider.DataProvider.Item, in the order Supervisao, Coordenacao, Distrito. That
			// item has to hold the row before this runs.
			MainProvider.DataProvider.FindRecord("PK_supervisao", false, MainProvider.DataProvider.Item["Supervisao"].GetFormattedValue(), MainProvider.DataProvider.Item["Coordenacao"].GetFormattedValue(), MainProvider.DataProvider.Item["Distrito"].GetFormattedValue());
		}

		public override string CreateProcessBeforeInsert(string FieldName) { return ""; }

		public override void CreateProcess(int Pos) { CreateProcess("", true, Pos); }

		public void CreateProcess(string ProcessName, bool AllProcess) { CreateProcess(ProcessName, AllProcess, -1); }

		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			Process = new Dictionary<string, Process>();
			Process.Clear();
			// Fields and aliases are refreshed after the new empty process table is in place.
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

		/// <summary>
		/// Clears the entry's item list and adds nothing back.
		/// </summary>
		public override void CreateEntriesItems(Entry Entry, int vgNparc) { Entry.EntryItems.Clear(); }
	}
}
