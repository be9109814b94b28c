/*
 * Grid-side data provider for the celulas table on the Supervisao page, built on the same pattern
 * as the lideranca grid provider. A galvorix_celulasDataProvider is owned by this object, fresh
 * items go to the provider named "SupervisaoPage_Grid1", and CreateProcess resets Process and then
 * runs InitializeAlias. Its identity lookup differs: it re-finds the row by a four-part key taken
 * from the current item.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web;
using PROJETO;
using COMPONENTS.Data;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
	#region SupervisaoPage_Grid1GridDataProvider

public class SupervisaoPage_Grid1GridDataProvider : GeneralGridProvider
{
    #region Function
    public override int GetMaxProcessLanc()
    {
        return 4;
    }
    #endregion Function
	/// <summary>
	/// The as-cast in the setter stores null for any provider that is not a
	/// galvorix_celulasDataProvider.
	/// </summary>
	private galvorix_celulasDataProvider _DataProvider;
	public override GeneralDataProvider DataProvider
	{
		get { return _DataProvider; }
		set { _DataProvider = value as galvorix_celulasDataProvider; }
	}
	public override string TableName { get { return "celulas"; } }
	public override string DatabaseName { get { return "galvorix"; } }
	public override string FormID { get { return "34958"; } }

    #region SetItemParameters
    public override void SetOldParameters(GeneralDataProviderItem Item)
    {

    }
     #endregion
    #region Validate
    public override Boolean Validate(GeneralDataProviderItem ProviderItem)
    {
        return ProviderItem.Errors.Count == 0;
    }
    #endregion
	public PrvSupervisaoPageProvider ParentPageProvider;
	
    public  SupervisaoPage_Grid1GridDataProvider(PrvSupervisaoPageProvider ParentProvider)
    {
			ParentPageProvider = ParentProvider;
			// The name literal must stay equal to the one GetDataProviderItem tests, or the main
			// provider gets null items.
			DataProvider = new galvorix_celulasDataProvider(this, TableName, DatabaseName,"PK_celulas","SupervisaoPage_Grid1");
			MainProvider = this;
			// Reaches the data provider through MainProvider, so it has to follow the assignment
			// above.
			MainProvider.DataProvider.PageProvider = this;
    }
	public new galvorix_celulasItem GetDataProviderItem()
	{
		return (GetDataProviderItem(MainProvider.DataProvider)) as galvorix_celulasItem;
	}
	public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
	{
		if (Provider.Name == "SupervisaoPage_Grid1")
			return new galvorix_celulasItem(DatabaseName);		
		return null;
	}
    #region Get
    public override void GetTableIdentity()
	{
		// No identity column is read. The record is re-found through PK_celulas using the
		// formatted Celula, Supervisao, Distrito and Coordenacao values of the current item,
		// passed in that order.
		MainProvider.DataProvider.FindRecord("PK_celulas", false, MainProvider.DataProvider.Item["Celula"].GetFormattedValue(), MainProvider.DataProvider.Item["Supervisao"].GetFormattedValue(), MainProvider.DataProvider.Item["Distrito"].GetFormattedValue(), MainProvider.DataProvider.Item["Coordenacao"].GetFormattedValue());

	}
    #endregion

    #region Create

	public override string CreateProcessBeforeInsert(string FieldName)
	{
			string ProcessBeforeInsert ="";
		
				return ProcessBeforeInsert;
	}

    public override void CreateProcess(int Pos)
    {
     CreateProcess("", true, Pos);   
    }
	
    /// <summary>
    /// Declared new, so calls through a base-class reference bypass it; only CreateProcess(int)
    /// arrives here by virtual dispatch.
    /// </summary>
    public new void CreateProcess(String ProcessName, Boolean AllProcess)
    {
     CreateProcess(ProcessName, AllProcess, -1);   
    }
    public new void CreateProcess(String ProcessName, Boolean AllProcess, int Pos)
	{
		string IncNFe ="";
		object Value = "";
		object Condition = "";
		Process = new Dictionary<string, Process>();
		Process.Clear();
		GeneralDataProviderItem Item = MainProvider.DataProvider.Item;
		// InitializeAlias is not overridden in this class, so the base-class version handles the
		// celulas row.
		InitializeAlias(Item);
	}
    #endregion
    #region CreateReverse
    public override void CreateReverseProcess(int Pos, string SituationProcess)
    {
        CreateReverseProcess("", true, Pos, SituationProcess);
    }
	
    public new void CreateReverseProcess(String ProcessName, Boolean AllProcess, int Pos, string SituationProcess)
    {
		string IncNFe ="";
		object Value = "";
		object Condition = "";
		ReverseProcess = new Dictionary<string, Process>();
		ReverseProcess.Clear();
		Dictionary<string,bool> ProcessDone = new Dictionary<string,bool>();
    }
	
    #endregion CreateReverse

    #region Entries
    public override void CreateEntries(EntryCommand EntryCommand)
    {
        // Entries always ends empty, since neither branch adds anything.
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
        string EntryItemEntry ="";
        string Title = Entry.Title;

    }
    #endregion
	}
#endregion
}
