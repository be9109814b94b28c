/*
 * Serves as the page-level provider for a transfer form. The constructor binds the main provider
 * to a TB_TRANSFERENCIA data provider and creates four combo providers: two over TB_CONTA and two
 * over TB_CENTRO_CUSTO. Every override then branches on which provider instance it was given,
 * compared by reference. Those branches build items, read display text and key values, fill
 * Telerik RadComboBox controls and look up a single combo record. Separately,
 * CreateProcessBeforeInsert maps field names to SQL values based on the page state, and Validate
 * checks that six alias values are filled.
 */
using System;
using System.Collections.Generic;

namespace PROJETO.DataProviders {
	public class ProvTransferenciaPageProvider : GeneralProvider {
		/// <summary>
		/// CBCOrigemProvider and CBCDestinoProvider read the same TB_CONTA table but are separate
		/// instances. This lets each combo keep its own filter, order and current Item.
		/// </summary>
		public galvorix_TB_CONTADataProvider CBCOrigemProvider;
		public galvorix_TB_CONTADataProvider CBCDestinoProvider;
		/// <summary>
		/// ComboBox1Provider and ComboBox2Provider are likewise two instances over TB_CENTRO_CUSTO.
		/// Validate links ComboBox1 to TF_CC_ORIGEM and ComboBox2 to TF_CC_DESTINO.
		/// </summary>
		public galvorix_TB_CENTRO_CUSTODataProvider ComboBox1Provider;
		public galvorix_TB_CENTRO_CUSTODataProvider ComboBox2Provider;

		public ProvTransferenciaPageProvider(IGeneralDataProvider Provider) {
			MainProvider = Provider;
			// The main provider's DataProvider is replaced by one over the page's table, using
			// index PK_TB_TRANSFERENCIA. Setting PageProvider links it back to this object, as is
			// done for each combo provider below.
			MainProvider.DataProvider = new galvorix_TB_TRANSFERENCIADataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_TRANSFERENCIA", "ProvTransferencia");
			MainProvider.DataProvider.PageProvider = this;

			// Each combo provider gets an empty index name and its own alias. All four attach the
			// same shared GeneralCreatingParameters handler.
			CBCOrigemProvider = new galvorix_TB_CONTADataProvider(MainProvider, "TB_CONTA", "galvorix", "", "ProvTransferencia_CBCOrigemProviderAlias");
			CBCOrigemProvider.PageProvider = this;
			CBCOrigemProvider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;

			CBCDestinoProvider = new galvorix_TB_CONTADataProvider(MainProvider, "TB_CONTA", "galvorix", "", "ProvTransferencia_CBCDestinoProviderAlias");
			CBCDestinoProvider.PageProvider = this;
			CBCDestinoProvider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;

			ComboBox1Provider = new galvorix_TB_CENTRO_CUSTODataProvider(MainProvider, "TB_CENTRO_CUSTO", "galvorix", "", "ProvTransferencia_ComboBox1ProviderAlias");
			ComboBox1Provider.PageProvider = this;
			ComboBox1Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;

			ComboBox2Provider = new galvorix_TB_CENTRO_CUSTODataProvider(MainProvider, "TB_CENTRO_CUSTO", "galvorix", "", "ProvTransferencia_ComboBox2ProviderAlias");
			ComboBox2Provider.PageProvider = this;
			ComboBox2Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
		} //ProvTransferenciaPageProvider

		//'Cria os itens dos provedores de dados associados a página. --- CreateDataProviderItem
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
			// Matching is by reference, so a provider only hits a branch if it is the exact
			// instance stored in a field above. Combo items are created with only their name and
			// key columns (for example CT_NOME and CT_ID), which are the columns GetItemText and
			// GetItemValue read. Any other provider just gets its own current Item.
			if (Provider == MainProvider.DataProvider) {
				return new galvorix_TB_TRANSFERENCIAItem(MainProvider.DatabaseName);
			} else if (Provider == CBCOrigemProvider) {
				return new galvorix_TB_CONTAItem(Provider.DataBaseName, "CT_NOME", "CT_ID");
			} else if (Provider == CBCDestinoProvider) {
				return new galvorix_TB_CONTAItem(Provider.DataBaseName, "CT_NOME", "CT_ID");
			} else if (Provider == ComboBox1Provider) {
				return new galvorix_TB_CENTRO_CUSTOItem(Provider.DataBaseName, "CC_NOME", "CC_ID");
			} else if (Provider == ComboBox2Provider) {
				return new galvorix_TB_CENTRO_CUSTOItem(Provider.DataBaseName, "CC_NOME", "CC_ID");
			} else {
				return Provider.Item;
			}
		} //GetDataProviderItem

		//'Retorna o texto exibido para o item de um provedor do tipo combo.
		public override String GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
			// A known combo provider with a null name value, or any provider not listed (such as
			// the main transfer provider), falls through to the empty string.
			if (Provider == CBCOrigemProvider) {
				if (Item["CT_NOME"].GetValue() != null) {
					return Item["CT_NOME"].GetValue() + "";
				}
			} else if (Provider == CBCDestinoProvider) {
				if (Item["CT_NOME"].GetValue() != null) {
					return Item["CT_NOME"].GetValue() + "";
				}
			} else if (Provider == ComboBox1Provider) {
				if (Item["CC_NOME"].GetValue() != null) {
					return Item["CC_NOME"].GetValue() + "";
				}
			} else if (Provider == ComboBox2Provider) {
				if (Item["CC_NOME"].GetValue() != null) {
					return Item["CC_NOME"].GetValue() + "";
				}
			}
			return "";
		} //GetItemText

		//'Retorna o valor do item de um provedor do tipo combo.
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
			// Unlike GetItemText, an unknown provider returns null here, while a known provider
			// with a null key returns an empty string. Callers can therefore tell the two cases
			// apart.
			if (Provider == CBCOrigemProvider) {
				if (Item["CT_ID"].GetValue() != null) {
					return Item["CT_ID"].GetValue();
				} else return "";
			} else if (Provider == CBCDestinoProvider) {
				if (Item["CT_ID"].GetValue() != null) {
					return Item["CT_ID"].GetValue();
				} else return "";
			} else if (Provider == ComboBox1Provider) {
				if (Item["CC_ID"].GetValue() != null) {
					return Item["CC_ID"].GetValue();
				} else return "";
			} else if (Provider == ComboBox2Provider) {
				if (Item["CC_ID"].GetValue() != null) {
					return Item["CC_ID"].GetValue();
				} else return "";
			} else return null;
		} //GetItemValue

		public override void FillAuxiliarTables() {
			;
		} //FillAuxiliarTables

		public override int GetMaxProcessLanc() {
			;
			return 1;
		} //GetMaxProcessLanc

		public override void GetTableIdentity() {
			// Looks up a record on index PK_TB_TRANSFERENCIA, using as the key the value the Dao's
			// GetIdentity returns for column TF_ID of the main table.
			MainProvider.DataProvider.FindRecord("PK_TB_TRANSFERENCIA", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "TF_ID"));
		} //GetTableIdentity

		//'Retorna o código SQL (ASSUMIR O DAO) para complementar uma string de campo durante a inserção ou alteração de um registro. --- CreateProvidersBeforeInsert
		public override String CreateProcessBeforeInsert(String FieldName) {
			// Each branch turns one field name into a SQL literal through Dao.ToSql. A name with
			// no branch, or whose page-state condition fails, yields the empty string; for
			// example, CriadoPor while in Edit state returns "". CAT_ID and GC_ID get the fixed
			// values 1 and 8 in any state.
			if (FieldName == "CAT_ID") {
				return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.LongField("", "1").GetFormattedValue(""), COMPONENTS.Data.FieldType.AnalyzedType);
			} else if (FieldName == "TF_DATA_HORA_INCLUSAO" && ((PROJETO.DataPages.GeneralDataPage)MainProvider).PageState == DataPages.FormStateEnum.Insert) {
				return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.DateField(MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), COMPONENTS.Data.FieldType.DateTime);
			} else if (FieldName == "mesReferencia" && ((PROJETO.DataPages.GeneralDataPage)MainProvider).PageState == DataPages.FormStateEnum.Insert) {
				// mesReferencia and anoReferencia come from the TB_MES_REFERENCIA values in
				// EnvironmentVariable. They pass through FixValue<double> before being wrapped in
				// a LongField.
				return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.LongField("", Utility.FixValue<double>(EnvironmentVariable.galvorix.TB_MES_REFERENCIA.mesReferencia)).GetFormattedValue(""), COMPONENTS.Data.FieldType.AnalyzedType);
			} else if (FieldName == "anoReferencia" && ((PROJETO.DataPages.GeneralDataPage)MainProvider).PageState == DataPages.FormStateEnum.Insert) {
				return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.LongField("", Utility.FixValue<double>(EnvironmentVariable.galvorix.TB_MES_REFERENCIA.anoReferencia)).GetFormattedValue(""), COMPONENTS.Data.FieldType.AnalyzedType);
			} else if (FieldName == "CriadoPor" && ((PROJETO.DataPages.GeneralDataPage)MainProvider).PageState == DataPages.FormStateEnum.Insert) {
				return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.TextField("", EnvironmentVariable.LoggedNameUser).GetFormattedValue(""), COMPONENTS.Data.FieldType.Varchar);
			} else if (FieldName == "AtualizadoEm" && ((PROJETO.DataPages.GeneralDataPage)MainProvider).PageState == DataPages.FormStateEnum.Edit) {
				return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.DateField(MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), COMPONENTS.Data.FieldType.DateTime);
			} else if (FieldName == "AtualizadoPor" && ((PROJETO.DataPages.GeneralDataPage)MainProvider).PageState == DataPages.FormStateEnum.Edit) {
				return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.TextField("", EnvironmentVariable.LoggedNameUser).GetFormattedValue(""), COMPONENTS.Data.FieldType.Varchar);
			} else if (FieldName == "GC_ID") {
				return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.LongField("", "8").GetFormattedValue(""), COMPONENTS.Data.FieldType.AnalyzedType);
			}
			;
			return "";
		} //CreateProcessBeforeInsert

		//'Cria um processo específico ---- CreateProviderProcesses
		public override void CreateProcess(int Pos) {
			// The base override asks for all processes (AllProcess true) at position Pos, with no
			// process name.
			CreateProcess("", true, Pos);
		} //CreateProcess

		public void ExecuteSingleProcess(String ProcessName) {
			// CreateProcess replaces the Process dictionary, so only the processes built by this
			// call are executed, through DataProcessEntry with the main Dao. An empty dictionary
			// skips execution.
			CreateProcess(ProcessName, false);
			List<Process> DataProcess = new List<Process>(Process.Values);
			if (DataProcess.Count > 0) DataProcessEntry.ExecuteProcess(DataProcess, MainProvider.DataProvider.Dao);
		} //ExecuteSingleProcess

		public void CreateProcess(String ProcessName, bool AllProcess) {
			CreateProcess(ProcessName, AllProcess, -1);
		} //CreateProcess

		public void CreateProcess(String ProcessName, bool AllProcess, int Pos) {
			GeneralDataProviderItem ExistingItem;
			String Log;
			Object Value;
			Object Value2;
			// Assigning a new dictionary discards processes left over from any earlier call.
			Process = new Dictionary<String, Process>();
			Process.Clear();
;		} //CreateProcess

		//'Gera as coleções dos processos de baixa de um lançamento. --- CreateProviderReverseProcesses
		public override void CreateReverseProcess(int Pos, string SituationProcess) {
			GeneralDataProviderItem ExistingItem;
			String Log;
			Object Value;
			Object Value2;
			// ReverseProcess is likewise replaced on every call, independent of Pos and
			// SituationProcess.
			ReverseProcess = new Dictionary<String, Process>();
			ReverseProcess.Clear();
			Dictionary<String, bool> CategoryProcess = new Dictionary<String, bool>();
;		} //CreateReverseProcess

		//'Cria os lançamentos a partir dos registros/estados dos provedores. --- CreateProviderEntries
		public override void CreateEntries(EntryCommand EntryCommand) {
			// Entries is reset on every call, whatever the EntryCommand.
			Entries = new Dictionary<String, Entry>();
			Entries.Clear();
			if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update) {
				;
			} else if (EntryCommand == EntryCommand.Delete) {
				;
			}
		} //CreateEntries

		//'Cria os itens dos lançamentos . --- CreateProviderEntriesItems
		public override void CreateEntriesItems(Entry Entry, int vgNparc) {
			// Clearing the entry's items first means rebuilding the same entry does not add its
			// items twice.
			Entry.EntryItems.Clear();
			Object CC_ID = "";
			String Title = Entry.Title;
			;
		} //CreateEntriesItems

		//'Faz um SQL para um provedor do tipo combo e retorna um item/registro. --- CreateProviderFillSQLItem
		public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, String Value) {
			// Looks up one record by its key column (CT_ID for TB_CONTA, CC_ID for
			// TB_CENTRO_CUSTO) and returns that provider's current Item. The method returns null
			// for an unknown provider, for a null or empty Value, or when any exception is
			// swallowed by the catch.
			try {
				COMPONENTS.Data.DataAccessObject Dao = Provider.Dao;
				if (Provider == CBCOrigemProvider && !String.IsNullOrEmpty(Value)) {
					Provider.FindRecord(new Dictionary<String, object>() { { "CT_ID", Value } });
					return Provider.Item;
				} else if (Provider == CBCDestinoProvider && !String.IsNullOrEmpty(Value)) {
					Provider.FindRecord(new Dictionary<String, object>() { { "CT_ID", Value } });
					return Provider.Item;
				} else if (Provider == ComboBox1Provider && !String.IsNullOrEmpty(Value)) {
					Provider.FindRecord(new Dictionary<String, object>() { { "CC_ID", Value } });
					return Provider.Item;
				} else if (Provider == ComboBox2Provider && !String.IsNullOrEmpty(Value)) {
					Provider.FindRecord(new Dictionary<String, object>() { { "CC_ID", Value } });
					return Provider.Item;
				};
			} catch {
				;
			}
			return null;
		} //GetComboItem

		public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, String TextFilter, bool AllowFilter) {
			return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
		} //FillCombo

		//'Preenche os provedores do tipo combo. --- FillComboFromSQL
		public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, String TextFilter, bool AllowFilter, Dictionary<String, object> ClientFields) {
			// Every combo branch resets the provider's parameters, optionally filters on the name
			// column, selects from row 0 with 100 as the limit and loads the rows into the
			// RadComboBox, using the key as value and the name as text. The result is true only
			// when SelectItems reports a positive Count. Any exception yields false, for example
			// AllowFilter true with a null TextFilter, where TrimEnd throws.
			try {
				COMPONENTS.Data.DataAccessObject Dao = Provider.Dao;
				int Count;
				System.Data.DataTable Table;
				bool FilesChanged;
				if (Provider == CBCOrigemProvider) {
					Provider.ResetParameters();
					if (AllowFilter) {
						// TrimEnd drops only trailing spaces from the typed text, so " ab  "
						// becomes " ab".
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "CT_NOME";
					}
					try {
						// Setting the order sits in its own try, so a failure in PoeColAspas
						// leaves the fill running without an order. The TB_CENTRO_CUSTO branches
						// set no order at all.
						Provider.OrderBy = Provider.Dao.PoeColAspas("CT_NOME");
					} catch {
						;
					};
					// The return value depends only on Count from SelectItems, not on the flag
					// FillComboBoxItems returns.
					Table = Provider.SelectItems(0, 100, out Count);
					FilesChanged = Utility.FillComboBoxItems(ComboBox, 100, Table, "CT_ID", " CT_NOME", false);
					return Count > 0;
				} else if (Provider == CBCDestinoProvider) {
					Provider.ResetParameters();
					if (AllowFilter) {
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "CT_NOME";
					}
					try {
						Provider.OrderBy = Provider.Dao.PoeColAspas("CT_NOME");
					} catch {
					;
					};
					Table = Provider.SelectItems(0, 100, out Count);
					FilesChanged = Utility.FillComboBoxItems(ComboBox, 100, Table, "CT_ID", " CT_NOME", false);
					return Count > 0;
				} else if (Provider == ComboBox1Provider) {
					Provider.ResetParameters();
					if (AllowFilter) {
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "CC_NOME";
					}
					Table = Provider.SelectItems(0, 100, out Count);
					FilesChanged = Utility.FillComboBoxItems(ComboBox, 100, Table, "CC_ID", " CC_NOME", false);
					return Count > 0;
				} else if (Provider == ComboBox2Provider) {
					Provider.ResetParameters();
					if (AllowFilter) {
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "CC_NOME";
					}
					Table = Provider.SelectItems(0, 100, out Count);
					FilesChanged = Utility.FillComboBoxItems(ComboBox, 100, Table, "CC_ID", " CC_NOME", false);
					return Count > 0;
				}
				;
			} catch {
				;
			};
			return false;
		} //FillComboFromSQL

		public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, String TextFilter, bool AllowFilter) {
			if (AllowFilter && !String.IsNullOrEmpty(TextFilter)) {
				// This variant fills the combo from an in-memory list instead of SQL, capped at 15
				// items. It keeps items whose Text contains the filter, ignoring case, so "ab"
				// keeps "Cabo" but not "Ba". With AllowFilter off or an empty filter, the whole
				// list is passed through.
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(delegate (RadComboBoxDataItem c) { return c.Text.ToLower().Contains(TextFilter.ToLower()); }));
			} else return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
		} //FillCombo

		//'Prepara os dados para validação de campos/itens de um provedor. --- CreateProviderItemValidations
		public override bool Validate(GeneralDataProviderItem ProviderItem) {
			// Each required alias value is checked in its own try, so one failure does not stop
			// the remaining checks. A missing AliasVariables key or a thrown exception counts as
			// empty. Each failure adds an error keyed by control name, plus label for the first
			// four. The result is true only when Errors is empty, which also counts errors already
			// present before this call.
			bool Check = false;
			try {
				Check = ServerValidation.CheckNotEmpty(AliasVariables["TF_DATAField"]);
			} catch (Exception) {
				Check = false;
			};
			;
			if (!Check) {
				ProviderItem.Errors.Add("ServerValidationError:DPData=Label14", "TF_DATA não pode ser vazio!");
			}
			try {
				Check = ServerValidation.CheckNotEmpty(AliasVariables["TF_VALORField"]);
			} catch (Exception) {
				Check = false;
			};
			;
			if (!Check) {
				ProviderItem.Errors.Add("ServerValidationError:txtValor=Label15", "TF_VALOR não pode ser vazio!");
			}
			try {
				Check = ServerValidation.CheckNotEmpty(AliasVariables["TF_CT_ORIGEMField"]);
			} catch (Exception) {
				Check = false;
			};
			;
			if (!Check) {
				ProviderItem.Errors.Add("ServerValidationError:CBCOrigem=Label16", "TF_CT_ORIGEM não pode ser vazio!");
			}
			try {
				Check = ServerValidation.CheckNotEmpty(AliasVariables["TF_CT_DESTINOField"]);
			} catch (Exception) {
				Check = false;
			};
			;
			if (!Check) {
				ProviderItem.Errors.Add("ServerValidationError:CBCDestino=Label17", "TF_CT_DESTINO não pode ser vazio!");
			}
			try {
				Check = ServerValidation.CheckNotEmpty(AliasVariables["TF_CC_ORIGEMField"]);
			} catch (Exception) {
				Check = false;
			};
			;
			if (!Check) {
				ProviderItem.Errors.Add("ServerValidationError:ComboBox1", "TF_CC_ORIGEM não pode ser vazio!");
			} try {
				Check = ServerValidation.CheckNotEmpty(AliasVariables["TF_CC_DESTINOField"]);
			} catch (Exception) {
				Check = false;
			};
			;
			if (!Check) {
				ProviderItem.Errors.Add("ServerValidationError:ComboBox2", "TF_CC_DESTINO não pode ser vazio!");
			}
			return ProviderItem.Errors.Count == 0;
		} //CreateProviderItemValidations
	}; //ProvTransferenciaPageProvider
}; //PROJETO.DataProviders
