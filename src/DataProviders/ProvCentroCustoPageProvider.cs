/*
 * Page provider for the cost-center form. The constructor attaches a
 * galvorix_TB_CENTRO_CUSTODataProvider to the main provider and registers this object as that
 * provider's PageProvider. The overrides then supply a fresh item for the main provider, reload
 * the inserted row by identity, and require a non-empty CC_NOME when validating. The process,
 * reverse-process and entry hooks only reset their collections to empty, so they add no side
 * processes or entries.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.Security.Cryptography;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace  PROJETO.DataProviders
{

	public class ProvCentroCustoPageProvider : GeneralProvider
	{


	public ProvCentroCustoPageProvider(IGeneralDataProvider Provider)
	{
			MainProvider = Provider;
			// The key name PK_TB_CENTRO_CUSTO given here is the same one GetTableIdentity later
			// passes to FindRecord.
			MainProvider.DataProvider = new galvorix_TB_CENTRO_CUSTODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_CENTRO_CUSTO", "ProvCentroCusto");
			MainProvider.DataProvider.PageProvider = this;
	}



	public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
	{
         // Providers are compared by reference. Only the main data provider gets a new empty item
         // bound to the main database; any other provider keeps its current Item.
         if (Provider == MainProvider.DataProvider)
        {
            return new galvorix_TB_CENTRO_CUSTOItem(MainProvider.DatabaseName);
        }

		return Provider.Item;
	}

	public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
	{
		return "";
	}

	public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
	{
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
        // Looks up the record by PK_TB_CENTRO_CUSTO, using the identity value the DAO reports for
        // CC_ID on the main table as the key.
        MainProvider.DataProvider.FindRecord("PK_TB_CENTRO_CUSTO", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "CC_ID"));
    }

    public override string CreateProcessBeforeInsert(string FieldName)
    {
        return "";
    }

	public override void CreateProcess(int Pos)
	{
		CreateProcess("", true, Pos);
	}

	public void ExecuteSingleProcess(string ProcessName)
	{
		// CreateProcess leaves Process as a new empty map, so the Count check decides whether
		// ExecuteProcess is reached at all.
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
		// Any earlier map is discarded, so each call starts with no registered processes.
		Process = new Dictionary<string, Process>();
		Process.Clear();
	}

	public override void CreateReverseProcess(int Pos, string SituationProcess)
	{
		ReverseProcess = new Dictionary<string, Process>();
		ReverseProcess.Clear();
	}

	public override void CreateEntries(EntryCommand EntryCommand)
	{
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

	public override bool Validate(GeneralDataProviderItem ProviderItem)
	{
		bool _Valid = false;
		// Any exception from reading the alias variable or from the check counts as a failed check
		// rather than propagating.
		try
		{
			_Valid = ServerValidation.CheckNotEmpty(AliasVariables["CC_NOMEField"]);
		}
		catch (Exception)
		{
			_Valid = false;
		}
        if (_Valid == false)
        {
            ProviderItem.Errors.Add("ServerValidationError:txtDescricao=Label14", "CC_NOME não pode ser vazio!");
        }

		// The result covers every error on the item, not just this check, so errors added earlier
		// also make validation fail.
		return ProviderItem.Errors.Count == 0;
	}

	}
}
