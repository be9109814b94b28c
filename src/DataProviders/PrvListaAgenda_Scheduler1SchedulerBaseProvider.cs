/*
 * Scheduler provider for the same eventos table, created by a PrvListaAgendaPageProvider. It
 * inherits the insert, update, delete and locate flow from GeneralSchedulerProvider and supplies
 * only the typed data provider and the table, database and form identifiers.
 */
using System.Collections.Generic;
using System.Web;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	public class PrvListaAgenda_Scheduler1SchedulerBaseProvider : GeneralSchedulerProvider
	{
		private galvorix_eventosDataProvider _DataProvider;

		public PrvListaAgendaPageProvider ParentPageProvider;

		public override int GetMaxProcessLanc()
		{
		    return 1;
		}

		public override GeneralDataProvider DataProvider
		{
			get { return _DataProvider; }
			set { _DataProvider = value as galvorix_eventosDataProvider; }
		}

		public override string TableName
		{
			get { return "eventos"; }
		}

		public override string DatabaseName
		{
			get { return "galvorix"; }
		}

		public override string FormID
		{
			get { return "35181"; }
		}
		
		public override void SetOldParameters(GeneralDataProviderItem Item)	
		{
			
		}
		
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}

		public PrvListaAgenda_Scheduler1SchedulerBaseProvider(PrvListaAgendaPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			// Named PrvListaAgenda_Scheduler1 on index id_UNIQUE; GetDataProviderItem recognises
			// only this name.
			DataProvider = new PROJETO.DataProviders.galvorix_eventosDataProvider(this, TableName, DatabaseName, "id_UNIQUE", "PrvListaAgenda_Scheduler1");
			MainProvider = this;
			MainProvider.DataProvider.PageProvider = this;
		}

		public galvorix_eventosItem GetDataProviderItem()
		{
			return GetDataProviderItem(MainProvider.DataProvider) as galvorix_eventosItem;
		}

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			if (Provider.Name == "PrvListaAgenda_Scheduler1")
				return new galvorix_eventosItem(DatabaseName);
				return null;
		}

		public override void GetTableIdentity()
		{
			// Asks the Dao for the table's last identity without naming a column, then positions
			// on that record through id_UNIQUE.
			MainProvider.DataProvider.FindRecord("id_UNIQUE", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName));
		}
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// Entries is reset to an empty dictionary on every call.
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
		}
	}
}
