/*
 * Backs a grid over TB_PARAM_OFERTA_MISSAO in database galvorix for a
 * prvdestinoofertamissoesPageProvider page, with six columns. The constructor creates a provider
 * named Grid_OFERTA_MISSAO with key PK_TB_PARAM_OFERTA_MISSAO and makes this object its main
 * provider and page provider. CreateProcess runs InitializeAlias on the current item, copying each
 * column into a field and into AliasVariables. GetTableIdentity finds the row again by the
 * identity value the DAO reports for IDFERTAMISSAO.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PROJETO.DataProviders
{
	public class Grid_OFERTA_MISSAOGridDataProvider : GeneralGridProvider
	{
		public long IDFERTAMISSAOField;
		public string OFERTA_DESTINOField;
		public double PERC_DESTINOField;
		public long CAT_IDField;
		public string CAT_NOMEField;
		public long GC_IDField;

		private galvorix_TB_PARAM_OFERTA_MISSAODataProvider _DataProvider;
		public prvdestinoofertamissoesPageProvider ParentPageProvider;

		public override int GetMaxProcessLanc() { return 1; }

		public override GeneralDataProvider DataProvider
		{
			get { return _DataProvider; }
			// Any provider that is not a galvorix_TB_PARAM_OFERTA_MISSAODataProvider is stored as
			// null.
			set { _DataProvider = value as galvorix_TB_PARAM_OFERTA_MISSAODataProvider; }
		}

		public override string TableName { get { return "TB_PARAM_OFERTA_MISSAO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35699"; } }

		public override void SetOldParameters(GeneralDataProviderItem Item) { }

		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}

		public Grid_OFERTA_MISSAOGridDataProvider(prvdestinoofertamissoesPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			// The key name is the one GetTableIdentity searches, and the final name is the one
			// GetDataProviderItem checks.
			DataProvider = new galvorix_TB_PARAM_OFERTA_MISSAODataProvider(this, TableName, DatabaseName, "PK_TB_PARAM_OFERTA_MISSAO", "Grid_OFERTA_MISSAO");
			MainProvider = this;
			// MainProvider was set on the line above, which this line needs.
			MainProvider.DataProvider.PageProvider = this;
		}

		public galvorix_TB_PARAM_OFERTA_MISSAOItem GetDataProviderItem() { return GetDataProviderItem(MainProvider.DataProvider) as galvorix_TB_PARAM_OFERTA_MISSAOItem; }

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Only an exact, case-sensitive name match creates an item; any other name yields
			// null.
			if (Provider.Name == "Grid_OFERTA_MISSAO")
				return new galvorix_TB_PARAM_OFERTA_MISSAOItem(DatabaseName);
			return null;
		}

		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			// Throws InvalidCastException for a parent of any other type.
			ParentPageProvider = (prvdestinoofertamissoesPageProvider)ParentProvider;
		}

		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// Created on first use and then reused, so the six keys are overwritten on later
			// calls.
			if (AliasVariables == null)
				AliasVariables = new Dictionary<string, object>();
			// Null becomes 0. Text that is not an integer throws FormatException, and the columns
			// after it keep the old row's values.
			IDFERTAMISSAOField = Convert.ToInt64(Item["IDFERTAMISSAO"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("IDFERTAMISSAOField")) AliasVariables["IDFERTAMISSAOField"] = IDFERTAMISSAOField; else AliasVariables.Add("IDFERTAMISSAOField", IDFERTAMISSAOField);
			OFERTA_DESTINOField = Convert.ToString(Item["OFERTA_DESTINO"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("OFERTA_DESTINOField")) AliasVariables["OFERTA_DESTINOField"] = OFERTA_DESTINOField; else AliasVariables.Add("OFERTA_DESTINOField", OFERTA_DESTINOField);
			PERC_DESTINOField = Convert.ToDouble(Item["PERC_DESTINO"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("PERC_DESTINOField")) AliasVariables["PERC_DESTINOField"] = PERC_DESTINOField; else AliasVariables.Add("PERC_DESTINOField", PERC_DESTINOField);
			CAT_IDField = Convert.ToInt64(Item["CAT_ID"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CAT_IDField")) AliasVariables["CAT_IDField"] = CAT_IDField; else AliasVariables.Add("CAT_IDField", CAT_IDField);
			CAT_NOMEField = Convert.ToString(Item["CAT_NOME"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CAT_NOMEField")) AliasVariables["CAT_NOMEField"] = CAT_NOMEField; else AliasVariables.Add("CAT_NOMEField", CAT_NOMEField);
			GC_IDField = Convert.ToInt64(Item["GC_ID"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("GC_IDField")) AliasVariables["GC_IDField"] = GC_IDField; else AliasVariables.Add("GC_IDField", GC_IDField);
			// Runs after all six aliases hold the new row.
			FillAuxiliarTables();
		}

		public override void GetTableIdentity()
		{
			// Asks the DAO for the identity of column IDFERTAMISSAO in this grid's table and
			// searches PK_TB_PARAM_OFERTA_MISSAO with that one value.
			MainProvider.DataProvider.FindRecord("PK_TB_PARAM_OFERTA_MISSAO", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "IDFERTAMISSAO"));
		}

		public override string CreateProcessBeforeInsert(string FieldName) { return ""; }

		public override void CreateProcess(int Pos) { CreateProcess("", true, Pos); }

		public void CreateProcess(string ProcessName, bool AllProcess) { CreateProcess(ProcessName, AllProcess, -1); }

		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			Process = new Dictionary<string, Process>();
			Process.Clear();
			// The current item must already be set, because every column is read from it.
			InitializeAlias(MainProvider.DataProvider.Item);
		}

		public override void CreateReverseProcess(int Pos, string SituationProcess) { CreateReverseProcess("", true, Pos, SituationProcess); }

		public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
		{
			// Always ends with an empty ReverseProcess.
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
		}

		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// Always ends with an empty Entries dictionary.
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
		}

		/// <summary>
		/// Clears the given entry's items. A null Entry throws NullReferenceException.
		/// </summary>
		public override void CreateEntriesItems(Entry Entry, int vgNparc) { Entry.EntryItems.Clear(); }
	}
}
