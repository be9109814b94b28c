/*
 * Page provider for a course list. It gives the main provider a data provider over the cursos
 * table, keyed by PK_cursos, and owns a grid provider for the list. Only the grid's
 * SetRelationFields event is wired back here. GetTableIdentity finds the current record again by
 * its codigoCurso value. The process, reverse-process and entry methods replace their collections
 * with empty dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Web.UI.WebControls;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	#region PrvListadeCursosPageProvider

	/// <summary>
	/// Summary description for PrvListadeCursosPageProvider
	/// </summary>
	public class PrvListadeCursosPageProvider : GeneralProvider
	{

		#region Providers Declaration

		
		public ListaCursoPage_Grid1GridDataProvider ListaCursoPage_Grid1Provider;
		#endregion

		#region Constructor

		public PrvListadeCursosPageProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
			
			// The key name PK_cursos given here is the key GetTableIdentity searches by; the table
			// and database names come from the main provider itself.
			MainProvider.DataProvider = new galvorix_cursosDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_cursos", "PrvListadeCursos");
			MainProvider.DataProvider.PageProvider = this;

		ListaCursoPage_Grid1Provider = new ListaCursoPage_Grid1GridDataProvider(this);
		// Only relation setup is routed to this page; no parameter or unique-parameter handlers
		// are attached to the grid's data provider.
		ListaCursoPage_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(ListaCursoPage_Grid1Provider_SetRelationFields);
		
		}
		
		private void ListaCursoPage_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
		{
			try
			{
				// The main item is read from the page controls only when it is still null, so an
				// existing item survives.
				if (MainProvider.DataProvider.Item == null)
				{
					MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
				}
				
						// Every relation setup gives the grid a new empty alias dictionary; an
						// exception from loading the main item is discarded and leaves the
						// previous dictionary in place.
						ListaCursoPage_Grid1Provider.AliasVariables = new Dictionary<string, object>();
			}
			catch (Exception)
			{
			}
		}

		#endregion

		#region Functions


		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// A reference check: the page's own data provider receives a new cursos item, while
			// any other provider gets its current Item unchanged.
			if (Provider == MainProvider.DataProvider)
			{
				return new galvorix_cursosItem(MainProvider.DatabaseName);
			}
			
			//  For another Providers
			return Provider.Item;

		}

		
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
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
			// Uses the formatted codigoCurso value of the current item, so the main item must be
			// set before this is called.
			MainProvider.DataProvider.FindRecord("PK_cursos", false, MainProvider.DataProvider.Item["codigoCurso"].GetFormattedValue());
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

			// The process list goes to ExecuteProcess only when it is not empty, together with the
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

			// Each call starts from a new empty dictionary, discarding processes from any earlier
			// call.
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
