/*
 * Supplies the page-level behaviour for the PrvHomeAdm page: the constructor attaches a
 * galvorix_igrejaDataProvider to the main provider and links it back here. Item creation, identity
 * lookup and validation go through that data provider. The process, reverse-process and entry
 * builders each reset their dictionary to a new empty one and add nothing, so after any of them
 * runs the collection is empty.
 */
namespace PROJETO.DataProviders {
	using System.Collections.Generic;
	using COMPONENTS;
	
	public class PrvHomeAdmPageProvider : GeneralProvider {
		
        /// <summary>
        /// DataProvider has to be assigned before the next line, because that line reaches the new
        /// provider through it to set the back-reference.
        /// </summary>
        public PrvHomeAdmPageProvider(IGeneralDataProvider Provider) {
			this.MainProvider = Provider;
			this.MainProvider.DataProvider = new galvorix_igrejaDataProvider(this.MainProvider, this.MainProvider.TableName, this.MainProvider.DatabaseName, "PK_igreja", "PrvHomeAdm");
			this.MainProvider.DataProvider.PageProvider = this;
		}
		
		/// <summary>
		/// The page's own data provider gets a fresh galvorix_igrejaItem for the main database. Any
		/// other provider gets back its current Item.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
			if ((Provider == this.MainProvider.DataProvider)) {
				return new galvorix_igrejaItem(MainProvider.DatabaseName);
			}
			else {
				return Provider.Item;
			}
		}
		
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
			return "";
		}
		
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
			return null;
		}
		
		#region Auxiliar Tables
		public override void FillAuxiliarTables() {
		}
		#endregion
		
		/// <summary>
		/// The page reports a fixed maximum of 1.
		/// </summary>
		public override int GetMaxProcessLanc() {
			return 1;
		}
		
		/// <summary>
		/// Asks the DAO for the identity value of column "id" in the main table, then positions the
		/// data provider on that record through the PK_igreja index.
		/// </summary>
		public override void GetTableIdentity() {
			this.MainProvider.DataProvider.FindRecord("PK_igreja", false, this.MainProvider.DataProvider.Dao.GetIdentity(this.MainProvider.TableName, "id"));
		}
		
		public override string CreateProcessBeforeInsert(string FieldName) {
			return "";
		}
		
		/// <summary>
		/// This overload passes an empty process name and AllProcess = true.
		/// </summary>
		public override void CreateProcess(int Pos) {
			this.CreateProcess("", true, Pos);
		}
		
		/// <summary>
		/// ExecuteProcess is called only when the list is non-empty. CreateProcess leaves Process
		/// empty, so the count is 0 and nothing is executed.
		/// </summary>
		public void ExecuteSingleProcess(string ProcessName) {
			CreateProcess(ProcessName, false);
			List<Process> ListProcess = new List<Process>(this.Process.Values);
			if ((ListProcess.Count > 0)) {
				DataProcessEntry.ExecuteProcess(ListProcess, this.MainProvider.DataProvider.Dao);
			}
		}
		
		/// <summary>
		/// Pos defaults to -1 here.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess) {
			this.CreateProcess(ProcessName, AllProcess, -1);
		}
		
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos) {
			string LookProcess = "";
			object IdProcess = "";
			object IdLancamento = "";
			#region Processes
            // A new dictionary replaces any processes built by an earlier call, so the Clear that
            // follows has nothing to remove.
            Process = new Dictionary<string, Process>();
			Process.Clear();
            GeneralDataProviderItem Igreja;
			#region Process States
			#endregion
			#region process 1
			#endregion
			#endregion
		}
		
		public override void CreateReverseProcess(int Pos, string SituationProcess) {
			string LookProcess = "";
			object IdProcess = "";
			object IdLancamento = "";
			#region Reverse Processes
            // ReverseProcess is rebuilt from scratch on each call and ends up empty.
            ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
			Dictionary<string, bool> ProcessFound = new Dictionary<string, bool>();
			#region Reverse Process States
			#endregion
			#endregion
		}
		
		/// <summary>
		/// The Insert/Update branch and the Delete branch both add nothing, so Entries is empty for
		/// every command.
		/// </summary>
		public override void CreateEntries(EntryCommand EntryCommand) {
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
			if (((EntryCommand == PROJETO.DataProviders.EntryCommand.Insert) 
						|| (EntryCommand == PROJETO.DataProviders.EntryCommand.Update))) {
			}
			else {
				if ((EntryCommand == PROJETO.DataProviders.EntryCommand.Delete)) {
				}
			}
		}
		
		public override void CreateEntriesItems(Entry Entry, int vgNparc) {
			// Clearing first stops items from an earlier call from staying on the entry.
			Entry.EntryItems.Clear();
			object IdLancamento = "";
			string SourceReference = Entry.Title;
		}
		
		/// <summary>
		/// Only checks whether earlier steps recorded errors: no errors gives true, and one or more
		/// gives false.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem) {
			return (ProviderItem.Errors.Count == 0);
		}
	}
}
