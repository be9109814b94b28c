/*
 * Grid provider over the TB_CORRENTISTA table of the galvorix database on form 33270, owned by a
 * ProvListaCorrentistaPageProvider page. It acts as its own main provider around a
 * galvorix_TB_CORRENTISTADataProvider keyed by PK_TB_CORRENTISTA and named
 * "listacorrentista_Grid1". InitializeAlias copies twelve columns of the current row into typed
 * fields and AliasVariables, and CreateProcess calls it on the current item. GetTableIdentity
 * finds a freshly inserted row through its COR_ID identity. The process and entry builders leave
 * their collections empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PROJETO.DataProviders
{
	public class listacorrentista_Grid1GridDataProvider : GeneralGridProvider
	{
		/// <summary>
		/// Typed copies of the current row, refreshed by InitializeAlias and mirrored in
		/// AliasVariables under their own names; for example, the COR_EMAIL value goes under
		/// "COR_EMAILField".
		/// </summary>
		public long COR_IDField;
		public string COR_NOMEField;
		public string COR_TIPO_DOCField;
		public string COR_NUM_DOCField;
		public DateTime COR_NASCIMENTOField;
		public string COR_ENDERECOField;
		public string COR_BAIRROField;
		public string COR_CIDADEField;
		public string COR_EMAILField;
		public string COR_TIPOField;
		public string COR_TELEFONEField;
		public long CC_IDField;

		/// <summary>
		/// Holds only a galvorix_TB_CORRENTISTADataProvider. The setter casts with as, so a
		/// provider of any other type is stored as null.
		/// </summary>
		private galvorix_TB_CORRENTISTADataProvider _DataProvider;
		public ProvListaCorrentistaPageProvider ParentPageProvider;

		public override int GetMaxProcessLanc() { return 1; }

		public override GeneralDataProvider DataProvider
		{
			get { return _DataProvider; }
			set { _DataProvider = value as galvorix_TB_CORRENTISTADataProvider; }
		}

		public override string TableName { get { return "TB_CORRENTISTA"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "33270"; } }

		public override void SetOldParameters(GeneralDataProviderItem Item) { }

		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}

		public listacorrentista_Grid1GridDataProvider(ProvListaCorrentistaPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			// The name "listacorrentista_Grid1" must match the check in GetDataProviderItem, which
			// hands out items only for that name.
			DataProvider = new galvorix_TB_CORRENTISTADataProvider(this, TableName, DatabaseName, "PK_TB_CORRENTISTA", "listacorrentista_Grid1");
			// The grid is its own main provider, so MainProvider.DataProvider is the provider just
			// built.
			MainProvider = this;
			MainProvider.DataProvider.PageProvider = this;
		}

		/// <summary>
		/// Typed shortcut that returns null when the name check below fails.
		/// </summary>
		public galvorix_TB_CORRENTISTAItem GetDataProviderItem() { return GetDataProviderItem(MainProvider.DataProvider) as galvorix_TB_CORRENTISTAItem; }

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			if (Provider.Name == "listacorrentista_Grid1")
				return new galvorix_TB_CORRENTISTAItem(DatabaseName);
			return null;
		}

		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			// Throws InvalidCastException for a parent of any other type.
			ParentPageProvider = (ProvListaCorrentistaPageProvider)ParentProvider;
		}

		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// Created on the first call; later calls overwrite the same keys.
			if (AliasVariables == null)
				AliasVariables = new Dictionary<string, object>();
			// A null value converts to 0; text is parsed with the current culture.
			COR_IDField = Convert.ToInt64(Item["COR_ID"].GetValue(), CultureInfo.CurrentCulture);
			// Update-or-add keeps repeated calls from throwing on keys that already exist.
			if (AliasVariables.ContainsKey("COR_IDField")) AliasVariables["COR_IDField"] = COR_IDField; else AliasVariables.Add("COR_IDField", COR_IDField);
			// Convert.ToString returns an empty string for null.
			COR_NOMEField = Convert.ToString(Item["COR_NOME"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("COR_NOMEField")) AliasVariables["COR_NOMEField"] = COR_NOMEField; else AliasVariables.Add("COR_NOMEField", COR_NOMEField);
			COR_TIPO_DOCField = Convert.ToString(Item["COR_TIPO_DOC"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("COR_TIPO_DOCField")) AliasVariables["COR_TIPO_DOCField"] = COR_TIPO_DOCField; else AliasVariables.Add("COR_TIPO_DOCField", COR_TIPO_DOCField);
			COR_NUM_DOCField = Convert.ToString(Item["COR_NUM_DOC"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("COR_NUM_DOCField")) AliasVariables["COR_NUM_DOCField"] = COR_NUM_DOCField; else AliasVariables.Add("COR_NUM_DOCField", COR_NUM_DOCField);
			// A null value becomes DateTime.MinValue; text is parsed with the current culture's
			// date format.
			COR_NASCIMENTOField = Convert.ToDateTime(Item["COR_NASCIMENTO"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("COR_NASCIMENTOField")) AliasVariables["COR_NASCIMENTOField"] = COR_NASCIMENTOField; else AliasVariables.Add("COR_NASCIMENTOField", COR_NASCIMENTOField);
			COR_ENDERECOField = Convert.ToString(Item["COR_ENDERECO"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("COR_ENDERECOField")) AliasVariables["COR_ENDERECOField"] = COR_ENDERECOField; else AliasVariables.Add("COR_ENDERECOField", COR_ENDERECOField);
			COR_BAIRROField = Convert.ToString(Item["COR_BAIRRO"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("COR_BAIRROField")) AliasVariables["COR_BAIRROField"] = COR_BAIRROField; else AliasVariables.Add("COR_BAIRROField", COR_BAIRROField);
			COR_CIDADEField = Convert.ToString(Item["COR_CIDADE"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("COR_CIDADEField")) AliasVariables["COR_CIDADEField"] = COR_CIDADEField; else AliasVariables.Add("COR_CIDADEField", COR_CIDADEField);
			COR_EMAILField = Convert.ToString(Item["COR_EMAIL"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("COR_EMAILField")) AliasVariables["COR_EMAILField"] = COR_EMAILField; else AliasVariables.Add("COR_EMAILField", COR_EMAILField);
			COR_TIPOField = Convert.ToString(Item["COR_TIPO"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("COR_TIPOField")) AliasVariables["COR_TIPOField"] = COR_TIPOField; else AliasVariables.Add("COR_TIPOField", COR_TIPOField);
			COR_TELEFONEField = Convert.ToString(Item["COR_TELEFONE"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("COR_TELEFONEField")) AliasVariables["COR_TELEFONEField"] = COR_TELEFONEField; else AliasVariables.Add("COR_TELEFONEField", COR_TELEFONEField);
			CC_IDField = Convert.ToInt64(Item["CC_ID"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CC_IDField")) AliasVariables["CC_IDField"] = CC_IDField; else AliasVariables.Add("CC_IDField", CC_IDField);
			FillAuxiliarTables();
		}

		public override void GetTableIdentity()
		{
			// After an insert, the DAO's identity value for COR_ID on this table is used to find
			// the new row through PK_TB_CORRENTISTA.
			MainProvider.DataProvider.FindRecord("PK_TB_CORRENTISTA", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "COR_ID"));
		}

		public override string CreateProcessBeforeInsert(string FieldName) { return ""; }

		/// <summary>
		/// Delegates with an empty process name and AllProcess set to true.
		/// </summary>
		public override void CreateProcess(int Pos) { CreateProcess("", true, Pos); }

		public void CreateProcess(string ProcessName, bool AllProcess) { CreateProcess(ProcessName, AllProcess, -1); }

		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			Process = new Dictionary<string, Process>();
			Process.Clear();
			// Process stays empty; the call only refreshes aliases from the current item, which
			// must not be null.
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
		/// Any entry items are cleared and none are added.
		/// </summary>
		public override void CreateEntriesItems(Entry Entry, int vgNparc) { Entry.EntryItems.Clear(); }
	}
}
