/*
 * Binds a scheduler to the eventos table of the galvorix database through a
 * galvorix_eventosDataProvider that the constructor builds and keeps. The constructor makes this
 * instance its own MainProvider, so every access through MainProvider.DataProvider reaches that
 * one data provider. GetDataProviderItem returns a fresh galvorix_eventosItem only for the
 * provider name given at construction. An item passes validation only when its Errors collection
 * is empty, and CreateEntries resets entries to empty on each call.
 */
namespace PROJETO.DataProviders
{
    public class APPSecretaria_Painel_Scheduler1SchedulerBaseProvider : GeneralSchedulerProvider
    {
        private galvorix_eventosDataProvider _DataProvider;
        public APPSecretaria_PainelPageProvider ParentPageProvider;

        public override int GetMaxProcessLanc()
        {
            
            return 1;
        }

        public override GeneralDataProvider DataProvider
        {
            get 
                {
                    return _DataProvider;
                }
            set
                {
                    // The as cast stores null for a value of any other type.
                    this._DataProvider = value as galvorix_eventosDataProvider;
                }
        }

        public override string TableName
        {
            get
            {
                return "eventos";
            }
        }

        public override string DatabaseName
        {
            get
            {
                return "galvorix";
            }
        }

        public override string FormID
        {
            get { return "34942"; }
        }

        public override void SetOldParameters(GeneralDataProviderItem Item)
        {

        }

        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
          return ProviderItem.Errors.Count == 0;
        }

        /// <summary>
        /// Inicializa uma nova instancia da classe <see cref="APPSecretaria_Painel_Scheduler1SchedulerBaseProvider"/>.
        /// </summary>
        public APPSecretaria_Painel_Scheduler1SchedulerBaseProvider(APPSecretaria_PainelPageProvider ParentProvider)
        {
            this.ParentPageProvider = ParentProvider;
            // The name passed here is the one the case label in GetDataProviderItem matches, so
            // rows for this provider come back as galvorix_eventosItem; with any other name that
            // method returns null.
            this.DataProvider = new galvorix_eventosDataProvider(this, TableName, DatabaseName, "id_UNIQUE", "APPSecretaria_Painel_Scheduler1");
            this.MainProvider = this;
            
            // Depends on the two assignments above: the data provider is reached through
            // MainProvider, which only now points at this instance.
            this.MainProvider.DataProvider.PageProvider = this;
            
        }
        
        public galvorix_eventosItem GetDataProviderItem()
        {
            return this.GetDataProviderItem(this.MainProvider.DataProvider) as galvorix_eventosItem;
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            switch (Provider.Name)
            {
                case "APPSecretaria_Painel_Scheduler1":
                    return new galvorix_eventosItem(DatabaseName);
                default:
                    return null;
            }
        }        
		 
        public override void GetTableIdentity()
        {
            // Positions the data provider on the record whose id_UNIQUE value equals the identity
            // the DAO reports for eventos.
            MainProvider.DataProvider.FindRecord("id_UNIQUE", false, new string[] { MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName) });
        }
		 
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            // Leaves Entries as a new empty dictionary, dropping whatever an earlier call held.
            Entries = new System.Collections.Generic.Dictionary<string, Entry>();
            Entries.Clear();

        }
    }
}
