/*
 * Page provider for the "funcao" table of the galvorix database, keyed by the "PK_funcao" index.
 * The constructor swaps the main provider's data provider for a funcao data provider and registers
 * itself as that provider's page provider. It also creates the grid provider and handles the
 * grid's SetRelationFields event. Process, reverse-process and entry hooks each build empty
 * collections, so ExecuteSingleProcess finds nothing to run.
 */
using System;
using PROJETO.DataProviders;
using System.Collections.Generic;
using System.Web;
using System.Data.Linq;


namespace PROJETO.DataProviders
{
	/// <summary>
	/// Summary description for PrvFuncaoPageProvider
	/// </summary>
	public class PrvFuncaoPageProvider : GeneralProvider
	{
		public listaFuncao_Grid1GridDataProvider listaFuncao_Grid1Provider;
		public PrvFuncaoPageProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
			// Replaces whatever data provider the main provider held, so later uses of
			// MainProvider.DataProvider reach the funcao table.
			MainProvider.DataProvider = new galvorix_funcaoDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_funcao", "PrvFuncao");
			(MainProvider.DataProvider as GeneralDataProvider).PageProvider = this;
			listaFuncao_Grid1Provider = new listaFuncao_Grid1GridDataProvider(this);
			listaFuncao_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(listaFuncao_Grid1Provider_SetRelationFields);
		}

		/// <summary>
		/// Loads the main item from the page controls only when none is loaded yet, then gives the
		/// grid a fresh, empty alias map. Any exception is swallowed, so a failed load leaves Item
		/// null and the grid aliases unreset, without reporting an error.
		/// </summary>
		void listaFuncao_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
		{
			try
			{
				if (MainProvider.DataProvider.Item == null)
				{
					MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
				}
				listaFuncao_Grid1Provider.AliasVariables = new Dictionary<string, object>();
			}
			catch (Exception)
			{

			}
		}
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Reference comparison: only the provider created in the constructor gets a new blank
			// funcao item; any other provider gets back its own current Item.
			if (Provider == MainProvider.DataProvider)
			{
				return new galvorix_funcaoItem(MainProvider.DatabaseName);
			}
			else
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
			// Reads the identity last generated for the "id" column and repositions the data
			// provider on that record through PK_funcao.
			this.MainProvider.DataProvider.FindRecord("PK_funcao", false, new object[] { this.MainProvider.DataProvider.Dao.GetIdentity(this.MainProvider.TableName, "id") });
		}
		public override string CreateProcessBeforeInsert(string FieldName)
		{
			string lRowMessage = "";
			return lRowMessage;
		}
		public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}
		public void ExecuteSingleProcess(string ProcessName)
		{
			this.CreateProcess(ProcessName, false);
			// CreateProcess leaves Process empty, so the count is 0 and ExecuteProcess is not
			// called.
			List<Process> lProcessList = new List<Process>(this.Process.Values);
			if (lProcessList.Count > 0)
				DataProcessEntry.ExecuteProcess(lProcessList, this.MainProvider.DataProvider.Dao);
		}

		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			this.Process = new Dictionary<string, Process>();
			this.Process.Clear();
		}
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			this.ReverseProcess = new Dictionary<string, Process>();
			this.ReverseProcess.Clear();
		}


		public override void CreateEntries(EntryCommand EntryCommand)
		{
			this.Entries = new Dictionary<string, Entry>();
			this.Entries.Clear();
		}
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			Entry.EntryItems.Clear();
		}

		/// <summary>
		/// Valid exactly when no errors are recorded on the item; no checks are added here.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}
	}

}
