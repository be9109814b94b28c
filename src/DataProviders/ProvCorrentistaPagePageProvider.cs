/*
 * Page provider for the TB_CORRENTISTA form. It owns the main data provider, a TB_CENTRO_CUSTO
 * provider that feeds ComboBox2, and two fixed option lists built from page resources. Combo boxes
 * are filled through FillCombo and resolved back to a record through GetComboItem, while
 * GetItemText and GetItemValue map rows to CC_NOME text and CC_ID values. Validate reads
 * AliasVariables, so the aliases must be filled for the current row before it runs. The process,
 * reverse-process and entry methods only reset their collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web.UI;
using System.Web;
using PROJETO;
using COMPONENTS.Data;
using Telerik.Web.UI;


namespace PROJETO.DataProviders
{
	#region ProvCorrentistaPagePageProvider
	public class ProvCorrentistaPagePageProvider : GeneralProvider
	{
	/// <summary>
	/// Lookup provider for ComboBox2 over TB_CENTRO_CUSTO, matched by reference in each
	/// per-provider method below.
	/// </summary>
	public galvorix_TB_CENTRO_CUSTODataProvider ComboBox2Provider;
/// <summary>
/// Built anew on every read. Display text comes from the page's local resources, so MainProvider
/// must be a System.Web.UI.Page or the cast throws. The stored values are the fixed strings
/// "PrestadorServico" and "Visitante".
/// </summary>
public List<RadComboBoxDataItem> ComboBox1Items
{
	get
	{
		return new List<RadComboBoxDataItem>
			{
				new RadComboBoxDataItem((HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath,"GComboBoxItem12")).ToString(),"PrestadorServico"),				new RadComboBoxDataItem((HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath,"GComboBoxItem13")).ToString(),"Visitante")				};
	}
}
/// <summary>
/// Follows the same pattern as ComboBox1Items, with the three values "CPF", "RG" and
/// "Ins.Estadual". A missing resource key makes ToString throw.
/// </summary>
public List<RadComboBoxDataItem> CBTipoItems
{
	get
	{
		return new List<RadComboBoxDataItem>
			{
				new RadComboBoxDataItem((HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath,"GComboBoxItem1")).ToString(),"CPF"),				new RadComboBoxDataItem((HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath,"GComboBoxItem2")).ToString(),"RG"),				new RadComboBoxDataItem((HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath,"GComboBoxItem3")).ToString(),"Ins.Estadual")				};
	}
}
	    #region Constructor
		

		public ProvCorrentistaPagePageProvider(IGeneralDataProvider Provider)
		{
			// MainProvider must be set first, because the data provider below takes its table and
			// database names from it.
			MainProvider = Provider;
			MainProvider.DataProvider = new galvorix_TB_CORRENTISTADataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName,"PK_TB_CORRENTISTA","ProvCorrentistaPage");
			MainProvider.DataProvider.PageProvider = this;
			ComboBox2Provider = new galvorix_TB_CENTRO_CUSTODataProvider(MainProvider, "TB_CENTRO_CUSTO", "galvorix", "", "ProvCorrentistaPage_ComboBox2ProviderAlias");
			ComboBox2Provider.PageProvider = this;
			ComboBox2Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
		}
		#endregion

		#region SetItem
		/// <summary>
		/// Matches by reference. The main provider gets a new TB_CORRENTISTA item and the combo
		/// provider a new item restricted to CC_NOME and CC_ID. Any other provider gets back its
		/// own current Item rather than a fresh one.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			if (Provider == MainProvider.DataProvider)
				return new galvorix_TB_CORRENTISTAItem(MainProvider.DatabaseName);
			else if (Provider == ComboBox2Provider)
				return new galvorix_TB_CENTRO_CUSTOItem(Provider.DataBaseName, new string[] { "CC_NOME","CC_ID"});
			
			else
				return Provider.Item;
		}
			
		/// <summary>
		/// Returns CC_NOME for the combo provider, and "" when that value is null or the provider
		/// is any other one.
		/// </summary>
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if (Provider == ComboBox2Provider)
			{
				if (Item["CC_NOME"].GetValue() != null)
				{
					return Item["CC_NOME"].GetValue().ToString() ?? "";
				}
			}
			return "";
		}

		/// <summary>
		/// Unlike GetItemText, the empty and null results differ here: "" means the combo row has
		/// no CC_ID, and null means the provider is not the combo one.
		/// </summary>
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if (Provider == ComboBox2Provider)
			{
				if (Item["CC_ID"].GetValue() != null)
				{
					return Item["CC_ID"].GetValue();
				}
				return "";
			}
			return null;
		}
		#endregion

		#region FillAuxTables
		public override void FillAuxiliarTables()
		{
		}
		#endregion

		#region GetMaxProcLanc
		public override int GetMaxProcessLanc()
		{
			return 1;
		}
		#endregion 

		#region GetTableIdentity
		public override void GetTableIdentity()
		{
			MainProvider.DataProvider.FindRecord("PK_TB_CORRENTISTA", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName,"COR_ID"));

		}
		#endregion

		#region CreateProcess

		public override string CreateProcessBeforeInsert(string FieldName)
		{
			string ProcessBeforeInsert ="";
				return ProcessBeforeInsert;
		}

		public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);	
		}
		
		/// <summary>
		/// Builds the processes for one name, with AllProcess false, and runs them against the main
		/// provider's DAO only when at least one was created. The local list shadows the Process
		/// property, which is why the dictionary is read through this.Process.
		/// </summary>
		public void ExecuteSingleProcess(String ProcessName)
		{
			CreateProcess(ProcessName, false);
			List<PROJETO.DataProviders.Process> Process = new List<Process>(this.Process.Values);
			if (Process.Count > 0)
				DataProcessEntry.ExecuteProcess(Process, MainProvider.DataProvider.Dao);
		}
		
		public void CreateProcess(String ProcessName, Boolean AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}
		public void CreateProcess(String ProcessName, Boolean AllProcess, int Pos)
		{
			string IncNFe = "";
			object Value = "";
		object Condition = "";
		// Resets the dictionary. Unlike the grid providers, this overload does not call
		// InitializeAlias, so the aliases are not refreshed here.
		Process = new Dictionary<string, Process>();
		Process.Clear();
		GeneralDataProviderItem Item = MainProvider.DataProvider.Item;
		}
		
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			string IncNFe = "";
			object Value = "";
			object Condition = "";
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
			Dictionary<string,bool> ProcessDone = new Dictionary<string,bool>();
			
			
		}
		#endregion CreateProcess
		#region CreateEntries

		public override void CreateEntries(EntryCommand EntryCommand)
		{
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
		if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
		{
		}
		else if (EntryCommand == EntryCommand.Delete)
		{
		}
		}

		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			Entry.EntryItems.Clear();
            object EntryItemEntry ="";
			string Title = Entry.Title;

		}

		#endregion

		#region Methods
		
		/// <summary>
		/// Only the combo provider with a non-empty Value is looked up: FindRecord locates the row
		/// whose CC_ID equals Value, and the provider's current Item is returned. An empty value,
		/// any other provider or any exception gives null.
		/// </summary>
		public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
		{
			try
			{
				DataAccessObject dao = Provider.Dao;
				if (Provider == ComboBox2Provider)
				{
					if (!string.IsNullOrEmpty(Value))
					{
						Provider.FindRecord(new Dictionary<string, object> {{"CC_ID", Value}});
						return Provider.Item;
					}
				}
			}
			catch {}
			return null;
		}

		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
		}

		/// <summary>
		/// For the combo provider, this clears earlier parameters and applies the trimmed text
		/// filter on CC_NOME when AllowFilter is set. It then reads rows 0 to 100 and loads them
		/// into ComboBox, returning true when RecordCount is positive. Any exception yields false,
		/// including a null TextFilter with filtering on.
		/// </summary>
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
		{
			try
			{
				DataAccessObject dao = Provider.Dao;
				if (Provider == ComboBox2Provider)
				{
					Provider.ResetParameters();
					if (AllowFilter)
					{
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "CC_NOME";
					}
					int RecordCount;
					DataTable Table = Provider.SelectItems(0, 100, out RecordCount);
					bool StartExpanded = Utility.FillComboBoxItems(ComboBox, 100, Table, "CC_ID", " CC_NOME", false);
					
					return RecordCount > 0;
				}
			}
			catch {}
			return false;
		}
		
		/// <summary>
		/// Filters the fixed lists in memory. An item is kept when its lowercased text contains the
		/// lowercased filter, so filter "cp" keeps an item whose text is "CPF". A null or empty
		/// filter passes the whole list, and 15 is passed as the item count.
		/// </summary>
		public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
			{
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
			}
			else
			{
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
			}
		}
		#endregion
		#region Validate
		/// <summary>
		/// Runs four independent not-empty checks on alias values and adds one error per failure,
		/// keyed as "ServerValidationError:&lt;control&gt;" with an optional "=&lt;label&gt;". A
		/// missing key or a null AliasVariables throws, and the catch turns that into a failure, so
		/// an unfilled alias is reported as empty. The final result also counts errors that were
		/// already on the item.
		/// </summary>
		public override Boolean Validate(GeneralDataProviderItem ProviderItem)
		{
			Boolean Result = false;
			try
			{
				Result = ServerValidation.CheckNotEmpty(AliasVariables["COR_NOMEField"]);
			}
			catch (Exception)
			{
				Result = false;
			}
			if (!Result)
			{
				ProviderItem.Errors.Add("ServerValidationError:txtNome=Label14", "COR_NOME não pode ser vazio!");				
			}
			try
			{
				Result = ServerValidation.CheckNotEmpty(AliasVariables["COR_TIPO_DOCField"]);
			}
			catch (Exception)
			{
				Result = false;
			}
			if (!Result)
			{
				ProviderItem.Errors.Add("ServerValidationError:CBTipo=Label15", "O valor não pode ser vazio");				
			}
			try
			{
				Result = ServerValidation.CheckNotEmpty(AliasVariables["COR_NUM_DOCField"]);
			}
			catch (Exception)
			{
				Result = false;
			}
			if (!Result)
			{
				ProviderItem.Errors.Add("ServerValidationError:txtNumDoc=Label16", "O valor não pode ser vazio");				
			}
			try
			{
				Result = ServerValidation.CheckNotEmpty(AliasVariables["CC_IDField"]);
			}
			catch (Exception)
			{
				Result = false;
			}
			if (!Result)
			{
				ProviderItem.Errors.Add("ServerValidationError:ComboBox2", "CC_ID não pode ser vazio!");				
			}
			return ProviderItem.Errors.Count == 0;
		}
		#endregion
	}
#endregion
}
