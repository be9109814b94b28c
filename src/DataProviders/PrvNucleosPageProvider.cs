/*
 * Runs the Nucleos form page. The caller's main provider gets a Nucleos data provider keyed by
 * PK_Nucleos, and this class adds an auxiliary Nucleos reader, a member combo box backed by the
 * membros table, and two child grids. When a grid asks for relation fields, the current Nucleos
 * record supplies idNucleo, nomeNucleo and Endereco as that grid's aliases; the record is read
 * from the form controls if none is loaded. The combo box shows members as RolMembro-Nome, uses
 * RolMembro as its value and finds a member again by RolMembro. Validation requires a non-empty
 * nomeNucleoField alias.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web.UI;
using COMPONENTS.Data;
using PROJETO.DataProviders;
using Telerik.Web.UI;
namespace PROJETO.DataProviders
{
    public class PrvNucleosPageProvider : GeneralProvider
    {

        public Grid2NucleoGridDataProvider Grid2NucleoProvider;
        public NucleosPage_Grid3GridDataProvider NucleosPage_Grid3Provider;
        
        /// <summary>
        /// Reads Nucleos through the main provider's Dao, and FillAuxiliarTables positions it on
        /// its first record.
        /// </summary>
        public galvorix_NucleosDataProvider AUX_Nucleos1Provider;
        
        /// <summary>
        /// Backs ComboBox1. GetDataProviderItem, GetItemText, GetItemValue, GetComboItem and
        /// FillCombo recognise it by reference.
        /// </summary>
        public galvorix_membrosDataProvider ComboBox1Provider;
        
        /// <summary>
        /// The main data provider is replaced first because the auxiliary and combo providers are
        /// built around MainProvider. The grid handlers also read MainProvider.DataProvider.Item
        /// when relation fields are requested.
        /// </summary>
        public PrvNucleosPageProvider(IGeneralDataProvider Provider)
        {
            this.MainProvider = Provider;
            this.MainProvider.DataProvider = new galvorix_NucleosDataProvider(this.MainProvider, this.MainProvider.TableName, this.MainProvider.DatabaseName, "PK_Nucleos", "PrvNucleos");
            this.MainProvider.DataProvider.PageProvider = this;
            
            this.AUX_Nucleos1Provider = new galvorix_NucleosDataProvider(this.MainProvider, "Nucleos", "galvorix", "", "AUX_Nucleos1");

            this.ComboBox1Provider = new galvorix_membrosDataProvider(this.MainProvider, "membros", "galvorix", "", "PrvNucleos_ComboBox1ProviderAlias");
            this.ComboBox1Provider.PageProvider = this;
            this.ComboBox1Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);

            this.Grid2NucleoProvider = new Grid2NucleoGridDataProvider(this);
            // Each grid has its own handler, but both fill the grid's aliases from the same main
            // record.
            this.Grid2NucleoProvider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(Grid2NucleoProvider_SetRelationFields);

            this.NucleosPage_Grid3Provider = new NucleosPage_Grid3GridDataProvider(this);
            this.NucleosPage_Grid3Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(NucleosPage_Grid3Provider_SetRelationFields);

          }
        
            
            /// <summary>
            /// Builds a new alias dictionary for the grid, discarding anything it held, and fills
            /// it from the main record. Grid2NucleoGridDataProvider.InitializeAlias later adds the
            /// row's own columns beside these keys. Any exception, such as a missing column, is
            /// swallowed and leaves only the entries added before it.
            /// </summary>
            private void Grid2NucleoProvider_SetRelationFields(object sender, GeneralDataProviderItem Item)
            {
                try
                {
                    // When no record is loaded yet, the main item is built from the form's
                    // controls instead.
                    if (this.MainProvider.DataProvider.Item == null)
                    {
                        this.MainProvider.DataProvider.Item = this.MainProvider.LoadItemFromControl(false);

                    }
                    this.Grid2NucleoProvider.AliasVariables = new Dictionary<string, object>();
                    
                    this.Grid2NucleoProvider.AliasVariables.Add("idNucleoField", this.MainProvider.DataProvider.Item["idNucleo"].Value);
                    
                    this.Grid2NucleoProvider.AliasVariables.Add("nomeNucleoField", this.MainProvider.DataProvider.Item["nomeNucleo"].Value);
                    
                    this.Grid2NucleoProvider.AliasVariables.Add("EnderecoField", this.MainProvider.DataProvider.Item["Endereco"].Value);
                    
                }
                catch (Exception)
                {
                }
            }
            
            /// <summary>
            /// Same steps as the Grid2Nucleo handler, applied to the Grid3 provider's aliases.
            /// </summary>
            private void NucleosPage_Grid3Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
            {
                try
                {
                    if (this.MainProvider.DataProvider.Item == null)
                    {
                        this.MainProvider.DataProvider.Item = this.MainProvider.LoadItemFromControl(false);

                    }
                    this.NucleosPage_Grid3Provider.AliasVariables = new Dictionary<string, object>();
                    
                    this.NucleosPage_Grid3Provider.AliasVariables.Add("idNucleoField", this.MainProvider.DataProvider.Item["idNucleo"].Value);
                    
                    this.NucleosPage_Grid3Provider.AliasVariables.Add("nomeNucleoField", this.MainProvider.DataProvider.Item["nomeNucleo"].Value);
                    
                    this.NucleosPage_Grid3Provider.AliasVariables.Add("EnderecoField", this.MainProvider.DataProvider.Item["Endereco"].Value);
                    
                }
                catch (Exception)
                {
                }
            }
            

        /// <summary>
        /// Chooses the item type by provider: the main provider and the combo provider are matched
        /// by reference, and the auxiliary provider by Name. Any other provider gets its own
        /// current Item back rather than a new one.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider == this.MainProvider.DataProvider)
            {
                return new galvorix_NucleosItem(this.MainProvider.DatabaseName);
                
            }else if (Provider.Name == "AUX_Nucleos1"){
                return new galvorix_NucleosItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
                
            }else if (Provider == this.ComboBox1Provider){
                // The combo item is built with only the field names RolMembro and Nome, the two
                // columns the text and value methods read.
                return new galvorix_membrosItem(Provider.DataBaseName,"RolMembro", "Nome");

            }else return Provider.Item;
        }

        /// <summary>
        /// Display text for combo entries; for example, RolMembro 15 and Nome N give "15-N". The
        /// text is empty when either value is null or the provider is not the combo.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == this.ComboBox1Provider)
            {
                    if ((Item["RolMembro"].GetValue() != null) && (Item["Nome"].GetValue() != null))
                    {
                        return Item["RolMembro"].GetValue().ToString() + '-' + Item["Nome"].GetValue().ToString();
                    }
                    return "";

            }
            return "";
        }

        /// <summary>
        /// The combo value is the raw RolMembro. A null RolMembro yields an empty string, while
        /// providers other than the combo yield null.
        /// </summary>
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == this.ComboBox1Provider)
            {
                    if (Item["RolMembro"].GetValue() != null)
                    {
                        return Item["RolMembro"].GetValue();
                    }
                    return "";

            }

            return null;
        }

        /// <summary>
        /// Copies the main provider's parameter values to the auxiliary provider and gives it the
        /// main Dao before selecting. The read therefore goes through the same data access object
        /// as the form.
        /// </summary>
        public override void FillAuxiliarTables()
        {
            
                this.MainProvider.SetParametersValues(AUX_Nucleos1Provider);    
                AUX_Nucleos1Provider.Dao = this.MainProvider.DataProvider.Dao;
                AUX_Nucleos1Provider.SelectItem(1, FormPositioningEnum.First, false);
            
        }
        public override int GetMaxProcessLanc()
        {
            return 2;
        }

        /// <summary>
        /// Re-finds the main record through PK_Nucleos, using the formatted idNucleo of the item it
        /// already holds.
        /// </summary>
        public override void GetTableIdentity()
        {
            this.MainProvider.DataProvider.FindRecord("PK_Nucleos", false, this.MainProvider.DataProvider.Item["idNucleo"].GetFormattedValue());
        }

        public override string CreateProcessBeforeInsert(string FieldName)
        {
            return "";
        }

        public override void CreateProcess(int Pos)
        {
            this.CreateProcess("", true, Pos);
        }

        /// <summary>
        /// Builds the processes for the given name and hands them to
        /// DataProcessEntry.ExecuteProcess on the main Dao. The call is skipped when the set is
        /// empty.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName)
        {
            this.CreateProcess (ProcessName, false);

            List<Process> LList = new List<Process>(Process.Values);
            if (LList.Count > 0)
                DataProcessEntry.ExecuteProcess(LList,  MainProvider.DataProvider.Dao);
        }

        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            this.CreateProcess(ProcessName, AllProcess, -1);
        }

        /// <summary>
        /// Leaves Process as a new empty dictionary whatever name, flag or position is passed.
        /// </summary>
        public void CreateProcess(String ProcessName, bool AllProcess, int Pos)
        {
            this.Process = new Dictionary<String, Process>();
            this.Process.Clear();
        }

        /// <summary>
        /// Reverse processing and entries also end with empty collections.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            ReverseProcess = new Dictionary<String, Process>();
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
        /// For the combo and a non-empty value, finds the member whose RolMembro equals the value
        /// and returns the provider's item afterwards. An empty value, any other provider or any
        /// exception gives null.
        /// </summary>
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {

            try
            {
           DataAccessObject Dao = Provider.Dao;
            if ((Provider == this.ComboBox1Provider) && (!string.IsNullOrEmpty(Value)))
            {
                Provider.FindRecord(new Dictionary<string, object> { { "RolMembro", Value } });
                return Provider.Item;
            }
               }
            catch { }
            
            

            return null;
        }

        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
        }

        /// <summary>
        /// For the combo provider, this clears earlier parameters and, when filtering is on,
        /// filters RolMembro and Nome by the text with trailing spaces trimmed. It then reads up to
        /// 100 rows and loads them with RolMembro as the value. It returns whether the query
        /// counted any records; other providers, or an exception such as a null TextFilter with
        /// filtering on, give false.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
        {

            try
            {
           DataAccessObject Dao = Provider.Dao;
            if (Provider == this.ComboBox1Provider)
            {
                Provider.ResetParameters();
                if (AllowFilter)
                {
                    Provider.FiltroAtual = TextFilter.TrimEnd();
                    Provider.FilterFields = "RolMembro,Nome";
                }
                int NumberOfRecords;
                DataTable DataTable = Provider.SelectItems(0, 100, out NumberOfRecords);
                bool FillResult = Utility.FillComboBoxItems(ComboBox, 100, DataTable, "RolMembro", " RolMembro#-Nome", false);
                return NumberOfRecords > 0;
            }
                       }
            catch {}

            return false;
        }
        
        /// <summary>
        /// Keeps items whose Text contains the filter, ignoring case (for example, "cen" keeps
        /// "Centro"), and loads at most 15. When filtering is off or the text is empty, all items
        /// are passed on.
        /// </summary>
        public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains( TextFilter.ToLower())));
            else
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
            
        }

        /// <summary>
        /// Reads the alias from this page's AliasVariables. A missing key or a missing dictionary
        /// throws, which counts as invalid.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            bool ResultValid = false;


            try
            {
                
                ResultValid = ServerValidation.CheckNotEmpty(AliasVariables["nomeNucleoField"]);
                
            }
            catch (Exception)
            {
                ResultValid = false;
            }
            if (!ResultValid)
            {
                // The error is keyed to RadTextBox2. The method returns false if this error or any
                // earlier error is on the item.
                ProviderItem.Errors.Add("ServerValidationError:" + "RadTextBox2", "nomeNucleo não pode ser vazio!");
                
            }
            return ProviderItem.Errors.Count == 0;
        }
    }
}
