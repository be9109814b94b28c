/*
 * Page provider for a message list page: it points the page's main provider at a "boletim" data
 * provider named "PrvListaMensagem" and owns a grid provider for messages. The grid's
 * SetRelationFields event is routed back here, so the page item is loaded from the form controls
 * before the grid works. Process, reverse-process and entry hooks only create empty collections.
 * GetTableIdentity repositions the record on the newest "id" identity.
 */
using System;
using COMPONENTS.Data;
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
	public class PrvListaMensagemPageProvider : GeneralProvider
	{
		public listaMensagem_Grid1GridDataProvider listaMensagem_Grid1Provider;

		public PrvListaMensagemPageProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
			MainProvider.DataProvider = new galvorix_boletimDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_boletim", "PrvListaMensagem");
			MainProvider.DataProvider.PageProvider = this;
			listaMensagem_Grid1Provider = new listaMensagem_Grid1GridDataProvider(this);
			listaMensagem_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(listaMensagem_Grid1Provider_SetRelationFields);
		}

		/// <summary>
		/// Any exception is swallowed; if loading the item fails, the grid's AliasVariables are not
		/// reset and keep their earlier values.
		/// </summary>
		private void listaMensagem_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
		{
			try
			{
				if (MainProvider.DataProvider.Item == null)
				{
					MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
				}
				listaMensagem_Grid1Provider.AliasVariables = new Dictionary<String, Object>();
			}
			catch (Exception)
			{
			}
		}

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// The main data provider gets a fresh boletim item for the page's database; any other
			// provider keeps its current item.
			if (Provider == MainProvider.DataProvider)
			{
				return new galvorix_boletimItem(MainProvider.DatabaseName);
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
			// Reads the identity of the "id" column for the main table and uses it as the sole key
			// value to find the record through PK_boletim.
			String[] vgValorIndex = new String[]
			{MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id")};
			MainProvider.DataProvider.FindRecord("PK_boletim", false, vgValorIndex);
		}

		public override String CreateProcessBeforeInsert(String FieldName)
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
			List<Process> vgProcessList = new List<Process>(Process.Values);
			// Calls the executor only when CreateProcess has left at least one entry in Process.
			if (vgProcessList.Count > 0) DataProcessEntry.ExecuteProcess(vgProcessList, MainProvider.DataProvider.Dao);
		}

		public void CreateProcess(String ProcessName, Boolean AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}

		public void CreateProcess(String ProcessName, Boolean AllProcess, int Pos)
		{
			Process = new Dictionary<String, Process>();
			Process.Clear();
		}

		public override void CreateReverseProcess(int Pos, String SituationProcess)
		{
			ReverseProcess = new Dictionary<String, Process>();
			ReverseProcess.Clear();
		}

		public override void CreateEntries(EntryCommand EntryCommand)
		{
			Entries = new Dictionary<String, Entry>();
			Entries.Clear();
		}

		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			Entry.EntryItems.Clear();
		}

		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			// Passes only when no errors were recorded on the item.
			return ProviderItem.Errors.Count == 0;
		}
	}
}
