/*
 * Brings together the data access for one page that edits TB_LANCAMENTO records. The constructor
 * builds a main provider, an auxiliary view provider, four lookup providers for combo boxes and a
 * grid provider, and attaches event handlers to them. Before the grid runs its queries, those
 * handlers copy the main record's field values into the grid as alias variables. The overridden
 * callbacks map each lookup provider to its item type, display text and stored value, find a combo
 * item by key, and fill combos from the database or from a fixed list of four entries. Validate
 * requires LANC_DATA, CC_ID, CT_ID and LANC_VALOR, while the process and entry hooks only reset
 * their collections.
 */
namespace PROJETO.DataProviders
{
	///GENERATOR:BGF-GENERATOR-PRISEPAGEPROVIDER
	///  Defines the Page Provider class.
	public class prvofertamissionariaPageProvider : GeneralProvider
	{
		///Declare all data providers variables.
		public GridLancamentoMissaoGridDataProvider GridLancamentoMissaoProvider;
		/// <summary>
		/// FillAuxiliarTables reads one row through this provider. GetDataProviderItem recognises
		/// it by its Name, "AUX_VV_MESABERTO", and not by reference.
		/// </summary>
		public galvorix_VV_MESABERTODataProvider AUX_VV_MESABERTOProvider;
		public galvorix_TB_CENTRO_CUSTODataProvider ComboBox2Provider;
		public galvorix_TB_CONTADataProvider ComboBox3Provider;
		public galvorix_membrosDataProvider ComboBox5Provider;
		public galvorix_TB_CORRENTISTADataProvider CBCorrentistaProvider;

		///ComboBox items for: ComboBox4
		public System.Collections.Generic.List<RadComboBoxDataItem> ComboBox4Items
		{
			// Returns a new list on each call. Each entry's text is a page-local resource looked
			// up by the page's app-relative path, so MainProvider must be a System.Web.UI.Page, or
			// the cast throws InvalidCastException.
			get
			{
				return new System.Collections.Generic.List<RadComboBoxDataItem>()
				{
					new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem1").ToString(), "dinheiro"),
					new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem2").ToString(), "pix"),
					new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem3").ToString(), "cartao"),
					new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem4").ToString(), "boleto")
				};
			}
		}

		///Provider Class constructor.
		public prvofertamissionariaPageProvider(IGeneralDataProvider Provider)
		{
			//Initializes the Main Data Provider object.
			MainProvider = Provider;
			// "PK_TB_LANCAMENTO" is the key name that GetTableIdentity later passes to FindRecord
			// to reload the saved record.
			MainProvider.DataProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_LANCAMENTO",  "prvofertamissionaria");
			MainProvider.DataProvider.PageProvider = this;
			//Initializes the others data providers.
			AUX_VV_MESABERTOProvider = new galvorix_VV_MESABERTODataProvider(MainProvider, "VV_MESABERTO", "galvorix", "", "AUX_VV_MESABERTO");
			// Each lookup provider gets an empty key name and an alias, is linked back to this
			// page provider, and shares the general CreatingParameters handler.
			ComboBox2Provider = new galvorix_TB_CENTRO_CUSTODataProvider(MainProvider, "TB_CENTRO_CUSTO", "galvorix", "", "prvofertamissionaria_ComboBox2ProviderAlias");
			ComboBox2Provider.PageProvider = this;
			ComboBox2Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
			ComboBox3Provider = new galvorix_TB_CONTADataProvider(MainProvider, "TB_CONTA", "galvorix", "", "prvofertamissionaria_ComboBox3ProviderAlias");
			ComboBox3Provider.PageProvider = this;
			ComboBox3Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
			ComboBox5Provider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "", "prvofertamissionaria_ComboBox5ProviderAlias");
			ComboBox5Provider.PageProvider = this;
			ComboBox5Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
			CBCorrentistaProvider = new galvorix_TB_CORRENTISTADataProvider(MainProvider, "TB_CORRENTISTA", "galvorix", "", "prvofertamissionaria_CBCorrentistaProviderAlias");
			CBCorrentistaProvider.PageProvider = this;
			CBCorrentistaProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
			// The grid provider takes this page provider. Its relation and parameter events go to
			// the private handlers below.
			GridLancamentoMissaoProvider = new GridLancamentoMissaoGridDataProvider(this);
			GridLancamentoMissaoProvider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(GridLancamentoMissaoProvider_SetRelationFields);
			GridLancamentoMissaoProvider.DataProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GridLancamentoMissaoProvider_CreatingParameters);
			GridLancamentoMissaoProvider.DataProvider.CreatingUniqueParameters += new GeneralDataProvider.CreatingUniqueParametersEventHandler(GridLancamentoMissaoProvider_CreatingUniqueParameters);
			// The three handlers are subscribed before PrepareSelectCountCommands runs, so they
			// are in place if that call raises them.
			GridLancamentoMissaoProvider.DataProvider.PrepareSelectCountCommands();
		}

		///Relation fields event method. (Method called in the masterpage provider).
		private void GridLancamentoMissaoProvider_SetRelationFields(object sender, GeneralDataProviderItem Item) {
			// Any exception, such as a missing field, is swallowed and leaves the grid's previous
			// AliasVariables in place.
			try
			{
				// If no item is loaded yet, the main item is built from the page controls. This
				// lets the alias values reflect unsaved input.
				if (MainProvider.DataProvider.Item == null)
					MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
				//Alias Fields.
				GridLancamentoMissaoProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>()
				{			
					{"LANC_DESCRICAOField", MainProvider.DataProvider.Item["LANC_DESCRICAO"].Value},
					{"LANC_VALORField", MainProvider.DataProvider.Item["LANC_VALOR"].Value},
					{"tipo_ofertanteField", MainProvider.DataProvider.Item["tipo_ofertante"].Value},
					{"CC_IDField", MainProvider.DataProvider.Item["CC_ID"].Value},
					{"CT_IDField", MainProvider.DataProvider.Item["CT_ID"].Value},
					{"id_membroField", MainProvider.DataProvider.Item["id_membro"].Value},
					{"COR_IDField", MainProvider.DataProvider.Item["COR_ID"].Value},
					{"forma_pagamentoField", MainProvider.DataProvider.Item["forma_pagamento"].Value},
					{"LANC_DATAField", MainProvider.DataProvider.Item["LANC_DATA"].Value}

				};
			}
			catch (System.Exception){}
		}

		///Create parameters event method. (Method called in the data provider).
		private void GridLancamentoMissaoProvider_CreatingParameters(object sender)
		{
			// The grid's data provider queries with a single LANC_ID parameter.
			GridLancamentoMissaoProvider.DataProvider.CreateParameter(new string[] { "LANC_ID" });
		}

		///Create unique parameters event method. (Method called in the data provider).
		private void GridLancamentoMissaoProvider_CreatingUniqueParameters(object sender)
		{
			GridLancamentoMissaoProvider.DataProvider.CreateUniqueParameter();
		}


		///Returns a empty Data Provider Item object of the specific provider.
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Providers are matched by reference, except for the auxiliary one, which is matched
			// by name. Any other provider gets back its own current Item.
			if (Provider == MainProvider.DataProvider)
				return new galvorix_TB_LANCAMENTOItem(MainProvider.DatabaseName);
			else if (Provider.Name == "AUX_VV_MESABERTO")
							return new galvorix_VV_MESABERTOItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
			else if (Provider == ComboBox2Provider)
			{
				return new galvorix_TB_CENTRO_CUSTOItem(Provider.DataBaseName, new string[]{ "CC_NOME",  "CC_ID" });
			}
else if (Provider == ComboBox3Provider)
			{
				return new galvorix_TB_CONTAItem(Provider.DataBaseName, new string[]{ "CT_NOME",  "CT_ID" });
			}
else if (Provider == ComboBox5Provider)
			{
				// Member lookup items carry RolMembro and Nome. GetItemText combines both fields,
				// and GetItemValue uses RolMembro as the key.
				return new galvorix_membrosItem(Provider.DataBaseName, new string[]{ "RolMembro",  "Nome" });
			}
else if (Provider == CBCorrentistaProvider)
			{
				return new galvorix_TB_CORRENTISTAItem(Provider.DataBaseName, new string[]{ "COR_NOME",  "COR_ID" });
			}
			else
			return Provider.Item;
		}

		///Gets the item text of the specified provider.
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			// Returns "" when the provider is not one of the four lookups or a required field is
			// null.
			if (Provider == ComboBox2Provider)
			{
				if (Item["CC_NOME"].GetValue() != null)
				{
					return Item["CC_NOME"].GetValue().ToString();
				}
			}
			else if (Provider == ComboBox3Provider)
			{
				if (Item["CT_NOME"].GetValue() != null)
				{
					return Item["CT_NOME"].GetValue().ToString();
				}
			}
			else if (Provider == ComboBox5Provider)
			{
				if (Item["RolMembro"].GetValue() != null && Item["Nome"].GetValue() != null)
				{
					// For example, RolMembro 12 and Nome "X" give "12-X". If either field is null,
					// the method falls through to "".
					return Item["RolMembro"].GetValue().ToString() + "-" + Item["Nome"].GetValue().ToString();
				}
			}
			else if (Provider == CBCorrentistaProvider)
			{
				if (Item["COR_NOME"].GetValue() != null)
				{
					return Item["COR_NOME"].GetValue().ToString();
				}
			}
			return "";
		}

		///Gets the item value of the specified provider.
		public override System.Object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			// A null key gives "" for a known lookup provider. Any other provider gives null, so
			// callers can tell the two cases apart.
			if (Provider == ComboBox2Provider)
			{
				if(Item["CC_ID"].GetValue() != null)
				return Item["CC_ID"].GetValue();
				else
				return "";
			}
			else if (Provider == ComboBox3Provider)
			{
				if(Item["CT_ID"].GetValue() != null)
				return Item["CT_ID"].GetValue();
				else
				return "";
			}
			else if (Provider == ComboBox5Provider)
			{
				// Members use RolMembro as their stored value. GetComboItem and FillCombo key on
				// that same column.
				if(Item["RolMembro"].GetValue() != null)
				return Item["RolMembro"].GetValue();
				else
				return "";
			}
			else if (Provider == CBCorrentistaProvider)
			{
				if(Item["COR_ID"].GetValue() != null)
				return Item["COR_ID"].GetValue();
				else
				return "";
			}
			else
				return null;
		}

		///Method which fills the aux tables if needed.
		public override void FillAuxiliarTables()
		{
							// Copies the main provider's parameter values into the auxiliary
							// provider before it is queried.
							MainProvider.SetParametersValues(AUX_VV_MESABERTOProvider);
						// Shares the main provider's data access object, so the auxiliary query
						// goes through the same connection object.
						AUX_VV_MESABERTOProvider.Dao = MainProvider.DataProvider.Dao;
			// Selects only the first record.
			AUX_VV_MESABERTOProvider.SelectItem(1, FormPositioningEnum.First, false);
		}

		///Gets the max index number of the processes.
		public override int GetMaxProcessLanc()
		{
						// Returns 2 as the highest process index.
						return 2;
					}
		
		//Get Master record PK value.
		public override void GetTableIdentity()
		{
			// Refinds the master record with the relation keys values filled  due to
			// new PK auto generated value.
			MainProvider.DataProvider.FindRecord("PK_TB_LANCAMENTO", false, new object[] {MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "LANC_ID")});					
		}

		
		
		///Creates process before insert
		///<generator>_BGF_.PageProvider.BeforeValidateProcess</generator>
		public override string CreateProcessBeforeInsert(string FieldName)
		{
									// Returns "" for every field name.
									return "";
					}
					

		///Creates a process for a specific entry through the entry index
		///<generator>_BGF_.PageProvider.ProcessByIndex</generator>
		public override void CreateProcess(int Pos)
		{
						// Builds processes with AllProcess set to true and the given entry
						// position.
						CreateProcess("", true, Pos);
					}

		///Execute Single process
		public void ExecuteSingleProcess(string ProcessName)
		{
			// The process dictionary is rebuilt by name, and execution runs only when at least one
			// process was created.
			CreateProcess(ProcessName, false);
			System.Collections.Generic.List<Process> Processes = new System.Collections.Generic.List<Process>(Process.Values);
			if (Processes.Count > 0)
				DataProcessEntry.ExecuteProcess(Processes, MainProvider.DataProvider.Dao);
		}

		///Creates all user defined processes.
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			// A position of -1 is passed when no specific entry is targeted.
			CreateProcess(ProcessName, AllProcess, -1);
		}

		///Creates all user defined processes.
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			// Each call replaces the Process dictionary, so processes from earlier calls do not
			// carry over.
			Process = new System.Collections.Generic.Dictionary<string,Process>();
			Process.Clear();
		}

		
		///Creates a reverse process for a specific entry.
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			// Like Process, ReverseProcess is replaced with a new dictionary on each call.
			ReverseProcess = new System.Collections.Generic.Dictionary<string,Process>();
			ReverseProcess.Clear();
		}

		///Creates entries for the specific command (insert, update, delete).
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// Entries is rebuilt from scratch for every command.
			Entries = new System.Collections.Generic.Dictionary<string, Entry>();
			Entries.Clear();
			if(EntryCommand == PROJETO.DataProviders.EntryCommand.Insert || EntryCommand == PROJETO.DataProviders.EntryCommand.Update)
			{
			}
			else if (EntryCommand == PROJETO.DataProviders.EntryCommand.Delete)
			{
			}
		}

		///Create Entry Items to the specified entry.
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			// Clears the entry's existing items.
			Entry.EntryItems.Clear();
		}

		///Gets the provider item by the specific value.
		public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
		{
			// A null or empty Value, or an unknown provider, gives null, and so does any exception
			// thrown during the lookup. Otherwise the provider's current Item is returned after
			// FindRecord on the key column.
			try
			{
				COMPONENTS.Data.DataAccessObject DAO = Provider.Dao;
				if (Provider == ComboBox2Provider && !string.IsNullOrEmpty(Value))
				{
										Provider.FindRecord(new System.Collections.Generic.Dictionary<string, object>() {{"CC_ID", Value}});
					return Provider.Item;
				}
				else if (Provider == ComboBox3Provider && !string.IsNullOrEmpty(Value))
				{
										Provider.FindRecord(new System.Collections.Generic.Dictionary<string, object>() {{"CT_ID", Value}});
					return Provider.Item;
				}
				else if (Provider == ComboBox5Provider && !string.IsNullOrEmpty(Value))
				{
										// Members are found by RolMembro, the same column
										// GetItemValue returns for them.
										Provider.FindRecord(new System.Collections.Generic.Dictionary<string, object>() {{"RolMembro", Value}});
					return Provider.Item;
				}
				else if (Provider == CBCorrentistaProvider && !string.IsNullOrEmpty(Value))
				{
										Provider.FindRecord(new System.Collections.Generic.Dictionary<string, object>() {{"COR_ID", Value}});
					return Provider.Item;
				}
			}
			catch{}
			return null;
		}

		///Fills the provider combo filtering the searching.
		public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, System.Int32 NumberOfItems, System.String TextFilter, System.Boolean AllowFilter)
		{
			// Delegates to the full overload with ClientFields set to null.
			return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
		}

		///Fills the provider combo filtering the searching.
		public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, System.Int32 NumberOfItems, System.String TextFilter, System.Boolean AllowFilter, System.Collections.Generic.Dictionary<string, object> ClientFields)
		{
			// Each branch resets the provider's parameters, optionally sets a text filter, selects
			// rows, and loads them into the combo. It returns true only when the select reported
			// at least one row. Any exception makes the method return false.
			try
			{
				COMPONENTS.Data.DataAccessObject DAO = Provider.Dao;
				int Items = 0;
				System.Data.DataTable DataItems;
				bool FillSearch;
				if (Provider == ComboBox2Provider)
				{
					Provider.ResetParameters();
										if (AllowFilter)
					{
						// Only trailing spaces are trimmed. A null TextFilter with AllowFilter
						// true throws here, and the outer catch turns that into a false result.
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "CC_NOME";
					}
					//ComboFilter0
					DataItems = Provider.SelectItems(0, 100,out Items);
					// The value column is CC_ID and the text column is CC_NOME, matching
					// GetItemValue and GetItemText.
					FillSearch = Utility.FillComboBoxItems(ComboBox, 100, DataItems, "CC_ID", " CC_NOME", false);
					return Items > 0;
				}
				else if (Provider == ComboBox3Provider)
				{
					Provider.ResetParameters();
										if (AllowFilter)
					{
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "CT_NOME";
					}
					//ComboFilter0
					DataItems = Provider.SelectItems(0, 100,out Items);
					FillSearch = Utility.FillComboBoxItems(ComboBox, 100, DataItems, "CT_ID", " CT_NOME", false);
					return Items > 0;
				}
				else if (Provider == ComboBox5Provider)
				{
					Provider.ResetParameters();
										if (AllowFilter)
					{
						Provider.FiltroAtual = TextFilter.TrimEnd();
						// The filter covers both RolMembro and Nome, given as a comma-separated
						// field list.
						Provider.FilterFields = "RolMembro,Nome";
					}
					// Ordering is best effort: if quoting the column name fails, rows are still
					// selected without this OrderBy.
					try
					{
						Provider.OrderBy = Provider.Dao.PoeColAspas("RolMembro");
					}
					catch{}
					//ComboFilter0
					DataItems = Provider.SelectItems(0, 100,out Items);
					FillSearch = Utility.FillComboBoxItems(ComboBox, 100, DataItems, "RolMembro", " RolMembro#-Nome", false);
					return Items > 0;
				}
				else if (Provider == CBCorrentistaProvider)
				{
					Provider.ResetParameters();
										if (AllowFilter)
					{
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "COR_NOME";
					}
					// Sorts account holders by COR_NOME. As with members, a failure here does not
					// stop the fill.
					try
					{
						Provider.OrderBy = Provider.Dao.PoeColAspas("COR_NOME");
					}
					catch{}
					//ComboFilter0
					DataItems = Provider.SelectItems(0, 100,out Items);
					FillSearch = Utility.FillComboBoxItems(ComboBox, 100, DataItems, "COR_ID", " COR_NOME", false);
					return Items > 0;
				}
			}
			catch{}
			return false;
		}

		///Fills the specific combobox items using a collection array.
		public bool FillCombo(System.Collections.Generic.List<RadComboBoxDataItem> ComboBoxDataItem, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			// Matching is a case-insensitive substring test through ToLower, with 15 passed as the
			// item limit. For example, the filter "Bo" keeps any entry whose text contains "bo".
			// An empty filter loads the whole list.
			if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(delegate(RadComboBoxDataItem item) { return item.Text.ToLower().Contains(TextFilter.ToLower()); }));
			else
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
		}

		///Validate process.
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			// Each of the four checks runs on its own, so every missing value adds its own error.
			// If CheckNotEmpty throws, the value counts as empty.
			bool OnError = false;
			try
			{
				//Validation: Data
				OnError = ServerValidation.CheckNotEmpty(AliasVariables["LANC_DATAField"]);
			}
			catch (System.Exception)
			{
				OnError = false;
			}
			if (!OnError)
			{
				// Error keys have the form "ServerValidationError:" followed by the control ID,
				// which ties each message to a form control.
				ProviderItem.Errors.Add("ServerValidationError:DatePicker1", "LANC_DATA não pode ser vazio!");
			}
			try
			{
				//Validation: Data
				OnError = ServerValidation.CheckNotEmpty(AliasVariables["CC_IDField"]);
			}
			catch (System.Exception)
			{
				OnError = false;
			}
			if (!OnError)
			{
				ProviderItem.Errors.Add("ServerValidationError:ComboBox2", "CC_ID não pode ser vazio!");
			}
			try
			{
				//Validation: Data
				OnError = ServerValidation.CheckNotEmpty(AliasVariables["CT_IDField"]);
			}
			catch (System.Exception)
			{
				OnError = false;
			}
			if (!OnError)
			{
				ProviderItem.Errors.Add("ServerValidationError:ComboBox3", "CT_ID não pode ser vazio!");
			}
			try
			{
				//Validation: Data
				OnError = ServerValidation.CheckNotEmpty(AliasVariables["LANC_VALORField"]);
			}
			catch (System.Exception)
			{
				OnError = false;
			}
			if (!OnError)
			{
				ProviderItem.Errors.Add("ServerValidationError:RadTextBox2", "LANC_VALOR não pode ser vazio!");
			}
			// The result is true only if the item holds no errors at all, counting any added
			// before this call. For example, an empty LANC_DATA and an empty CT_ID give two
			// errors, and the method returns false.
			return ProviderItem.Errors.Count == 0;
		}

						
	} //End of class.

} //End of namespace.
