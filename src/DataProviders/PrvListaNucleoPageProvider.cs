/*
 * Page provider for a list over the Nucleos table. It binds the main data provider keyed by
 * PK_Nucleos, creates the grid provider and subscribes the grid's relation-field handler. Combo,
 * process, reverse-process and entry hooks return empty values or leave empty maps, and validation
 * passes whenever the item carries no errors.
 */
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
    public partial class PrvListaNucleoPageProvider : GeneralProvider
    {
        /// <summary>
        /// Grid provider built with this page provider as its argument.
        /// </summary>
        public ListaNucleosGridGridDataProvider ListaNucleosGridProvider;

        public PrvListaNucleoPageProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            MainProvider.DataProvider = new galvorix_NucleosDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_Nucleos", "PrvListaNucleo");

            MainProvider.DataProvider.PageProvider = this;


            ListaNucleosGridProvider = new ListaNucleosGridGridDataProvider(this);
            // ListaNucleosGridProvider_SetRelationFields runs each time the grid raises
            // SetRelationFields.
            ListaNucleosGridProvider.SetRelationFields += ListaNucleosGridProvider_SetRelationFields;
        }

        /// <summary>
        /// Only the main provider gets a new Nucleos item; any other provider, the grid included,
        /// returns its current Item.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_NucleosItem(MainProvider.DatabaseName);
            }
            else
            {
                return Provider.Item;
            }
        }

        /// <summary>
        /// Every provider gets an empty label here, and GetItemValue below returns null for every
        /// provider.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {

            return "";
        }

        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {

            return null;
        }

        public override void FillAuxiliarTables()
        {
            
        }
        
        public override int GetMaxProcessLanc()
        {
            return 1;
        }
        
        public override void GetTableIdentity()
        {
            // Finds the main row again through PK_Nucleos using the formatted idNucleo of the
            // current item, so that item must already hold idNucleo.
            MainProvider.DataProvider.FindRecord("PK_Nucleos", false, new[] {MainProvider.DataProvider.Item["idNucleo"].GetFormattedValue()});
        }

        public override string CreateProcessBeforeInsert(string FieldName)
        {
            return "";
        }

        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }

        /// <summary>
        /// CreateProcess leaves Process as an empty map, so the Count guard skips ExecuteProcess.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName)
        {
            CreateProcess(ProcessName, false);

            var lstProcess = new List<Process>(Process.Values);
            if (lstProcess.Count > 0) DataProcessEntry.ExecuteProcess(lstProcess, MainProvider.DataProvider.Dao);
        }

        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }

        /// <summary>
        /// Process ends as a new empty map for any arguments.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {

            Process = new Dictionary<string, Process>();
            Process.Clear();

        }


        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();

        }
        public override void CreateEntries(EntryCommand EntryCommand)
        {

            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
        }

        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {


            Entry.EntryItems.Clear();

        }

        /// <summary>
        /// Adds no checks of its own: true exactly when ProviderItem already has no errors.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return ProviderItem.Errors.Count == 0;
        }
    }

}
