/*
 * Backs a settings form whose main provider edits a TB_PARAMETRO record, and feeds its five combo
 * boxes from lookup providers. Those are one account list and one cost-center list from galvorix,
 * plus three category lists read from CONS_CATEGORIA in bradaTor. Every per-provider method
 * dispatches by comparing the incoming provider reference with these fields, so any other provider
 * falls to a default branch. FillCombo loads up to 100 rows into a RadComboBox, GetComboItem
 * fetches the single row for a stored key, and GetItemText and GetItemValue turn a row into
 * display text and key. The category lists add a fixed restriction before querying.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.Security.Cryptography;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace  PROJETO.DataProviders
{

	public class ProvConfiguracaoPageProvider : GeneralProvider
	{


		/// <summary>
		/// One lookup provider per combo. The three CONS_CATEGORIA providers share table and item
		/// shape; CBCategoriaDefaultProvider gets a different fixed filter from ComboBox3Provider
		/// and ComboBox4Provider, which share one.
		/// </summary>
		public galvorix_CONS_CATEGORIADataProvider CBCategoriaDefaultProvider;
		public galvorix_TB_CONTADataProvider ComboBox1Provider;
		public galvorix_TB_CENTRO_CUSTODataProvider ComboBox2Provider;
		public galvorix_CONS_CATEGORIADataProvider ComboBox3Provider;
		public galvorix_CONS_CATEGORIADataProvider ComboBox4Provider;

	public ProvConfiguracaoPageProvider(IGeneralDataProvider Provider)
	{
			MainProvider = Provider;
			// The main provider gets an empty key name, so GetTableIdentity passes PK_TB_PARAMETRO
			// to FindRecord explicitly.
			MainProvider.DataProvider = new galvorix_TB_PARAMETRODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "", "ProvConfiguracao");
			MainProvider.DataProvider.PageProvider = this;
			// Each lookup provider gets its own alias string, is pointed back to this page
			// provider, and subscribes the shared GeneralCreatingParameters handler.
			CBCategoriaDefaultProvider = new galvorix_CONS_CATEGORIADataProvider(MainProvider, "CONS_CATEGORIA", "bradaTor", "", "ProvConfiguracao_CBCategoriaDefaultProviderAlias");
			CBCategoriaDefaultProvider.PageProvider = this;
			CBCategoriaDefaultProvider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
			ComboBox1Provider = new galvorix_TB_CONTADataProvider(MainProvider, "TB_CONTA", "galvorix", "", "ProvConfiguracao_ComboBox1ProviderAlias");
			ComboBox1Provider.PageProvider = this;
			ComboBox1Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
			ComboBox2Provider = new galvorix_TB_CENTRO_CUSTODataProvider(MainProvider, "TB_CENTRO_CUSTO", "galvorix", "", "ProvConfiguracao_ComboBox2ProviderAlias");
			ComboBox2Provider.PageProvider = this;
			ComboBox2Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
			ComboBox3Provider = new galvorix_CONS_CATEGORIADataProvider(MainProvider, "CONS_CATEGORIA", "bradaTor", "", "ProvConfiguracao_ComboBox3ProviderAlias");
			ComboBox3Provider.PageProvider = this;
			ComboBox3Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
			ComboBox4Provider = new galvorix_CONS_CATEGORIADataProvider(MainProvider, "CONS_CATEGORIA", "bradaTor", "", "ProvConfiguracao_ComboBox4ProviderAlias");
			ComboBox4Provider.PageProvider = this;
			ComboBox4Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
	}



	public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
	{
        // Reference equality picks the item type. The column names passed are the ones GetItemText
        // and GetItemValue later read, for example CAT_NOME, GC_NOME and CAT_ID for the category
        // lists.
        if (Provider == MainProvider.DataProvider)
        {
            return new galvorix_TB_PARAMETROItem(MainProvider.DatabaseName);
        }

            else if (Provider == CBCategoriaDefaultProvider)
            {
                return new galvorix_CONS_CATEGORIAItem(Provider.DataBaseName, "CAT_NOME", "GC_NOME", "CAT_ID");
            }
            else if (Provider == ComboBox1Provider)
            {
                return new galvorix_TB_CONTAItem(Provider.DataBaseName, "CT_ID", "CT_NOME");
            }
            else if (Provider == ComboBox2Provider)
            {
                return new galvorix_TB_CENTRO_CUSTOItem(Provider.DataBaseName, "CC_ID", "CC_NOME");
            }
            else if (Provider == ComboBox3Provider)
            {
                return new galvorix_CONS_CATEGORIAItem(Provider.DataBaseName, "CAT_NOME", "GC_NOME", "CAT_ID");
            }
            else if (Provider == ComboBox4Provider)
            {
                return new galvorix_CONS_CATEGORIAItem(Provider.DataBaseName, "CAT_NOME", "GC_NOME", "CAT_ID");
            }
            // Providers not created in the constructor keep their own current Item.
            return Provider.Item;
	}

	public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
	{
            // Display text is the two columns joined by a hyphen, and only when both are non-null;
            // for example, CT_ID 12 and CT_NOME Main give "12-Main". If either column is null the
            // checks fall through and an empty string is returned.
            if (Provider == CBCategoriaDefaultProvider)
            {
                if (Item["CAT_NOME"].GetValue() != null && Item["GC_NOME"].GetValue() != null)
                {
                    return Item["CAT_NOME"].GetValue().ToString() + "-" + Item["GC_NOME"].GetValue().ToString();
                }
            }
            if (Provider == ComboBox1Provider)
            {
                if (Item["CT_ID"].GetValue() != null && Item["CT_NOME"].GetValue() != null)
                {
                    return Item["CT_ID"].GetValue().ToString() + "-" + Item["CT_NOME"].GetValue().ToString();
                }
            }
            if (Provider == ComboBox2Provider)
            {
                if (Item["CC_ID"].GetValue() != null && Item["CC_NOME"].GetValue() != null)
                {
                    return Item["CC_ID"].GetValue().ToString() + "-" + Item["CC_NOME"].GetValue().ToString();
                }
            }
            if (Provider == ComboBox3Provider)
            {
                if (Item["CAT_NOME"].GetValue() != null && Item["GC_NOME"].GetValue() != null)
                {
                    return Item["CAT_NOME"].GetValue().ToString() + "-" + Item["GC_NOME"].GetValue().ToString();
                }
            }
            if (Provider == ComboBox4Provider)
            {
                if (Item["CAT_NOME"].GetValue() != null && Item["GC_NOME"].GetValue() != null)
                {
                    return Item["CAT_NOME"].GetValue().ToString() + "-" + Item["GC_NOME"].GetValue().ToString();
                }
            }
            return "";
	}

	public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
	{
            // Returns the raw key column when it has a value. A listed combo with a null key
            // returns an empty string, while a provider not listed here returns null.
            if (Provider == CBCategoriaDefaultProvider)
            {
                if (Item["CAT_ID"].GetValue() != null)
                {
                    return Item["CAT_ID"].GetValue();
                }
                return "";
            }
            else if (Provider == ComboBox1Provider)
            {
                if (Item["CT_ID"].GetValue() != null)
                {
                    return Item["CT_ID"].GetValue();
                }
                return "";
            }
            else if (Provider == ComboBox2Provider)
            {
                if (Item["CC_ID"].GetValue() != null)
                {
                    return Item["CC_ID"].GetValue();
                }
                return "";
            }
            else if (Provider == ComboBox3Provider)
            {
                if (Item["CAT_ID"].GetValue() != null)
                {
                    return Item["CAT_ID"].GetValue();
                }
                return "";
            }
            else if (Provider == ComboBox4Provider)
            {
                if (Item["CAT_ID"].GetValue() != null)
                {
                    return Item["CAT_ID"].GetValue();
                }
                return "";
            }
            return null;
	}

	public override void FillAuxiliarTables()
	{
	}



    public override int GetMaxProcessLanc()
    {
        return 1;
    }

    public override void GetTableIdentity()
    {
        // Looks up the parameters row by PK_TB_PARAMETRO, using the formatted value of the current
        // item's CC_SAIDA_CONTRIBUICAOMM field as the key.
        MainProvider.DataProvider.FindRecord("PK_TB_PARAMETRO", false, MainProvider.DataProvider.Item["CC_SAIDA_CONTRIBUICAOMM"].GetFormattedValue());
    }

    public override string CreateProcessBeforeInsert(string FieldName)
    {
        // When an insert asks for PAR_CAT_TRANSF, the value is a long 1 rendered as an SQL literal
        // by the DAO; every other field gets an empty string.
        if (FieldName == "PAR_CAT_TRANSF")
        {
            return MainProvider.DataProvider.Dao.ToSql(new LongField("", "1").GetFormattedValue(""), FieldType.LongField);
        }

        return "";
    }

	public override void CreateProcess(int Pos)
	{
		CreateProcess("", true, Pos);
	}

	public void ExecuteSingleProcess(string ProcessName)
	{
		// Process is rebuilt empty by the three-argument CreateProcess, and ExecuteProcess runs
		// only if the resulting list is non-empty.
		CreateProcess(ProcessName, false);
		List<Process> _ListOfProcess = new List<Process>(Process.Values);
		if (_ListOfProcess.Count > 0) DataProcessEntry.ExecuteProcess(_ListOfProcess, MainProvider.DataProvider.Dao);
	}

	public void CreateProcess(string ProcessName, bool AllProcess)
	{
		CreateProcess(ProcessName, AllProcess, - 1);
	}

	public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
	{
		Process = new Dictionary<string, Process>();
		Process.Clear();
	}

	public override void CreateReverseProcess(int Pos, string SituationProcess)
	{
		// A new empty map replaces any earlier reverse processes on every call.
		ReverseProcess = new Dictionary<string, Process>();
		ReverseProcess.Clear();
	}

	public override void CreateEntries(EntryCommand EntryCommand)
	{
		// Both command branches are empty, so Entries ends up empty for insert, update and delete
		// alike.
		Entries = new Dictionary<string, Entry>();
		Entries.Clear();
		if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
		{
		}
        else if (EntryCommand == EntryCommand.Delete)
        {
        }
	}

	public override void CreateEntriesItems(Entry Entry, int vgNparc)
	{
		Entry.EntryItems.Clear();
		string _EntryTitle = Entry.Title;

	}

	 public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
    {
        // A null or empty Value matches no branch and yields null. Any exception during a lookup
        // also yields null through the outer catch.
        try
        {
            DataAccessObject aDao = Provider.Dao;
            if (Provider == CBCategoriaDefaultProvider && Value != null && Value != "")
            {
                try
                {
                    // Sets a fixed filter on GC_ID and CAT_ID before searching by CAT_ID. If
                    // building the filter throws, the lookup still runs with whatever filter the
                    // provider already had.
                    Provider.FiltroAtual = "(" + Provider.Dao.PoeColAspas("GC_ID") + " = " + Provider.Dao.ToSql("8", FieldType.IntegerField) + " ) and " + Provider.Dao.PoeColAspas("CAT_ID") + " = "+Provider.Dao.ToSql("1", FieldType.IntegerField, true);
                }
                catch { }

                Dictionary<string, object> _Fields = new Dictionary<string, object>();
                _Fields.Add("CAT_ID", Value);
                Provider.FindRecord(_Fields);
                return Provider.Item;
            }
            else if (Provider == ComboBox1Provider && Value != null && Value != "")
            {
                // Account and cost-center lookups search by their id column with no extra filter.
                Dictionary<string, object> _Fields = new Dictionary<string, object>();
                _Fields.Add("CT_ID", Value);
                Provider.FindRecord(_Fields);
                return Provider.Item;
            }
            else if (Provider == ComboBox2Provider && Value != null && Value != "")
            {
                Dictionary<string, object> _Fields = new Dictionary<string, object>();
                _Fields.Add("CC_ID", Value);
                Provider.FindRecord(_Fields);
                return Provider.Item;
            }
            else if (Provider == ComboBox3Provider && Value != null && Value != "")
            {
                try
                {
                    // ComboBox3Provider and ComboBox4Provider share this fixed filter, which uses
                    // CAT_ID and GC_ID with different constants from the default-category filter.
                    Provider.FiltroAtual = "(" + Provider.Dao.PoeColAspas("CAT_ID") + " = " + Provider.Dao.ToSql("7", FieldType.IntegerField) + " ) and " + Provider.Dao.PoeColAspas("GC_ID") + " = "+Provider.Dao.ToSql("2", FieldType.IntegerField, true);
                }
                catch { }

                Dictionary<string, object> _Fields = new Dictionary<string, object>();
                _Fields.Add("CAT_ID", Value);
                Provider.FindRecord(_Fields);
                return Provider.Item;
            }
            else if (Provider == ComboBox4Provider && Value != null && Value != "")
            {
                try
                {
                    Provider.FiltroAtual = "(" + Provider.Dao.PoeColAspas("CAT_ID") + " = " + Provider.Dao.ToSql("7", FieldType.IntegerField) + " ) and " + Provider.Dao.PoeColAspas("GC_ID") + " = "+Provider.Dao.ToSql("2", FieldType.IntegerField, true);
                }
                catch { }

                Dictionary<string, object> _Fields = new Dictionary<string, object>();
                _Fields.Add("CAT_ID", Value);
                Provider.FindRecord(_Fields);
                return Provider.Item;
            }
        }
        catch { }

        return null;
    }

	/// <summary>
	/// Convenience overload that passes no client fields.
	/// </summary>
	public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
    {
        return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
    }

    public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
    {
        try
        {
            DataAccessObject aDao = Provider.Dao;
            int _RecordCount;

            // Each branch follows the same order. ResetParameters clears state left by earlier
            // calls, the optional typed filter is applied, then any fixed start filter, and only
            // then the query runs.
            if (Provider == CBCategoriaDefaultProvider)
            {
                Provider.ResetParameters();
                if (AllowFilter)
                {
                    // With AllowFilter set, the typed text without trailing spaces becomes the
                    // filter, matched against the listed FilterFields. A null TextFilter throws
                    // here, and the outer catch then returns false.
                    Provider.FiltroAtual = TextFilter.TrimEnd();
                    Provider.FilterFields = "CAT_NOME,GC_NOME";
                }
                try
                {
                    // StartFilter adds a fixed restriction on top of any typed text. An exception
                    // while building it is swallowed and the query still runs.
                    Provider.StartFilter = "(" + Provider.Dao.PoeColAspas("GC_ID") + " = " + Provider.Dao.ToSql("8", FieldType.IntegerField) + " ) and " + Provider.Dao.PoeColAspas("CAT_ID") +
                       " = " + Provider.Dao.ToSql("1", FieldType.IntegerField, true);
                }
                catch { }
                // Fetches at most 100 rows starting at row 0 and fills the combo with CAT_ID as
                // value and CAT_NOME and GC_NOME as text. The method reports whether the query
                // counted any rows, not the outcome of the fill.
                DataTable aTable = Provider.SelectItems(0, 100, out _RecordCount);
                bool _Result = Utility.FillComboBoxItems(ComboBox, 100, aTable, "CAT_ID", " CAT_NOME#-GC_NOME", false);
                return _RecordCount > 0;
            }
            else if (Provider == ComboBox1Provider)
            {
                Provider.ResetParameters();
                if (AllowFilter)
                {
                    Provider.FiltroAtual = TextFilter.TrimEnd();
                    Provider.FilterFields = "CT_ID,CT_NOME";
                }
                DataTable aTable = Provider.SelectItems(0, 100, out _RecordCount);
                // The text pattern lists CT_ID and CT_NOME, matching the hyphen-joined text that
                // GetItemText builds for this combo.
                bool _Result = Utility.FillComboBoxItems(ComboBox, 100, aTable, "CT_ID", " CT_ID#-CT_NOME", false);
                return _RecordCount > 0;
            }
            else if (Provider == ComboBox2Provider)
            {
                Provider.ResetParameters();
                if (AllowFilter)
                {
                    Provider.FiltroAtual = TextFilter.TrimEnd();
                    Provider.FilterFields = "CC_ID,CC_NOME";
                }
                DataTable aTable = Provider.SelectItems(0, 100, out _RecordCount);
                bool _Result = Utility.FillComboBoxItems(ComboBox, 100, aTable, "CC_ID", " CC_ID#-CC_NOME", false);
                return _RecordCount > 0;
            }
            else if (Provider == ComboBox3Provider)
            {
                Provider.ResetParameters();
                if (AllowFilter)
                {
                    Provider.FiltroAtual = TextFilter.TrimEnd();
                    Provider.FilterFields = "CAT_NOME,GC_NOME";
                }
                try
                {
                    Provider.StartFilter = "(" + Provider.Dao.PoeColAspas("CAT_ID") + " = " + Provider.Dao.ToSql("7", FieldType.IntegerField) + " ) and " + Provider.Dao.PoeColAspas("GC_ID") +
                       " = " + Provider.Dao.ToSql("2", FieldType.IntegerField, true);
                }
                catch { }
                DataTable aTable = Provider.SelectItems(0, 100, out _RecordCount);
                bool _Result = Utility.FillComboBoxItems(ComboBox, 100, aTable, "CAT_ID", " CAT_NOME#-GC_NOME", false);
                return _RecordCount > 0;
            }
            else if (Provider == ComboBox4Provider)
            {
                Provider.ResetParameters();
                if (AllowFilter)
                {
                    Provider.FiltroAtual = TextFilter.TrimEnd();
                    Provider.FilterFields = "CAT_NOME,GC_NOME";
                }
                try
                {
                    Provider.StartFilter = "(" + Provider.Dao.PoeColAspas("CAT_ID") + " = " + Provider.Dao.ToSql("7", FieldType.IntegerField) + " ) and " + Provider.Dao.PoeColAspas("GC_ID") +
                       " = " + Provider.Dao.ToSql("2", FieldType.IntegerField, true);
                }
                catch { }
                DataTable aTable = Provider.SelectItems(0, 100, out _RecordCount);
                bool _Result = Utility.FillComboBoxItems(ComboBox, 100, aTable, "CAT_ID", " CAT_NOME#-GC_NOME", false);
                return _RecordCount > 0;
            }
        }
        catch { }

        // An unknown provider and any exception both report false.
        return false;
    }

	public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
    {
            // The in-memory variant matches item text by case-insensitive substring via ToLower.
            // With an empty filter, or AllowFilter false, the whole list is passed; both paths
            // pass 15 as the item limit.
            if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
            {
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
            }
            else
            {
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
            }
    }

	public override bool Validate(GeneralDataProviderItem ProviderItem)
	{
		// No field checks are made here: the item is valid exactly when nothing has added errors
		// to it.
		return ProviderItem.Errors.Count == 0;
	}

	}
}
