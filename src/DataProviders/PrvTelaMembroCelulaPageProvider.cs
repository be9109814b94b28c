/*
 * Page provider for the cell screen, backed by a galvorix_celulasDataProvider over the
 * "PK_celulas" index. The constructor replaces MainProvider's data provider and links it back to
 * this page. It locates the current record by four key values taken from the item. The process and
 * entry builders all leave their dictionaries empty, so no processes or accounting entries are
 * produced. Validation passes only when the item has no errors.
 */
namespace PROJETO.DataProviders {
    using System.Collections.Generic;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using COMPONENTS.Data;

    #region PrvTelaMembroCelulaPageProvider

    public class PrvTelaMembroCelulaPageProvider : GeneralProvider {
        #region Construtor de Classe

        public PrvTelaMembroCelulaPageProvider(IGeneralDataProvider Provider) {
            MainProvider = Provider;
            // Overwrites any data provider MainProvider already had; the table and database names
            // are taken from MainProvider itself.
            MainProvider.DataProvider = new galvorix_celulasDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_celulas", "PrvTelaMembroCelula");
            MainProvider.DataProvider.PageProvider = this;
        }

        #endregion

        #region Métodos Protegidos

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
            // Only the main data provider gets a fresh galvorix_celulasItem. Any other provider
            // gets back the item it already holds.
            if (Provider == MainProvider.DataProvider) {
                return new galvorix_celulasItem(MainProvider.DatabaseName);
            }
			return Provider.Item;
        }

        #endregion

        #region Métodos Públicos

		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
			return "";
		}
		
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
			return null;
        }

		#region Métodos de Ponto de Processos

		public override void FillAuxiliarTables() {
		}

		#endregion
		
		#region Métodos de Processos Lançados

		public override int GetMaxProcessLanc() {
			return 1;
		}

		#endregion
		
		#region Métodos de Processos

		public override void GetTableIdentity() {
            // Searches PK_celulas with the formatted values of Celula, Supervisao, Distrito and
            // Coordenacao, passed in that order.
            MainProvider.DataProvider.FindRecord("PK_celulas", false,
				MainProvider.DataProvider.Item["Celula"].GetFormattedValue(),
				MainProvider.DataProvider.Item["Supervisao"].GetFormattedValue(),
				MainProvider.DataProvider.Item["Distrito"].GetFormattedValue(),
				MainProvider.DataProvider.Item["Coordenacao"].GetFormattedValue());
		}

		public override string CreateProcessBeforeInsert(string FieldName) {
			return "";
		}
		
		public override void CreateProcess(int Pos) {
			// Builds every process: an empty name with AllProcess set to true.
			CreateProcess("", true, Pos);
		}

		public void ExecuteSingleProcess(string ProcessName) {
			CreateProcess(ProcessName, false);
			// The list is copied from Process, which CreateProcess has just left empty. Its count
			// is therefore 0 and ExecuteProcess is not reached.
			List<Process> LProcesses = new List<Process>(Process.Values);
			if (LProcesses.Count > 0) DataProcessEntry.ExecuteProcess(LProcesses, MainProvider.DataProvider.Dao);
		}

		public void CreateProcess(string ProcessName, bool AllProcess) {
			// A position of -1 is passed when the caller gives none.
			CreateProcess(ProcessName, AllProcess, -1);
		}

		public void CreateProcess(string ProcessName, bool AllProcess, int Pos) {
			// Always starts from a new, empty dictionary, whatever the name, flag or position.
			Process = new Dictionary<string, Process>();
			Process.Clear();
		}

		public override void CreateReverseProcess(int Pos, string SituationProcess) {
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
		}

		#endregion

		#region Métodos de Entradas

		public override void CreateEntries(EntryCommand EntryCommand) {
            Entries = new Dictionary<string, Entry>();
			// Every EntryCommand leaves Entries empty, because the Insert/Update and Delete
			// branches add nothing.
			Entries.Clear();

			if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update) {

			} else if (EntryCommand == EntryCommand.Delete) {

			}
		}

		public override void CreateEntriesItems(Entry Entry, int vgNparc) {
			Entry.EntryItems.Clear();
		}

		#endregion

		public override bool Validate(GeneralDataProviderItem ProviderItem) {
			// The item is valid exactly when its Errors collection holds no entries; for example,
			// one error gives Count 1 and the result false.
			return (ProviderItem.Errors.Count == 0);
		}

        #endregion
    }

    #endregion
}
