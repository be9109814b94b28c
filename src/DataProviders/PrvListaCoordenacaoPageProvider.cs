/*
 * Backs the coordination list page. The constructor attaches a cordenacao data provider, keyed by
 * PK_cordenacao, to the main provider. It also builds an auxiliary distrito lookup, two combo-box
 * providers (districts and coordinations) and the grid provider, then wires the grid's
 * relation-field and parameter events. Item creation, combo text, combo values and record lookups
 * pick their branch by comparing the provider reference, except the auxiliary lookup, which is
 * matched by name. Saves get audit columns filled by CreateProcessBeforeInsert according to the
 * page state. Database-backed combo fills fetch at most 100 rows per query.
 */
namespace PROJETO.DataProviders
{
			using System;
			using System.Collections.Generic;
			using System.Data;
			using COMPONENTS.Data;
			using PROJETO.DataPages;

			public class PrvListaCoordenacaoPageProvider: GeneralProvider
			{
				//Providers
				public ListaCoordenacaoGrid1GridDataProvider ListaCoordenacaoGrid1Provider;
				/// <summary>
				/// Two providers over the same distrito table are kept apart by name
				/// ("AUX_distrito") and by reference (CBDistritoProvider) in GetDataProviderItem.
				/// </summary>
				public galvorix_distritoDataProvider AUX_distritoProvider;
				public galvorix_distritoDataProvider CBDistritoProvider;
				public galvorix_cordenacaoDataProvider CBCoordenacaoProvider;

                                #region -- Creating PageProvider --
			    
				public PrvListaCoordenacaoPageProvider(IGeneralDataProvider Provider)
					{
						
						this.MainProvider = Provider;
						// Replaces whatever data provider the main provider had, reusing the main
						// provider's own table and database names.
						MainProvider.DataProvider = new galvorix_cordenacaoDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_cordenacao", "PrvListaCoordenacao");
						// The back-link lets the data provider reach this page provider for item
						// creation and lookups.
						MainProvider.DataProvider.PageProvider = this;

// Auxiliar tables...
						AUX_distritoProvider = new galvorix_distritoDataProvider(MainProvider, "distrito", "galvorix", String.Empty, "AUX_distrito");
 

// ComboBoxes...
						CBDistritoProvider = new galvorix_distritoDataProvider(MainProvider, "distrito", "galvorix", String.Empty, "PrvListaCoordenacao_CBDistritoProviderAlias");
						//----------------------------------------------------------------
						CBDistritoProvider.PageProvider = this;
						// Combo providers use the shared static parameter handler, while the grid
						// gets the page-specific handlers below.
						CBDistritoProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
 

						CBCoordenacaoProvider = new galvorix_cordenacaoDataProvider(MainProvider, "cordenacao", "galvorix", String.Empty, "PrvListaCoordenacao_CBCoordenacaoProviderAlias");
						//----------------------------------------------------------------
						CBCoordenacaoProvider.PageProvider = this;
						CBCoordenacaoProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
 


                                              // Creating Grids...
						  //-- GRID GRID --
							ListaCoordenacaoGrid1Provider = new ListaCoordenacaoGrid1GridDataProvider(this);
							// The grid's three handlers are attached before
							// PrepareSelectCountCommands is called, so they are in place for
							// anything that call triggers.
							ListaCoordenacaoGrid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(ListaCoordenacaoGrid1Provider_SetRelationFields);              					
							ListaCoordenacaoGrid1Provider.DataProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(ListaCoordenacaoGrid1Provider_CreatingParameters);
        					ListaCoordenacaoGrid1Provider.DataProvider.CreatingUniqueParameters += new GeneralDataProvider.CreatingUniqueParametersEventHandler(ListaCoordenacaoGrid1Provider_CreatingUniqueParameters);
							ListaCoordenacaoGrid1Provider.DataProvider.PrepareSelectCountCommands();
					}

// Events and methods for creating parameters for each Grid... 
// Grid ListaCoordenacaoGrid1


                                private void ListaCoordenacaoGrid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
                                    {
					                        // Makes sure the main provider has an item, loading it
					                        // from the page controls when none is set, and then
					                        // gives the grid a fresh, empty alias dictionary. Any
					                        // exception is caught and ignored, so the grid goes on
					                        // with whatever state existed at the failure point.
					                        try
												{
														if (MainProvider.DataProvider.Item == null)
													        {
														        MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
													        }

                                                        
                                                        // Starting from an empty dictionary means
                                                        // InitializeAlias adds the grid's keys again for the
                                                        // new row.
                                                        ListaCoordenacaoGrid1Provider.AliasVariables = new Dictionary<string, object>();
													}
												catch (Exception)
													{

													}                                    
                                    }

                                  
                                
				/// <summary>
				/// Declares the grid's select parameters in the order Distrito, then Coordenacao.
				/// </summary>
				private void ListaCoordenacaoGrid1Provider_CreatingParameters(object sender)
					{
						// Creates all "SelectItems" parameters
						     ListaCoordenacaoGrid1Provider.DataProvider.CreateParameter("Distrito");
						     ListaCoordenacaoGrid1Provider.DataProvider.CreateParameter("Coordenacao");
					}

				private void ListaCoordenacaoGrid1Provider_CreatingUniqueParameters(object sender)
					{
						// Creates all "FindRecord" parameters
							ListaCoordenacaoGrid1Provider.DataProvider.CreateUniqueParameter();
							ListaCoordenacaoGrid1Provider.DataProvider.CreateUniqueParameter();
					}
					#endregion
                                #region -- Creating DataProviderItem --
			    
				/// <summary>
				/// Checks run in order: the main data provider by reference, the auxiliary distrito
				/// provider by name, then the two combo providers by reference. Any other provider
				/// gets back its own current item instead of a new one.
				/// </summary>
				public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
					{
							if (Provider == MainProvider.DataProvider)
							{
								return new galvorix_cordenacaoItem(MainProvider.DatabaseName);
							}
							else if (Provider.Name == "AUX_distrito")
							{
								 return new galvorix_distritoItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
							}
						else if (Provider == CBDistritoProvider)
							{
								 // Combo items carry only the key column and the name column, the
								 // two columns GetItemText and GetItemValue read.
								 return new galvorix_distritoItem(Provider.DataBaseName,"Distrito","Distrito_Nome");
							}
						else if (Provider == CBCoordenacaoProvider)
							{
								 return new galvorix_cordenacaoItem(Provider.DataBaseName,"Coordenacao","Coordenacao_Nome");
							}
						return Provider.Item; 
					}

				/// <summary>
				/// Builds combo text as key, hyphen, name. For example, Distrito 3 with
				/// Distrito_Nome "Centro" gives "3-Centro". If either value is null, or for any
				/// other provider, it returns an empty string.
				/// </summary>
				public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
					{
						if (Provider == CBDistritoProvider)
						{
							if ((Item["Distrito"].GetValue() != null) && (Item["Distrito_Nome"].GetValue() != null))
							{
								return Item["Distrito"].GetValue().ToString() + "-" + Item["Distrito_Nome"].GetValue().ToString();
							}
						}
						else if (Provider == CBCoordenacaoProvider)
						{
							if ((Item["Coordenacao"].GetValue() != null) && (Item["Coordenacao_Nome"].GetValue() != null))
							{
								return Item["Coordenacao"].GetValue().ToString() + "-" + Item["Coordenacao_Nome"].GetValue().ToString();
							}
						}
						return "";
					}

                                                 
                                 /// <summary>
                                 /// Returns the raw key for a combo row, or an empty string when
                                 /// that key is null. Providers other than the two combos get null,
                                 /// which lets callers tell "no value" apart from "not a combo".
                                 /// </summary>
                                 public override Object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
					{
						if (Provider == CBDistritoProvider)
						{
							if ( Item["Distrito"].GetValue() != null )
							{
								return Item["Distrito"].GetValue();
							}
							return "";
						}
						else if (Provider == CBCoordenacaoProvider)
						{
							if ( Item["Coordenacao"].GetValue() != null )
							{
								return Item["Coordenacao"].GetValue();
							}
							return "";
						}
						return null;
					}                                
				#endregion
					
					//Methods

                        #region ExecutionRegion
 	    
								public override void FillAuxiliarTables()
									{

					                   //Auxiliar tables...
								MainProvider.SetParametersValues(AUX_distritoProvider);
      						    // The auxiliary lookup uses the main provider's data access
      						    // object, including any transaction open on it, after the main
      						    // provider has copied its parameter values into the lookup.
      						    AUX_distritoProvider.Dao = MainProvider.DataProvider.Dao;
						       // Positions the lookup on its first record.
						       AUX_distritoProvider.SelectItem(1,FormPositioningEnum.First, false);

									}

								
								public override int GetMaxProcessLanc()
									{
										return 2;
									}  
							
								public override void GetTableIdentity()
									{
						                // Finds the current record again through the PK_cordenacao
						                // index, passing Coordenacao before Distrito as formatted
						                // values. The main item must be loaded, or indexing it
						                // fails.
						                MainProvider.DataProvider.FindRecord("PK_cordenacao", false, MainProvider.DataProvider.Item["Coordenacao"].GetFormattedValue(), MainProvider.DataProvider.Item["Distrito"].GetFormattedValue());

					}
							
						

								// Move for each field an object(provider, name) of the DataRow 
								public override String CreateProcessBeforeInsert(String FieldName)
									{
		
								
//---------------------------------------------------------------------------------------
					
							            if (FieldName == "CriadoEm" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Insert)
								          {
										    // On insert, CriadoEm gets the current environment
										    // date, formatted with the select command's date
										    // format and turned into an SQL date literal by the
										    // DAO. The cast to GeneralDataPage throws if the main
										    // provider is not a page.
										    return MainProvider.DataProvider.Dao.ToSql((new DateField(this.MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime)).GetFormattedValue(this.MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.Date);
								          }
							            else if (FieldName == "CriadoPor" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Insert)
								          {
										    // On insert, CriadoPor gets the logged-in login name
										    // as an ANSI string literal.
										    return MainProvider.DataProvider.Dao.ToSql((new TextField("", EnvironmentVariable.LoggedLoginUser)).GetFormattedValue(""), FieldType.AnsiString);
								          }
					
							            // The edit stamps form a separate chain, but since the
							            // page state is a single value, an insert and an edit
							            // stamp never both apply to one call.
							            if (FieldName == "AtualizadoEm" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Edit)
								          {
										    return MainProvider.DataProvider.Dao.ToSql((new DateField(this.MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime)).GetFormattedValue(this.MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.Date);
								          }
							            else if (FieldName == "AtualizadoPor" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Edit)
								          {
										    return MainProvider.DataProvider.Dao.ToSql((new TextField("", EnvironmentVariable.LoggedLoginUser)).GetFormattedValue(""), FieldType.AnsiString);
								          }
					

					
							// Any other field, or a matching field in the wrong page state, yields
							// an empty string.
							return "";
							}





                      #endregion

                       #region ContabilRegion

						 #region ProcessRegion
								//process
								public override void CreateProcess(int Pos)
									{
										// Uses an empty process name with AllProcess set to true
										// and keeps the caller's position.
										CreateProcess("", true, Pos);
									}
												
								#region PreDefinedProcess
								
								public void ExecuteSingleProcess(String ProcessName)
									{
										// Builds the process map for this name alone. As
										// CreateProcess here leaves Process empty, the count check
										// means DataProcessEntry.ExecuteProcess is not reached.
										CreateProcess(ProcessName, false);
										List<Process> ProcessToExecute = new List<Process>(Process.Values);
										if (ProcessToExecute.Count > 0)
											{
												DataProcessEntry.ExecuteProcess(ProcessToExecute, MainProvider.DataProvider.Dao);
											}
									}

								#endregion

								public void CreateProcess(String ProcessName, bool AllProcess)
									{
										// Uses -1 as the position when the caller supplies none.
										CreateProcess(ProcessName, AllProcess, -1);
									}
								public void CreateProcess(String ProcessName, bool AllProcess, int Pos)
									{
										String CriteriaFormula = ""; //Do not delete, this variable is necessary
										object ReferenceDateFormula = "";	//Do not delete, this variable is necessary
										object ReferenceValueFormula = "";	//Do not delete, this variable is necessary
										//--------------------------------------------------------
										this.Process = new Dictionary<string, Process>();
										// Unlike the grid provider's version, this one does not
										// refresh aliases from the current item before resetting
										// the map.
										this.Process.Clear();

										GeneralDataProviderItem Item;
									}
								public override void CreateReverseProcess(int Pos, String SituationProcess)
								{
									String CriteriaFormula = ""; //Do not delete, this variable is necessary
									object ReferenceDateFormula = "";	//Do not delete, this variable is necessary
									object ReferenceValueFormula = "";	//Do not delete, this variable is necessary
									//--------------------------------------------------------

									ReverseProcess = new Dictionary<string,Process>();
									// The map is replaced on each call, so no reverse process from
									// an earlier call survives.
									ReverseProcess.Clear();
									Dictionary<String,bool> ListProcessedExcluded = new Dictionary<String,bool>(); //Do not delete, this variable is necessary)
								}
					#endregion
                        #region Processs Region

								// Each Entry is equivalent to a different hitorical
								public override void CreateEntries(EntryCommand EntryCommand)
									{
										// The map is replaced on every command, and none of the
										// branches adds an entry.
										Entries = new Dictionary<string, Entry>();
										Entries.Clear();

										//--------------------------------------------------------
										if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
											{
			    							}
										else if (EntryCommand == EntryCommand.Delete)
											{
											}
									}

								public override void CreateEntriesItems(Entry Entry, int vgNparc)
									{
										//chama esse metodo para cada item(nparc), exemplo -> workbench1

										Entry.EntryItems.Clear();

										// The caller's Entry has already had its items cleared
										// above, and nothing is added back.
										String CriteriaFormula = ""; //Do not delete, this variable is necessary
										String EntryTitle = Entry.Title;  //Do not delete, this variable is necessary

									}

					#endregion
                     #endregion

                #region -- Public methods --


                        /// <summary>
                        /// Looks up one combo row by its key, through FindRecord on the matching
                        /// provider, and returns that provider's current item. An empty Value, a
                        /// provider that is neither combo, or any exception gives null.
                        /// </summary>
                        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
				             {
					             try
						            {
							           DataAccessObject Dao = Provider.Dao;
							              if (Provider == CBDistritoProvider && !string.IsNullOrEmpty(Value))
								            {
									           // Searches on the key column only; Value is passed
									           // as the raw string from the combo.
									           Provider.FindRecord( new Dictionary<string, Object> {{"Distrito", Value}});
									           return Provider.Item;
								            }                                  
                                       
							              if (Provider == CBCoordenacaoProvider && !string.IsNullOrEmpty(Value))
								            {
									           Provider.FindRecord( new Dictionary<string, Object> {{"Coordenacao", Value}});
									           return Provider.Item;
								            }                                  
                                       
						            }
					             catch {}
						           return null;
				             }

			           public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
				             {
					             // Uses no client fields.
					             return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
				             }


                        /// <summary>
                        /// Resets the provider's parameters and, when filtering is allowed, filters
                        /// on both the key and name columns with the text trimmed at its end, so
                        /// "Cen  " becomes "Cen". It then selects rows 0 to 100 and loads them into
                        /// the combo. With AllowFilter true and a null TextFilter, TrimEnd throws,
                        /// the catch swallows it and the result is false.
                        /// </summary>
                        public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, Object> ClientFields)
				             {
					             try
						            {
							           DataAccessObject Dao = Provider.Dao;
							                int RecordCount;
							                DataTable Dt;
							                bool ret;
							              if (Provider == CBDistritoProvider)
								            {
									          Provider.ResetParameters();
									          if (AllowFilter)
										         {
											       Provider.FiltroAtual = TextFilter.TrimEnd();
											       Provider.FilterFields = "Distrito,Distrito_Nome";
										         }
									           Dt = Provider.SelectItems(0, 100, out RecordCount);
									           ret = Utility.FillComboBoxItems(ComboBox, 100, Dt, "Distrito", " Distrito#-Distrito_Nome", false);
									           // The result reports whether the query matched any
									           // record, not the outcome of filling the combo.
									           return RecordCount > 0;
								            }                                  
                                       
							              if (Provider == CBCoordenacaoProvider)
								            {
									          Provider.ResetParameters();
									          if (AllowFilter)
										         {
											       Provider.FiltroAtual = TextFilter.TrimEnd();
											       Provider.FilterFields = "Coordenacao,Coordenacao_Nome";
										         }
									           Dt = Provider.SelectItems(0, 100, out RecordCount);
									           ret = Utility.FillComboBoxItems(ComboBox, 100, Dt, "Coordenacao", " Coordenacao#-Coordenacao_Nome", false);
									           return RecordCount > 0;
								            }                                  
                                       
						            }
					             catch {}
						           // Also reached for a provider that is neither combo.
						           return false;
				             }
                                                
			           public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
				             {
					             // Filters an in-memory list instead of querying the database,
					             // keeping items whose text contains the filter, compared
					             // case-insensitively through ToLower. For example, "cen" matches
					             // "Centro". An empty filter passes the whole list, and both paths
					             // pass 15 to the fill helper.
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

						#region -- Validation region --


						  /// <summary>
						  /// Passes only when the item's Errors collection is empty, and adds no
						  /// checks of its own.
						  /// </summary>
						  public override bool Validate(GeneralDataProviderItem ProviderItem)
							  {
								    if (ProviderItem.Errors.Count == 0)
									    return true;
								    
								    return false;
							  }
						 #endregion
			}
}
