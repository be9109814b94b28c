/*
 * Serves a transfer form whose records live in TB_TRANSFERENCIA, with two TB_CONTA providers
 * feeding the origin and destination account combo boxes. The constructor swaps in the transfer
 * provider as MainProvider.DataProvider. The comparisons in GetDataProviderItem, GetItemText,
 * GetItemValue, FillCombo and GetComboItem are by reference against these instances. The account
 * lists are limited to rows whose CC_ID equals the logged user's obs value.
 * CreateProcessBeforeInsert supplies the server-set column values, and Validate requires five form
 * values. The process and entry builders leave their collections empty, so no process or entry is
 * executed.
 */
using System.Collections.Generic;
using System;
using System.Data;

using COMPONENTS.Data;
using COMPONENTS;

using PROJETO;
using PROJETO.DataPages;

using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
	public class PrvTransferenciaCCPageProvider : GeneralProvider
	{
	
		/// <summary>
		/// The origin and destination providers share a table and database but are separate
		/// instances with distinct names; every method tells them apart only by reference.
		/// </summary>
		public galvorix_TB_CONTADataProvider CBCOrigemProvider;
		public galvorix_TB_CONTADataProvider CBCDestinoProvider;

		public PrvTransferenciaCCPageProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
						
		// Replaces the page's data provider; later comparisons against MainProvider.DataProvider
		// refer to this instance.
		MainProvider.DataProvider = new galvorix_TB_TRANSFERENCIADataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_TRANSFERENCIA", "PrvTransferenciaCC");
			MainProvider.DataProvider.PageProvider = this;
			
			CBCOrigemProvider = new galvorix_TB_CONTADataProvider(MainProvider, "TB_CONTA", "galvorix", "", "PrvTransferenciaCC_CBCOrigemProviderAlias");

			CBCOrigemProvider.PageProvider = this;

// Hooks the shared GeneralCreatingParameters handler so parameter creation for this combo goes
// through it; the destination provider is hooked the same way.
CBCOrigemProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);


			CBCDestinoProvider = new galvorix_TB_CONTADataProvider(MainProvider, "TB_CONTA", "galvorix", "", "PrvTransferenciaCC_CBCDestinoProviderAlias");

			CBCDestinoProvider.PageProvider = this;

CBCDestinoProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);


		}
		
		/// <summary>
		/// Returns a fresh transfer item for the main provider. For either combo it returns an
		/// account item holding only the CT_NOME and CT_ID fields. Any other provider gets its
		/// current Item.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			
if (Provider == MainProvider.DataProvider)
{
	return new galvorix_TB_TRANSFERENCIAItem(MainProvider.DatabaseName);
}
else
{
	
			
	if (Provider == CBCOrigemProvider)
	{
		return new galvorix_TB_CONTAItem(Provider.DataBaseName, "CT_NOME", "CT_ID");
	}

	else if (Provider == CBCDestinoProvider)
	{
		return new galvorix_TB_CONTAItem(Provider.DataBaseName, "CT_NOME", "CT_ID");
	}

	else
	{
		return Provider.Item;
	}
}
			
		}


		/// <summary>
		/// Gives CT_NOME as the combo text. Returns "" when CT_NOME is null or the provider is
		/// neither combo.
		/// </summary>
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
		
			if (Provider == CBCOrigemProvider)
			{
				if (Item["CT_NOME"].GetValue() != null)
				{
					return Convert.ToString(Item["CT_NOME"].GetValue());
				}
			}

			else if (Provider == CBCDestinoProvider)
			{
				if (Item["CT_NOME"].GetValue() != null)
				{
					return Convert.ToString(Item["CT_NOME"].GetValue());
				}
			}

			return "";
		}

		/// <summary>
		/// Gives CT_ID as the combo value, or "" when CT_ID is null; a provider that is neither
		/// combo yields null instead.
		/// </summary>
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
	{
			
			if (Provider == CBCOrigemProvider)
			{
				if (Item["CT_ID"].GetValue() != null)
				{
					return Item["CT_ID"].GetValue();
				}
				else
				{
					return "";
				}
			}


			else if (Provider == CBCDestinoProvider)
			{
				if (Item["CT_ID"].GetValue() != null)
				{
					return Item["CT_ID"].GetValue();
				}
				else
				{
					return "";
				}
			}

			else
			return null;
		}

		public override void FillAuxiliarTables()
		{
		}
		/// <summary>
		/// Always reports 1.
		/// </summary>
		public override int GetMaxProcessLanc()
		{
			int MaxProcess = 1;
			
			
			
			
			
					
			
			return MaxProcess;
		}
		public override void GetTableIdentity()
		{
			// After an insert, asks the DAO for the identity generated for TF_ID and positions the
			// main provider on that row through the primary key.
			MainProvider.DataProvider.FindRecord("PK_TB_TRANSFERENCIA", false, new string[] { MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "TF_ID") });
		}
		/// <summary>
		/// Returns an SQL literal for columns the server fills itself, and "" for any other field
		/// name. CriadoPor and TF_DATA_HORA_INCLUSAO are filled only in Insert state, and
		/// AtualizadoPor and AtualizadoEm only in Edit state. The remaining columns are filled in
		/// any state. The state checks cast MainProvider to GeneralDataPage.
		/// </summary>
		public override string CreateProcessBeforeInsert(string FieldName)
		{
			if (FieldName == "TF_CC_ORIGEM")
			{
				// Both the origin and destination account columns take the logged user's obs value
				// as an integer literal.
				return MainProvider.DataProvider.Dao.ToSql(new LongField("", EnvironmentVariable.LoggedObsUser).GetFormattedValue(""), FieldType.Integer);
			}
			else if (FieldName == "TF_CC_DESTINO")
			{
				return MainProvider.DataProvider.Dao.ToSql(new LongField("", EnvironmentVariable.LoggedObsUser).GetFormattedValue(""), FieldType.Integer);
			}
			else if (FieldName == "GC_ID")
			{
				// GC_ID and CAT_ID get fixed constants, 8 and 1.
				return MainProvider.DataProvider.Dao.ToSql(new LongField("", "8").GetFormattedValue(""), FieldType.Integer);
			}
			else if (FieldName == "CAT_ID")
			{
				return MainProvider.DataProvider.Dao.ToSql(new LongField("", "1").GetFormattedValue(""), FieldType.Integer);
			}
			else if (FieldName == "anoReferencia")
			{
				// The reference year and month come from the environment's TB_MES_REFERENCIA. Each
				// is converted with FixValue<double> and written as an integer.
				return MainProvider.DataProvider.Dao.ToSql(new LongField("", Utility.FixValue<double>(EnvironmentVariable.galvorix.TB_MES_REFERENCIA.anoReferencia)).GetFormattedValue(""), FieldType.Integer);
			}
			else if (FieldName == "mesReferencia")
			{
				return MainProvider.DataProvider.Dao.ToSql(new LongField("", Utility.FixValue<double>(EnvironmentVariable.galvorix.TB_MES_REFERENCIA.mesReferencia)).GetFormattedValue(""), FieldType.Integer);
			}
			else if (FieldName == "CriadoPor" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Insert)
			{
				return MainProvider.DataProvider.Dao.ToSql(new TextField("", EnvironmentVariable.LoggedNameUser).GetFormattedValue(""), FieldType.Char);
			}
			else if (FieldName == "TF_DATA_HORA_INCLUSAO" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Insert)
			{
				return  MainProvider.DataProvider.Dao.ToSql(new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.Date);
			}
			else if (FieldName == "AtualizadoPor" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Edit)
			{
				return MainProvider.DataProvider.Dao.ToSql(new TextField("", EnvironmentVariable.LoggedNameUser).GetFormattedValue(""), FieldType.Char);
			}
			else if (FieldName == "AtualizadoEm" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Edit)
			{
				return  MainProvider.DataProvider.Dao.ToSql(new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.Date);
			}
			else return "";
		}
		public override void CreateProcess(int Pos)
		{
			// Delegates with an empty name and AllProcess set to true.
			CreateProcess("",true, Pos);
		}
		
		/// <summary>
		/// Executes only when CreateProcess has put something in Process; as written that
		/// dictionary stays empty, so ExecuteProcess is not reached.
		/// </summary>
		public void ExecuteSingleProcess(string ProcessName)
		{			
				CreateProcess(ProcessName, false);
				List<Process> ProcList = new List<Process>(Process.Values);
				if (ProcList.Count > 0)
				DataProcessEntry.ExecuteProcess(ProcList, MainProvider.DataProvider.Dao);
		}
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}
		/// <summary>
		/// Resets Process to a new empty dictionary and adds nothing to it.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			string sProcessName = "";
			object vgValor = "";
			object vgValorSql = "";


			Process = new Dictionary<string, Process>(); //ATENÇÃO
			Process.Clear(); //ATENÇÃO


GeneralDataProviderItem Item;

		}
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			string sProcessName = "";
			object vgValor = "";
			object vgValorSql = "";

			
			// ReverseProcess is likewise reset to an empty dictionary with no entries added.
			ReverseProcess = new Dictionary<string, Process>(); //ATENÇÃO
			ReverseProcess.Clear(); //ATENÇÃO

			Dictionary<string, bool> vgDicionarioCampos = new Dictionary<string, bool>();

		}
		/// <summary>
		/// Entries is reset to empty, and both the insert/update branch and the delete branch add
		/// nothing.
		/// </summary>
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			Entries = new Dictionary<string, Entry>(); //ATENÇÃO
			Entries.Clear(); //ATENÇÃO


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
			object vgValorSql = "";
			switch (Entry.Title)
			{
			}
		}
		
		/// <summary>
		/// For either combo with a non-empty Value, limits the provider to the logged user's CC_ID
		/// and finds the account whose CT_ID equals Value. If building the filter throws,
		/// FiltroAtual keeps its previous content. Returns null for any other provider, an empty
		/// Value, or any exception.
		/// </summary>
		public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
		{
			try
			{
				DataAccessObject dao = Provider.Dao;

				
		if (Provider == CBCOrigemProvider && !string.IsNullOrEmpty(Value))
		{
			// Specify the combobox Id to the FiltroAtual
			try
			{
				Provider.FiltroAtual = Provider.Dao.PoeColAspas("CC_ID") + " = " + Provider.Dao.ToSql(EnvironmentVariable.LoggedObsUser.ToString(), FieldType.LongVarChar, true);
			}
			catch{}
			Provider.FindRecord(new Dictionary<string,object>{{"CT_ID", Value}});
  			
  			return Provider.Item;
		}

		else if (Provider == CBCDestinoProvider && !string.IsNullOrEmpty(Value))
		{
			// Specify the combobox Id to the FiltroAtual
			try
			{
				Provider.FiltroAtual = Provider.Dao.PoeColAspas("CC_ID") + " = " + Provider.Dao.ToSql(EnvironmentVariable.LoggedObsUser.ToString(), FieldType.LongVarChar, true);
			}
			catch{}
			Provider.FindRecord(new Dictionary<string,object>{{"CT_ID", Value}});
  			
  			return Provider.Item;
		}

	}
			catch
			{
			}

			return null;
		}
		
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
		}
		
		/// <summary>
		/// Lists accounts for a combo box. It resets parameters, applies the text filter on CT_NOME
		/// when allowed, restricts the rows to the logged user's CC_ID, orders by CT_NOME and
		/// fetches the first 100 rows. The page size is fixed at 100 rather than taken from
		/// NumberOfItems. Returns true when any record matched, and false for other providers or on
		/// any exception.
		/// </summary>
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
		{
			try
			{
				DataAccessObject dao = Provider.Dao;

				int RecordCount;
					DataTable dtb;
					bool AfterFill;





		if (Provider == CBCOrigemProvider)
		{
			AfterFill = false;
			Provider.ResetParameters();
			if(AllowFilter)
			{
				// A null TextFilter throws here; the outer catch turns that into a false result.
				Provider.FiltroAtual = TextFilter.TrimEnd();
				Provider.FilterFields = "CT_NOME";
			}


			// Specify the combobox Id to the StartFilter
			try
			{
				Provider.StartFilter = Provider.Dao.PoeColAspas("CC_ID") + " = " + Provider.Dao.ToSql(EnvironmentVariable.LoggedObsUser.ToString(), FieldType.LongVarChar, true);
				Provider.OrderBy = Provider.Dao.PoeColAspas("CT_NOME");
			}
			catch{}





			dtb = Provider.SelectItems(0, 100, out RecordCount);
			AfterFill = Utility.FillComboBoxItems(ComboBox, 100, dtb, "CT_ID", " CT_NOME", false);

			return RecordCount > 0;
		}



		else if (Provider == CBCDestinoProvider)
		{
			AfterFill = false;
			Provider.ResetParameters();
			if(AllowFilter)
			{
				Provider.FiltroAtual = TextFilter.TrimEnd();
				Provider.FilterFields = "CT_NOME";
			}


			// Specify the combobox Id to the StartFilter
			try
			{
				Provider.StartFilter = Provider.Dao.PoeColAspas("CC_ID") + " = " + Provider.Dao.ToSql(EnvironmentVariable.LoggedObsUser.ToString(), FieldType.LongVarChar, true);
				Provider.OrderBy = Provider.Dao.PoeColAspas("CT_NOME");
			}
			catch{}





			dtb = Provider.SelectItems(0, 100, out RecordCount);
			AfterFill = Utility.FillComboBoxItems(ComboBox, 100, dtb, "CT_ID", " CT_NOME", false);

			return RecordCount > 0;
		}

		}
			catch
			{
			}

			return false;
		}
		
		/// <summary>
		/// Filters an in-memory list by case-insensitive substring before filling at most 15 items.
		/// For example, the filter "ban" keeps an item with the text "Banco X". An empty filter, or
		/// one that is not allowed, passes the whole list.
		/// </summary>
		public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			
			if(AllowFilter && !string.IsNullOrEmpty(TextFilter))
			{
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
			}
			else
			{
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
			}
		}
		/// <summary>
		/// Checks five alias values in turn. Each missing key or empty value adds an error whose
		/// key names the control and label. The result is true only when ProviderItem.Errors is
		/// empty, which also counts errors added before this call.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			bool IsItemValid = false;
		
			try
			{
				// A missing AliasVariables key throws KeyNotFoundException, and the catch treats
				// it as an empty value.
				IsItemValid = ServerValidation.CheckNotEmpty(AliasVariables["TF_DESCRICAOField"]);
			}
			catch(Exception ex)
			{
				IsItemValid = false;
			}


			if (IsItemValid == false)
			{
				ProviderItem.Errors.Add("ServerValidationError:txtDescricao=Label3","TF_DESCRICAO não pode ser vazio!");
			}

			try
			{
				IsItemValid = ServerValidation.CheckNotEmpty(AliasVariables["TF_DATAField"]);
			}
			catch(Exception ex)
			{
				IsItemValid = false;
			}


			if (IsItemValid == false)
			{
				ProviderItem.Errors.Add("ServerValidationError:DPData=Label5","TF_DATA não pode ser vazio!");
			}

			try
			{
				IsItemValid = ServerValidation.CheckNotEmpty(AliasVariables["TF_VALORField"]);
			}
			catch(Exception ex)
			{
				IsItemValid = false;
			}


			if (IsItemValid == false)
			{
				ProviderItem.Errors.Add("ServerValidationError:txtValor=Label15","TF_VALOR não pode ser vazio!");
			}

			try
			{
				IsItemValid = ServerValidation.CheckNotEmpty(AliasVariables["TF_CT_ORIGEMField"]);
			}
			catch(Exception ex)
			{
				IsItemValid = false;
			}


			if (IsItemValid == false)
			{
				ProviderItem.Errors.Add("ServerValidationError:CBCOrigem=Label16","TF_CT_ORIGEM não pode ser vazio!");
			}

			try
			{
				IsItemValid = ServerValidation.CheckNotEmpty(AliasVariables["TF_CT_DESTINOField"]);
			}
			catch(Exception ex)
			{
				IsItemValid = false;
			}


			if (IsItemValid == false)
			{
				ProviderItem.Errors.Add("ServerValidationError:CBCDestino=Label17","TF_CT_DESTINO não pode ser vazio!");
			}

			return ProviderItem.Errors.Count == 0;
		}
	}
}
