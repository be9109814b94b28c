/*
 * Page provider for the member list. The constructor takes the page as MainProvider and gives it a
 * galvorix_membrosDataProvider named PrvListadeMembros on index PK_membros. It then creates the
 * ListadeMembrosGrid and ListadeMembrosINATIVOGrid providers and subscribes to their
 * SetRelationFields events. Each handler makes sure the main provider holds an item, loading one
 * from the page controls without validation when missing, and then gives its grid a new empty
 * AliasVariables. Process and entry builders start from empty dictionaries, and
 * ExecuteSingleProcess runs whatever processes result.
 */
using System;
using System.Collections.Generic;
using System.Web;
using COMPONENTS.Data;


namespace PROJETO.DataProviders
{
	public class PrvListadeMembrosPageProvider : GeneralProvider
	{
		public ListadeMembrosGridGridDataProvider ListadeMembrosGridProvider;
		public ListadeMembrosINATIVOGridGridDataProvider ListadeMembrosINATIVOGridProvider;

		public PrvListadeMembrosPageProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
			// Uses the page's own TableName and DatabaseName, so MainProvider must already be
			// assigned.
			MainProvider.DataProvider = new PROJETO.DataProviders.galvorix_membrosDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_membros", "PrvListadeMembros");
			MainProvider.DataProvider.PageProvider = this;

			ListadeMembrosGridProvider = new PROJETO.DataProviders.ListadeMembrosGridGridDataProvider(this);
			// Each handler is attached right after its grid is created, before any later code can
			// make the grid raise the event.
			ListadeMembrosGridProvider.SetRelationFields += new PROJETO.DataProviders.GeneralGridProvider.SetRelationFieldsEventHandler(ListadeMembrosGridProvider_SetRelationFields);
			ListadeMembrosINATIVOGridProvider = new PROJETO.DataProviders.ListadeMembrosINATIVOGridGridDataProvider(this);
			ListadeMembrosINATIVOGridProvider.SetRelationFields += new PROJETO.DataProviders.GeneralGridProvider.SetRelationFieldsEventHandler(ListadeMembrosINATIVOGridProvider_SetRelationFields);
		}

		/// <summary>
		/// Exceptions are discarded. If the load throws, Item stays null and the grid keeps its
		/// previous AliasVariables.
		/// </summary>
		private void ListadeMembrosGridProvider_SetRelationFields(object sender, GeneralDataProviderItem Item)
		{ 
		  try
		  {
			if (MainProvider.DataProvider.Item == null)
			{
				// Loads only when no item is held, so an existing item is not overwritten.
				MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
			}
			 // A new dictionary each time discards aliases left by an earlier call.
			 ListadeMembrosGridProvider.AliasVariables = new Dictionary<string,object>();
		  }
		  catch (Exception) { }
		}

		private void ListadeMembrosINATIVOGridProvider_SetRelationFields(object sender, GeneralDataProviderItem Item)
		{ 
		  try
		  {
			if (MainProvider.DataProvider.Item == null)
			{
				MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
			}
			 ListadeMembrosINATIVOGridProvider.AliasVariables = new Dictionary<string,object>();
		  }
		  catch (Exception) { }
		}

		/// <summary>
		/// Compared by reference: the main data provider gets a fresh empty item, and any other
		/// provider gets its current Item, which may be null.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			if (Provider == MainProvider.DataProvider)
				return new galvorix_membrosItem(MainProvider.DatabaseName);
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
			// Reads the last identity of column RolMembro and positions on that record through
			// PK_membros.
			MainProvider.DataProvider.FindRecord("PK_membros", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "RolMembro"));
		}

		public override string CreateProcessBeforeInsert(string FieldName)
		{
			return "";
		}

		public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}

		/// <summary>
		/// Builds only the named process, copies the results into a list and executes them against
		/// the main provider's Dao. The call is skipped when the list is empty.
		/// </summary>
		public void ExecuteSingleProcess(String ProcessName)
		{
			CreateProcess(ProcessName, false);
			List<PROJETO.DataProviders.Process> ProcessList = new List<PROJETO.DataProviders.Process>(this.Process.Values);
			if (ProcessList.Count > 0) DataProcessEntry.ExecuteProcess(ProcessList, MainProvider.DataProvider.Dao);
		}

		public void CreateProcess(String ProcessName, Boolean AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}

		public void CreateProcess(String ProcessName, Boolean AllProcess, int Pos)
		{
			string vZeroDecimalValue = "", vZeroIntegerValue = "", ProcessValue;
			object ffixo, valor;

			// Replaced on each call, so earlier processes are dropped.
			Process = new Dictionary<string, Process>();
			Process.Clear();


		}

		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			string vZeroDecimalValue = "", vZeroIntegerValue = "", ProcessValue;
			object ffixo, valor;
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();

			Dictionary<string, bool> ivNamesNotForTratement = new Dictionary<string, bool>();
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
			string DocTypeCode = "";

			switch (Entry.Title)
			{
			}
		}
		/// <summary>
		/// True only when the item carries no errors.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}
	}
}
