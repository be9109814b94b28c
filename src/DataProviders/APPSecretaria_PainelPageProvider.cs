/*
 * Page provider for a panel page. The constructor builds the page's main data provider, an
 * auxiliary provider for a one-record lookup, a scheduler provider and a grid provider, and wires
 * the grid's events to handlers in this class. The framework then calls the overrides here to get
 * item objects per provider, fill the auxiliary table and validate. The process and entry hooks
 * only reset their collections. The constructor must run first, because every other member relies
 * on MainProvider and the providers it creates.
 */
namespace PROJETO.DataProviders
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Web;
    using COMPONENTS.Data;

    public class APPSecretaria_PainelPageProvider : GeneralProvider
    {
        public HomeSecretaria_Grid1GridDataProvider HomeSecretaria_Grid1Provider;

		/// <summary>
		/// Filled by FillAuxiliarTables. GetDataProviderItem recognises it by its provider name.
		/// </summary>
		public galvorix_VV_SEMANA_ATUALDataProvider AUX_VV_SEMANA_ATUALProvider;

		#region initARC6
        
        public APPSecretaria_Painel_Scheduler1SchedulerBaseProvider APPSecretaria_Painel_Scheduler1SchedulerProvider;
		
		#endregion
        public APPSecretaria_PainelPageProvider(IGeneralDataProvider Provider)
        {
            // MainProvider is set first because the main data provider is built from its table and
            // database names.
            MainProvider = Provider;
            MainProvider.DataProvider = new galvorix_VV_CENSOIDADEDataProvider(MainProvider,
                  								MainProvider.TableName,
                                             	MainProvider.DatabaseName,
            									"",
												"APPSecretaria_Painel"); // instancia o provider da tabela principal da página
            // Back-reference so the data provider can call this page provider's overrides, such as
            // GetDataProviderItem, when it needs an item.
            MainProvider.DataProvider.PageProvider = this;
            // The last argument matches the name that GetDataProviderItem checks for, so keep the
            // two strings in step.
            AUX_VV_SEMANA_ATUALProvider = new galvorix_VV_SEMANA_ATUALDataProvider(MainProvider, "VV_SEMANA_ATUAL", "galvorix", "", "AUX_VV_SEMANA_ATUAL");

			#region InitShed
            APPSecretaria_Painel_Scheduler1SchedulerProvider = new APPSecretaria_Painel_Scheduler1SchedulerBaseProvider(this);
			#endregion

			HomeSecretaria_Grid1Provider = new HomeSecretaria_Grid1GridDataProvider(this);
            HomeSecretaria_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(HomeSecretaria_Grid1Provider_SetRelationFields);
            HomeSecretaria_Grid1Provider.DataProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(HomeSecretaria_Grid1Provider_CreatingParameters);
            HomeSecretaria_Grid1Provider.DataProvider.CreatingUniqueParameters += new GeneralDataProvider.CreatingUniqueParametersEventHandler(HomeSecretaria_Grid1Provider_CreatingUniqueParameters);
            // Called only after the three handlers are attached, so any parameter events raised
            // while preparing reach them.
            HomeSecretaria_Grid1Provider.DataProvider.PrepareSelectCountCommands();
			
        }
        
        /// <summary>
        /// Makes sure the main provider has a current item, loading it from the page controls when
        /// none is set. It then gives the grid a new, empty alias dictionary, so aliases from an
        /// earlier call are dropped.
        /// </summary>
        private void HomeSecretaria_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            try
            {
                if (MainProvider.DataProvider.Item == null)
                {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                }
                HomeSecretaria_Grid1Provider.AliasVariables = new Dictionary<string, object>();
            }
            catch (Exception)
            {
            }
        }
         
        /// <summary>
        /// The grid's query gets a single parameter named "id".
        /// </summary>
        private void HomeSecretaria_Grid1Provider_CreatingParameters(object sender)
        {
            HomeSecretaria_Grid1Provider.DataProvider.CreateParameter("id");
        }
         
        private void HomeSecretaria_Grid1Provider_CreatingUniqueParameters(object sender)
        {
            HomeSecretaria_Grid1Provider.DataProvider.CreateUniqueParameter();
        }
         
        /// <summary>
        /// Chooses the item by provider. The page's main data provider, compared by reference with
        /// the instance built in the constructor, gets a new main-table item. A provider named like
        /// the auxiliary one gets a new auxiliary item. Any other provider gets its existing Item.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_VV_CENSOIDADEItem(MainProvider.DatabaseName);
            }
            else if (Provider.Name == "AUX_VV_SEMANA_ATUAL")
            {
                return new galvorix_VV_SEMANA_ATUALItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            }
            else

                return Provider.Item;
        }

        /// <summary>
        /// Returns empty text for any provider and item.
        /// </summary>
        public override String GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            
            
            return "";
        }
        
        /// <summary>
        /// Returns null as the value for any provider and item.
        /// </summary>
        public override Object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            
            
            return null;
        }
         
        /// <summary>
        /// Copies the main provider's parameter values into the auxiliary provider and gives it the
        /// main Dao before SelectItem, so the lookup runs through that same data access object. It
        /// then positions on the first record.
        /// </summary>
        public override void FillAuxiliarTables()
        {
            MainProvider.SetParametersValues(AUX_VV_SEMANA_ATUALProvider);
            AUX_VV_SEMANA_ATUALProvider.Dao = MainProvider.DataProvider.Dao;        
            AUX_VV_SEMANA_ATUALProvider.SelectItem(1, FormPositioningEnum.First, false);
            
        }
         
        public override Int32 GetMaxProcessLanc()
        {
            return 2;
        }
         
        public override void GetTableIdentity()
        {
        }
         
        /// <summary>
        /// Método para criar processo que será executado antes de atualizar os dados.
        /// </summary>
        /// <param name="FieldName">Nome da coluna</param>
        public override String CreateProcessBeforeInsert(String FieldName)
        {
                    return "";
        }
        
        /// <summary>
        /// Método para criar os processos que deverão ocorrer após algum evento na página
        /// </summary>
        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }
         
        /// <summary>
        /// Método para executar um único processo
        /// </summary>
        /// <param name="ProcessName">Nome do processo</param>
        public void ExecuteSingleProcess(String ProcessName)
        {
            // Builds only the named process, because AllProcess is false. The process list is
            // copied out of Process and passed to DataProcessEntry with the main Dao only when at
            // least one process exists.
            CreateProcess(ProcessName, false);
            List<Process> processList = new List<Process>(this.Process.Values);
            if (processList.Count > 0)
                DataProcessEntry.ExecuteProcess(processList, MainProvider.DataProvider.Dao);
        }
         
        /// <summary>
        /// Método para criar os processos que deverão ocorrer após algum evento na página
        /// </summary>
        /// <param name="ProcessName">Nome do processo</param>
        /// <param name="AllProcess">Indica se criar todos os processos da grid, caso esteja falso deverá ser passado o nome do processo</param>
        public void CreateProcess(String ProcessName, Boolean AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }
        
        /// <summary>
        /// Método para criar os processos que deverão ocorrer após algum evento na página
        /// </summary>
        /// <param name="ProcessName">Nome do processo</param>
        /// <param name="AllProcess">Indica se criar todos os processos da grid, caso esteja falso deverá ser passado o nome do processo</param>
        public void CreateProcess(String ProcessName, Boolean AllProcess, Int32 Pos)
        {
            String auxFunction = "";
            Object auxValue = "";
            Object auxAuxValue = "";

            Process = new Dictionary<String, Process>();
            Process.Clear();

            GeneralDataProviderItem auxDataItem;
        }
         
        /// <summary>
        /// ReverseProcess is replaced with a new, empty dictionary on each call.
        /// </summary>
        public override void CreateReverseProcess(Int32 Pos, String SituationProcess)
        {
            String auxFunction = "";
            Object auxValue = "";
            Object auxAuxValue = "";

            ReverseProcess = new Dictionary<String, Process>();
            ReverseProcess.Clear();

            Dictionary<String, Boolean> Relationships = new Dictionary<String, Boolean>();
        }
         
        /// <summary>
        /// Entries is reset to a new, empty dictionary for every command. The insert/update and
        /// delete branches add nothing.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            Entries = new Dictionary<String, Entry>();
            Entries.Clear();

            if (EntryCommand == DataProviders.EntryCommand.Insert
                 || EntryCommand == DataProviders.EntryCommand.Update)
            {
            }
            else if (EntryCommand == DataProviders.EntryCommand.Delete)
            {
            }
        }
         
        /// <summary>
        /// Clears the entry's existing items first. No items are added for any title.
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, Int32 vgNparc)
        {
            Entry.EntryItems.Clear();


            String auxFunction = "";
                    
            if (Entry.Title == "Account - Account")
            {
                
            }

        }

        /// <summary>
        /// Passes only when no errors were collected on the item. No checks of its own are added
        /// here.
        /// </summary>
        public override bool Validate(
            GeneralDataProviderItem ProviderItem)
        {

            return ProviderItem.Errors.Count == 0;
        }
    }
}
