/*
 * Backs a page whose main record is a supervisao row with two combo boxes. ComboBox2 lists
 * districts, and ComboBox1 lists coordinations narrowed to the district chosen in ComboBox2. The
 * combo providers supply items through GetDataProviderItem, GetItemText and GetItemValue, while
 * FillCombo and GetComboItem apply search text and the district filter before they query. The
 * process, reverse-process and entry hooks define nothing. They only reset the inherited Process,
 * ReverseProcess and Entries collections to empty, so no extra updates run on this page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using COMPONENTS.Data;
using System.Web;
using System.Web.SessionState;
using Telerik.Web.UI;
using System.Web.UI;
	
namespace PROJETO.DataProviders
{
	/// <summary>Data Provider from 'PRV_SELECIONAR_COORDENACAO' Page.</summary>
	public class PrvSelecionarCoordenacaoPageProvider : GeneralProvider
	{
		/// <summary>ComboBox2 DataProvider that points to table 'distrito'.</summary>
		public galvorix_distritoDataProvider ComboBox2Provider;

		/// <summary>ComboBox1 DataProvider that points to table 'cordenacao'.</summary>
		public galvorix_cordenacaoDataProvider ComboBox1Provider;
		
		/// <summary>Create a new PRV_SELECIONAR_COORDENACAO Page.</summary>
		public PrvSelecionarCoordenacaoPageProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
			// The main data provider works on supervisao through index PK_supervisao, which
			// GetTableIdentity later uses to find the saved row again.
			MainProvider.DataProvider = new galvorix_supervisaoDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_supervisao", "PrvSelecionarCoordenacao");
			MainProvider.DataProvider.PageProvider = this;

			ComboBox2Provider = new galvorix_distritoDataProvider(MainProvider, "distrito", "galvorix", "", "PrvSelecionarCoordenacao_ComboBox2ProviderAlias");
			ComboBox2Provider.PageProvider = this;
			ComboBox2Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
							
			ComboBox1Provider = new galvorix_cordenacaoDataProvider(MainProvider, "cordenacao", "galvorix", "", "PrvSelecionarCoordenacao_ComboBox1ProviderAlias");
			ComboBox1Provider.PageProvider = this;
			ComboBox1Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
		}

		/// <summary>Gets an item from an specific provider.</summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Providers are compared by reference. Each combo gets a fresh item with only its code
			// and name fields, the two that GetItemText reads, while any other provider keeps its
			// current item.
			if (Provider == MainProvider.DataProvider)
			{
				return new galvorix_supervisaoItem(MainProvider.DatabaseName);
			}
			else if (Provider == ComboBox2Provider)
			{
				return new galvorix_distritoItem(Provider.DataBaseName, "Distrito", "Distrito_Nome");
			}
			else if (Provider == ComboBox1Provider)
			{
				return new galvorix_cordenacaoItem(Provider.DataBaseName, "Coordenacao", "Coordenacao_Nome");
			}			
			
			return Provider.Item;
		}
		
		/// <summary>Gets the text that should appear in a ComboBox item.</summary>
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if (Provider == ComboBox2Provider)
			{
				// The text is "code-name", e.g. Distrito 4 and Distrito_Nome "Norte" give
				// "4-Norte". If either value is null, the method falls through to an empty string.
				if (Item["Distrito"].GetValue() != null && Item["Distrito_Nome"].GetValue() != null)
				{
					return Item["Distrito"].GetValue().ToString() + "-" + Item["Distrito_Nome"].GetValue().ToString();
				}
			}
			else if (Provider == ComboBox1Provider)
			{
				if (Item["Coordenacao"].GetValue() != null && Item["Coordenacao_Nome"].GetValue() != null)
				{
					return Item["Coordenacao"].GetValue().ToString() + "-" + Item["Coordenacao_Nome"].GetValue().ToString();
				}
			}
			
			return "";
		}
		
		/// <summary>Gets the value that should be stored in a ComboBox item.</summary>
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if (Provider == ComboBox2Provider)
			{
				// The stored value is the raw code, not the display text. A null code is stored as
				// an empty string, and an unknown provider gets null.
				if (Item["Distrito"].GetValue() != null)
				{
					return Item["Distrito"].GetValue();
				}
				else 
					return "";
			}
			else if (Provider == ComboBox1Provider)
			{
				if (Item["Coordenacao"].GetValue() != null)
				{
					return Item["Coordenacao"].GetValue();
				}
				else 
					return "";
			}
			else 
				return null;
		}
		
		/// <summary>Fill auxiliar tables.</summary>
		public override void FillAuxiliarTables()
		{
					
		}
		
		/// <summary>GetMaxProcessLanc</summary>
		public override int GetMaxProcessLanc()
		{
			return 1;
		}
		
		/// <summary>Gets the new id from a table that has IDENTITY attribute.</summary>
		public override void GetTableIdentity()
		{
			// Finds the just-saved row again by its full key, with values passed in the order
			// Supervisao, Coordenacao, Distrito.
			MainProvider.DataProvider.FindRecord("PK_supervisao", false, MainProvider.DataProvider.Item["Supervisao"].GetFormattedValue(), MainProvider.DataProvider.Item["Coordenacao"].GetFormattedValue(), MainProvider.DataProvider.Item["Distrito"].GetFormattedValue());
		}
		
		/// <summary>Create a processes of this page or just one from it.</summary>
		public override string CreateProcessBeforeInsert(string FieldName)
		{
			return "";
		}
		
		/// <summary>Create a processes of this page or just one from it.</summary>
		public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}
		
		/// <summary>Execute just one process.</summary>
		public void ExecuteSingleProcess(string ProcessName)
		{
			// This page's CreateProcess adds no processes, so the list is empty and the count
			// check skips execution.
			CreateProcess(ProcessName, false);
			List<Process> Processes = new List<Process>(Process.Values);
			if (Processes.Count > 0)
				DataProcessEntry.ExecuteProcess(Processes, MainProvider.DataProvider.Dao);
		}
		
		#region CreateProcess e complementos
		
		/// <summary>Create all processes of this page or just one from name.</summary>
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			// Pos -1 stands in when no position is supplied.
			CreateProcess(ProcessName, AllProcess, -1);
		}
		
		/// <summary>Create a processes of this page or just one from name.</summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			string PkW = "";     // PkWhere
			object PkV = "";     // PkValue
			object PkC = "";     // PkCombo
			
			GeneralDataProviderItem Auxiliar;
			
			// Only resets Process; this page defines no process to add.
			Process = new Dictionary<string, Process>();
			Process.Clear();
		}
		#endregion

		/// <summary>Create the reverse processes.</summary>
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			string PK = "";     // PkWhere
			object PkV = "";     // PkValue
			object PkC = "";     // PkCombo
			
			ReverseProcess = new Dictionary<string, Process>();
			// The reverse set is likewise left empty for every position and situation.
			ReverseProcess.Clear();
						
			Dictionary<string, bool> IgnoreFields = new Dictionary<string, bool>();
		}
			
		/// <summary>Create the Entry processes.</summary>
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
			
			// Insert, update, delete and any other command all leave Entries empty.
			if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
			{
			}
			else if (EntryCommand == EntryCommand.Delete)
			{
			}
		}
		
		/// <summary>Create the Entry Items for Record Entries.</summary>
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			Entry.EntryItems.Clear();
			object PkC = "";
			string PkEntry = Entry.Title;
		}
				
		/// <summary>Fill one ComboBox item based on its provider item.</summary>
		public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
		{
			try
			{
				DataAccessObject Dao = Provider.Dao;
				// An empty or null Value, or a provider other than the two combos, returns null
				// without a query.
				if (Provider == ComboBox2Provider && !string.IsNullOrEmpty(Value))
				{
					Provider.FindRecord(new Dictionary<string, object>() { { "Distrito", Value } });
					return Provider.Item;
				}
				else if (Provider == ComboBox1Provider && !string.IsNullOrEmpty(Value))
				{
					try
					{
						// Limits the coordination lookup to the district held in AliasVariables
						// under ComboBox2Field. If that key is missing or null, the exception is
						// swallowed and the provider's previous filter stays in place.
						Provider.FiltroAtual = Provider.Dao.PoeColAspas("Distrito") + " = " + Provider.Dao.ToSql(AliasVariables["ComboBox2Field"].ToString(),FieldType.Varchar,true);
					}
					catch
					{
						// Do nothing
					}
					
					Provider.FindRecord(new Dictionary<string, object>() { { "Coordenacao", Value } });
					return Provider.Item;
				}					
			}
			catch
			{
				
			}
			
			// Any failure during the lookup also ends here with null.
			return null;
		}
			 
		/// <summary>Fill ComboBox items based on Page provider.</summary>
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			// Without client fields, ComboBox1 gets no district start filter, because reading
			// ClientFields throws and the exception is swallowed.
			return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
		}
		
		/// <summary>Fill ComboBox items based on Page provider.</summary>
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
		{
			try
			{
				DataAccessObject Dao = Provider.Dao;
				int TotalRecords;
				DataTable ItemTable;
				bool FillComboItems;
				
				if (Provider == ComboBox2Provider)
				{
					Provider.ResetParameters();
					if (AllowFilter)
					{
						// Search text is matched against both the code and the name columns. With
						// AllowFilter set and a null TextFilter, TrimEnd throws and the method
						// returns false.
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "Distrito,Distrito_Nome";
					}
					
					// Reads at most 100 rows from offset 0. TotalRecords counts every match, so
					// the return value says whether any row matched even when more than 100 exist.
					ItemTable = Provider.SelectItems(0, 100, out TotalRecords);
					FillComboItems = Utility.FillComboBoxItems(ComboBox, 100, ItemTable, "Distrito", "-Distrito#-Distrito_Nome", false);												
					return TotalRecords > 0;
				}
				if (Provider == ComboBox1Provider)
				{
					Provider.ResetParameters();
					if (AllowFilter)
					{
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "Coordenacao,Coordenacao_Nome";
					}
					
					try
					{
						// Ties the coordinations to the district currently chosen in the client's
						// ComboBox2. A null ClientFields, a missing key or a null value leaves
						// StartFilter unassigned here.
						Provider.StartFilter = Provider.Dao.PoeColAspas("Distrito") + " = " + Provider.Dao.ToSql(ClientFields["ComboBox2"].ToString(),FieldType.Varchar,true);
					}
					catch
					{
						// Do nothing
					}
					
					ItemTable = Provider.SelectItems(0, 100, out TotalRecords);
					FillComboItems = Utility.FillComboBoxItems(ComboBox, 100, ItemTable, "Coordenacao", " Coordenacao#-Coordenacao_Nome", false);													
					return TotalRecords > 0;
				}
			}
			catch
			{
				
			}
			// Reached for an unknown provider or after any exception.
			return false;
		}

		/// <summary>Fill ComboBox items based on a List<RadComboBoxDataItem>.</summary>
		public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			// Case-insensitive substring match on item text, e.g. filter "nor" keeps "4-Norte". An
			// empty filter passes the whole list, and 15 is handed to the filler as its item
			// limit.
			if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(delegate(RadComboBoxDataItem c) { return c.Text.ToLower().Contains(TextFilter.ToLower());}));
			else
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
		}		
		
		#region OnBeforeCommit e OnAfterCommit
						
		/// <summary>Check if data is filled consistently.</summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			// Only the errors already collected on the item decide the result.
			return ProviderItem.Errors.Count == 0;
		}
				
		#endregion
	}
}
