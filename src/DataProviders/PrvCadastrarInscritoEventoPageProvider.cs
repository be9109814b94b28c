/*
 * Page-level provider for the event-registration form, tied to the inscritosEventosGeral table.
 * The constructor replaces the main provider's data provider with a typed one and points it back
 * at this page provider. It then creates the grid provider with this object as its parent and
 * subscribes to the grid's SetRelationFields event. When the grid raises that event, the handler
 * makes sure the main item is loaded from the form controls and gives the grid a fresh alias
 * dictionary. Unlike the grid provider, CreateProcess here does not refresh aliases.
 */
namespace PROJETO.DataProviders
{
	using System;
	using System.Collections.Generic;
	using System.Web;
	using Telerik.Web.UI;
	using Telerik.Reporting;
	using COMPONENTS.Data;

	/// <summary>
	/// Summary description for PrvCadastrarInscritoEventoPageProvider.
	/// </summary>    
	public class PrvCadastrarInscritoEventoPageProvider : GeneralProvider
	{
		public CadastrarInscritoEventoPage_Grid1GridDataProvider CadastrarInscritoEventoPage_Grid1Provider;
		public PrvCadastrarInscritoEventoPageProvider(IGeneralDataProvider Provider)
			: base()
		{
			this.MainProvider = Provider;
			// Uses the main provider's own table and database names with a typed data provider
			// under the name PrvCadastrarInscritoEvento.
			this.MainProvider.DataProvider = new galvorix_inscritosEventosGeralDataProvider(this.MainProvider, this.MainProvider.TableName, this.MainProvider.DatabaseName, "PK_inscritosEventosGeral", "PrvCadastrarInscritoEvento");
			this.MainProvider.DataProvider.PageProvider = this;


			// Built after the main data provider exists; the grid receives this object as its
			// ParentPageProvider.
			CadastrarInscritoEventoPage_Grid1Provider = new CadastrarInscritoEventoPage_Grid1GridDataProvider(this);

			this.CadastrarInscritoEventoPage_Grid1Provider.SetRelationFields += 
				new GeneralGridProvider.SetRelationFieldsEventHandler(
				CadastrarInscritoEventoPage_Grid1Provider_SetRelationFields);
			
		}

		private void CadastrarInscritoEventoPage_Grid1Provider_SetRelationFields(
			object sender, GeneralDataProviderItem Item)
		{
			//Grid's relations fields 
			try
			{
				// Loads from the form controls only when no item is held yet, so an existing item
				// is kept.
				if (this.MainProvider.DataProvider.Item == null)
					this.MainProvider.DataProvider.Item = this.MainProvider.LoadItemFromControl(false);
				// The grid's aliases start empty each time relations are set. The grid's
				// InitializeAlias then adds every key again.
				this.CadastrarInscritoEventoPage_Grid1Provider.AliasVariables = new Dictionary<string, object>();
			}
			catch (Exception)
			{
			}
		}

		public override GeneralDataProviderItem GetDataProviderItem(
			GeneralDataProvider Provider)
		{
			// Reference comparison: only the main data provider gets a new empty item. Any other
			// provider gets its current Item, which may be null.
			if (Provider==this.MainProvider.DataProvider)
				return new galvorix_inscritosEventosGeralItem(this.MainProvider.DatabaseName);
			return Provider.Item;
		}

		public override string GetItemText(GeneralDataProvider Provider,
			GeneralDataProviderItem Item)
		{
			// Returns an empty string for every provider and item.
			return "";
		}

		public override object GetItemValue(GeneralDataProvider Provider,
			GeneralDataProviderItem Item)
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
			// Asks the DAO for the last identity generated for the id column, then positions on
			// that row through the NK_inscritosEventosGeralIdUnico key.
			this.MainProvider.DataProvider.FindRecord("NK_inscritosEventosGeralIdUnico", false, 
				new object[] {
					this.MainProvider.DataProvider.Dao.GetIdentity(
					this.MainProvider.TableName, "id") 
				});
		}

		public override string CreateProcessBeforeInsert(string FieldName)
		{
			string ProcessSQL = "";
			return ProcessSQL;
		}
		
		
		
		public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}

		/// <summary>
		/// Executes single process.
		/// </summary>
		/// <param name="ProcessName">Process name.</param>
		public void ExecuteSingleProcess(string ProcessName)
		{
			// Requests only the named process (AllProcess false) at position -1.
			this.CreateProcess(ProcessName, false);
			List<Process> ProcessList;
			ProcessList = new List<Process>(this.Process.Values);
			// Runs the processes only when at least one was built, using the main data provider's
			// DAO.
			if (ProcessList.Count > 0)
				DataProcessEntry.ExecuteProcess(ProcessList, this.MainProvider.DataProvider.Dao);
		}

		/// <summary>
		/// Create process class.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}

		/// <summary>
		/// Create process class.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			string ProcessCode = "";
			object Idr_Datasource = "";
			object Idr_DatasourceL = "";

			// A new dictionary replaces any processes from an earlier call.
			this.Process = new Dictionary<string, Process>();
			this.Process.Clear();

			

			
					
			GeneralDataProviderItem UaaPositionItem;
			
		}

		/// <summary>
		/// Create reverse process.
		/// </summary>
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{	
			string ProcessCode = "";
			object Idr_Datasource = "";
			object Idr_DatasourceL = "";

			// Replaced on every call, so reverse processes from earlier calls are dropped.
			this.ReverseProcess = new Dictionary<string, Process>();
			this.ReverseProcess.Clear();
			Dictionary<string, bool> ReverseProcessAdded = new Dictionary<string, bool>();
			
		}

		/// <summary>
		/// Creates entries.
		/// </summary>
		/// <param name="EntryCommand">Entry command.</param>
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// Create entries.
			this.Entries = new Dictionary<string, Entry>();
			// Entries starts empty on every call, whatever the command.
			this.Entries.Clear();

			if (EntryCommand == EntryCommand.Insert ||
				EntryCommand == EntryCommand.Update)
			{
			}
			else if(EntryCommand == EntryCommand.Delete)
			{
			}
		}

		/// <summary>
		/// Creates the entries items.
		/// </summary>
		/// <param name="Entry">Entry.</param>
		/// <param name="vgNparc">Parcel count.</param>
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{			
			// Clears the items of the given entry before its title is read.
			Entry.EntryItems.Clear();
			
			object SampleTitle;
			SampleTitle = "";
			SampleTitle = Entry.Title;
		}
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			// An item passes only when no errors were recorded on it.
			return ProviderItem.Errors.Count == 0;
		}
	}
}
