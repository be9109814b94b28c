/*
 * Page provider that points the main provider at a TB_LANCAMENTO data provider on the
 * "PK_TB_LANCAMENTO" index and answers that provider's callbacks. GetDataProviderItem builds items
 * for it, and GetTableIdentity moves it to the newly generated row. The process and entry builders
 * reset Process, ReverseProcess and Entries to fresh dictionaries. ExecuteSingleProcess hands
 * whatever CreateProcess collected to DataProcessEntry together with the main DAO.
 */
using System.Collections.Generic;
using COMPONENTS.Data;
using COMPONENTS;
using System.Web;
using System.Diagnostics;

namespace PROJETO.DataProviders {
	public class PrvContasaPagarCentroCustoPageProvider : GeneralProvider {
		public PrvContasaPagarCentroCustoPageProvider(IGeneralDataProvider Provider) {
			MainProvider = Provider;

			MainProvider.DataProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_LANCAMENTO", "PrvContasaPagarCentroCusto");
			// Back-reference so the data provider can reach this page provider.
			MainProvider.DataProvider.PageProvider = this;
		}

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
			// Only the main data provider gets a new, blank item; any other provider gets its
			// current Item back.
			if (Provider == MainProvider.DataProvider) {
				return new galvorix_TB_LANCAMENTOItem(MainProvider.DatabaseName);
			} else return Provider.Item;
		}

		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
			return "";
		}

		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
			return null;
		}

		public override void FillAuxiliarTables() {
		}
		public override int GetMaxProcessLanc() {
			return 1;
		} 
		public override void GetTableIdentity() {
			// Reads the identity last generated for LANC_ID in the main table and finds the row
			// with that value through the primary key index.
			MainProvider.DataProvider.FindRecord("PK_TB_LANCAMENTO", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "LANC_ID"));
		}
		public override string CreateProcessBeforeInsert(string FieldName) {
			return "";
		}
		public override void CreateProcess(int Pos) {
			CreateProcess("", true , Pos);
		}
		public void ExecuteSingleProcess(string ProcessName) {
			CreateProcess(ProcessName, false);
			List<Process> ListProcess = new List<Process>(Process.Values);
			// Skips the call when no process was collected.
			if (ListProcess.Count > 0) DataProcessEntry.ExecuteProcess(ListProcess, MainProvider.DataProvider.Dao);
		}
		public void CreateProcess(string ProcessName, bool AllProcess) {
			CreateProcess(ProcessName, AllProcess, -1);
		}
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos) {
			string StrValue = "";
			object ObjValue = "";
			object PreviousValue = "";
			Process = new Dictionary<string, Process>();
			Process.Clear();

			GeneralDataProviderItem AuxItem;
		}
		public override void CreateReverseProcess(int Pos, string SituationProcess) {
			string StrValue = "";
			object ObjValue = "";
			object PreviousValue = "";
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
			Dictionary<string, bool> ReverseUpdated = new Dictionary<string, bool>();
		}

		public override void CreateEntries(EntryCommand EntryCommand) {
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();

			if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update) {
			} else if (EntryCommand == EntryCommand.Delete) {
			}
		}
		public override void CreateEntriesItems(Entry Entry, int vgNparc) {
			Entry.EntryItems.Clear();

			object StrValue = "";
			string LocalBusyKey = Entry.Title;
		}
		
		public override bool Validate(GeneralDataProviderItem ProviderItem) {
			// An item is valid only when no errors were recorded on it; this override adds no
			// checks of its own.
			return ProviderItem.Errors.Count == 0;
		}
	}
}
