/*
 * Page provider for a transfer list. It gives the main provider a data provider of the
 * TB_PARAMETRO item type and owns a grid provider whose data provider reads CONS_TRANFERENCIA
 * rows. The constructor routes the grid's relation, parameter and unique-parameter events back to
 * handlers here, then prepares the grid's count commands. The process, reverse-process and entry
 * methods each replace their collections with empty dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Web.UI.WebControls;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	#region ProvListaTransferenciaPageProvider

	/// <summary>
	/// Summary description for ProvListaTransferenciaPageProvider
	/// </summary>
	public class ProvListaTransferenciaPageProvider : GeneralProvider
	{

		#region Providers Declaration

		
		public ListaTransf_Grid1GridDataProvider ListaTransf_Grid1Provider;
		#endregion

		#region Constructor

		public ProvListaTransferenciaPageProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
			
			// Built from the main provider's own table and database names, with an empty key name
			// and the provider name ProvListaTransferencia.
			MainProvider.DataProvider = new galvorix_TB_PARAMETRODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "", "ProvListaTransferencia");
			MainProvider.DataProvider.PageProvider = this;

		// The grid provider keeps this page as its ParentPageProvider and creates its own data
		// provider named ListaTransf_Grid1, the name its GetDataProviderItem checks before
		// returning an item.
		ListaTransf_Grid1Provider = new ListaTransf_Grid1GridDataProvider(this);
		ListaTransf_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(ListaTransf_Grid1Provider_SetRelationFields);
		ListaTransf_Grid1Provider.DataProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(ListaTransf_Grid1Provider_CreatingParameters);
		ListaTransf_Grid1Provider.DataProvider.CreatingUniqueParameters += new GeneralDataProvider.CreatingUniqueParametersEventHandler(ListaTransf_Grid1Provider_CreatingUniqueParameters);
		// Called after all three handlers are attached, so any of those events raised while the
		// count commands are prepared already reaches this page.
		ListaTransf_Grid1Provider.DataProvider.PrepareSelectCountCommands();
		
			
		}
		
		private void ListaTransf_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
		{
			try
			{
				// The main item is loaded from the page controls only when none is present, so an
				// item already set is kept.
				if (MainProvider.DataProvider.Item == null)
				{
					MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
				}
				
						// Each relation setup gives the grid a new empty alias dictionary; if
						// loading the main item throws, the exception is discarded and this reset
						// does not happen.
						ListaTransf_Grid1Provider.AliasVariables = new Dictionary<string, object>();
			}
			catch (Exception)
			{
			}
		}

		private void ListaTransf_Grid1Provider_CreatingParameters(object sender)
		{
			// The grid's parameters are built from the TF_ID column alone.
			ListaTransf_Grid1Provider.DataProvider.CreateParameter(new string[]{"TF_ID"});
		}

		private void ListaTransf_Grid1Provider_CreatingUniqueParameters(object sender)
		{
			ListaTransf_Grid1Provider.DataProvider.CreateUniqueParameter();
		}

		#endregion

		#region Functions


		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Compared by reference: only the page's own data provider gets a new TB_PARAMETRO
			// item, and any other provider, such as the grid's, gets back its current Item.
			if (Provider == MainProvider.DataProvider)
			{
				return new galvorix_TB_PARAMETROItem(MainProvider.DatabaseName);
			}
			
			//  For another Providers
			return Provider.Item;

		}

		
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			// Both branches return an empty string, so the result never depends on which provider
			// or item is passed.
			if (Provider == MainProvider.DataProvider)
			{
				return string.Empty;	 
			}
			else
			{
				return string.Empty;
			}
		}

		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if (Provider == MainProvider.DataProvider)
			{
				return null;
			}
			else
			{
				return null;
			}
		}

		#endregion

		public override void FillAuxiliarTables()
		{
		}

		public override int GetMaxProcessLanc()
		{
			return 1;
		}

		public override void GetTableIdentity()
		{
			// Finds the record by the PK_TB_PARAMETRO key using the formatted
			// CC_SAIDA_CONTRIBUICAOMM value, so the main item must already be set when this runs.
			MainProvider.DataProvider.FindRecord("PK_TB_PARAMETRO", false, MainProvider.DataProvider.Item["CC_SAIDA_CONTRIBUICAOMM"].GetFormattedValue());
		}

		public override string CreateProcessBeforeInsert(string FieldName)
		{
			
			return "";
		}

		#region CreateProcess Functions

		public override void CreateProcess(int Pos)
		{
			CreateProcess(String.Empty, true,Pos);
		}

		/// <summary>
		/// Responsible for create a single process
		/// </summary>
		/// <param name="ProcessName"> Process name that will be created</param>
		public void ExecuteSingleProcess(string ProcessName)
		{
			CreateProcess(ProcessName, false);

			List<Process> ListProcess = new List<Process>(this.Process.Values);

			// ExecuteProcess runs only if CreateProcess left at least one process, and it uses the
			// main data provider's Dao.
			if (ListProcess.Count > 0)						
				DataProcessEntry.ExecuteProcess(ListProcess, MainProvider.DataProvider.Dao);
		}

		/// <summary>
		/// Responsible for create process
		/// </summary>
		/// <param name="ProcessName"> Process name that will be created</param>
		/// <param name="AllProcess"> if all process or just some process</param>
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
		 CreateProcess(ProcessName, AllProcess, -1);
		}

		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			//create all process
			this.Process = new Dictionary<string, Process>();

			// Process gets a new empty dictionary on every call, so nothing from an earlier call
			// carries over.
			this.Process.Clear();
		}

		#endregion

		#region CreateReverseProcess Functions

		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			//create all reverse process
			
			ReverseProcess = new Dictionary<string, Process>();

			ReverseProcess.Clear();
		}
		#endregion

		#region CreateEntries Functions

		public override void CreateEntries(EntryCommand EntryCommand)
		{

			//create all process
			Entries = new Dictionary<string, Entry>();

			Entries.Clear();
		}

		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			Entry.EntryItems.Clear();
		}
		#endregion

		#region Validate
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}
		#endregion
		
	}

	#endregion

}
