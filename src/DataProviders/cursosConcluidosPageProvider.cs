/*
 * Coordinates the cursosConcluidos page. The main provider gets a
 * galvorix_cursosConcluidosDataProvider, AUX_cursos and AUX_membros supply the course and member
 * rows read at insert time, two combo providers feed the course and member RadComboBoxes, and a
 * grid provider handles InscricaoCursoConcluido_Grid1. Combo data flows through FillCombo,
 * GetItemText and GetItemValue, and GetComboItem resolves a chosen value back to a row. Before the
 * grid sets its relation fields, a handler copies codigoCurso, RolMembro and Data from the main
 * item into the grid's AliasVariables. Validate requires the page's own aliases for those three
 * columns to be non-empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using COMPONENTS.Data;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
    public class cursosConcluidosPageProvider : GeneralProvider
    {
        public InscricaoCursoConcluido_Grid1GridDataProvider InscricaoCursoConcluido_Grid1Provider;
        public galvorix_cursosDataProvider AUX_cursosProvider;
        public galvorix_membrosDataProvider AUX_membrosProvider;
        public galvorix_cursosDataProvider ComboBox1Provider;
        public galvorix_membrosDataProvider CBRolMembroProvider;
        public cursosConcluidosPageProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            // The data provider is attached to the main provider first because the next statement,
            // and later FillAuxiliarTables, GetTableIdentity and GetDataProviderItem, all reach it
            // through MainProvider.DataProvider.
            MainProvider.DataProvider = new galvorix_cursosConcluidosDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_cursosConcluidos", "cursosConcluidos");
            MainProvider.DataProvider.PageProvider = this;
            // Lookup providers use their primary-key index names; GetDataProviderItem recognises
            // them by the names AUX_cursos and AUX_membros.
            AUX_cursosProvider = new galvorix_cursosDataProvider(MainProvider, "cursos", "galvorix", "PK_cursos", "AUX_cursos");
            AUX_membrosProvider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "PK_membros", "AUX_membros");
            // Combo providers have no index name and are recognised by reference throughout this
            // class. Each gets this page as PageProvider and the shared GeneralCreatingParameters
            // handler.
            ComboBox1Provider = new galvorix_cursosDataProvider(MainProvider, "cursos", "galvorix", "", "cursosConcluidos_ComboBox1ProviderAlias");
            ComboBox1Provider.PageProvider = this;
            ComboBox1Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
            CBRolMembroProvider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "", "cursosConcluidos_CBRolMembroProviderAlias");
            CBRolMembroProvider.PageProvider = this;
            CBRolMembroProvider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
            // The grid provider receives this page as its parent, and its relation handler is
            // subscribed only after construction.
            InscricaoCursoConcluido_Grid1Provider = new InscricaoCursoConcluido_Grid1GridDataProvider(this);
            InscricaoCursoConcluido_Grid1Provider.SetRelationFields += InscricaoCursoConcluido_Grid1Provider_SetRelationFields;
        }

        /// <summary>
        /// Loads the main item from the page controls when none is loaded yet. It then gives the
        /// grid a new AliasVariables dictionary holding the main item's codigoCurso, RolMembro and
        /// Data values. Any exception is caught and ignored, so the grid keeps whatever keys were
        /// added before it.
        /// </summary>
        private void InscricaoCursoConcluido_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            try
            {
                if (MainProvider.DataProvider.Item == null)
                {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                }
                // A fresh dictionary each time means the three Add calls cannot meet existing
                // keys; the grid's InitializeAlias later updates these same keys instead of adding
                // them.
                InscricaoCursoConcluido_Grid1Provider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
                InscricaoCursoConcluido_Grid1Provider.AliasVariables.Add("codigoCursoField", MainProvider.DataProvider.Item["codigoCurso"].Value);
                InscricaoCursoConcluido_Grid1Provider.AliasVariables.Add("RolMembroField", MainProvider.DataProvider.Item["RolMembro"].Value);
                InscricaoCursoConcluido_Grid1Provider.AliasVariables.Add("DataField", MainProvider.DataProvider.Item["Data"].Value);
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Matches the main provider by reference and the auxiliary providers by name. Combo
        /// providers are matched by reference and get items with only the two columns each combo
        /// reads. Any other provider gets back its own current Item.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if ((Provider == MainProvider.DataProvider))
            {
                return new galvorix_cursosConcluidosItem(MainProvider.DatabaseName);
            }
            else if ((Provider.Name == "AUX_cursos"))
            {
                return new galvorix_cursosItem("galvorix" + "System.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            }
            else if ((Provider.Name == "AUX_membros"))
            {
                return new galvorix_membrosItem("galvorix" + "System.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            }
            else if ((Provider == ComboBox1Provider))
            {
                return new galvorix_cursosItem(Provider.DataBaseName, new string[] {
                            "Curso",
                            "codigoCurso"});
            } 
            else if ((Provider == CBRolMembroProvider))
            {
                return new galvorix_membrosItem(Provider.DataBaseName, new string[] {
                            "RolMembro",
                            "Nome"});
            }
            else
            {
                return Provider.Item;
            }
        }

        /// <summary>
        /// Builds combo text from the item: courses show Curso, and members show RolMembro, a
        /// hyphen and Nome, so RolMembro 12 and Nome X give "12-X". A null part or an unrecognised
        /// provider gives an empty string.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == ComboBox1Provider)
            {
                if ((Item["Curso"].GetValue() != null))
                {
                    return Item["Curso"].GetValue().ToString() ?? "";
                }
            }
            else if (Provider == CBRolMembroProvider)
            {
                if (((Item["RolMembro"].GetValue() != null) 
                            && (Item["Nome"].GetValue() != null)))
                {
                    return (Item["RolMembro"].GetValue().ToString() + ("-" + Item["Nome"].GetValue().ToString()));
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the key column used as the combo value, codigoCurso or RolMembro. A null key
        /// gives an empty string, while an unrecognised provider gives null.
        /// </summary>
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if ((Provider == ComboBox1Provider))
            {
                if ((Item["codigoCurso"].GetValue() != null))
                {
                    return Item["codigoCurso"].GetValue();
                }
                else
                {
                    return "";
                }
            }
            else if ((Provider == CBRolMembroProvider))
            {
                if ((Item["RolMembro"].GetValue() != null))
                {
                    return Item["RolMembro"].GetValue();
                }
                else
                {
                    return "";
                }
            }
            return null;
        }

        /// <summary>
        /// Positions each auxiliary provider on its first matching row, using the main provider's
        /// parameter values and the same DAO object as the main provider. CreateProcessBeforeInsert
        /// reads Curso and Nome from these rows.
        /// </summary>
        public override void FillAuxiliarTables()
        {
            MainProvider.SetParametersValues(AUX_cursosProvider);
            AUX_cursosProvider.Dao = MainProvider.DataProvider.Dao;
            AUX_cursosProvider.SelectItem(1, FormPositioningEnum.First, true);
            MainProvider.SetParametersValues(AUX_membrosProvider);
            AUX_membrosProvider.Dao = MainProvider.DataProvider.Dao;
            AUX_membrosProvider.SelectItem(1, FormPositioningEnum.First, true);
        }

        public override int GetMaxProcessLanc()
        {
            return 3;
        }

        public override void GetTableIdentity()
        {
            MainProvider.DataProvider.FindRecord("PK_cursosConcluidos", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id"));
        }

        /// <summary>
        /// Returns a SQL literal for fields the insert fills from elsewhere: Curso from the
        /// AUX_cursos row, Nome from the AUX_membros row, and idTurma as 0. Any other name gets an
        /// empty string. FillAuxiliarTables must run first so the auxiliary rows reflect the
        /// current parameters.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            if ((FieldName == "Curso"))
            {
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_cursosProvider.Item["Curso"].GetValue())).GetFormattedValue(""), FieldType.Text);
            }
            else if ((FieldName == "Nome"))
            {
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_membrosProvider.Item["Nome"].GetValue())).GetFormattedValue(""), FieldType.Text);
            }
            else if ((FieldName == "idTurma"))
            {
                return MainProvider.DataProvider.Dao.ToSql(new LongField("", "0").GetFormattedValue(""), FieldType.Long);
            }
            else
            {
                return "";
            }
        }

        public override void CreateProcess(int Pos)
        {
            this.CreateProcess("", true, Pos);
        }

        /// <summary>
        /// Builds the processes for the given name, excluding the others, and hands them to
        /// DataProcessEntry on the main DAO only when at least one exists.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName)
        {
            this.CreateProcess(ProcessName, false);
            List<Process> Process = new List<Process>(this.Process.Values);
            if ((Process.Count > 0))
                DataProcessEntry.ExecuteProcess(Process, MainProvider.DataProvider.Dao);
        }

        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            this.CreateProcess(ProcessName, AllProcess, -1);
        }

        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            string CurrentTag = "";
            Object oAuxiliar = "";
            Object oAuxiliar2 = "";
            // Process is replaced by a new empty dictionary on each call.
            Process = new Dictionary<string, Process>();

            Process.Clear();
        }

        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            string CurrentTag = "";
            Object oAuxiliar = "";
            Object oAuxiliar2 = "";
            ReverseProcess = new Dictionary<string, Process>();

            ReverseProcess.Clear();
            Dictionary<string, bool> FreeItemsKeys = new Dictionary<string, bool>();
        }

        public override void CreateEntries(EntryCommand EntryCommand)
        {
            // Entries is rebuilt empty for every command, and both branches leave it empty.
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();

            if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
            {
            } // Insert
            else if (EntryCommand == EntryCommand.Delete)
            {
            }
        }

        public override void CreateEntriesItems(Entry Entry,
                                                int vgNparc)
        {
            Entry.EntryItems.Clear();
            Object oAuxiliar = "";
            string auxTitle = Entry.Title;
        }

        /// <summary>
        /// Finds the combo row whose key column equals Value and returns the provider's now current
        /// Item. A null or empty Value, an unrecognised provider, or any exception during the
        /// lookup gives null.
        /// </summary>
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {
            try
            {
                DataAccessObject Dao = Provider.Dao;
                if (Provider == ComboBox1Provider)
                {
                    if (!String.IsNullOrEmpty(Value))
                    {
                        Provider.FindRecord(new Dictionary<string, object>() { { "codigoCurso", Value } });
                        return Provider.Item;
                    }
                }
                else if (Provider == CBRolMembroProvider)
                {
                    if (!String.IsNullOrEmpty(Value))
                    {
                        Provider.FindRecord(new Dictionary<string, object>() { { "RolMembro", Value } });
                        return Provider.Item;
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            return this.FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
        }

        /// <summary>
        /// Resets the provider's parameters, applies the optional text filter, calls SelectItems(0,
        /// 100) and loads the rows into the combo with the key column as value. Returns true when
        /// SelectItems reports at least one row. An unrecognised provider or any exception returns
        /// false.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
        {
            try
            {
                DataAccessObject Dao = Provider.Dao;
                int QtdeReg;
                System.Data.DataTable Source;
                bool Result;
                if (Provider == ComboBox1Provider)
                {
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        // TrimEnd with an empty array trims trailing white space. The course combo
                        // filters on Curso, and the member combo filters on RolMembro and Nome.
                        Provider.FiltroAtual = TextFilter.TrimEnd(new char[] { });
                        Provider.FilterFields = "Curso";
                    }
                    Source = Provider.SelectItems(0, 100, out QtdeReg);
                    Result = Utility.FillComboBoxItems(
                    ComboBox,
                    100,
                    Source,
                    "codigoCurso",
                    " Curso",
                    false);
                    return (QtdeReg > 0);
                }
                else if (Provider == CBRolMembroProvider)
                {
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd(new char[] { });
                        Provider.FilterFields = "RolMembro,Nome";
                    }
                    Source = Provider.SelectItems(0, 100, out QtdeReg);
                    Result = Utility.FillComboBoxItems(
                    ComboBox,
                    100,
                    Source,
                    "RolMembro",
                    " RolMembro#-Nome",
                    false);
                    return (QtdeReg > 0);
                }
            }
            catch
            {
            }
            return false;
        }

        /// <remarks>
        /// Filling a combo box with a custom list.
        /// </remarks>
        public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            if ((AllowFilter && !String.IsNullOrEmpty(TextFilter)))
            {
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll((c) => { return c.Text.ToLower().Contains(TextFilter.ToLower()); }));
            }
            else
            {
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
            }
        }

        /// <summary>
        /// Checks the page's codigoCurso, RolMembro and Data aliases in turn; a missing key throws
        /// KeyNotFoundException, which is caught and counted as empty. Each failure adds an error
        /// keyed by its control. The result is false if the item has any error, including errors
        /// added before this call.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            bool Result = false;
            try
            {
                Result = ServerValidation.CheckNotEmpty(this.AliasVariables["codigoCursoField"]);
            }
            catch (Exception Ex)
            {
                Result = false;
            }
            if ((Result == false))
            {
                ProviderItem.Errors.Add("ServerValidationError:ComboBox1", ("codigoCurso" + " não pode ser vazio!"));
            }
            try
            {
                Result = ServerValidation.CheckNotEmpty(this.AliasVariables["RolMembroField"]);
            }
            catch (Exception Ex)
            {
                Result = false;
            }
            if ((Result == false))
            {
                ProviderItem.Errors.Add("ServerValidationError:CBRolMembro", ("RolMembro" + " não pode ser vazio!"));
            }
            try
            {
                Result = ServerValidation.CheckNotEmpty(this.AliasVariables["DataField"]);
            }
            catch (Exception Ex)
            {
                Result = false;
            }
            if ((Result == false))
            {
                ProviderItem.Errors.Add("ServerValidationError:DatePicker1", ("Data_Aviso" + " não pode ser vazio!"));
            }
            return (ProviderItem.Errors.Count == 0);
        }
    }
}
