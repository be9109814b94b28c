/*
 * Serves one dashboard page: it builds the data providers behind the page's grids, repeaters,
 * graphs and combo boxes and answers the callbacks they raise. The constructor sets MainProvider
 * first and attaches a parameter-table data provider to it. It then creates the other providers,
 * each bound to that same MainProvider, and wires their events to handlers in this class.
 * GetDataProviderItem, GetItemText, GetItemValue and GetComboItem choose their behaviour by
 * comparing the incoming provider with the fields set here, so they only work after the
 * constructor has run. Three nested repeater providers copy each repeater row's columns into typed
 * fields and into AliasVariables.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Globalization;
using COMPONENTS.Data;
using Telerik.Web.UI;


namespace PROJETO.DataProviders
{
    /// <summary>
    /// Page-level provider. The constructor fills every provider field below, and most overrides
    /// branch on which of those fields matches the provider they are given. Swapping a field for a
    /// new instance after construction breaks those reference comparisons.
    /// </summary>
    public class ProvPainelPageProvider : GeneralProvider
    {
        /// <summary>
        /// Grid providers are built with this page provider as their owner. Their relation and
        /// parameter events are routed to the handlers in the Grids region.
        /// </summary>
        public SaldoGridGridDataProvider SaldoGridProvider;
        public PainelPage_Grid2GridDataProvider PainelPage_Grid2Provider;
        public PainelPage_Grid1GridDataProvider PainelPage_Grid1Provider;
        /// <summary>
        /// Graph providers get no event handlers. GetDataProviderItem gives each one an item that
        /// names its label column and its value column.
        /// </summary>
        public galvorix_CONS_TIPODataProvider Graph1GraphProvider;

        public galvorix_CONS_SALDODataProvider Graph2GraphProvider;
        public galvorix_CONS_SALDO_GRUPODataProvider Graph3GraphProvider;

        /// <summary>
        /// Nested repeater providers defined at the end of this class. Each owns its own data
        /// provider and keeps a ParentPageProvider link back to this instance.
        /// </summary>
        public ProvPainelPageProvider.VV_SOMALANCAMENTORepeaterDataProvider Repeater2RepeaterProvider;
        public ProvPainelPageProvider.CONS_CONTASAPAGARRepeaterDataProvider Repeater1RepeaterProvider;
        public ProvPainelPageProvider.CONS_SOMA_TOTAL_LANCAMENTORepeaterDataProvider Repeater3RepeaterProvider;

        /// <summary>
        /// Auxiliary providers read single rows in FillAuxiliarTables. GetDataProviderItem matches
        /// them by Name rather than by reference.
        /// </summary>
        public galvorix_VV_SOMALANCAMENTODataProvider AUX_VV_SOMALANCAMENTOProvider;
        public galvorix_VV_MESABERTODataProvider AUX_VV_MESABERTOProvider;
        public galvorix_CONS_CONTASAPAGARDataProvider AUX_CONS_CONTASAPAGARProvider;
    
        /// <summary>
        /// Combo box providers. GetItemText, GetItemValue, GetComboItem and FillCombo each handle
        /// these four fields, and each time with the same text and id columns.
        /// </summary>
        public galvorix_CONS_CATEGORIADataProvider ComboBox11Provider;
        public galvorix_TB_CORRENTISTADataProvider ComboBox2Provider;
        public galvorix_TB_CENTRO_CUSTODataProvider ComboBox6Provider;
        public galvorix_TB_CONTADataProvider ComboBox4Provider;

               /// <summary>
               /// Builds a new twelve-entry list on every read. The values run from "1" to "12",
               /// and the texts are the page's local resources GComboBoxItem6 to GComboBoxItem17 in
               /// matching order, so "1" pairs with GComboBoxItem6. MainProvider is cast to Page to
               /// find the resource path, so an InvalidCastException is thrown if it is not a Page.
               /// A missing resource makes ToString throw on null.
               /// </summary>
               public List<RadComboBoxDataItem> CBMesItems {
            get {
                return new List<RadComboBoxDataItem>() { new RadComboBoxDataItem((HttpContext.GetLocalResourceObject((( Page ) MainProvider).AppRelativeVirtualPath, "GComboBoxItem6")).ToString(), "1"), new RadComboBoxDataItem((HttpContext.GetLocalResourceObject((( Page ) MainProvider).AppRelativeVirtualPath, "GComboBoxItem7")).ToString(), "2"), new RadComboBoxDataItem((HttpContext.GetLocalResourceObject((( Page ) MainProvider).AppRelativeVirtualPath, "GComboBoxItem8")).ToString(), "3"), new RadComboBoxDataItem((HttpContext.GetLocalResourceObject((( Page ) MainProvider).AppRelativeVirtualPath, "GComboBoxItem9")).ToString(), "4"), new RadComboBoxDataItem((HttpContext.GetLocalResourceObject((( Page ) MainProvider).AppRelativeVirtualPath, "GComboBoxItem10")).ToString(), "5"), new RadComboBoxDataItem((HttpContext.GetLocalResourceObject((( Page ) MainProvider).AppRelativeVirtualPath, "GComboBoxItem11")).ToString(), "6"), new RadComboBoxDataItem((HttpContext.GetLocalResourceObject((( Page ) MainProvider).AppRelativeVirtualPath, "GComboBoxItem12")).ToString(), "7"), new RadComboBoxDataItem((HttpContext.GetLocalResourceObject((( Page ) MainProvider).AppRelativeVirtualPath, "GComboBoxItem13")).ToString(), "8"), new RadComboBoxDataItem((HttpContext.GetLocalResourceObject((( Page ) MainProvider).AppRelativeVirtualPath, "GComboBoxItem14")).ToString(), "9"), new RadComboBoxDataItem((HttpContext.GetLocalResourceObject((( Page ) MainProvider).AppRelativeVirtualPath, "GComboBoxItem15")).ToString(), "10"), new RadComboBoxDataItem((HttpContext.GetLocalResourceObject((( Page ) MainProvider).AppRelativeVirtualPath, "GComboBoxItem16")).ToString(), "11"), new RadComboBoxDataItem((HttpContext.GetLocalResourceObject((( Page ) MainProvider).AppRelativeVirtualPath, "GComboBoxItem17")).ToString(), "12") };
            }
        }

        /// <summary>
        /// Fixed three-entry list with values RECEITA, DESPESA and TRANSFERÊNCIA, labelled by
        /// resources GComboBoxItem1 to GComboBoxItem3. It is rebuilt on each access in the same way
        /// as CBMesItems.
        /// </summary>
        public List<RadComboBoxDataItem> ComboBox3Items {
            get {
                return new List<RadComboBoxDataItem>() { new RadComboBoxDataItem((HttpContext.GetLocalResourceObject((( Page ) MainProvider).AppRelativeVirtualPath, "GComboBoxItem1")).ToString(), "RECEITA"), new RadComboBoxDataItem((HttpContext.GetLocalResourceObject((( Page ) MainProvider).AppRelativeVirtualPath, "GComboBoxItem2")).ToString(), "DESPESA"), new RadComboBoxDataItem((HttpContext.GetLocalResourceObject((( Page ) MainProvider).AppRelativeVirtualPath, "GComboBoxItem3")).ToString(), "TRANSFERÊNCIA") };
            }
        }

        /// <summary>
        /// Two-entry list with values SIM and NÃO, labelled by resources GComboBoxItem4 and
        /// GComboBoxItem5.
        /// </summary>
        public List<RadComboBoxDataItem> ComboBox5Items {
            get {
                return new List<RadComboBoxDataItem>() { new RadComboBoxDataItem((HttpContext.GetLocalResourceObject((( Page ) MainProvider).AppRelativeVirtualPath, "GComboBoxItem4")).ToString(), "SIM"), new RadComboBoxDataItem((HttpContext.GetLocalResourceObject((( Page ) MainProvider).AppRelativeVirtualPath, "GComboBoxItem5")).ToString(), "NÃO") };
            }
        }


        /// <summary>
        /// Construction order matters. MainProvider must be assigned before anything else, because
        /// every provider built below takes it as its owner argument.
        /// </summary>
        public ProvPainelPageProvider( IGeneralDataProvider Provider ) {
            MainProvider = Provider;
            // The page's main data provider uses MainProvider's own table and database names.
            // Setting PageProvider back to this instance lets that data provider reach this class.
            // GetDataProviderItem then recognises it by reference.
            MainProvider.DataProvider = new galvorix_TB_PARAMETRODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "", "ProvPainel");
            MainProvider.DataProvider.PageProvider = this;

                    // The three auxiliary providers get no PageProvider or event wiring here.
                    // FillAuxiliarTables later copies parameter values and the Dao into them
                    // before reading.
                    AUX_VV_SOMALANCAMENTOProvider = new galvorix_VV_SOMALANCAMENTODataProvider(MainProvider, "VV_SOMALANCAMENTO", "galvorix", "", "AUX_VV_SOMALANCAMENTO");
            
                    AUX_VV_MESABERTOProvider = new galvorix_VV_MESABERTODataProvider(MainProvider, "VV_MESABERTO", "galvorix", "", "AUX_VV_MESABERTO");
            
                    AUX_CONS_CONTASAPAGARProvider = new galvorix_CONS_CONTASAPAGARDataProvider(MainProvider, "CONS_CONTASAPAGAR", "galvorix", "", "AUX_CONS_CONTASAPAGAR");
            

            #region ComboBox-ComboBox11
		            // Each combo provider is linked back to this page. Its CreatingParameters
		            // event goes to the shared GeneralDataProvider.GeneralCreatingParameters
		            // handler, not to a handler in this class.
		            ComboBox11Provider = new galvorix_CONS_CATEGORIADataProvider(MainProvider, "CONS_CATEGORIA", "galvorix", "", "ProvPainel_ComboBox11ProviderAlias");
            ComboBox11Provider.PageProvider = this;
			ComboBox11Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            #endregion

            #region ComboBox-ComboBox2
		            ComboBox2Provider = new galvorix_TB_CORRENTISTADataProvider(MainProvider, "TB_CORRENTISTA", "galvorix", "", "ProvPainel_ComboBox2ProviderAlias");
            ComboBox2Provider.PageProvider = this;
			ComboBox2Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            #endregion

            #region ComboBox-ComboBox6
		            ComboBox6Provider = new galvorix_TB_CENTRO_CUSTODataProvider(MainProvider, "TB_CENTRO_CUSTO", "galvorix", "", "ProvPainel_ComboBox6ProviderAlias");
            ComboBox6Provider.PageProvider = this;
			ComboBox6Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            #endregion

            #region ComboBox-ComboBox4
		            ComboBox4Provider = new galvorix_TB_CONTADataProvider(MainProvider, "TB_CONTA", "galvorix", "", "ProvPainel_ComboBox4ProviderAlias");
            ComboBox4Provider.PageProvider = this;
			ComboBox4Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            #endregion

            #region SaldoGridGridDataProvider
            // The grid is built with this page provider, and its SetRelationFields event resets
            // the grid's AliasVariables.
            SaldoGridProvider = new SaldoGridGridDataProvider(this);
            SaldoGridProvider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(SaldoGridProvider_SetRelationFields);
             // Both parameter handlers are attached before PrepareSelectCountCommands is called.
             // Any parameter-creation event raised during that call therefore already reaches
             // them.
             SaldoGridProvider.DataProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(SaldoGridProvider_CreatingParameters);
            SaldoGridProvider.DataProvider.CreatingUniqueParameters += new GeneralDataProvider.CreatingUniqueParametersEventHandler(SaldoGridProvider_CreatingUniqueParameters);
            SaldoGridProvider.DataProvider.PrepareSelectCountCommands();
            #endregion

            #region PainelPage_Grid2GridDataProvider
            // Only SetRelationFields is wired for this grid. No parameter handlers are attached,
            // and PrepareSelectCountCommands is not called for it.
            PainelPage_Grid2Provider = new PainelPage_Grid2GridDataProvider(this);
            PainelPage_Grid2Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(PainelPage_Grid2Provider_SetRelationFields);
            #endregion

            #region PainelPage_Grid1GridDataProvider
            // Same wiring as SaldoGridProvider, except that the parameter handler creates LANC_ID
            // instead of CT_NOME.
            PainelPage_Grid1Provider = new PainelPage_Grid1GridDataProvider(this);
            PainelPage_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(PainelPage_Grid1Provider_SetRelationFields);
             PainelPage_Grid1Provider.DataProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(PainelPage_Grid1Provider_CreatingParameters);
            PainelPage_Grid1Provider.DataProvider.CreatingUniqueParameters += new GeneralDataProvider.CreatingUniqueParametersEventHandler(PainelPage_Grid1Provider_CreatingUniqueParameters);
            PainelPage_Grid1Provider.DataProvider.PrepareSelectCountCommands();
            #endregion

            #region Repeater2RepeaterDataProvider
            // The repeaters take this instance as parent. Their constructors build and own their
            // data providers, so nothing more is wired here.
            Repeater2RepeaterProvider = new ProvPainelPageProvider.VV_SOMALANCAMENTORepeaterDataProvider(this);
            #endregion

            #region Repeater1RepeaterDataProvider
            Repeater1RepeaterProvider = new ProvPainelPageProvider.CONS_CONTASAPAGARRepeaterDataProvider(this);
            #endregion

            #region Repeater3RepeaterDataProvider
            Repeater3RepeaterProvider = new ProvPainelPageProvider.CONS_SOMA_TOTAL_LANCAMENTORepeaterDataProvider(this);
            #endregion


        #region Graph1GraphDataProvider
            // Graph providers are built with an empty alias. They therefore take the
            // second-to-last branch group in GetDataProviderItem, which matches by reference.
            Graph1GraphProvider = new galvorix_CONS_TIPODataProvider(MainProvider, "CONS_TIPO", "galvorix", "", "");
            Graph1GraphProvider.PageProvider = this;
 #endregion

            #region Graph2GraphDataProvider
            Graph2GraphProvider = new galvorix_CONS_SALDODataProvider(MainProvider, "CONS_SALDO", "galvorix", "", "");
            Graph2GraphProvider.PageProvider = this;
 #endregion

            #region Graph3GraphDataProvider
            Graph3GraphProvider = new galvorix_CONS_SALDO_GRUPODataProvider(MainProvider, "CONS_SALDO_GRUPO", "galvorix", "", "");
            Graph3GraphProvider.PageProvider = this;
 #endregion

        }

        #region Grids

        /// <summary>
        /// Runs before the grid loads related rows. If the main provider has no current item yet,
        /// one is loaded from the page's controls. The grid's alias dictionary is then replaced
        /// with an empty one. Any exception is swallowed, so if LoadItemFromControl throws,
        /// AliasVariables keeps its previous contents.
        /// </summary>
        private void SaldoGridProvider_SetRelationFields(object sender, GeneralDataProviderItem Item) {
            try {
                if( MainProvider.DataProvider.Item == null ) {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                }
                SaldoGridProvider.AliasVariables = new Dictionary<String, Object>();
            } catch( Exception ) {
            }
        }

        /// <summary>
        /// Same lazy load of the main item and alias reset as the SaldoGrid handler, applied to the
        /// second grid.
        /// </summary>
        private void PainelPage_Grid2Provider_SetRelationFields(object sender, GeneralDataProviderItem Item) {
            try {
                if( MainProvider.DataProvider.Item == null ) {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                }
                PainelPage_Grid2Provider.AliasVariables = new Dictionary<String, Object>();
            } catch( Exception ) {
            }
        }

        /// <summary>
        /// Same lazy load of the main item and alias reset, applied to the first grid.
        /// </summary>
        private void PainelPage_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item) {
            try {
                if( MainProvider.DataProvider.Item == null ) {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                }
                PainelPage_Grid1Provider.AliasVariables = new Dictionary<String, Object>();
            } catch( Exception ) {
            }
        }

        /// <summary>
        /// Declares the CT_NOME parameter for the grid's query when its data provider asks for
        /// parameters.
        /// </summary>
        private void SaldoGridProvider_CreatingParameters(object sender) {
            SaldoGridProvider.DataProvider.CreateParameter("CT_NOME");
        }

        /// <summary>
        /// Declares LANC_ID as the parameter for this grid's query.
        /// </summary>
        private void PainelPage_Grid1Provider_CreatingParameters(object sender) {
            PainelPage_Grid1Provider.DataProvider.CreateParameter("LANC_ID");
        }

        /// <summary>
        /// Forwards the unique-parameter request straight back to the grid's own data provider.
        /// </summary>
        private void SaldoGridProvider_CreatingUniqueParameters(object sender) {
            SaldoGridProvider.DataProvider.CreateUniqueParameter();
        }

        private void PainelPage_Grid1Provider_CreatingUniqueParameters(object sender) {
            PainelPage_Grid1Provider.DataProvider.CreateUniqueParameter();
        }
        #endregion


        /// <summary>
        /// Returns a new, empty item shaped for the given provider. The main data provider is
        /// checked first by reference. Auxiliary providers are matched by Name, and combo and graph
        /// providers by reference. Any other provider gets its current Item back rather than a new
        /// instance.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider == MainProvider.DataProvider)
            {
                // The main provider's item is built from MainProvider.DatabaseName. Combo items
                // use Provider.DataBaseName instead.
                return new galvorix_TB_PARAMETROItem(MainProvider.DatabaseName);
            }
			else if (Provider.Name == "AUX_VV_SOMALANCAMENTO")
            {
                 // Auxiliary items are selected by Name, so a provider with another type but the
                 // same Name would also land here.
                 return new galvorix_VV_SOMALANCAMENTOItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            }
			else if (Provider.Name == "AUX_VV_MESABERTO")
            {
                 return new galvorix_VV_MESABERTOItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            }
			else if (Provider.Name == "AUX_CONS_CONTASAPAGAR")
            {
                 return new galvorix_CONS_CONTASAPAGARItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            }
            #region Providers
            else if( Provider == ComboBox11Provider ) {
                // The column names passed here must match the ones GetItemText, GetItemValue and
                // FillCombo read for this combo: CAT_NOME and GC_NOME for text, CAT_ID for the
                // value.
                return new galvorix_CONS_CATEGORIAItem(Provider.DataBaseName, "CAT_NOME", "GC_NOME", "CAT_ID");
            } else if( Provider == ComboBox2Provider ) {
                return new galvorix_TB_CORRENTISTAItem(Provider.DataBaseName, "COR_NOME", "COR_ID");
            } else if( Provider == ComboBox6Provider ) {
                return new galvorix_TB_CENTRO_CUSTOItem(Provider.DataBaseName, "CC_NOME", "CC_ID");
            } else if( Provider == ComboBox4Provider ) {
                return new galvorix_TB_CONTAItem(Provider.DataBaseName, "CT_NOME", "CT_ID");
            }
            #endregion
            #region Graphs

              else if( Provider == Graph1GraphProvider ) {
                  // Each graph item is given its label column, then its value column. For example,
                  // Graph2 plots SALDO against CT_NOME.
                  return new galvorix_CONS_TIPOItem("galvorix", "LANC_TIPO", "TOTAL");
              }
              else if( Provider == Graph2GraphProvider ) {
                  return new galvorix_CONS_SALDOItem("galvorix", "CT_NOME", "SALDO");
              }
              else if( Provider == Graph3GraphProvider ) {
                  return new galvorix_CONS_SALDO_GRUPOItem("galvorix", "GC_NOME", "TOTAL");

            #endregion
              } 
            
            else return Provider.Item;
        }

        /// <summary>
        /// Builds the display text for a combo row. An unrecognised provider, or a row with a null
        /// text column, returns an empty string.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
            #region Combos
            if( Provider == ComboBox11Provider ) {
                // Both columns must be non-null. With CAT_NOME "A" and GC_NOME "B" the text is
                // "A-B". If either is null, the code falls through to the empty string.
                if( Item["CAT_NOME"].GetValue() != null && Item["GC_NOME"].GetValue() != null ) {
                    return Item["CAT_NOME"].GetValue().ToString() + "-" + Item["GC_NOME"].GetValue().ToString();
                }
            } else if( Provider == ComboBox2Provider ) {
                if( Item["COR_NOME"].GetValue() != null ) {
                    return Item["COR_NOME"].GetValue().ToString();
                }
            } else if( Provider == ComboBox6Provider ) {
                if( Item["CC_NOME"].GetValue() != null ) {
                    return Item["CC_NOME"].GetValue().ToString();
                }
            } else if( Provider == ComboBox4Provider ) {
                if( Item["CT_NOME"].GetValue() != null ) {
                    return Item["CT_NOME"].GetValue().ToString();
                }
            }
            #endregion
            return "";
        }

        /// <summary>
        /// Returns the id column used as the combo value. A recognised combo with a null id gets
        /// "", while a provider that matches no branch gets null. Callers can tell the two cases
        /// apart.
        /// </summary>
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item) {
            #region Combos
            if( Provider == ComboBox11Provider ) {
                if( Item["CAT_ID"].GetValue() != null ) {
                   return Item["CAT_ID"].GetValue(); 
                } else  return ""; 
            } else if( Provider == ComboBox2Provider ) {
                if( Item["COR_ID"].GetValue() != null ) {
                   return Item["COR_ID"].GetValue(); 
                } else  return ""; 
            } else if( Provider == ComboBox6Provider ) {
                if( Item["CC_ID"].GetValue() != null ) {
                   return Item["CC_ID"].GetValue(); 
                } else  return ""; 
            } else if( Provider == ComboBox4Provider ) {
                if( Item["CT_ID"].GetValue() != null ) {
                   return Item["CT_ID"].GetValue(); 
                } else  return ""; 
            }
            #endregion
            return null;
        }


        /// <summary>
        /// Loads the first row of each auxiliary provider. For each one, the main provider's
        /// parameter values are copied in first, then the main data provider's Dao is shared, then
        /// the row is selected. All three providers read through the same Dao as the page's main
        /// data provider.
        /// </summary>
        public override void FillAuxiliarTables() {
             MainProvider.SetParametersValues(AUX_VV_SOMALANCAMENTOProvider);
            AUX_VV_SOMALANCAMENTOProvider.Dao = MainProvider.DataProvider.Dao;
            // Selects with FormPositioningEnum.First, so only the first matching row becomes the
            // provider's current item.
            AUX_VV_SOMALANCAMENTOProvider.SelectItem(1, FormPositioningEnum.First, false);

             MainProvider.SetParametersValues(AUX_VV_MESABERTOProvider);
            AUX_VV_MESABERTOProvider.Dao = MainProvider.DataProvider.Dao;
            AUX_VV_MESABERTOProvider.SelectItem(1, FormPositioningEnum.First, false);

             MainProvider.SetParametersValues(AUX_CONS_CONTASAPAGARProvider);
            AUX_CONS_CONTASAPAGARProvider.Dao = MainProvider.DataProvider.Dao;
            AUX_CONS_CONTASAPAGARProvider.SelectItem(1, FormPositioningEnum.First, false);
        }

        /// <summary>
        /// Fixed value reported to the base class. This class computes nothing to derive it.
        /// </summary>
        public override int GetMaxProcessLanc() {
            return 4;
        }

        /// <summary>
        /// Looks up the main record by the PK_TB_PARAMETRO key, using the formatted value of
        /// CC_SAIDA_CONTRIBUICAOMM from the main provider's current item. That item must already be
        /// set, or the indexer call fails.
        /// </summary>
        public override void GetTableIdentity() {
            MainProvider.DataProvider.FindRecord("PK_TB_PARAMETRO", false, new string[] { MainProvider.DataProvider.Item["CC_SAIDA_CONTRIBUICAOMM"].GetFormattedValue() });
        }

        /// <summary>
        /// No field gets a value generated before insert. An empty string is returned for any
        /// FieldName.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName) {
            return "";
        }

      


          /// <summary>
          /// Base-class entry point. It forwards with an empty process name and AllProcess true for
          /// the given position.
          /// </summary>
          public override void CreateProcess(int Pos) {
                CreateProcess("", true, Pos);
            }


        /// <summary>
        /// Rebuilds the Process dictionary for one named process, then runs whatever it holds
        /// through DataProcessEntry using the main provider's Dao.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName) {

            CreateProcess(ProcessName, false);

            // The dictionary values are copied into a list, and execution is skipped entirely when
            // the list is empty.
            List<Process> ProcessList = new List<Process>(Process.Values);
            if (ProcessList.Count > 0) DataProcessEntry.ExecuteProcess(ProcessList, MainProvider.DataProvider.Dao);
        }
        /// <summary>
        /// Convenience overload that passes -1 as the position.
        /// </summary>
        public void CreateProcess(string ProcessName, Boolean AllProcess) {
            CreateProcess(ProcessName, AllProcess, -1);
        }
        /// <summary>
        /// Starts from a fresh, empty Process dictionary on every call, so nothing from an earlier
        /// call remains.
        /// </summary>
        public void CreateProcess(string ProcessName, Boolean AllProcess, int Pos) {
            string Recurrence = "";
            object NextValue = "";
            object RecurrenceValue = "";

            Process = new Dictionary<string, Process>();
            Process.Clear();

            GeneralDataProviderItem ClonedItem = null;
        }

        /// <summary>
        /// Replaces ReverseProcess with a new empty dictionary each time it is called.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess) {
            string Recurrence = "";
            object NextValue = "";
            object RecurrenceValue = "";

            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
            Dictionary<string, Boolean> ExecutingInsert = new Dictionary<string, Boolean>();
        }

        /// <summary>
        /// Resets Entries to an empty dictionary. The command value 0, or Update, selects the first
        /// branch and Delete the second; both branches add nothing.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand) {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
            if( (int)EntryCommand == 0 || EntryCommand == EntryCommand.Update ) {

            }
            else if( EntryCommand == EntryCommand.Delete ) {

            }
        }

        /// <summary>
        /// Clears the entry's existing items before anything else runs. The entry is passed in by
        /// the caller, so the clearing is visible to it.
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, int vgNparc) {
            Entry.EntryItems.Clear();
            object TempValue = "";
            string TempTitle = Entry.Title;
        }
        





        /// <summary>
        /// Finds the combo row whose id column equals Value. Null or empty Value returns null
        /// without querying. A recognised combo returns the provider's Item after FindRecord.
        /// Unknown providers and any exception both yield null.
        /// </summary>
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value) {
            try {
                COMPONENTS.Data.DataAccessObject Dao = Provider.Dao;

                #region Providers
                if( Provider == ComboBox11Provider ) {
                    if( !string.IsNullOrEmpty(Value) ) {
                        // The lookup key is the same id column GetItemValue returns, CAT_ID here.
                        // A value taken from the combo therefore finds its own row.
                        Provider.FindRecord(new Dictionary<string, object>() { { "CAT_ID", Value } });
                        return Provider.Item;
                    } 
                } else if( Provider == ComboBox2Provider ) {
                    if( !string.IsNullOrEmpty(Value) ) {
                        Provider.FindRecord(new Dictionary<string, object>() { { "COR_ID", Value } });
                        return Provider.Item;
                    } 
                } else if( Provider == ComboBox6Provider ) {
                    if( !string.IsNullOrEmpty(Value) ) {
                        Provider.FindRecord(new Dictionary<string, object>() { { "CC_ID", Value } });
                        return Provider.Item;
                    } 
                } else if( Provider == ComboBox4Provider ) {
                    if( !string.IsNullOrEmpty(Value) ) {
                        Provider.FindRecord(new Dictionary<string, object>() { { "CT_ID", Value } });
                        return Provider.Item;
                    } 
                }
                #endregion
            } catch {
            }
            return null;
        }


        /// <summary>
        /// Overload without client fields. It forwards with ClientFields set to null.
        /// </summary>
        public Boolean FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, Boolean AllowFilter) {
            return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
        }

        /// <summary>
        /// Refills a database-backed combo. Parameters are reset, an optional text filter is
        /// applied, at most 100 rows are selected, and the combo is loaded from them. The method
        /// returns true only when the select reported a positive count. The fill result is ignored,
        /// and any exception returns false.
        /// </summary>
        public Boolean FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, Boolean AllowFilter, Dictionary<String, Object> ClientFields) {
            try {
                COMPONENTS.Data.DataAccessObject Dao = Provider.Dao;

                #region Providers
                if( Provider == ComboBox11Provider ) {
                  // Parameters are reset first so that a filter from an earlier call does not
                  // carry over.
                  Provider.ResetParameters();
                    if( AllowFilter ) {
                        // Only trailing spaces are removed from the filter. If AllowFilter is true
                        // and TextFilter is null, TrimEnd throws, and the outer catch makes the
                        // method return false.
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields =  "CAT_NOME,GC_NOME";
                    }
                    try { 
                        // The sort column is quoted through the Dao. If that fails, the error is
                        // ignored and the query runs with whatever OrderBy was already set.
                        Provider.OrderBy = Provider.Dao.PoeColAspas("CAT_NOME");
                    } catch {
                    }
                    // Reads rows starting at 0 with a limit of 100. Count comes back through the
                    // out parameter, and that value decides the return value.
                    DataTable DT = ( Provider).SelectItems(0, 100, out int Count);
                    // The text pattern joins CAT_NOME and GC_NOME with '-'. This matches the "A-B"
                    // form GetItemText produces for the same combo.
                    bool Result = Utility.FillComboBoxItems(ComboBox, 100, DT, "CAT_ID", " CAT_NOME#-GC_NOME", false);
                    return Count > 0;
                } else if( Provider == ComboBox2Provider ) {
                  Provider.ResetParameters();
                    if( AllowFilter ) {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields =  "COR_NOME";
                    }
                    DataTable DT = ( Provider).SelectItems(0, 100, out int Count);
                    bool Result = Utility.FillComboBoxItems(ComboBox, 100, DT, "COR_ID", " COR_NOME", false);
                    return Count > 0;
                } else if( Provider == ComboBox6Provider ) {
                  Provider.ResetParameters();
                    if( AllowFilter ) {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields =  "CC_NOME";
                    }
                    DataTable DT = ( Provider).SelectItems(0, 100, out int Count);
                    bool Result = Utility.FillComboBoxItems(ComboBox, 100, DT, "CC_ID", " CC_NOME", false);
                    return Count > 0;
                } else if( Provider == ComboBox4Provider ) {
                  Provider.ResetParameters();
                    if( AllowFilter ) {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields =  "CT_NOME";
                    }
                    DataTable DT = ( Provider).SelectItems(0, 100, out int Count);
                    bool Result = Utility.FillComboBoxItems(ComboBox, 100, DT, "CT_ID", " CT_NOME", false);
                    return Count > 0;
                }
                #endregion
            } catch {
            }
            return false;
        }

        /// <summary>
        /// Fills a combo from a fixed item list such as CBMesItems, loading at most 15 items. It
        /// returns Utility.FillComboBoxItems' result, unlike the database overload.
        /// </summary>
        public Boolean FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, Boolean AllowFilter) {

           // Filtering happens only when AllowFilter is set and the text is non-empty. Otherwise
           // the whole list is loaded.
           if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
           {
               // The match is a case-insensitive substring test on the item text, so filter "B"
               // keeps an item whose text is "Abc". Item values are not searched.
               return  Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
             
           }
           else
           {
               return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
           }

           
        }


        /// <summary>
        /// An item is valid exactly when its Errors collection is empty. The nested repeater
        /// providers below use the same rule.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return ProviderItem.Errors.Count == 0;

        }

        /// <summary>
        /// Repeater provider for VV_SOMALANCAMENTO rows. It is its own MainProvider, and
        /// InitializeAlias exposes each row's totals and reference month and year as typed fields
        /// and alias variables.
        /// </summary>
        public class VV_SOMALANCAMENTORepeaterDataProvider : GeneralListControlProvider 
        {

            /// <summary>
            /// Set by InitializeAlias from the current row's Entrada, Saida, Saldo, mesReferencia
            /// and anoReferencia columns.
            /// </summary>
            public double EntradaField;
            public double SaidaField;
            public double SaldoField;
            public long mesReferenciaField;
            public long anoReferenciaField;

            private galvorix_VV_SOMALANCAMENTODataProvider _DataProvider;

        /// <summary>
        /// The setter uses "as", so assigning a provider of any other type stores null instead of
        /// throwing.
        /// </summary>
        public override GeneralDataProvider DataProvider
            {
                get { return _DataProvider; }
                set { _DataProvider = value as galvorix_VV_SOMALANCAMENTODataProvider; }
        }
            
            /// <summary>
            /// Fixed table and database names. The constructor passes these to the data provider it
            /// creates.
            /// </summary>
            public override string TableName {
                get { return "VV_SOMALANCAMENTO"; }
        }
            
            public override string DatabaseName {
                get { return "galvorix"; }
        }
            
            public override string FormID {
                get { return "33243"; }
        }

        /// <summary>
        /// Back-reference to the page provider that created this repeater provider.
        /// </summary>
        public ProvPainelPageProvider ParentPageProvider;
        
             
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return ProviderItem.Errors.Count == 0;

        }

            /// <summary>
            /// The data provider is created first. MainProvider is then set to this instance, and
            /// only after that can MainProvider.DataProvider be followed to attach the PageProvider
            /// link.
            /// </summary>
            public VV_SOMALANCAMENTORepeaterDataProvider(ProvPainelPageProvider ParentProvider): base () {
                ParentPageProvider = ParentProvider;
                DataProvider = new galvorix_VV_SOMALANCAMENTODataProvider(this, TableName, DatabaseName, "", "VV_SOMALANCAMENTO");
                MainProvider = this;
                MainProvider.DataProvider.PageProvider = this;
            }

            /// <summary>
            /// Typed shortcut. The "as" cast yields null if the override below returns nothing.
            /// </summary>
            public galvorix_VV_SOMALANCAMENTOItem GetDataProviderItem()
            {
                return GetDataProviderItem(MainProvider.DataProvider) as galvorix_VV_SOMALANCAMENTOItem;
            }

            /// <summary>
            /// A new item is returned only when the provider's Name is "VV_SOMALANCAMENTO", the
            /// same string passed as the last constructor argument above. Any other provider gets
            /// null.
            /// </summary>
            public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
            if (Provider.Name == "VV_SOMALANCAMENTO")
            {
                return new galvorix_VV_SOMALANCAMENTOItem(DatabaseName);
            }
            return null;
        }

            /// <summary>
            /// Sets no parameter values. The try block is empty.
            /// </summary>
            public override void SetParametersValues(GeneralDataProvider Provider) {
                try
                {
                }
                catch
                {
                }
            }

            /// <summary>
            /// Copies each column of the current repeater row into its typed field, then stores
            /// that value in AliasVariables under the field's name. Setting an existing key or
            /// adding a new one ends in the same state. Numbers are parsed with the current
            /// culture, so "1,5" becomes 1.5 under a comma-decimal culture. A null column value
            /// converts to 0.
            /// </summary>
            public override void InitializeAlias(GeneralDataProviderItem Item) {
                //'Verifica se o dicionario de alias foi inicializado e cria caso não tenha sido'
                if (AliasVariables == null)
                {
                    // The dictionary is created lazily. A dictionary that already exists keeps any
                    // other keys it held.
                    AliasVariables = new Dictionary<String, Object>();
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                EntradaField = Convert.ToDouble(Item["Entrada"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("EntradaField"))
                {
                    // Overwrites the value stored by the previous row, so after a repeater pass
                    // the dictionary holds the last row's values.
                    AliasVariables["EntradaField"] = EntradaField;
                }
                else
                {
                    AliasVariables.Add("EntradaField", EntradaField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                SaidaField = Convert.ToDouble(Item["Saida"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("SaidaField"))
                {
                    AliasVariables["SaidaField"] = SaidaField;
                }
                else
                {
                    AliasVariables.Add("SaidaField", SaidaField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                SaldoField = Convert.ToDouble(Item["Saldo"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("SaldoField"))
                {
                    AliasVariables["SaldoField"] = SaldoField;
                }
                else
                {
                    AliasVariables.Add("SaldoField", SaldoField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                mesReferenciaField = Convert.ToInt64(Item["mesReferencia"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("mesReferenciaField"))
                {
                    AliasVariables["mesReferenciaField"] = mesReferenciaField;
                }
                else
                {
                    AliasVariables.Add("mesReferenciaField", mesReferenciaField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                anoReferenciaField = Convert.ToInt64(Item["anoReferencia"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("anoReferenciaField"))
                {
                    AliasVariables["anoReferenciaField"] = anoReferenciaField;
                }
                else
                {
                    AliasVariables.Add("anoReferenciaField", anoReferenciaField);
                }
            }

            public override void GetTableIdentity() {
            }
        }
        /// <summary>
        /// Repeater provider for CONS_CONTASAPAGAR rows. It is built and wired like the previous
        /// one, and InitializeAlias copies twenty columns into typed fields and alias variables.
        /// </summary>
        public class CONS_CONTASAPAGARRepeaterDataProvider : GeneralListControlProvider 
        {

            /// <summary>
            /// Filled by InitializeAlias from the column of the same name without the Field suffix.
            /// Text columns become strings, ids and month or year columns become longs, dates
            /// become DateTime, and LANC_VALOR becomes a double.
            /// </summary>
            public long LANC_IDField;
            public string LANC_DESCRICAOField;
            public DateTime LANC_DATAField;
            public string LANC_TIPOField;
            public string PAGOField;
            public DateTime LANC_DATA_HORA_INCLUSAOField;
            public long CT_IDField;
            public string CT_NOMEField;
            public long COR_IDField;
            public string COR_NOMEField;
            public long CAT_IDField;
            public string CAT_NOMEField;
            public double LANC_VALORField;
            public long CC_IDField;
            public long mesReferenciaField;
            public long anoReferenciaField;
            public string pagamentoField;
            public long MES_VENCIMENTOField;
            public long ANO_VENCIMENTOField;
            public long DIASEMATRASOField;

            /// <summary>
            /// Typed backing field. It holds null if DataProvider is assigned a provider of another
            /// type.
            /// </summary>
            private galvorix_CONS_CONTASAPAGARDataProvider _DataProvider;

        public override GeneralDataProvider DataProvider
            {
                get { return _DataProvider; }
                set { _DataProvider = value as galvorix_CONS_CONTASAPAGARDataProvider; }
        }
            
            public override string TableName {
                get { return "CONS_CONTASAPAGAR"; }
        }
            
            public override string DatabaseName {
                get { return "galvorix"; }
        }
            
            public override string FormID {
                get { return "33243"; }
        }

        /// <summary>
        /// Back-reference to the owning page provider.
        /// </summary>
        public ProvPainelPageProvider ParentPageProvider;
        
             
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return ProviderItem.Errors.Count == 0;

        }

            /// <summary>
            /// Same order as the other repeaters: the data provider first, then MainProvider, then
            /// the PageProvider link.
            /// </summary>
            public CONS_CONTASAPAGARRepeaterDataProvider(ProvPainelPageProvider ParentProvider): base () {
                ParentPageProvider = ParentProvider;
                DataProvider = new galvorix_CONS_CONTASAPAGARDataProvider(this, TableName, DatabaseName, "", "CONS_CONTASAPAGAR");
                MainProvider = this;
                MainProvider.DataProvider.PageProvider = this;
            }

            public galvorix_CONS_CONTASAPAGARItem GetDataProviderItem()
            {
                return GetDataProviderItem(MainProvider.DataProvider) as galvorix_CONS_CONTASAPAGARItem;
            }

            /// <summary>
            /// Builds an item only for a provider named "CONS_CONTASAPAGAR" and returns null for
            /// any other.
            /// </summary>
            public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
            if (Provider.Name == "CONS_CONTASAPAGAR")
            {
                return new galvorix_CONS_CONTASAPAGARItem(DatabaseName);
            }
            return null;
        }

            public override void SetParametersValues(GeneralDataProvider Provider) {
                try
                {
                }
                catch
                {
                }
            }

            /// <summary>
            /// Converts every column with the current culture. A null date becomes
            /// DateTime.MinValue, a null number becomes 0, and a null text column becomes an empty
            /// string.
            /// </summary>
            public override void InitializeAlias(GeneralDataProviderItem Item) {
                //'Verifica se o dicionario de alias foi inicializado e cria caso não tenha sido'
                if (AliasVariables == null)
                {
                    AliasVariables = new Dictionary<String, Object>();
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                LANC_IDField = Convert.ToInt64(Item["LANC_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("LANC_IDField"))
                {
                    AliasVariables["LANC_IDField"] = LANC_IDField;
                }
                else
                {
                    AliasVariables.Add("LANC_IDField", LANC_IDField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                LANC_DESCRICAOField = Convert.ToString(Item["LANC_DESCRICAO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("LANC_DESCRICAOField"))
                {
                    AliasVariables["LANC_DESCRICAOField"] = LANC_DESCRICAOField;
                }
                else
                {
                    AliasVariables.Add("LANC_DESCRICAOField", LANC_DESCRICAOField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                LANC_DATAField = Convert.ToDateTime(Item["LANC_DATA"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("LANC_DATAField"))
                {
                    AliasVariables["LANC_DATAField"] = LANC_DATAField;
                }
                else
                {
                    AliasVariables.Add("LANC_DATAField", LANC_DATAField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                LANC_TIPOField = Convert.ToString(Item["LANC_TIPO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("LANC_TIPOField"))
                {
                    AliasVariables["LANC_TIPOField"] = LANC_TIPOField;
                }
                else
                {
                    AliasVariables.Add("LANC_TIPOField", LANC_TIPOField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                PAGOField = Convert.ToString(Item["PAGO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("PAGOField"))
                {
                    AliasVariables["PAGOField"] = PAGOField;
                }
                else
                {
                    AliasVariables.Add("PAGOField", PAGOField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                LANC_DATA_HORA_INCLUSAOField = Convert.ToDateTime(Item["LANC_DATA_HORA_INCLUSAO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("LANC_DATA_HORA_INCLUSAOField"))
                {
                    AliasVariables["LANC_DATA_HORA_INCLUSAOField"] = LANC_DATA_HORA_INCLUSAOField;
                }
                else
                {
                    AliasVariables.Add("LANC_DATA_HORA_INCLUSAOField", LANC_DATA_HORA_INCLUSAOField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                CT_IDField = Convert.ToInt64(Item["CT_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("CT_IDField"))
                {
                    AliasVariables["CT_IDField"] = CT_IDField;
                }
                else
                {
                    AliasVariables.Add("CT_IDField", CT_IDField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                CT_NOMEField = Convert.ToString(Item["CT_NOME"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("CT_NOMEField"))
                {
                    AliasVariables["CT_NOMEField"] = CT_NOMEField;
                }
                else
                {
                    AliasVariables.Add("CT_NOMEField", CT_NOMEField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                COR_IDField = Convert.ToInt64(Item["COR_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("COR_IDField"))
                {
                    AliasVariables["COR_IDField"] = COR_IDField;
                }
                else
                {
                    AliasVariables.Add("COR_IDField", COR_IDField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                COR_NOMEField = Convert.ToString(Item["COR_NOME"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("COR_NOMEField"))
                {
                    AliasVariables["COR_NOMEField"] = COR_NOMEField;
                }
                else
                {
                    AliasVariables.Add("COR_NOMEField", COR_NOMEField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                CAT_IDField = Convert.ToInt64(Item["CAT_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("CAT_IDField"))
                {
                    AliasVariables["CAT_IDField"] = CAT_IDField;
                }
                else
                {
                    AliasVariables.Add("CAT_IDField", CAT_IDField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                CAT_NOMEField = Convert.ToString(Item["CAT_NOME"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("CAT_NOMEField"))
                {
                    AliasVariables["CAT_NOMEField"] = CAT_NOMEField;
                }
                else
                {
                    AliasVariables.Add("CAT_NOMEField", CAT_NOMEField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                LANC_VALORField = Convert.ToDouble(Item["LANC_VALOR"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("LANC_VALORField"))
                {
                    AliasVariables["LANC_VALORField"] = LANC_VALORField;
                }
                else
                {
                    AliasVariables.Add("LANC_VALORField", LANC_VALORField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                CC_IDField = Convert.ToInt64(Item["CC_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("CC_IDField"))
                {
                    AliasVariables["CC_IDField"] = CC_IDField;
                }
                else
                {
                    AliasVariables.Add("CC_IDField", CC_IDField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                mesReferenciaField = Convert.ToInt64(Item["mesReferencia"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("mesReferenciaField"))
                {
                    AliasVariables["mesReferenciaField"] = mesReferenciaField;
                }
                else
                {
                    AliasVariables.Add("mesReferenciaField", mesReferenciaField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                anoReferenciaField = Convert.ToInt64(Item["anoReferencia"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("anoReferenciaField"))
                {
                    AliasVariables["anoReferenciaField"] = anoReferenciaField;
                }
                else
                {
                    AliasVariables.Add("anoReferenciaField", anoReferenciaField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                pagamentoField = Convert.ToString(Item["pagamento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("pagamentoField"))
                {
                    AliasVariables["pagamentoField"] = pagamentoField;
                }
                else
                {
                    AliasVariables.Add("pagamentoField", pagamentoField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                MES_VENCIMENTOField = Convert.ToInt64(Item["MES_VENCIMENTO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("MES_VENCIMENTOField"))
                {
                    AliasVariables["MES_VENCIMENTOField"] = MES_VENCIMENTOField;
                }
                else
                {
                    AliasVariables.Add("MES_VENCIMENTOField", MES_VENCIMENTOField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                ANO_VENCIMENTOField = Convert.ToInt64(Item["ANO_VENCIMENTO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("ANO_VENCIMENTOField"))
                {
                    AliasVariables["ANO_VENCIMENTOField"] = ANO_VENCIMENTOField;
                }
                else
                {
                    AliasVariables.Add("ANO_VENCIMENTOField", ANO_VENCIMENTOField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                DIASEMATRASOField = Convert.ToInt64(Item["DIASEMATRASO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("DIASEMATRASOField"))
                {
                    AliasVariables["DIASEMATRASOField"] = DIASEMATRASOField;
                }
                else
                {
                    AliasVariables.Add("DIASEMATRASOField", DIASEMATRASOField);
                }
            }

            public override void GetTableIdentity() {
            }
        }
        /// <summary>
        /// Repeater provider for the CONS_SOMA_TOTAL_LANCAMENTO grand totals row. It exposes
        /// TotalEntrada, TotalSaida and TotalSaldo.
        /// </summary>
        public class CONS_SOMA_TOTAL_LANCAMENTORepeaterDataProvider : GeneralListControlProvider 
        {

            /// <summary>
            /// Set by InitializeAlias from the columns without the Field suffix, as doubles.
            /// </summary>
            public double TotalEntradaField;
            public double TotalSaidaField;
            public double TotalSaldoField;

            /// <summary>
            /// Backing field for DataProvider. Assigning another provider type leaves it null.
            /// </summary>
            private galvorix_CONS_SOMA_TOTAL_LANCAMENTODataProvider _DataProvider;

        public override GeneralDataProvider DataProvider
            {
                get { return _DataProvider; }
                set { _DataProvider = value as galvorix_CONS_SOMA_TOTAL_LANCAMENTODataProvider; }
        }
            
            public override string TableName {
                get { return "CONS_SOMA_TOTAL_LANCAMENTO"; }
        }
            
            public override string DatabaseName {
                get { return "galvorix"; }
        }
            
            public override string FormID {
                get { return "33243"; }
        }

        public ProvPainelPageProvider ParentPageProvider;
        
             
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return ProviderItem.Errors.Count == 0;

        }

            /// <summary>
            /// Same construction order as the other repeaters, so MainProvider.DataProvider is
            /// valid when PageProvider is set.
            /// </summary>
            public CONS_SOMA_TOTAL_LANCAMENTORepeaterDataProvider(ProvPainelPageProvider ParentProvider): base () {
                ParentPageProvider = ParentProvider;
                DataProvider = new galvorix_CONS_SOMA_TOTAL_LANCAMENTODataProvider(this, TableName, DatabaseName, "", "CONS_SOMA_TOTAL_LANCAMENTO");
                MainProvider = this;
                MainProvider.DataProvider.PageProvider = this;
            }

            public galvorix_CONS_SOMA_TOTAL_LANCAMENTOItem GetDataProviderItem()
            {
                return GetDataProviderItem(MainProvider.DataProvider) as galvorix_CONS_SOMA_TOTAL_LANCAMENTOItem;
            }

            /// <summary>
            /// Returns a new item only for the provider named "CONS_SOMA_TOTAL_LANCAMENTO" and null
            /// for any other.
            /// </summary>
            public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
            if (Provider.Name == "CONS_SOMA_TOTAL_LANCAMENTO")
            {
                return new galvorix_CONS_SOMA_TOTAL_LANCAMENTOItem(DatabaseName);
            }
            return null;
        }

            public override void SetParametersValues(GeneralDataProvider Provider) {
                try
                {
                }
                catch
                {
                }
            }

            /// <summary>
            /// Stores the three totals of the current row in the typed fields and in
            /// AliasVariables, overwriting earlier values. A null total converts to 0.
            /// </summary>
            public override void InitializeAlias(GeneralDataProviderItem Item) {
                //'Verifica se o dicionario de alias foi inicializado e cria caso não tenha sido'
                if (AliasVariables == null)
                {
                    AliasVariables = new Dictionary<String, Object>();
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                TotalEntradaField = Convert.ToDouble(Item["TotalEntrada"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("TotalEntradaField"))
                {
                    AliasVariables["TotalEntradaField"] = TotalEntradaField;
                }
                else
                {
                    AliasVariables.Add("TotalEntradaField", TotalEntradaField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                TotalSaidaField = Convert.ToDouble(Item["TotalSaida"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("TotalSaidaField"))
                {
                    AliasVariables["TotalSaidaField"] = TotalSaidaField;
                }
                else
                {
                    AliasVariables.Add("TotalSaidaField", TotalSaidaField);
                }
                //'Pega os valores do grupo 2, passados pelo repeater.'
                TotalSaldoField = Convert.ToDouble(Item["TotalSaldo"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
                // 'Sinaliza que foi passado um novo valor ao Alias da variável.'
                if (AliasVariables.ContainsKey("TotalSaldoField"))
                {
                    AliasVariables["TotalSaldoField"] = TotalSaldoField;
                }
                else
                {
                    AliasVariables.Add("TotalSaldoField", TotalSaldoField);
                }
            }

            public override void GetTableIdentity() {
            }
        }

    }
}
