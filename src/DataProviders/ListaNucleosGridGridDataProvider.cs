/*
 * Supplies the data layer for a grid of Nucleos rows in the galvorix database. The constructor
 * builds a galvorix_NucleosDataProvider named "ListaNucleosGrid" and makes this object its own
 * MainProvider, so item requests from that provider come back to GetDataProviderItem, which
 * creates a new item only for that name. InitializeAlias copies the current row's four columns
 * into public fields and into the AliasVariables dictionary. CreateProcess calls InitializeAlias
 * on the main provider's item, so that item must be loaded first. ParentPageProvider holds the
 * owning page provider and is replaced through RefreshParentProvider.
 */
namespace PROJETO.DataProviders
{
    using System.Data;
    using System.Collections.Generic;
    using Telerik.Web.UI;
    using System;
    using System.Diagnostics;
    using System.Web;
    using System.Globalization;
    using COMPONENTS.Data;
    
    
    /// <summary>
    /// Classe que prove a interface de dados para Grid ListaNucleosGrid.
    /// </summary>
    
    
    public class ListaNucleosGridGridDataProvider : GeneralGridProvider
    {
        
        /// <summary>
        /// Alias values for the current row, written by InitializeAlias from the idNucleo,
        /// nomeNucleo, Endereco and Status columns.
        /// </summary>
        public long idNucleoField;

        public string nomeNucleoField;

        public string EnderecoField;

        public bool StatusField;

        /// <summary>
        /// Typed backing store for DataProvider; the setter casts with as, so assigning a provider
        /// of another type stores null.
        /// </summary>
        private galvorix_NucleosDataProvider _DataProvider;

        public PrvListaNucleoPageProvider ParentPageProvider;

        #region Métodos Abstratos
        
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
                _DataProvider = value as galvorix_NucleosDataProvider;
            }
        }
        
        public override string TableName
        {
            get
            {
                return "Nucleos";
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
            get
            {
                return "35183";
            }
        }
        
        public override void SetOldParameters(GeneralDataProviderItem Item)
        {
        }
        
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            // An item is valid only when its Errors collection is empty.
            bool bReturn = ProviderItem.Errors.Count == 0;
            
            return bReturn;
        }
        #endregion
        
        public ListaNucleosGridGridDataProvider(PrvListaNucleoPageProvider ParentProvider)
        {
            ParentPageProvider = ParentProvider;
            
            // Define o provedor de dados
            DataProvider = new galvorix_NucleosDataProvider(this, TableName, DatabaseName, "PK_Nucleos", "ListaNucleosGrid");
            
            // Parâmetros de multi-endereçamento
            MainProvider = this;
           	// MainProvider is this object, so this reads the DataProvider assigned just above; the
           	// two assignments must stay in this order, or the PageProvider link would be set
           	// through a reference that has not been assigned yet.
           	MainProvider.DataProvider.PageProvider = this;
        }
        
        public galvorix_NucleosItem GetDataProviderItem()
        {
            // Because the main data provider is named "ListaNucleosGrid", this goes through the
            // override below and returns a newly constructed galvorix_NucleosItem, not the
            // provider's current item.
            GeneralDataProviderItem HTX = GetDataProviderItem(MainProvider.DataProvider);
            return HTX as galvorix_NucleosItem;
        }
        
        /// <summary>
        /// Cria um novo GeneralDataProviderItem quando requisitado pelo provedor de dados
        /// </summary>
		/// <param name="Provider">Provedor de dados que esta requisitando o item</param>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // Only the provider created in the constructor carries this name; any other provider
            // gets null, so callers must handle a missing item.
            if (Provider.Name == "ListaNucleosGrid")
            {
                return new galvorix_NucleosItem(DatabaseName);
            }
            return null;
        }
        
        public override void RefreshParentProvider(GeneralProvider ParentProvider)
        {
            // The cast throws InvalidCastException if the parent is not a
            // PrvListaNucleoPageProvider, and the previous parent then stays in place.
            ParentPageProvider = ((PROJETO.DataProviders.PrvListaNucleoPageProvider)(ParentProvider));
        }
        
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            // Created only when missing, so repeated calls reuse the same dictionary.
            if ((this.AliasVariables == null))
            {
                this.AliasVariables = new Dictionary<string, object>();
            }
            // Convert turns a null value into 0, an empty string or false for the three target
            // types used here; for example, a null Status gives StatusField false. A value that
            // cannot be converted throws.
            idNucleoField  = Convert.ToInt64(Item["idNucleo"].GetValue(), CultureInfo.CurrentCulture);
            // An existing key is overwritten because Dictionary.Add throws ArgumentException on a
            // duplicate key, which would happen on the second call for the same dictionary.
            if (this.AliasVariables.ContainsKey("idNucleoField"))
            {
                this.AliasVariables["idNucleoField"] = idNucleoField;
            }
            else
            {
                AliasVariables.Add("idNucleoField", idNucleoField);
            }
            nomeNucleoField  = Convert.ToString(Item["nomeNucleo"].GetValue(), CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("nomeNucleoField"))
            {
                this.AliasVariables["nomeNucleoField"] = nomeNucleoField;
            }
            else
            {
                AliasVariables.Add("nomeNucleoField", nomeNucleoField);
            }
            EnderecoField  = Convert.ToString(Item["Endereco"].GetValue(), CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("EnderecoField"))
            {
                this.AliasVariables["EnderecoField"] = EnderecoField;
            }
            else
            {
                AliasVariables.Add("EnderecoField", EnderecoField);
            }
            StatusField  = Convert.ToBoolean(Item["Status"].GetValue(), CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("StatusField"))
            {
                this.AliasVariables["StatusField"] = StatusField;
            }
            else
            {
                AliasVariables.Add("StatusField", StatusField);
            }
            // Called only after all four aliases have been stored.
            FillAuxiliarTables();
        }
        
        public override void GetTableIdentity()
        {
            // Reloads the current record through the PK_Nucleos key, using the idNucleo value of
            // the item already held, in its formatted text form.
            MainProvider.DataProvider.FindRecord("PK_Nucleos", false, new string[] {
                        MainProvider.DataProvider.Item["idNucleo"].GetFormattedValue()});
        }
        
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            string BeforeInsert = "";
            return BeforeInsert;
        }
        
        /// <summary>
        /// Cria os processos para esse provedor de dados.
        /// </summary>
        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }
        
        /// <summary>
        /// Cria os processos(datavalues) para esse provedor de dados.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }
        
        /// <summary>
        /// Cria os processos(datavalues) para esse provedor de dados.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            string KeyValue = "";
            object AuxValue = "";
            object Value = "";
            // Process is replaced with a new dictionary on every call, so processes from an
            // earlier call are discarded.
            Process = new Dictionary<string, Process>();
            Process.Clear();
            // Refreshes the alias fields from the main provider's current item, which therefore
            // must be non-null at this point.
            InitializeAlias(MainProvider.DataProvider.Item);
            GeneralDataProviderItem UpdateItem;
        }
        
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            CreateReverseProcess("", true, Pos, SituationProcess);
        }
        
        public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
        {
            string KeyValue = "";
            object AuxValue = "";
            object Value = "";
            // ReverseProcess is likewise replaced on every call.
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
            Dictionary<string, bool> ReverseCalcs = new Dictionary<string, bool>();
        }
        
        /// <summary>
        /// Cria as entries para esse provedor de dados.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            // Entries is rebuilt on each call, so every command starts from an empty collection.
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
            if(EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
            {
            }
            else if(EntryCommand == EntryCommand.Delete)
            {
            }
        }
        
        /// <summary>
        /// Cria os items para uma parcela da entry
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            // Existing items of the entry are removed before the items for this installment are
            // built.
            Entry.EntryItems.Clear();
            string Account = "";
            string HistoricID = Entry.Title;
        }
    }
}
