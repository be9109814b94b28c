/*
 * Page provider for the TB_LANCAMENTO table of the galvorix database, keyed by PK_TB_LANCAMENTO.
 * The constructor installs a matching data provider on the main provider and registers itself as
 * that provider's page provider. GetDataProviderItem supplies blank rows for that provider only.
 * Its process, reverse-process and entry hooks only create empty collections, so no process or
 * entry is produced here.
 */
using PROJETO.DataProviders;
using System.Collections.Generic;
using System.Web;
using System.Data.Linq;


namespace PROJETO.DataProviders
{
	/// <summary>
	/// Summary description for PrvVisualizarArquivosPageProvider
	/// </summary>
	public class PrvVisualizarArquivosPageProvider : GeneralProvider
	{

		public PrvVisualizarArquivosPageProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
			// Overwrites the data provider already on the main provider, so TableName and
			// DatabaseName must already be set when this runs.
			MainProvider.DataProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_LANCAMENTO", "PrvVisualizarArquivos");
			(MainProvider.DataProvider as GeneralDataProvider).PageProvider = this;
		}
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Matched by reference against the provider built in the constructor; any other
			// provider returns its own current Item unchanged.
			if (Provider == MainProvider.DataProvider)
			{
				return new galvorix_TB_LANCAMENTOItem(MainProvider.DatabaseName);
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
			// Fetches the identity last generated for LANC_ID and moves the data provider to that
			// record through PK_TB_LANCAMENTO.
			this.MainProvider.DataProvider.FindRecord("PK_TB_LANCAMENTO", false, new object[] { this.MainProvider.DataProvider.Dao.GetIdentity(this.MainProvider.TableName, "LANC_ID") });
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
			// Process is rebuilt empty by CreateProcess, so the list below has 0 entries and
			// nothing is executed.
			this.CreateProcess(ProcessName, false);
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
		/// Returns true exactly when the item has no recorded errors.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}
	}

}
