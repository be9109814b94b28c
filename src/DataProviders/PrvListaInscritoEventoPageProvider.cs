/*
 * Page-level provider for the event registration list: it wraps the main provider it is given,
 * attaches an inscritosEventosGeral data provider to it and creates the grid provider with itself
 * as parent. When the grid raises SetRelationFields, the handler makes sure the main data provider
 * has an item, loading one from the page controls, and gives the grid an empty alias dictionary.
 * Process, reverse-process and entry building only reset their collections, and
 * ExecuteSingleProcess hands the built processes to DataProcessEntry.ExecuteProcess when there are
 * any.
 */
namespace PROJETO.DataProviders
{
	using System;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;
	using System.Web.UI.HtmlControls;
	
	public class PrvListaInscritoEventoPageProvider : GeneralProvider
	{	
		public CadastrarInscritoEventoMembroPage_Grid1GridDataProvider CadastrarInscritoEventoMembroPage_Grid1Provider;
		
		public PrvListaInscritoEventoPageProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
			// Named PrvListaInscritoEvento, separate from the grid's own data provider though both
			// use the PK_inscritosEventosGeral key name; table and database names come from the
			// provider passed in.
			MainProvider.DataProvider = new galvorix_inscritosEventosGeralDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_inscritosEventosGeral", "PrvListaInscritoEvento");
			MainProvider.DataProvider.PageProvider = this;
			// The grid is created after the main data provider exists, and the handler is attached
			// so the grid's SetRelationFields event reaches this page.
			CadastrarInscritoEventoMembroPage_Grid1Provider = new CadastrarInscritoEventoMembroPage_Grid1GridDataProvider(this);
			CadastrarInscritoEventoMembroPage_Grid1Provider.SetRelationFields += CadastrarInscritoEventoMembroPage_Grid1Provider_SetRelationFields;
		}
		
		private void CadastrarInscritoEventoMembroPage_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
		{
			try {
				// An item is loaded from the controls only when none is set, so an existing item
				// is kept.
				if (MainProvider.DataProvider.Item == null) {
					MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
				}
				// Replaces the grid's aliases with an empty dictionary on every relation call; the
				// grid's InitializeAlias adds the entries back. Any exception in this handler is
				// ignored.
				CadastrarInscritoEventoMembroPage_Grid1Provider.AliasVariables = new System.Collections.Generic.Dictionary<string,object>();
}
			catch (Exception) {
			}
		}
		
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
					// The main provider gets a new empty item; any other provider gets back the
					// item it already holds.
					if (Provider == MainProvider.DataProvider) {
                        return new galvorix_inscritosEventosGeralItem(MainProvider.DatabaseName);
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
			// Looks up the record whose id matches the identity value the Dao reports for
			// inscritosEventosGeral, through the NK_inscritosEventosGeralIdUnico key.
			MainProvider.DataProvider.FindRecord("NK_inscritosEventosGeralIdUnico", false, new string[]{MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id")});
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
			// Runs the three-argument overload with AllProcess false and Pos -1, which resets
			// Process.
			CreateProcess(ProcessName, false);
			// The values are copied into a list, and the executor runs with the main provider's
			// Dao only when at least one process exists.
			System.Collections.Generic.List<Process> Processes = new System.Collections.Generic.List<Process>(Process.Values);
			if (Processes.Count > 0)
				DataProcessEntry.ExecuteProcess(Processes, MainProvider.DataProvider.Dao);
		}
		
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}
		
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			string sqlEntrySource = "";
			object parentSource = "";
			object parentReverseSource = "";
			// Process is replaced by a new empty dictionary on every call.
			Process = new System.Collections.Generic.Dictionary<string, Process>();
			Process.Clear();
		}
		
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			string sqlEntrySource = "";
			object parentSource = "";
			object parentReverseSource = "";
			ReverseProcess = new System.Collections.Generic.Dictionary<string, Process>();
			ReverseProcess.Clear();
			System.Collections.Generic.Dictionary<string, bool> LogicalEntryDictionary = new System.Collections.Generic.Dictionary<string, bool>();
			
		}
		
		// Carrega a lista de atribuicoes
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// Entries is rebuilt empty, and each command in the switch leaves it empty.
			Entries = new System.Collections.Generic.Dictionary<string, Entry>();
			Entries.Clear();
			switch (EntryCommand) {
				case EntryCommand.Insert:
					break;
				case EntryCommand.Update:
					break;
				case EntryCommand.Delete:
					break;
			}
		}
		
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			Entry.EntryItems.Clear();
			string sqlEntrySource = "";
			string entryTitle = Entry.Title;
		}
		
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			// Passes only when no error has been recorded on the item.
			return (ProviderItem.Errors.Count == 0);
		}
	}
}
