/*
 * Binds a monthly church-closing table to a page: one main data provider for
 * TB_MESES_FECHAMENTO_IGREJA, two church lookup providers, a combo provider over TB_MES_REFERENCIA
 * that shows and stores anoReferencia, and a nested repeater provider. The page provider is the
 * hub that data providers call back into. GetDataProviderItem chooses which item type each
 * provider gets, GetItemText and GetItemValue turn combo rows into text and value, and FillCombo
 * loads them. The nested repeater provider keeps its own copy of the main table and a month-name
 * lookup keyed by each row's mesReferencia. It also copies row columns into typed fields and the
 * AliasVariables dictionary.
 */
using COMPONENTS.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
	public class TB_MESES_FECHAMENTO_IGREJAPageProvider : GeneralProvider
	{
		public TB_MESES_FECHAMENTO_IGREJARepeaterDataProvider Repeater1RepeaterProvider;
		
		public bradaTor_igrejaDataProvider AUX_igrejaProvider;
		
		public galvorix_igrejaDataProvider AUX_igreja1Provider;
		
		public galvorix_TB_MES_REFERENCIADataProvider ComboBox1Provider;
		
		/// <summary>
		/// MainProvider must be assigned first, because the main data provider and the lookup
		/// providers are built with it as their base page. Setting PageProvider links the new data
		/// provider back to this object. The repeater provider is built last because its
		/// constructor takes this page provider.
		/// </summary>
		public TB_MESES_FECHAMENTO_IGREJAPageProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
			
			MainProvider.DataProvider = new bradaTor_TB_MESES_FECHAMENTO_IGREJADataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName , "PK_TB_MESES_FECHAMENTO_IGREJA", "TB_MESES_FECHAMENTO_IGREJA");
			MainProvider.DataProvider.PageProvider = this;
			
			// The last constructor argument becomes the provider's Name, and GetDataProviderItem
			// matches these two providers by that name rather than by reference. Both pass an
			// empty index name.
			AUX_igrejaProvider = new bradaTor_igrejaDataProvider(MainProvider, "igreja", "bradaTor" , "", "AUX_igreja");
			AUX_igreja1Provider = new galvorix_igrejaDataProvider(MainProvider, "igreja", "galvorix" , "", "AUX_igreja1");
			
			ComboBox1Provider = new galvorix_TB_MES_REFERENCIADataProvider(MainProvider, "TB_MES_REFERENCIA", "galvorix" , "", "TB_MESES_FECHAMENTO_IGREJA_ComboBox1ProviderAlias");
			ComboBox1Provider.PageProvider = this;
			ComboBox1Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
			
			Repeater1RepeaterProvider = new TB_MESES_FECHAMENTO_IGREJARepeaterDataProvider(this);
		}
		
		/// <summary>
		/// Matches the main and combo providers by reference and the two lookups by Name. A
		/// provider that matches none of them gets its own current Item back, not a fresh one. The
		/// combo item is created with only anoReferencia passed as a field name.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
				if(Provider == MainProvider.DataProvider)
					return new bradaTor_TB_MESES_FECHAMENTO_IGREJAItem(MainProvider.DatabaseName);
			
				else if(Provider.Name == "AUX_igreja")
					return new bradaTor_igrejaItem("bradaTorSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
			
				else if(Provider.Name == "AUX_igreja1")
					return new galvorix_igrejaItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
			
				else if(Provider == ComboBox1Provider)
					return new galvorix_TB_MES_REFERENCIAItem(Provider.DataBaseName, "anoReferencia");
			
			return Provider.Item;
		}
		
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			// The second if has no else, so a null anoReferencia on the combo provider falls
			// through to the empty string, the same result as any other provider.
			if(Provider == ComboBox1Provider)
				if(Item["anoReferencia"].GetValue() != null)
					return Item["anoReferencia"].GetValue().ToString();
			return "";
		}
		
		/// <summary>
		/// The else belongs to the inner if. For the combo provider, a null anoReferencia gives "",
		/// while any other provider gives null.
		/// </summary>
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if(Provider == ComboBox1Provider)
				if(Item["anoReferencia"].GetValue() != null)
					return Item["anoReferencia"].GetValue();
				else
					return "";
			return null;
		}
		
		public override void FillAuxiliarTables()
		{
			// Parameter values are copied from the main provider before each lookup selects its
			// first record. Only the first lookup is given the main provider's Dao; the second
			// keeps the connection from its own database name.
			MainProvider.SetParametersValues(AUX_igrejaProvider);
			AUX_igrejaProvider.Dao = MainProvider.DataProvider.Dao;
			AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false);
			
			MainProvider.SetParametersValues(AUX_igreja1Provider);
			AUX_igreja1Provider.SelectItem(1, FormPositioningEnum.First, false);
			
		}
		
		public override int GetMaxProcessLanc()
		{
				return 4;
		}
		
		public override void GetTableIdentity()
		{
			// Repositions the main provider on the record whose primary-key values are the current
			// item's codigoIgreja, mesReferencia and anoReferencia, passed as formatted values in
			// that order.
			MainProvider.DataProvider.FindRecord("PK_TB_MESES_FECHAMENTO_IGREJA", false, MainProvider.DataProvider.Item["codigoIgreja"].GetFormattedValue(), MainProvider.DataProvider.Item["mesReferencia"].GetFormattedValue(), MainProvider.DataProvider.Item["anoReferencia"].GetFormattedValue());
		}
		
		public override string CreateProcessBeforeInsert(string FieldName)
		{
			string PartialUpdateExpression = "";
			
			return PartialUpdateExpression;
		}
		
		/// <summary>
		/// An empty process name with AllProcess set to true builds every process for position Pos.
		/// </summary>
		public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}
		
		/// <summary>
		/// Builds the named process only, then executes the collected processes on the main Dao.
		/// The count check means nothing is executed when no process was added.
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
			// A position of -1 is passed when the caller gives none.
			CreateProcess(ProcessName, AllProcess, -1);
		}
		
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			string ProcessMessage = "";
			object ProcessFilter = "";
			object ProcessDate = "";
			
			// Each call replaces Process with a new empty dictionary, so processes from an earlier
			// call never carry over.
			Process = new Dictionary<string, Process>();
			Process.Clear();
			GeneralDataProviderItem AUX_sp;
		}
		
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			string ProcessMessage = "";
			object ProcessFilter = "";
			object ProcessDate = "";
			
			// ReverseProcess is rebuilt as an empty dictionary on every call.
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
			Dictionary<string, bool> IsCommited = new Dictionary<string, bool>();
		}
		
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// Entries starts empty on each call, whatever the command.
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
			
			if(EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
			{
			}
			else if(EntryCommand == EntryCommand.Delete)
			{
			}
		}
		
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			// Clears the entry's existing items before any are built for this entry.
			Entry.EntryItems.Clear();
			object vgIDENTIFICA = "";
			string HISTORICO = Entry.Title;
		}
		
		/// <summary>
		/// For the combo provider with a non-empty Value, finds the row whose anoReferencia equals
		/// Value and returns the provider's current item after that search. Any other provider, an
		/// empty Value or an exception gives null.
		/// </summary>
		public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
		{
			try
			{
				DataAccessObject dao = Provider.Dao;
				if(Provider == ComboBox1Provider && !string.IsNullOrEmpty(Value))
				{
					Provider.FindRecord(new Dictionary<string, object>() { { "anoReferencia", Value } });
					return Provider.Item;
				}
			}
			catch {}
			return null;
		}
		
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			// Same as the full overload with no client fields.
			return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
		}
		
		/// <summary>
		/// Parameters are reset so filters from a previous call do not stay. The query is fixed at
		/// rows 0 to 100, whatever NumberOfItems is. The result says whether any rows matched, not
		/// whether the combo was filled. A null TextFilter with AllowFilter set throws on TrimEnd
		/// inside the try, so the method returns false.
		/// </summary>
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
		{
			try
			{
				DataAccessObject dao = Provider.Dao;
				if(Provider == ComboBox1Provider)
				{
					Provider.ResetParameters();
					if(AllowFilter)
					{
						Provider.FiltroAtual= TextFilter.TrimEnd();
						Provider.FilterFields = "anoReferencia";
					}
					
					int RecordCount;
					System.Data.DataTable ParcialTable = Provider.SelectItems(0, 100, out RecordCount);
					
					bool Result = Utility.FillComboBoxItems(ComboBox, 100, ParcialTable, "anoReferencia", " anoReferencia", false);
					
					return RecordCount > 0;
				}
			}
			catch {}
			return false;
		}
		
		public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			// Filters in memory with a case-insensitive substring match done through ToLower, and
			// shows at most 15 items. For example, the filter "Mar" keeps an item with the text
			// "março". An empty filter, or AllowFilter false, shows the unfiltered list.
			if(AllowFilter && !string.IsNullOrEmpty(TextFilter))
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(delegate(RadComboBoxDataItem c) {return c.Text.ToLower().Contains(TextFilter.ToLower());}));
			return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
		}
		
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}
		
		
		/// <summary>
		/// Drives the repeater over TB_MESES_FECHAMENTO_IGREJA. Each row's columns are exposed as
		/// typed fields, and the month name is looked up from TB_MES_EXTENSO.
		/// </summary>
		public class TB_MESES_FECHAMENTO_IGREJARepeaterDataProvider : GeneralListControlProvider
		{
			/// <summary>
			/// These fields hold the current row's values; only InitializeAlias sets them.
			/// </summary>
			public string codigoIgrejaField;
			public string IgrejaField;
			public long mesReferenciaField;
			public long anoReferenciaField;
			public bool EntregueIgrejaField;
			public bool recebidoBRADATORField;
			public string ExtensoMesField;
			public DateTime dataEntregueField;
			public DateTime dataRecebidoField;
			public string anexoRelatorioField;
			public string anexoOfxField;
			public double VALORARECEBERField;
			public double VALORECEBIDOField;
			public double TotalRecebidoField;
			public double totalareceberField;
			
			private bradaTor_TB_MESES_FECHAMENTO_IGREJADataProvider _DataProvider;
			public override GeneralDataProvider DataProvider
			{
				get {return _DataProvider;}
				// Because of the as cast, assigning a provider of any other type stores null.
				set {_DataProvider = value as bradaTor_TB_MESES_FECHAMENTO_IGREJADataProvider;}
			}
			
			public override string TableName {get {return "TB_MESES_FECHAMENTO_IGREJA";} }
			
			public override string DatabaseName {get {return "bradaTor";} }
			public override string FormID {get {return "36407";} }
			
			public TB_MESES_FECHAMENTO_IGREJAPageProvider ParentPageProvider;
			
			public override bool Validate(GeneralDataProviderItem ProviderItem)
			{
				return ProviderItem.Errors.Count == 0;
			}
			
			public bradaTor_TB_MES_EXTENSODataProvider Repeater1_TB_MES_EXTENSOProvider;
			
			
			/// <summary>
			/// The repeater sets MainProvider to itself, so parameters and item creation for its
			/// lookups are resolved here and not by the parent page. The month-name provider reuses
			/// this provider's Dao, so both query through the same object.
			/// </summary>
			public TB_MESES_FECHAMENTO_IGREJARepeaterDataProvider(TB_MESES_FECHAMENTO_IGREJAPageProvider ParentProvider)
			{
				ParentPageProvider = ParentProvider;
				DataProvider = new bradaTor_TB_MESES_FECHAMENTO_IGREJADataProvider(this, TableName, DatabaseName , "PK_TB_MESES_FECHAMENTO_IGREJA", "TB_MESES_FECHAMENTO_IGREJA");
				MainProvider = this;
				MainProvider.DataProvider.PageProvider = this;
				Repeater1_TB_MES_EXTENSOProvider = new bradaTor_TB_MES_EXTENSODataProvider(MainProvider, "TB_MES_EXTENSO", "bradaTor", "PK_TB_MES_EXTENSO", "TB_MES_EXTENSO");
				Repeater1_TB_MES_EXTENSOProvider.Dao = MainProvider.DataProvider.Dao;
			}
			
			public bradaTor_TB_MESES_FECHAMENTO_IGREJAItem GetDataProviderItem()
			{
				return GetDataProviderItem(MainProvider.DataProvider) as bradaTor_TB_MESES_FECHAMENTO_IGREJAItem;
			}
			
			public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
			{
				// Matches the main table by Name and the month-name lookup by type. Any other
				// provider gets null.
				if(Provider.Name == "TB_MESES_FECHAMENTO_IGREJA")
					return new bradaTor_TB_MESES_FECHAMENTO_IGREJAItem(DatabaseName);
				else if(Provider is bradaTor_TB_MES_EXTENSODataProvider)
					return new bradaTor_TB_MES_EXTENSOItem("bradaTor");
				return null;
			}
			
			public override void FillAuxiliarTables()
			{
				MainProvider.SetParametersValues(Repeater1_TB_MES_EXTENSOProvider);
				Repeater1_TB_MES_EXTENSOProvider.SelectItem(1, FormPositioningEnum.First);
			}
			
			public override void SetParametersValues(GeneralDataProvider Provider)
			{
				try
				{
					// Fills the Mes parameter from the current row's mesReferencia, converted to
					// double. This happens only when the lookup uses the PK_TB_MES_EXTENSO index.
					// If the conversion or the lookup of the parameter throws, the exception is
					// swallowed and the parameter is left as it was.
					if(Provider == Repeater1_TB_MES_EXTENSOProvider && Provider.IndexName == "PK_TB_MES_EXTENSO")
						Provider.Parameters["Mes"].Parameter.SetValue(Utility.FixValue<double>(MainProvider.DataProvider.Item["mesReferencia"].GetValue()));
				}
				catch{}
			}
			
			/// <summary>
			/// Each column is converted by Convert and stored both in its field and in
			/// AliasVariables under the field's name. Existing keys are overwritten, so calling
			/// this once per row keeps the dictionary on the latest row. By Convert's rules, a null
			/// value becomes an empty string, 0, false or DateTime.MinValue.
			/// </summary>
			public override void InitializeAlias(GeneralDataProviderItem Item)
			{
				if (AliasVariables == null)
					AliasVariables = new Dictionary<string, object>();
				
				codigoIgrejaField = Convert.ToString(Item["codigoIgreja"].GetValue());
				if (AliasVariables.ContainsKey("codigoIgrejaField"))
					AliasVariables["codigoIgrejaField"] = codigoIgrejaField;
				else
					AliasVariables.Add("codigoIgrejaField",codigoIgrejaField);
				
				IgrejaField = Convert.ToString(Item["Igreja"].GetValue());
				if (AliasVariables.ContainsKey("IgrejaField"))
					AliasVariables["IgrejaField"] = IgrejaField;
				else
					AliasVariables.Add("IgrejaField",IgrejaField);
				
				mesReferenciaField = Convert.ToInt64(Item["mesReferencia"].GetValue());
				if (AliasVariables.ContainsKey("mesReferenciaField"))
					AliasVariables["mesReferenciaField"] = mesReferenciaField;
				else
					AliasVariables.Add("mesReferenciaField",mesReferenciaField);
				
				anoReferenciaField = Convert.ToInt64(Item["anoReferencia"].GetValue());
				if (AliasVariables.ContainsKey("anoReferenciaField"))
					AliasVariables["anoReferenciaField"] = anoReferenciaField;
				else
					AliasVariables.Add("anoReferenciaField",anoReferenciaField);
				
				EntregueIgrejaField = Convert.ToBoolean(Item["EntregueIgreja"].GetValue());
				if (AliasVariables.ContainsKey("EntregueIgrejaField"))
					AliasVariables["EntregueIgrejaField"] = EntregueIgrejaField;
				else
					AliasVariables.Add("EntregueIgrejaField",EntregueIgrejaField);
				
				recebidoBRADATORField = Convert.ToBoolean(Item["recebidoBRADATOR"].GetValue());
				if (AliasVariables.ContainsKey("recebidoBRADATORField"))
					AliasVariables["recebidoBRADATORField"] = recebidoBRADATORField;
				else
					AliasVariables.Add("recebidoBRADATORField",recebidoBRADATORField);
				
				ExtensoMesField = Convert.ToString(Item["ExtensoMes"].GetValue());
				if (AliasVariables.ContainsKey("ExtensoMesField"))
					AliasVariables["ExtensoMesField"] = ExtensoMesField;
				else
					AliasVariables.Add("ExtensoMesField",ExtensoMesField);
				
				dataEntregueField = Convert.ToDateTime(Item["dataEntregue"].GetValue());
				if (AliasVariables.ContainsKey("dataEntregueField"))
					AliasVariables["dataEntregueField"] = dataEntregueField;
				else
					AliasVariables.Add("dataEntregueField",dataEntregueField);
				
				dataRecebidoField = Convert.ToDateTime(Item["dataRecebido"].GetValue());
				if (AliasVariables.ContainsKey("dataRecebidoField"))
					AliasVariables["dataRecebidoField"] = dataRecebidoField;
				else
					AliasVariables.Add("dataRecebidoField",dataRecebidoField);
				
				anexoRelatorioField = Convert.ToString(Item["anexoRelatorio"].GetValue());
				if (AliasVariables.ContainsKey("anexoRelatorioField"))
					AliasVariables["anexoRelatorioField"] = anexoRelatorioField;
				else
					AliasVariables.Add("anexoRelatorioField",anexoRelatorioField);
				
				anexoOfxField = Convert.ToString(Item["anexoOfx"].GetValue());
				if (AliasVariables.ContainsKey("anexoOfxField"))
					AliasVariables["anexoOfxField"] = anexoOfxField;
				else
					AliasVariables.Add("anexoOfxField",anexoOfxField);
				
				VALORARECEBERField = Convert.ToDouble(Item["VALORARECEBER"].GetValue());
				if (AliasVariables.ContainsKey("VALORARECEBERField"))
					AliasVariables["VALORARECEBERField"] = VALORARECEBERField;
				else
					AliasVariables.Add("VALORARECEBERField",VALORARECEBERField);
				
				VALORECEBIDOField = Convert.ToDouble(Item["VALORECEBIDO"].GetValue());
				if (AliasVariables.ContainsKey("VALORECEBIDOField"))
					AliasVariables["VALORECEBIDOField"] = VALORECEBIDOField;
				else
					AliasVariables.Add("VALORECEBIDOField",VALORECEBIDOField);
				
				TotalRecebidoField = Convert.ToDouble(Item["TotalRecebido"].GetValue());
				if (AliasVariables.ContainsKey("TotalRecebidoField"))
					AliasVariables["TotalRecebidoField"] = TotalRecebidoField;
				else
					AliasVariables.Add("TotalRecebidoField",TotalRecebidoField);
				
				totalareceberField = Convert.ToDouble(Item["totalareceber"].GetValue());
				if (AliasVariables.ContainsKey("totalareceberField"))
					AliasVariables["totalareceberField"] = totalareceberField;
				else
					AliasVariables.Add("totalareceberField",totalareceberField);
			}
			
			public override void GetTableIdentity()
			{
			}
		}
	}
}
