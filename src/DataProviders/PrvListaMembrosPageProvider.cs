/*
 * Page provider for a member list. Its main data provider reads the galvorix_membros table keyed
 * by PK_membros, and it owns one grid provider whose relation-fields event it handles. The
 * process, reverse-process and entry builders all leave their collections empty, so no process
 * runs through this page.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	public class PrvListaMembrosPageProvider : GeneralProvider
	{
		public listaMembro_Grid1GridDataProvider listaMembro_Grid1Provider;

		public PrvListaMembrosPageProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
			// The main provider's data provider is replaced with a membros provider on the main
			// provider's own table and database, and is linked back to this page.
			MainProvider.DataProvider = new PROJETO.DataProviders.galvorix_membrosDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_membros", "PrvListaMembros");
			MainProvider.DataProvider.PageProvider = this;

			listaMembro_Grid1Provider = new PROJETO.DataProviders.listaMembro_Grid1GridDataProvider(this);
			// Before the grid resolves its relation fields, the handler below makes sure the page
			// has a current member item.
			listaMembro_Grid1Provider.SetRelationFields += new PROJETO.DataProviders.GeneralGridProvider.SetRelationFieldsEventHandler(listaMembro_Grid1Provider_SetRelationFields);
		}

		private void listaMembro_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
		{ 
		  try
		  {
			// An item that is already loaded is kept; only a missing one is read from the page
			// controls.
			if (MainProvider.DataProvider.Item == null)
			{
				MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
			}
			 // The grid aliases are reset to an empty dictionary on every call.
			 listaMembro_Grid1Provider.AliasVariables = new Dictionary<string,object>();
		  }
		  catch (Exception) { }
		}

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// The main provider gets a new membros item for the page's database. Any other
			// provider gets back its own current item.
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
			// After an insert, the new row is located on PK_membros by the identity value
			// generated for RolMembro.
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

		public void ExecuteSingleProcess(String ProcessName)
		{
			CreateProcess(ProcessName, false);
			List<PROJETO.DataProviders.Process> ProcessList = new List<PROJETO.DataProviders.Process>(this.Process.Values);
			// CreateProcess rebuilds Process empty, so this count check keeps ExecuteProcess from
			// running.
			if (ProcessList.Count > 0) DataProcessEntry.ExecuteProcess(ProcessList, MainProvider.DataProvider.Dao);
		}

		public void CreateProcess(String ProcessName, Boolean AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}

		public void CreateProcess(String ProcessName, Boolean AllProcess, int Pos)
		{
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
		}

		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			Entry.EntryItems.Clear();
		}

		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			// An item is valid only when it has collected no errors.
			return ProviderItem.Errors.Count == 0;
		}
	}
}
