using System;
using System.Web;
using System.Collections.Generic;
using System.Web.SessionState;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	/// <summary>
	/// Summary description for PrvListaTranferenciaCentroCusto.
	/// </summary>
	public class PrvListaTranferenciaCentroCustoPageProvider : GeneralProvider
	{
		
		public ListaTransf_CCGridDataProvider ListaTransf_CCProvider;
		
		/// <summary>
		/// Binds the page to TB_TRANSFERENCIA. Unlike the other list pages, it also hooks the
		/// grid's parameter events before preparing the count commands.
		/// </summary>
		public PrvListaTranferenciaCentroCustoPageProvider(IGeneralDataProvider Provider) 
	    {
	        this.MainProvider = Provider;
	        this.MainProvider.DataProvider = new galvorix_TB_TRANSFERENCIADataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_TRANSFERENCIA", "PrvListaTranferenciaCentroCusto");
	        this.MainProvider.DataProvider.PageProvider = this;
					
			ListaTransf_CCProvider = new ListaTransf_CCGridDataProvider(this);
			ListaTransf_CCProvider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(ListaTransf_CCProvider_SetRelationFields);
			// The CreatingParameters handler adds TF_ID, and the CreatingUniqueParameters handler
			// adds the unique parameter.
			ListaTransf_CCProvider.DataProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(ListaTransf_CCProvider_CreatingParameters);
			ListaTransf_CCProvider.DataProvider.CreatingUniqueParameters += new GeneralDataProvider.CreatingUniqueParametersEventHandler(ListaTransf_CCProvider_CreatingUniqueParameters);
			// This is called only after both parameter handlers are attached, so any parameter
			// events it raises are handled.
			ListaTransf_CCProvider.DataProvider.PrepareSelectCountCommands();
		}
		
		private void ListaTransf_CCProvider_SetRelationFields(object sender, GeneralDataProviderItem Item)
		{
			try
			{

				// The parent item is loaded from the controls only when none is held yet.
				if (MainProvider.DataProvider.Item == null)
				{
					MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
				}

				
				// The grid gets an empty alias map on each call.
				ListaTransf_CCProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
			}
			catch (Exception)
			{

			}
		}

		private void ListaTransf_CCProvider_CreatingParameters(object sender)
		{
			
			// TF_ID is the only named parameter created for the grid's data provider.
			ListaTransf_CCProvider.DataProvider.CreateParameter("TF_ID");
			
		}

		private void ListaTransf_CCProvider_CreatingUniqueParameters(object sender)
		{
			ListaTransf_CCProvider.DataProvider.CreateUniqueParameter();
		}

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
	    {
	        // Only the main data provider gets a new TB_TRANSFERENCIA item; any other provider
	        // keeps its Item.
	        if (Provider == MainProvider.DataProvider)
	        {
	            return new galvorix_TB_TRANSFERENCIAItem(MainProvider.DatabaseName);
            }
            else return Provider.Item;
		}

		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			return "";
		}

		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			return null;
		}

		/// <summary>
		/// Fill in this method if there is a need to fill up the auxiliar tables
		/// like lookup tables, items of the comboboxes, etc.
		/// </summary>
		public override void FillAuxiliarTables()
		{
		}
	    
		public override int GetMaxProcessLanc()
		{
			return 1;
		}
		
		public override void GetTableIdentity()
		{
			// Reads back the inserted row by PK_TB_TRANSFERENCIA, using the identity generated for
			// TF_ID.
			MainProvider.DataProvider.FindRecord("PK_TB_TRANSFERENCIA", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "TF_ID"));
		}


		/// <summary>
	    /// Call this method to create the process to be executed before insert
	    /// the values in the auxiliar tables
	    /// </summary>
	    /// <param name="FieldName"></param>
	    public override string CreateProcessBeforeInsert(string FieldName)
	    {
	        return "";
		} 
	
		/// <summary>
		/// Cria os processos de digitação.
		/// Call this method to create the processes
		/// </summary>
		public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}
	    
		public void ExecuteSingleProcess(string ProcessName)
		{
			CreateProcess(ProcessName, false);
			List<Process> Processes = new List<Process>(Process.Values);
			// The processes run only when CreateProcess left at least one in Process.
			if (Processes.Count > 0) DataProcessEntry.ExecuteProcess(Processes, MainProvider.DataProvider.Dao);
		}
		
		/// <summary>
		/// Cria os processos de digitação.
		/// Call this method to create the processes
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}

		/// <summary>
        /// Cria os processos de digitação.
        /// Call this method to create the processes
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			string ProcessId = "";
			object Res, Res2;
			
			// Each call starts from a new Process map.
			Process = new Dictionary<string, Process>();
			Process.Clear();
		}

		/// <summary>
		/// Cria o processo de reversão dos lançamentos.
		/// Call this method to create the processes to make a reverse entry.
		/// </summary>
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			string ProcessId = "";
			object Res, Res2;
			
			// Each call starts from a new ReverseProcess map.
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();

			Dictionary<string, bool> Processed = new Dictionary<string, bool>();
		}

		/// <summary>
		/// Cria os mapas de lançamento contábil.
		/// Call this method to create the business entries.
		/// </summary>
		public override void CreateEntries(EntryCommand EntryCommand)
	    {
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();

			// No branch adds entries, so Entries stays empty for every command.
			if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
			{
			}
			else if (EntryCommand == EntryCommand.Delete)
			{
			}
		}
		
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			string ReceiptId;
			// The items are cleared first, so the entry holds no items after this call.
			Entry.EntryItems.Clear();
			
			ReceiptId = Entry.Title;
		}

		#region Validate 
		
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			// The item is valid only when its error list is empty.
			return (ProviderItem.Errors.Count == 0);
		}

		#endregion
	}
}
