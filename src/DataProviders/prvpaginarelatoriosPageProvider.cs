/*
 * Page provider for "prvpaginarelatorios". It installs a galvorix_igrejaDataProvider keyed by
 * PK_igreja as the main provider's data provider. It defines no processes, reverse processes or
 * entries. Only item creation, identity lookup and validation have an effect.
 */
using System.Collections.Generic;




using System.Web;

using System.Web.Security;

using System.Web.UI;

using System.Web.UI.HtmlControls;

using System.Web.UI.WebControls;

using System.Web.UI.WebControls.WebParts;


using System.Data.SqlClient;


using System.Security.Principal;

using System.Diagnostics;

using Newtonsoft.Json;

using Newtonsoft.Json.Linq;


using COMPONENTS.Data;

using System.Web.Http;

using System.Net.Http;



using System.IO.Compression;

using System.Data.Linq;

using System.Net.WebSockets;

using System.Dynamic;

using System.Linq.Expressions;


namespace PROJETO.DataProviders
{
    public class prvpaginarelatoriosPageProvider : GeneralProvider
    {
		/// <summary>
		/// Replaces MainProvider.DataProvider, taking table and database names from MainProvider,
		/// and links the new provider back to this page provider.
		/// </summary>
		public prvpaginarelatoriosPageProvider(IGeneralDataProvider Provider)
        {
			MainProvider = Provider;

			MainProvider.DataProvider = new galvorix_igrejaDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, @"PK_igreja", @"prvpaginarelatorios");
			MainProvider.DataProvider.PageProvider = this;

		}

        
		/// <summary>
		/// The main data provider gets a fresh, empty galvorix_igrejaItem; any other provider keeps
		/// its current Item.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			if(Provider == MainProvider.DataProvider)
			{
				return new galvorix_igrejaItem(MainProvider.DatabaseName);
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

		/// <summary>
		/// Reads the identity value of column "id" for the main table and positions the main data
		/// provider on that record by PK_igreja.
		/// </summary>
		public override void GetTableIdentity()
		{
			MainProvider.DataProvider.FindRecord(@"PK_igreja", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, @"id"));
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
		/// CreateProcess leaves Process empty, so ProcessList has no members and ExecuteProcess is
		/// not called.
		/// </summary>
		public void ExecuteSingleProcess(string ProcessName)
		{
			CreateProcess(ProcessName, false);
			List<Process> ProcessList = new List<Process>(Process.Values);

			if(ProcessList.Count > 0)
				DataProcessEntry.ExecuteProcess(ProcessList, MainProvider.DataProvider.Dao);
		}

		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}

		/// <summary>
		/// Only resets Process to an empty dictionary, whatever name or position is passed.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			string vgFieldName = "";
			object vlStr = "";
			object vlFiltro = "";
			Process = new Dictionary<string, Process>();
			Process.Clear();
			GeneralDataProviderItem vgItem;
		}
		
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
			string vgFieldName = "";
			object vlStr = "";
			object vlFiltro = "";
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();

			Dictionary<string, bool> CheckBalanceAccountStart = new Dictionary<string, bool>();
		}
        
		/// <summary>
		/// Every command, Insert, Update or Delete, leaves Entries empty.
		/// </summary>
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
			switch(EntryCommand)
			{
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
			object vlStr = "";
			switch(Entry.Title)
			{
			}
		}

		/// <summary>
		/// An item is valid only when it has collected no errors.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}
	}
}
