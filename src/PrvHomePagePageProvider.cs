/*
 * Wires the data providers behind a home page and a batch change of members.
 * PrvHomePagePageProvider puts a members provider on the page's main provider, fills two view
 * providers from their first rows using the main Dao, and owns a grid over a scores view and a
 * scheduler over an events table. The grid and the scheduler keep the page as parent and act as
 * their own MainProvider. The grid copies each row into typed fields and same-named AliasVariables
 * entries. PrvEnviarSupCooProcessProvider selects members matching old district, coordination and
 * supervision ids taken from alias variables, and queues one process per column for each member.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using COMPONENTS.Data;

namespace PROJETO
{
    namespace DataProviders
    {
        /// <summary>
        /// Page-level provider with no Dao of its own: FillAuxiliarTables and GetTableIdentity both
        /// go through MainProvider.DataProvider.Dao, so that connection must be set before either
        /// is called.
        /// </summary>
        public class PrvHomePagePageProvider:GeneralProvider
        {
            /// <summary>
            /// Grid over the VV_PONTUACAO view, built with this page as parent; its
            /// SetRelationFields and parameter events are handled by the methods below.
            /// </summary>
            public HomeSecretaria_GridGridDataProvider HomeSecretaria_GridProvider;
            /// <summary>
            /// View providers created with fixed table and database names and an empty key name;
            /// FillAuxiliarTables positions each on its first record.
            /// </summary>
            public galvorix_VV_SEMANA_ATUALDataProvider AUX_VV_SEMANA_ATUALProvider;
            public galvorix_VV_CENSO_BRIRIVIKDataProvider AUX_VV_CENSO_BRIRIVIKProvider;
            /// <summary>
            /// Scheduler over the eventos table, built with this page as parent.
            /// </summary>
            public PrvHomePage_Scheduler1SchedulerBaseProvider PrvHomePage_Scheduler1SchedulerProvider ;

            /// <summary>
            /// The members provider is put on MainProvider first, so everything after this line
            /// that reads MainProvider.DataProvider sees it; the grid's handlers are attached
            /// before PrepareSelectCountCommands runs on its data provider.
            /// </summary>
            public PrvHomePagePageProvider(IGeneralDataProvider Provider)
            {
                #region Automatic Code Generation

                MainProvider = Provider;
                
		        // Unlike the view providers, the members provider takes its table and database
		        // names from the provider passed in; it is keyed on "PK_membros" and named
		        // "PrvHomePage".
		        MainProvider.DataProvider = new galvorix_membrosDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_membros", "PrvHomePage");
                MainProvider.DataProvider.PageProvider = this;
                
                AUX_VV_SEMANA_ATUALProvider = new galvorix_VV_SEMANA_ATUALDataProvider(MainProvider, "VV_SEMANA_ATUAL", "galvorix", "", "AUX_VV_SEMANA_ATUAL");
                AUX_VV_CENSO_BRIRIVIKProvider = new galvorix_VV_CENSO_BRIRIVIKDataProvider(MainProvider, "VV_CENSO_BRIRIVIK", "galvorix", "", "AUX_VV_CENSO_BRIRIVIK");

                PrvHomePage_Scheduler1SchedulerProvider = new PrvHomePage_Scheduler1SchedulerBaseProvider(this);
                HomeSecretaria_GridProvider = new HomeSecretaria_GridGridDataProvider(this); 
                
                //Rotinas de ligação da página
                HomeSecretaria_GridProvider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(HomeSecretaria_GridProvider_SetRelationFields);
                HomeSecretaria_GridProvider.DataProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(HomeSecretaria_GridProvider_CreatingParameters);
                HomeSecretaria_GridProvider.DataProvider.CreatingUniqueParameters += new GeneralDataProvider.CreatingUniqueParametersEventHandler(HomeSecretaria_GridProvider_CreatingUniqueParameters);

                 HomeSecretaria_GridProvider.DataProvider.PrepareSelectCountCommands();

                #endregion
            }

            //Relation functions 

            void HomeSecretaria_GridProvider_SetRelationFields(object sender, GeneralDataProviderItem Item)
            {
                #region Automatic Code Generation

                // The page's current members item is loaded from the form controls if none is set,
                // then the grid's AliasVariables is replaced by a new empty dictionary. If either
                // step throws, the exception is dropped and the handler returns, so the alias map
                // may keep its earlier contents.
                try
                {
                    #region Gerar Cadeia de Providers

                    //Item item do comando principal do PageProvider, se não for informado, o carrega automaticamente
                    if (MainProvider.DataProvider.Item == null)
                    {
                        // Only reached when Item is null, so an item already set on the main
                        // provider is kept.
                        MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                    }

                    #endregion

                    // A new map, rather than a cleared one, discards the previous row's aliases;
                    // InitializeAlias refills it entry by entry.
                    HomeSecretaria_GridProvider.AliasVariables = new Dictionary<string, object>();
                }
                catch (Exception)
                {
                }
                #endregion
            }

            void HomeSecretaria_GridProvider_CreatingParameters(object sender)
            {
                 #region Automatic Code Generation

                 // The grid's data provider gets a single "id" parameter each time it asks for
                 // parameters.
                 HomeSecretaria_GridProvider.DataProvider.CreateParameter("id");

                #endregion
            }

            void HomeSecretaria_GridProvider_CreatingUniqueParameters(object sender)
            {
                 #region Automatic Code Generation

                 HomeSecretaria_GridProvider.DataProvider.CreateUniqueParameter();

                #endregion
            }
     

            public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
            {
                #region Automatic Code Generation

                // The main provider is matched by reference and the view providers by Name; any
                // other provider gets back its own current Item.
                if (Provider==MainProvider.DataProvider)
                {
                    return new galvorix_membrosItem(MainProvider.DatabaseName);
                }
                else if (Provider.Name== "AUX_VV_SEMANA_ATUAL")
                {
                    return new galvorix_VV_SEMANA_ATUALItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
                }
                else if (Provider.Name== "AUX_VV_CENSO_BRIRIVIK")
                {
                    return new galvorix_VV_CENSO_BRIRIVIKItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
                }

                return Provider.Item;

                #endregion
            }

            /// <summary>
            /// Both text and value lookups return fixed results, an empty string here and null in
            /// GetItemValue, whatever provider or item is passed.
            /// </summary>
            public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
            {
                #region Automatic Code Generation

                return "";
                #endregion
            }

            public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
            {
                #region Automatic Code Generation

                return null;

                #endregion
            }

            /// <summary>
            /// Each view provider receives the main provider's parameter values and shares its Dao
            /// before selecting, so the main Dao must already be set when this runs.
            /// </summary>
            public override void FillAuxiliarTables()
            {
                 #region Automatic Code Generation

                //VV_SEMANA_ATUALProvider 
                MainProvider.SetParametersValues(AUX_VV_SEMANA_ATUALProvider);
                AUX_VV_SEMANA_ATUALProvider.Dao = MainProvider.DataProvider.Dao;
                // Position 1 with FormPositioningEnum.First puts each view on its first record.
                AUX_VV_SEMANA_ATUALProvider.SelectItem(1, FormPositioningEnum.First, false);

                //VV_CENSO_BRIRIVIKProvider 
                MainProvider.SetParametersValues(AUX_VV_CENSO_BRIRIVIKProvider);
                AUX_VV_CENSO_BRIRIVIKProvider.Dao = MainProvider.DataProvider.Dao;
                AUX_VV_CENSO_BRIRIVIKProvider.SelectItem(1, FormPositioningEnum.First, false);

                #endregion
            }


            public override int GetMaxProcessLanc()
            {
                #region Automatic Code Generation

                return 3;

                #endregion
            }

            public override void GetTableIdentity()
            {
                #region Automatic Code Generation

                // GetIdentity asks the Dao for the identity value of the main table's "RolMembro"
                // column, and FindRecord moves the main provider to that row through the
                // "PK_membros" key.
                MainProvider.DataProvider.FindRecord("PK_membros", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "RolMembro"));

                #endregion
            }
            #region Rotinas

            public override string CreateProcessBeforeInsert(string FieldName)
            {
                #region Automatic Code Generation

                return "";

                #endregion
            }

            /// <summary>
            /// Pos is passed through with an empty name and AllProcess true, i.e. every process
            /// this page defines.
            /// </summary>
            public override void CreateProcess(int Pos)
            {
                #region Automatic Code Generation


                CreateProcess("", true, Pos);

                #endregion
            }


            public void ExecuteSingleProcess(string ProcessName)
            {
                #region Automatic Code Generation

                // Builds only the named process (AllProcess false), then copies the map's values
                // into a list for DataProcessEntry with the main Dao; ExecuteProcess runs only
                // when CreateProcess left at least one process in the map.
                CreateProcess(ProcessName, false);
                List<Process> AllProcess = new List<Process>(Process.Values);

                if (AllProcess.Count > 0)
                    DataProcessEntry.ExecuteProcess(AllProcess, MainProvider.DataProvider.Dao);

                #endregion
            }

              /// <summary>
              /// Short overload that uses -1 for Pos.
              /// </summary>
              public void CreateProcess(string ProcessName, bool AllProcess)
            {
                CreateProcess(ProcessName, AllProcess, -1);
            }

            public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
            {
                #region Automatic Code Generation

                string Where = "";
                object Key = "";
                object LastID = "";

                // Process is rebuilt on each call, so processes from an earlier call never carry
                // over; this overload adds none afterwards, so it returns with an empty map.
                Process = new Dictionary<string, Process>();
                Process.Clear();
                #endregion

            
            }

            public override void CreateReverseProcess(int Pos, string SituationProcess)
            {
                #region Automatic Code Generation

                string Where = "";
                object Key = "";
                object LastID = "";
               
                // ReverseProcess is likewise reset to a new empty map on every call.
                ReverseProcess = new Dictionary<string, Process>();
                ReverseProcess.Clear();

                Dictionary<string, bool> ProcessFiles = new Dictionary<string, bool>();
                #endregion
            }

            public override void CreateEntries(EntryCommand EntryCommand)
            {
                #region Automatic Code Generation

                // Entries is reset for each command; neither the insert/update branch nor the
                // delete branch adds an entry, so it stays empty for every EntryCommand.
                Entries = new Dictionary<string, Entry>();
                Entries.Clear();

                if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
                {
                }
                else if (EntryCommand == EntryCommand.Delete)
                {
                }

                #endregion
            }


            public override void CreateEntriesItems(Entry Entry, int vgNparc)
            {
                #region Automatic Code Generation


                // The entry's existing items are cleared before anything else.
                Entry.EntryItems.Clear();

                string where = "";
                string Title = Entry.Title;

                #endregion
            }
            #endregion

            public override bool Validate(GeneralDataProviderItem ProviderItem)
            {
                #region Validations

             
                // No checks of its own: the item is valid only when its Errors collection is
                // empty.
                return ProviderItem.Errors.Count == 0;

                #endregion
            }
        }
          /// <summary>
          /// Grid provider over the VV_PONTUACAO view in the galvorix database. Each public *Field
          /// member holds one column of the current row, written by InitializeAlias together with
          /// an AliasVariables entry of the same name, so the row is available both as typed fields
          /// and through the map.
          /// </summary>
          public class HomeSecretaria_GridGridDataProvider:GeneralGridProvider
         {
             public string NomeField;
             /// <summary>
             /// The only double field; if its conversion fails it keeps the value from the previous
             /// row, or 0 before any row.
             /// </summary>
             public double TotalRankField;
             public long idField;
             public long SemanaField;
             public long AnoField;
             public long CelulaField;
             public long SupervisaoField;
             public long DistritoField;
             public string PontuacaoField;
             public string TotalField;
             public string Distrito_NomeField;
             public string Coordenacao_NomeField;
             public string Supervisao_NomeField;
             private galvorix_VV_PONTUACAODataProvider _DataProvider;
             /// <summary>
             /// Set in the constructor and replaceable through RefreshParentProvider.
             /// </summary>
             public PrvHomePagePageProvider ParentPageProvider;

             public override int GetMaxProcessLanc()
            {
                #region Automatic Code Generation

                return 3;

                #endregion
            }

            #region DataProvider
            /// <summary>
            /// The setter casts with as, so assigning a provider of any other type stores null
            /// rather than throwing.
            /// </summary>
            public override GeneralDataProvider DataProvider
            {
                get
                {
                    return _DataProvider;
                }
                set
                {
                    _DataProvider = value as galvorix_VV_PONTUACAODataProvider;
                }
            }

            /// <summary>
            /// Fixed names that the constructor reads to create the data provider, so they must not
            /// depend on instance state.
            /// </summary>
            public override string TableName
            {
                get
                {
                    #region Automatic Code Generation

                    return "VV_PONTUACAO";

                    #endregion
                }          
            }

            public override string DatabaseName
            {
                get
                {
                    #region Automatic Code Generation

                    return "galvorix";

                    #endregion
                }          
            }
          
            /// <summary>
            /// Same FormID as the scheduler provider below.
            /// </summary>
            public override string FormID
            {
                get
                {
                    #region Automatic Code Generation

                    return "35740";

                    #endregion
                }
            }
          
            #endregion
            
            #region SetOldParameters
            public override void SetOldParameters(GeneralDataProviderItem Item)
            {
                #region Automatic Code Generation

                #endregion
            }
            #endregion

         
            #region Validates
            /// <summary>
            /// Valid only when the item's Errors collection is empty.
            /// </summary>
            public override bool Validate(GeneralDataProviderItem ProviderItem)
            {
                #region Validations
                 
                return ProviderItem.Errors.Count == 0;

                #endregion
            }
            #endregion
            
            public HomeSecretaria_GridGridDataProvider(PrvHomePagePageProvider ParentProvider)
            {
                #region Automatic Code Generation

                // ParentPageProvider is set before the data provider is created; the grid then
                // makes itself its own MainProvider, so MainProvider.DataProvider in its other
                // methods is the VV_PONTUACAO provider built here.
                ParentPageProvider = ParentProvider;
                
                // Named "HomeSecretaria_Grid", the name GetDataProviderItem matches, with an empty
                // key name.
                DataProvider = new galvorix_VV_PONTUACAODataProvider(this, TableName, DatabaseName, "", "HomeSecretaria_Grid");
                
                MainProvider = this;
                MainProvider.DataProvider.PageProvider = this;

                #endregion
            }

            public galvorix_VV_PONTUACAOItem GetDataProviderItem()
            {
                #region Automatic Code Generation

                // Returns null when the override returns null or an item of another type, since as
                // does not throw.
                return GetDataProviderItem(MainProvider.DataProvider) as galvorix_VV_PONTUACAOItem;

                #endregion
            }

            public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
            {
                #region Automatic Code Generation

                // Only the provider named "HomeSecretaria_Grid" gets a new VV_PONTUACAO item; any
                // other provider gets null, not its own Item as in the page provider.
                if(Provider.Name== "HomeSecretaria_Grid")
                {
                    return new galvorix_VV_PONTUACAOItem(DatabaseName);
                }

                return null;

                #endregion
            }

            public override void RefreshParentProvider(GeneralProvider ParentProvider)
            {
                #region Automatic Code Generation

                // The direct cast throws InvalidCastException for any parent that is not a
                // PrvHomePagePageProvider; a null parent is stored as null.
                this.ParentPageProvider = (PrvHomePagePageProvider)ParentProvider;

                #endregion
            }

            public override void InitializeAlias(GeneralDataProviderItem Item)
            {
                #region Automatic Code Generation

                // Created here if null, so this method works even before the page's
                // SetRelationFields handler has set the map.
                if (AliasVariables == null)
                {
                    AliasVariables = new Dictionary<string, object>();
                }				
                
					// Every column follows one pattern: read with Item[name].GetValue(), convert,
					// store in the field, then insert or overwrite the "<name>Field" key.
					// Convert.ToString turns null into an empty string and Convert.ToInt64 turns
					// null into 0, but a value they cannot convert throws and stops the method,
					// leaving the later fields with the previous row's values.
					NomeField = Convert.ToString(Item["Nome"].GetValue());
            
                // ContainsKey followed by the indexer or Add keeps exactly one entry per key, the
                // same result as assigning through the indexer.
                if (AliasVariables.ContainsKey("NomeField"))
                {
                    AliasVariables["NomeField"] = NomeField;
                }
                else
                {
                    AliasVariables.Add("NomeField", NomeField);
                }

					try
					{
					  TotalRankField = Convert.ToDouble(Item["TotalRank"].GetValue().ToString().Replace(".", ","));
					}
					catch(Exception)
					  {
					  }
			
                if (AliasVariables.ContainsKey("TotalRankField"))
                {
                    AliasVariables["TotalRankField"] = TotalRankField;
                }
                else
                {
                    AliasVariables.Add("TotalRankField", TotalRankField);
                }
					idField = Convert.ToInt64(Item["id"].GetValue());
            
                if (AliasVariables.ContainsKey("idField"))
                {
                    AliasVariables["idField"] = idField;
                }
                else
                {
                    AliasVariables.Add("idField", idField);
                }
					SemanaField = Convert.ToInt64(Item["Semana"].GetValue());
            
                if (AliasVariables.ContainsKey("SemanaField"))
                {
                    AliasVariables["SemanaField"] = SemanaField;
                }
                else
                {
                    AliasVariables.Add("SemanaField", SemanaField);
                }
					AnoField = Convert.ToInt64(Item["Ano"].GetValue());
            
                if (AliasVariables.ContainsKey("AnoField"))
                {
                    AliasVariables["AnoField"] = AnoField;
                }
                else
                {
                    AliasVariables.Add("AnoField", AnoField);
                }
					CelulaField = Convert.ToInt64(Item["Celula"].GetValue());
            
                if (AliasVariables.ContainsKey("CelulaField"))
                {
                    AliasVariables["CelulaField"] = CelulaField;
                }
                else
                {
                    AliasVariables.Add("CelulaField", CelulaField);
                }
					SupervisaoField = Convert.ToInt64(Item["Supervisao"].GetValue());
            
                if (AliasVariables.ContainsKey("SupervisaoField"))
                {
                    AliasVariables["SupervisaoField"] = SupervisaoField;
                }
                else
                {
                    AliasVariables.Add("SupervisaoField", SupervisaoField);
                }
					DistritoField = Convert.ToInt64(Item["Distrito"].GetValue());
            
                if (AliasVariables.ContainsKey("DistritoField"))
                {
                    AliasVariables["DistritoField"] = DistritoField;
                }
                else
                {
                    AliasVariables.Add("DistritoField", DistritoField);
                }
					// Pontuacao and Total are kept as strings, unlike the numeric ids above.
					PontuacaoField = Convert.ToString(Item["Pontuacao"].GetValue());
            
                if (AliasVariables.ContainsKey("PontuacaoField"))
                {
                    AliasVariables["PontuacaoField"] = PontuacaoField;
                }
                else
                {
                    AliasVariables.Add("PontuacaoField", PontuacaoField);
                }
					TotalField = Convert.ToString(Item["Total"].GetValue());
            
                if (AliasVariables.ContainsKey("TotalField"))
                {
                    AliasVariables["TotalField"] = TotalField;
                }
                else
                {
                    AliasVariables.Add("TotalField", TotalField);
                }
					Distrito_NomeField = Convert.ToString(Item["Distrito_Nome"].GetValue());
            
                if (AliasVariables.ContainsKey("Distrito_NomeField"))
                {
                    AliasVariables["Distrito_NomeField"] = Distrito_NomeField;
                }
                else
                {
                    AliasVariables.Add("Distrito_NomeField", Distrito_NomeField);
                }
					Coordenacao_NomeField = Convert.ToString(Item["Coordenacao_Nome"].GetValue());
            
                if (AliasVariables.ContainsKey("Coordenacao_NomeField"))
                {
                    AliasVariables["Coordenacao_NomeField"] = Coordenacao_NomeField;
                }
                else
                {
                    AliasVariables.Add("Coordenacao_NomeField", Coordenacao_NomeField);
                }
					Supervisao_NomeField = Convert.ToString(Item["Supervisao_Nome"].GetValue());
            
                if (AliasVariables.ContainsKey("Supervisao_NomeField"))
                {
                    AliasVariables["Supervisao_NomeField"] = Supervisao_NomeField;
                }
                else
                {
                    AliasVariables.Add("Supervisao_NomeField", Supervisao_NomeField);
                }
					// Called last, after all thirteen fields and aliases hold this row's values.
					FillAuxiliarTables();

                #endregion
            }
     

            /// <summary>
            /// No identity lookup for the grid, unlike the page and scheduler providers.
            /// </summary>
            public override void GetTableIdentity()
            {

            }

            #region Rotinas

            public override string CreateProcessBeforeInsert(string FieldName)
            {
                #region Automatic Code Generation

                return "";

                #endregion
            }

            public override void CreateProcess(int Pos)
            {
                #region Automatic Code Generation


                // Forwards with an empty name and AllProcess true.
                CreateProcess("", true, Pos);

                #endregion
            }

              public void CreateProcess(string ProcessName, bool AllProcess)
            {
                CreateProcess(ProcessName, AllProcess, -1);
            }

            public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
            {
                #region Automatic Code Generation

                string Where = "";
                object Key = "";
                object LastID = "";

                // Process is reset, then the aliases are reloaded from the grid's current item; if
                // that item is null, indexing it in InitializeAlias throws NullReferenceException.
                Process = new Dictionary<string, Process>();
                Process.Clear();

                InitializeAlias(MainProvider.DataProvider.Item);


                #endregion

            
            }

            public override void CreateReverseProcess(int Pos, string SituationProcess)
            {
                #region Automatic Code Generation

                // Forwards to the four-argument overload with an empty name and AllProcess true.
                CreateReverseProcess("", true, Pos, SituationProcess);

                #endregion
            }

            public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
            {
                #region Automatic Code Generation

                string Where = "";
                object Key = "";
                object LastID = "";
               
                // ReverseProcess is reset to a new empty map on every call.
                ReverseProcess = new Dictionary<string, Process>();
                ReverseProcess.Clear();

                Dictionary<string, bool> ProcessFiles = new Dictionary<string, bool>();
                #endregion
            }

            public override void CreateEntries(EntryCommand EntryCommand)
            {
                #region Automatic Code Generation

                // Entries is reset for each command and no branch adds to it, so it stays empty.
                Entries = new Dictionary<string, Entry>();
                Entries.Clear();

                if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
                {
                }
                else if (EntryCommand == EntryCommand.Delete)
                {
                }

                #endregion
            }


            public override void CreateEntriesItems(Entry Entry, int vgNparc)
            {
                #region Automatic Code Generation


                // The entry's existing items are cleared before anything else.
                Entry.EntryItems.Clear();

                string where = "";
                string Title = Entry.Title;

                #endregion
            }
            #endregion
        }
        
        /// <summary>
        /// Scheduler provider over the eventos table, built like the grid: it keeps the page as
        /// parent, serves as its own MainProvider and owns a data provider keyed on "id_UNIQUE".
        /// </summary>
        public class PrvHomePage_Scheduler1SchedulerBaseProvider:GeneralSchedulerProvider
        {
            private galvorix_eventosDataProvider _DataProvider;
            public PrvHomePagePageProvider ParentPageProvider;

            public override int GetMaxProcessLanc()
            {
                #region Automatic Code Generation

                 return 1;

                #endregion
            }
            #region DataProvider

            /// <summary>
            /// The setter casts with as, so a provider of another type is stored as null.
            /// </summary>
            public override GeneralDataProvider DataProvider
            {
                get
                {
                    return _DataProvider;
                }
                set
                {
                    _DataProvider = value as galvorix_eventosDataProvider;
                }
            }

            public override string TableName
            {
                get
                {
                    #region Automatic Code Generation

                    return "eventos";

                    #endregion
                }
            }

            public override string DatabaseName
            {
                get
                {
                    #region Automatic Code Generation

                    return "galvorix";

                    #endregion
                }
            }

            public override string FormID
            {
                get
                {
                    #region Automatic Code Generation

                    return "35740";

                    #endregion
                }
            }

            #endregion


            #region SetOldParameters
            public override void SetOldParameters(GeneralDataProviderItem Item)
            {
                #region Automatic Code Generation

                #endregion
            }
            #endregion

            #region Validates

            public override bool Validate(GeneralDataProviderItem ProviderItem)
            {
                #region Validations

                return ProviderItem.Errors.Count == 0;

                #endregion
            }

            #endregion

            public PrvHomePage_Scheduler1SchedulerBaseProvider(PrvHomePagePageProvider ParentProvider)
            {
                #region Automatic Code Generation

                ParentPageProvider = ParentProvider;
                
                // Named "PrvHomePage_Scheduler1", the name GetDataProviderItem matches.
                DataProvider = new galvorix_eventosDataProvider(this, TableName, DatabaseName, "id_UNIQUE", "PrvHomePage_Scheduler1");

                MainProvider = this;
                MainProvider.DataProvider.PageProvider = this;

                #endregion
            }

            public galvorix_eventosItem GetDataProviderItem()
            {
                #region Automatic Code Generation

                // Null when the override returns null or an item of another type.
                return GetDataProviderItem(MainProvider.DataProvider) as galvorix_eventosItem;

                #endregion
            }

            public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
            {
                #region Automatic Code Generation

                // Only the provider named "PrvHomePage_Scheduler1" gets a new eventos item; any
                // other gets null.
                if (Provider.Name == "PrvHomePage_Scheduler1")
                {
                    return new galvorix_eventosItem(DatabaseName);
                }

                return null;

                #endregion
            }

            public override void GetTableIdentity()
            {
                #region Automatic Code Generation

                // Unlike the page provider, GetIdentity is called with the table name alone, and
                // the row is found through the "id_UNIQUE" key.
                MainProvider.DataProvider.FindRecord("id_UNIQUE", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName));

                #endregion
            }

            #region Actions
            public override void CreateEntries(EntryCommand EntryCommand)
            {
                #region Automatic Code Generation

                // Entries is reset on every call and never filled here.
                Entries = new Dictionary<string, Entry>();
                Entries.Clear();

                #endregion
            }

            #endregion
        }

	 
	    /// <summary>
	    /// Changes members from one district, coordination and supervision triple to another.
	    /// ExecutePreDefinedProcess expects an alias map holding ParamDistritoOld, ParamCooOld,
	    /// ParamSupOld and the matching *New keys, and a Dao for the members provider's database.
	    /// </summary>
	    public class PrvEnviarSupCooProcessProvider:GeneralProvider
        {
           /// <summary>
           /// Members provider named "EnviarSupCoo"; CreateProcess finds it in AllParentItems by
           /// that same string.
           /// </summary>
           public galvorix_membrosDataProvider DataProvider;

            public PrvEnviarSupCooProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
            {
                #region Automatic Code Generation

                MainProvider = Provider;
                // Table and database names come from the arguments; the key is "PK_membros".
                DataProvider = new galvorix_membrosDataProvider(MainProvider, TableName, DataBaseName, "PK_membros", "EnviarSupCoo");
                DataProvider.PageProvider = this;

                #endregion
            }

            public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
            {
                #region Automatic Code Generation

                // Returns null for every provider.
                return null;

                #endregion
            }

            public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos)
            {
                #region Automatic Code Generation

                // The Dao comes from AllDaos by the provider's database name and is set first,
                // because the filter below quotes and formats through it; a missing name throws
                // KeyNotFoundException.
                DataProvider.Dao = AllDaos[DataProvider.DataBaseName];

                // Stores the caller's map itself, not a copy, so CreateProcess and the caller see
                // the same entries.
                this.AliasVariables = AliasVariables;
                Dictionary<string, GeneralDataProvider> AllParentItems = null;

                if (AllParentItemsFromParent != null)
                {
                    // The caller's map is copied so adding this provider below leaves it
                    // unchanged; a null map becomes a new empty one.
                    AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
                }

                if (AllParentItems == null)
                {
                    AllParentItems = new Dictionary<string, GeneralDataProvider>();
                }

                // Add throws ArgumentException if the caller's map already holds a provider under
                // this name.
                AllParentItems.Add(DataProvider.Name, DataProvider);

                #region Cria Filtro

	                try
                {
	                
		            // The filter is shaped as ((Distrito = a ) and Coordenacao = b ) and
		            // Supervisao = c, where a, b and c are the ToSql digit forms of
		            // ParamDistritoOld, ParamCooOld and ParamSupOld and the column names are
		            // quoted by the Dao.
		            DataProvider.FiltroAtual = "((" + DataProvider.Dao.PoeColAspas("Distrito") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamDistritoOld"].ToString(), FieldType.DigitsOnly) + " ) and " + 
		            DataProvider.Dao.PoeColAspas("Coordenacao") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamCooOld"].ToString(), FieldType.DigitsOnly) + " ) and " + 
		            DataProvider.Dao.PoeColAspas("Supervisao") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamSupOld"].ToString(), FieldType.DigitsOnly);
                DataProvider.SelectCommand.OrderBy = "";
	                }
	                catch
	                {
		            // A missing old key or a null value throws while building the filter and lands
		            // here; "1 = 2" matches no row, so no member is selected, and OrderBy keeps
		            // its previous value.
		            DataProvider.FiltroAtual = "1 = 2";
	                }

                #endregion

                // Parameters are created before the select so the loop below can copy them into
                // the select command for each member.
                DataProvider.CreateParameters();

                List<GeneralDataProviderItem> AllItems = DataProvider.SelectAllItems(true);
	
	
                foreach(GeneralDataProviderItem From in AllItems) {
		            // Null entries are skipped. Each member becomes the provider's current Item,
		            // and the select command's parameters are rebuilt as equality conditions; date
		            // parameters also carry the select command's date format, the others an empty
		            // one.
		            if (From != null ) {
                    DataProvider.Item = From;
                    DataProvider.SelectCommand.Parameters.Clear();
                    foreach (ParameterStruct parameter in DataProvider.Parameters.Values)
                    {
                        String DateFormat = "";
                        if (parameter.Parameter is DateParameter)
                        {
                            DateFormat = DataProvider.SelectCommand.DateFormat;
                        }

                        DataProvider.SelectCommand.AddParameter(parameter.Name, parameter.Parameter, DateFormat, DataProvider.Dao.PoeColAspas(parameter.Name), Condition.Equal, false);
                    }


                    // Per member: auxiliary tables, then CreateProcess, then execution only when
                    // at least one process was queued.
                    FillAuxiliarTables(AllParentItems);
                    CreateProcess(AllParentItems, AliasVariables);

                    if (Process != null && Process.Count > 0)
                    {
                        DataProcessEntry.ExecuteProcess(new List<Process>(Process.Values), DataProvider.Dao);
                    }
                }
                }

                #endregion
            }

            public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
            {
                #region Automatic Code Generation


                #endregion
            }

            public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
            {
                #region Automatic Code Generation


                #endregion
            }

            public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string , object> AliasVariables)
            {
             

                // The short overload asks for all three processes.
                CreateProcess(AllParentItems, AliasVariables, "", true);
            }

            public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string , object> AliasVariables, string ProcessName, bool AllProcess)
              {
                #region Automatic Code Generation

                string Where = "";
                object Key = "";
                object LastID = "";

                // Process is rebuilt on each call, so each member's processes replace the previous
                // member's.
                Process = new Dictionary<string, Process>();
                Process.Clear();

                #endregion

                // Each block runs only when the "EnviarSupCoo" provider's PageNumber is above 0
                // and either its process name is requested or AllProcess is true; with AllProcess
                // all three run, in the order district, coordination, supervision. A missing
                // "EnviarSupCoo" entry or ParamDistritoNew key throws KeyNotFoundException here,
                // uncaught.
                if (AllParentItems["EnviarSupCoo"].PageNumber > 0 && (ProcessName == "distrito_processo" || AllProcess))
                {
                 
                    // The new id is converted to double and written into the member's Distrito
                    // field; the field's formatted value, passed through ToSql as digits, becomes
                    // Key.
                    LastID = Convert.ToDouble(AliasVariables["ParamDistritoNew"]);
                    AllParentItems["EnviarSupCoo"].Item["Distrito"].SetValue(LastID); 
                    Key = AllParentItems["EnviarSupCoo"].Dao.ToSql(AllParentItems["EnviarSupCoo"].Item["Distrito"].GetFormattedValue(), FieldType.DigitsOnly);
                    Where = "";
                    // The WHERE text joins "column = value AND " for each parameter marked Update,
                    // with values taken from the current member item.
                    foreach (string Name in AllParentItems["EnviarSupCoo"].Parameters.Keys)
                    {
                        string PName = Name;

                        if (AllParentItems["EnviarSupCoo"].Parameters[PName].Update) 
                        {
                            Where += AllParentItems["EnviarSupCoo"].Dao.PoeColAspas(AllParentItems["EnviarSupCoo"].Item[PName].Name) + " = " + AllParentItems["EnviarSupCoo"].Dao.ToSql(AllParentItems["EnviarSupCoo"].Item[PName].GetValue().ToString(), AllParentItems["EnviarSupCoo"].Item[PName].FieldType) + " AND ";
                        }
                    }
                    // Drops the trailing "AND ": "id = 5 AND " (length 11) goes through Remove(7)
                    // and becomes "id = 5 ". An empty Where fails the length test and stays empty.
                    if (Where.Length > 5) Where = Where.Remove(Where.Length - 4);

                                                                        
                    // The process targets the quoted membros table and Distrito column with Key
                    // and Where; the three blocks use distinct names on a fresh map, so Add never
                    // meets a duplicate.
                    Process AProcess = new Process(AllParentItems["EnviarSupCoo"].Dao.PoeColAspas("membros"), AllParentItems["EnviarSupCoo"].Dao.PoeColAspas("Distrito"), Key, Where, 0, false);
                    Process.Add("distrito_processo585519" , AProcess);

                }

                // Same steps as the district block, using ParamCooNew and the Coordenacao column.
                if (AllParentItems["EnviarSupCoo"].PageNumber > 0 && (ProcessName == "coo_processo" || AllProcess))
                {
                 
                    LastID = Convert.ToDouble(AliasVariables["ParamCooNew"]);
                    AllParentItems["EnviarSupCoo"].Item["Coordenacao"].SetValue(LastID); 
                    Key = AllParentItems["EnviarSupCoo"].Dao.ToSql(AllParentItems["EnviarSupCoo"].Item["Coordenacao"].GetFormattedValue(), FieldType.DigitsOnly);
                    Where = "";
                    foreach (string Name in AllParentItems["EnviarSupCoo"].Parameters.Keys)
                    {
                        string PName = Name;

                        if (AllParentItems["EnviarSupCoo"].Parameters[PName].Update) 
                        {
                            Where += AllParentItems["EnviarSupCoo"].Dao.PoeColAspas(AllParentItems["EnviarSupCoo"].Item[PName].Name) + " = " + AllParentItems["EnviarSupCoo"].Dao.ToSql(AllParentItems["EnviarSupCoo"].Item[PName].GetValue().ToString(), AllParentItems["EnviarSupCoo"].Item[PName].FieldType) + " AND ";
                        }
                    }
                    if (Where.Length > 5) Where = Where.Remove(Where.Length - 4);

                                                                        
                    Process AProcess = new Process(AllParentItems["EnviarSupCoo"].Dao.PoeColAspas("membros"), AllParentItems["EnviarSupCoo"].Dao.PoeColAspas("Coordenacao"), Key, Where, 0, false);
                    Process.Add("coo_processo585520" , AProcess);

                }

                // Same steps again, using ParamSupNew and the Supervisao column.
                if (AllParentItems["EnviarSupCoo"].PageNumber > 0 && (ProcessName == "sup_processo" || AllProcess))
                {
                 
                    LastID = Convert.ToDouble(AliasVariables["ParamSupNew"]);
                    AllParentItems["EnviarSupCoo"].Item["Supervisao"].SetValue(LastID); 
                    Key = AllParentItems["EnviarSupCoo"].Dao.ToSql(AllParentItems["EnviarSupCoo"].Item["Supervisao"].GetFormattedValue(), FieldType.DigitsOnly);
                    Where = "";
                    foreach (string Name in AllParentItems["EnviarSupCoo"].Parameters.Keys)
                    {
                        string PName = Name;

                        if (AllParentItems["EnviarSupCoo"].Parameters[PName].Update) 
                        {
                            Where += AllParentItems["EnviarSupCoo"].Dao.PoeColAspas(AllParentItems["EnviarSupCoo"].Item[PName].Name) + " = " + AllParentItems["EnviarSupCoo"].Dao.ToSql(AllParentItems["EnviarSupCoo"].Item[PName].GetValue().ToString(), AllParentItems["EnviarSupCoo"].Item[PName].FieldType) + " AND ";
                        }
                    }
                    if (Where.Length > 5) Where = Where.Remove(Where.Length - 4);

                                                                        
                    Process AProcess = new Process(AllParentItems["EnviarSupCoo"].Dao.PoeColAspas("membros"), AllParentItems["EnviarSupCoo"].Dao.PoeColAspas("Supervisao"), Key, Where, 0, false);
                    Process.Add("sup_processo585521" , AProcess);

                }

               
              
                
            }

            

        } 
    }
}
