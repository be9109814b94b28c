/*
 * Drives the revenue entry page: it ties a main data provider for the TB_LANCAMENTO table to two
 * auxiliary providers, five lookup providers for combo boxes, a fixed payment-method list and a
 * grid provider keyed by LANC_ID. The constructor builds and links all providers, and the
 * overrides below tell them apart by reference or by Name. The combo members turn lookup rows into
 * combo text and values and fill the combos from filtered queries of up to 100 rows.
 * CreateProcessBeforeInsert supplies the SQL literals for columns the server sets itself. Validate
 * checks five values that must already be in AliasVariables.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web;
using COMPONENTS.Data;
using Telerik.Web.UI;
using Telerik.Reporting;
using PROJETO.DataPages;

namespace PROJETO.DataProviders
{ 
    /// <summary>
    /// Page-level provider; the base class calls the overrides below for item creation, combo text
    /// and values, auxiliary loading, pre-insert values, processes and validation.
    /// </summary>
    public class PrvLancamentoReceitaCCPagePageProvider : GeneralProvider
    {
        /// <summary>
        /// Grid of rows related to the current entry; its alias variables are rebuilt from the main
        /// item in GridLancamentoEntradaCentroCustoProvider_SetRelationFields.
        /// </summary>
        public GridLancamentoEntradaCentroCustoGridDataProvider GridLancamentoEntradaCentroCustoProvider;

        /// <summary>
        /// Auxiliary providers loaded by FillAuxiliarTables; the current item of
        /// AUX_TB_CATEGORIAProvider supplies the CAT_NOME value written by
        /// CreateProcessBeforeInsert.
        /// </summary>
        public bradaTor_TB_CATEGORIADataProvider AUX_TB_CATEGORIAProvider;
        public galvorix_VV_MESABERTODataProvider AUX_VV_MESABERTOProvider;

        /// <summary>
        /// Fixed payment-method options whose stored values are dinheiro, pix, cartao and boleto.
        /// </summary>
        public List<RadComboBoxDataItem> ComboBox4Items
        {
            // Builds a new list on every read, with display texts taken from the page's local
            // resources (keys GComboBoxItem1 to GComboBoxItem4); MainProvider must be a
            // System.Web.UI.Page or the cast throws.
            get { return new List<RadComboBoxDataItem> { new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)this.MainProvider).AppRelativeVirtualPath, "GComboBoxItem1").ToString(), "dinheiro"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)this.MainProvider).AppRelativeVirtualPath, "GComboBoxItem2").ToString(), "pix"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)this.MainProvider).AppRelativeVirtualPath, "GComboBoxItem3").ToString(), "cartao"), new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)this.MainProvider).AppRelativeVirtualPath, "GComboBoxItem4").ToString(), "boleto") }; }
        }

        /// <summary>
        /// Lookup providers behind the page's combo boxes; GetDataProviderItem, GetItemText,
        /// GetItemValue, GetComboItem and FillCombo each recognise them by reference.
        /// </summary>
        public bradaTor_TB_GRUPO_CATEGORIADataProvider GC_IDProvider;
        public bradaTor_TB_CATEGORIADataProvider ComboBox1Provider;
        public galvorix_TB_CONTADataProvider CT_IDProvider;
        public galvorix_membrosDataProvider ComboBox5Provider;
        public galvorix_TB_CORRENTISTADataProvider CBCorrentistaProvider;

        /// <summary>
        /// MainProvider is assigned first because every provider created below takes it as its
        /// parent.
        /// </summary>
        public PrvLancamentoReceitaCCPagePageProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            // The main provider's key name PK_TB_LANCAMENTO is the same one GetTableIdentity
            // searches by.
            MainProvider.DataProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_LANCAMENTO", "PrvLancamentoReceitaCCPage");
            MainProvider.DataProvider.PageProvider = this;

            // The two auxiliary providers get no PageProvider and no CreatingParameters handler;
            // GetDataProviderItem recognises them by the Name given as the last argument.
            AUX_TB_CATEGORIAProvider = new bradaTor_TB_CATEGORIADataProvider(MainProvider, "TB_CATEGORIA", "bradaTor", "PK_TB_CATEGORIA", "AUX_TB_CATEGORIA");
            AUX_VV_MESABERTOProvider = new galvorix_VV_MESABERTODataProvider(MainProvider, "VV_MESABERTO", "galvorix", "", "AUX_VV_MESABERTO");
            GC_IDProvider = new bradaTor_TB_GRUPO_CATEGORIADataProvider(MainProvider, "TB_GRUPO_CATEGORIA", "bradaTor", "", "PrvLancamentoReceitaCCPage_GC_IDProviderAlias");
            // Links the lookup back to this object, and the shared GeneralCreatingParameters
            // handler supplies its parameters; each lookup below gets the same pair of steps.
            GC_IDProvider.PageProvider = this;
            GC_IDProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            ComboBox1Provider = new bradaTor_TB_CATEGORIADataProvider(MainProvider, "TB_CATEGORIA", "bradaTor", "", "PrvLancamentoReceitaCCPage_ComboBox1ProviderAlias");
            ComboBox1Provider.PageProvider = this;
            ComboBox1Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            CT_IDProvider = new galvorix_TB_CONTADataProvider(MainProvider, "TB_CONTA", "galvorix", "", "PrvLancamentoReceitaCCPage_CT_IDProviderAlias");
            CT_IDProvider.PageProvider = this;
            CT_IDProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            ComboBox5Provider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "", "PrvLancamentoReceitaCCPage_ComboBox5ProviderAlias");
            ComboBox5Provider.PageProvider = this;
            ComboBox5Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            CBCorrentistaProvider = new galvorix_TB_CORRENTISTADataProvider(MainProvider, "TB_CORRENTISTA", "galvorix", "", "PrvLancamentoReceitaCCPage_CBCorrentistaProviderAlias");
            CBCorrentistaProvider.PageProvider = this;
            CBCorrentistaProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            
            // The grid handlers are registered before PrepareSelectCountCommands, so the LANC_ID
            // parameter handler is in place when the select and count commands are prepared.
            GridLancamentoEntradaCentroCustoProvider = new GridLancamentoEntradaCentroCustoGridDataProvider(this);
            GridLancamentoEntradaCentroCustoProvider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(GridLancamentoEntradaCentroCustoProvider_SetRelationFields);
            GridLancamentoEntradaCentroCustoProvider.DataProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GridLancamentoEntradaCentroCustoProvider_CreatingParameters);
            GridLancamentoEntradaCentroCustoProvider.DataProvider.CreatingUniqueParameters += new GeneralDataProvider.CreatingUniqueParametersEventHandler(GridLancamentoEntradaCentroCustoProvider_CreatingUniqueParameters);
            GridLancamentoEntradaCentroCustoProvider.DataProvider.PrepareSelectCountCommands();
        }

        /// <summary>
        /// Copies eleven field values of the main item into a new AliasVariables dictionary on the
        /// grid provider, loading the item from the page controls first if none is loaded yet.
        /// </summary>
        private void GridLancamentoEntradaCentroCustoProvider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            try
            {
                if (this.MainProvider.DataProvider.Item == null)
                {
                    this.MainProvider.DataProvider.Item = this.MainProvider.LoadItemFromControl(false);
                }

                // A new dictionary on every call keeps the Add calls below from throwing on keys
                // left by an earlier call.
                GridLancamentoEntradaCentroCustoProvider.AliasVariables = new Dictionary<string, object>();
                GridLancamentoEntradaCentroCustoProvider.AliasVariables.Add("LANC_DESCRICAOField", this.MainProvider.DataProvider.Item["LANC_DESCRICAO"].Value);
                GridLancamentoEntradaCentroCustoProvider.AliasVariables.Add("LANC_VALORField", this.MainProvider.DataProvider.Item["LANC_VALOR"].Value);
                GridLancamentoEntradaCentroCustoProvider.AliasVariables.Add("tipo_ofertanteField", this.MainProvider.DataProvider.Item["tipo_ofertante"].Value);
                GridLancamentoEntradaCentroCustoProvider.AliasVariables.Add("GC_IDField", this.MainProvider.DataProvider.Item["GC_ID"].Value);
                GridLancamentoEntradaCentroCustoProvider.AliasVariables.Add("CAT_IDField", this.MainProvider.DataProvider.Item["CAT_ID"].Value);
                GridLancamentoEntradaCentroCustoProvider.AliasVariables.Add("CT_IDField", this.MainProvider.DataProvider.Item["CT_ID"].Value);
                GridLancamentoEntradaCentroCustoProvider.AliasVariables.Add("forma_pagamentoField", this.MainProvider.DataProvider.Item["forma_pagamento"].Value);
                GridLancamentoEntradaCentroCustoProvider.AliasVariables.Add("id_membroField", this.MainProvider.DataProvider.Item["id_membro"].Value);
                GridLancamentoEntradaCentroCustoProvider.AliasVariables.Add("COR_IDField", this.MainProvider.DataProvider.Item["COR_ID"].Value);
                GridLancamentoEntradaCentroCustoProvider.AliasVariables.Add("LANC_DATAField", this.MainProvider.DataProvider.Item["LANC_DATA"].Value);
                // Any exception, such as a missing field, is swallowed, so the dictionary keeps
                // only the values added before the failing one.
                GridLancamentoEntradaCentroCustoProvider.AliasVariables.Add("DataRecebidoField", this.MainProvider.DataProvider.Item["DataRecebido"].Value);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Parameterises the grid's query on LANC_ID, which ties the grid rows to the current
        /// entry.
        /// </summary>
        private void GridLancamentoEntradaCentroCustoProvider_CreatingParameters(object sender)
        {
            GridLancamentoEntradaCentroCustoProvider.DataProvider.CreateParameter(new string[] {"LANC_ID"});
        }

        private void GridLancamentoEntradaCentroCustoProvider_CreatingUniqueParameters(object sender)
        {
            GridLancamentoEntradaCentroCustoProvider.DataProvider.CreateUniqueParameter();
        }


        #region GeneralSQLMembers
        
        /// <summary>
        /// Builds an empty item of the right shape for a provider: the main provider and lookups
        /// are matched by reference, the auxiliaries by Name, and any other provider gets its
        /// current Item back.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_TB_LANCAMENTOItem(this.MainProvider.DatabaseName);
            }
            else if (Provider.Name == "AUX_TB_CATEGORIA")
            {
                return new bradaTor_TB_CATEGORIAItem("bradaTorSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            }
            else if (Provider.Name == "AUX_VV_MESABERTO")
            {
                return new galvorix_VV_MESABERTOItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            }
            else if (Provider == GC_IDProvider)
            {
                // Lookup items are built with only the two columns the combo shows and stores.
                return new bradaTor_TB_GRUPO_CATEGORIAItem(Provider.DataBaseName, new string[] {"GC_ID", "GC_NOME"});
            }
            else if (Provider == ComboBox1Provider)
            {
                return new bradaTor_TB_CATEGORIAItem(Provider.DataBaseName, new string[] {"CAT_ID", "CAT_NOME"});
            }
            else if (Provider == CT_IDProvider)
            {
                return new galvorix_TB_CONTAItem(Provider.DataBaseName, new string[] {"CT_NOME", "CT_ID"});
            }
            else if (Provider == ComboBox5Provider)
            {
                return new galvorix_membrosItem(Provider.DataBaseName, new string[] {"RolMembro", "Nome"});
            }
            else if (Provider == CBCorrentistaProvider)
            {
                return new galvorix_TB_CORRENTISTAItem(Provider.DataBaseName, new string[] {"COR_NOME", "COR_ID"});
            }
            else
                return Provider.Item;
        }

        /// <summary>
        /// Produces combo text: group, category and member read as key, a hyphen, then name (GC_ID
        /// 2 with GC_NOME X gives 2-X), while account and account holder show the name alone; a
        /// null column or an unknown provider yields an empty string.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == GC_IDProvider)
            {
                if (Item["GC_ID"].GetValue() != null && Item["GC_NOME"].GetValue() != null)
                {
                    return Item["GC_ID"].GetValue() + "-" + Item["GC_NOME"].GetValue();
                }
            }
            else if (Provider == ComboBox1Provider)
            {
                if (Item["CAT_ID"].GetValue() != null && Item["CAT_NOME"].GetValue() != null)
                {
                    return Item["CAT_ID"].GetValue() + "-" + Item["CAT_NOME"].GetValue();
                }
            }
            else if (Provider == CT_IDProvider)
            {
                if (Item["CT_NOME"].GetValue() != null)
                {
                    // ToString runs only after the null check, so the null-coalescing fallback is
                    // not what guards against a null value.
                    return Item["CT_NOME"].GetValue().ToString() ?? "";
                }
            }
            else if (Provider == ComboBox5Provider)
            {
                if (Item["RolMembro"].GetValue() != null && Item["Nome"].GetValue() != null)
                {
                    return Item["RolMembro"].GetValue() + "-" + Item["Nome"].GetValue();
                }
            }
            else if (Provider == CBCorrentistaProvider)
            {
                if (Item["COR_NOME"].GetValue() != null)
                {
                    return Item["COR_NOME"].GetValue().ToString() ?? "";
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the stored key for each lookup (GC_ID, CAT_ID, CT_ID, RolMembro or COR_ID); a
        /// null key gives an empty string, and an unknown provider gives null instead.
        /// </summary>
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == GC_IDProvider)
            {
                if (Item["GC_ID"].GetValue() != null)
                {
                    return (Object)Item["GC_ID"].GetValue();
                }
                else
                    return "";
            }
            else if (Provider == ComboBox1Provider)
            {
                if (Item["CAT_ID"].GetValue() != null)
                {
                    return (Object)Item["CAT_ID"].GetValue();
                }
                else
                    return "";
            }
            else if (Provider == CT_IDProvider)
            {
                if (Item["CT_ID"].GetValue() != null)
                {
                    return (Object)Item["CT_ID"].GetValue();
                }
                else
                    return "";
            }
            else if (Provider == ComboBox5Provider)
            {
                if (Item["RolMembro"].GetValue() != null)
                {
                    return (Object)Item["RolMembro"].GetValue();
                }
                else
                    return "";
            }
            else if (Provider == CBCorrentistaProvider)
            {
                if (Item["COR_ID"].GetValue() != null)
                {
                    return (Object)Item["COR_ID"].GetValue();
                }
                else
                    return "";
            }
            else
                return null;
        }

        /// <summary>
        /// Copies the main provider's parameter values into each auxiliary provider and positions
        /// it on its first record; CreateProcessBeforeInsert reads the category row afterwards.
        /// </summary>
        public override void FillAuxiliarTables()
        {
            MainProvider.SetParametersValues(AUX_TB_CATEGORIAProvider);
            AUX_TB_CATEGORIAProvider.SelectItem(1, FormPositioningEnum.First, true);

            MainProvider.SetParametersValues(AUX_VV_MESABERTOProvider);
            // The month view is queried through the main provider's Dao instead of its own.
            AUX_VV_MESABERTOProvider.Dao = MainProvider.DataProvider.Dao;
            AUX_VV_MESABERTOProvider.SelectItem(1, FormPositioningEnum.First, false);
        }


        /// <summary>
        /// Fixed count handed back to the base class; nothing here derives it.
        /// </summary>
        public override int GetMaxProcessLanc()
        {
            return 3;
        }

        /// <summary>
        /// Asks the Dao for the identity value of LANC_ID in the main table and finds that row by
        /// PK_TB_LANCAMENTO, so the main provider points at the row just written.
        /// </summary>
        public override void GetTableIdentity()
        {
            MainProvider.DataProvider.FindRecord("PK_TB_LANCAMENTO", false, new string[] { MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "LANC_ID") });
        }

        /// <summary>
        /// Returns a ready SQL literal for each column the server fills itself, built by formatting
        /// the value through a typed field and then Dao.ToSql; any other column name returns an
        /// empty string.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            if (FieldName == "LANC_TIPO")
            {
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", "Receita").GetFormattedValue(""), FieldType.LongChar);
            }
            else if (FieldName == "LANC_PAGO")
            {
                // The paid flag is always the value 1 rendered in the select command's boolean
                // format.
                return MainProvider.DataProvider.Dao.ToSql(new BooleanField(MainProvider.DataProvider.SelectCommand.BoolFormat, "1").GetFormattedValue(MainProvider.DataProvider.SelectCommand.BoolFormat), FieldType.Bool);
            }
            else if (FieldName == "LANC_DATA_HORA_INCLUSAO")
            {
                return MainProvider.DataProvider.Dao.ToSql(new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.Date);
            }
            else if (FieldName == "CAT_NOME")
            {
                // Depends on FillAuxiliarTables having positioned AUX_TB_CATEGORIAProvider; its
                // current CAT_NOME is written as is.
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", PROJETO.Utility.FixValue<string>(AUX_TB_CATEGORIAProvider.Item["CAT_NOME"].GetValue())).GetFormattedValue(""), FieldType.LongChar);
            }
            else if (FieldName == "mesReferencia")
            {
                // Month and year of reference come from the environment's TB_MES_REFERENCIA,
                // converted with FixValue to double and written as FieldType.Double.
                return MainProvider.DataProvider.Dao.ToSql(new LongField("", PROJETO.Utility.FixValue<double>(EnvironmentVariable.galvorix.TB_MES_REFERENCIA.mesReferencia)).GetFormattedValue(""), FieldType.Double);
            }
            else if (FieldName == "anoReferencia")
            {
                return MainProvider.DataProvider.Dao.ToSql(new LongField("", PROJETO.Utility.FixValue<double>(EnvironmentVariable.galvorix.TB_MES_REFERENCIA.anoReferencia)).GetFormattedValue(""), FieldType.Double);
            }
            else if (FieldName == "CriadoPor" && ((GeneralDataPage)this.MainProvider).PageState == FormStateEnum.Insert)
            {
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", EnvironmentVariable.LoggedNameUser).GetFormattedValue(""), FieldType.LongChar);
            }
            else if (FieldName == "AtualizadoPor" && ((GeneralDataPage)this.MainProvider).PageState == FormStateEnum.Edit)
            {
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", EnvironmentVariable.LoggedNameUser).GetFormattedValue(""), FieldType.LongChar);
            }
            else if (FieldName == "AtualizadoEm")
            {
                return MainProvider.DataProvider.Dao.ToSql(new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.Date);
            }
            else if (FieldName == "CC_ID")
            {
                // CC_ID is written from EnvironmentVariable.LoggedObsUser as a LongField.
                return MainProvider.DataProvider.Dao.ToSql(new LongField("", EnvironmentVariable.LoggedObsUser).GetFormattedValue(""), FieldType.Double);
            }
            else
                return "";
        }

        /// <summary>
        /// All CreateProcess overloads end in the three-argument form.
        /// </summary>
        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }

        /// <summary>
        /// Rebuilds the process set and runs it on the main Dao only when the set holds at least
        /// one entry.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName)
        {
            CreateProcess(ProcessName, false);
            List<Process> ProcessList = new List<Process>(this.Process.Values);
            if (ProcessList.Count > 0)
                DataProcessEntry.ExecuteProcess(ProcessList, this.MainProvider.DataProvider.Dao);
        }

        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }

        /// <summary>
        /// Replaces Process with a new, empty dictionary; ProcessName, AllProcess and Pos are not
        /// read.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            Process = new Dictionary<string, Process>();
            Process.Clear();
        }

        /// <summary>
        /// Replaces ReverseProcess with a new, empty dictionary; the arguments are not read.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
        }



        /// <summary>
        /// Replaces Entries with a new, empty dictionary.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
        }

        /// <summary>
        /// Empties the item list of the given entry; vgNparc is not read.
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            Entry.EntryItems.Clear();
        }

        #endregion

        #region ComboGetMembers

        /// <summary>
        /// Finds the single lookup row whose key equals a combo's selected value and returns it; a
        /// null or empty Value, an unknown provider or any exception returns null.
        /// </summary>
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {
            try
            {
                if (Provider == GC_IDProvider && !String.IsNullOrEmpty(Value))
                {
                    try
                    {
                        // Limits the group lookup to GC_ID 2 or 3; a failure while building the
                        // filter is ignored and the search runs without it.
                        Provider.FiltroAtual = "(" + Provider.Dao.PoeColAspas("GC_ID") + " = " + Provider.Dao.ToSql("2", FieldType.LongInt) + 
                            " ) or " + Provider.Dao.PoeColAspas("GC_ID") + " = " + Provider.Dao.ToSql("3", FieldType.LongInt, true);
                    }
                    catch { }
                    Provider.FindRecord(new Dictionary<string, object>() { { "GC_ID", Value } });
                    return Provider.Item;
                }
                else if (Provider == ComboBox1Provider && !String.IsNullOrEmpty(Value))
                {
                    try
                    {
                        // Categories are limited to the group stored in this object's
                        // AliasVariables under GC_IDField; if the key is missing, the exception is
                        // caught and FiltroAtual keeps whatever it held before.
                        Provider.FiltroAtual = Provider.Dao.PoeColAspas("GC_ID") + " = " + Provider.Dao.ToSql(this.AliasVariables["GC_IDField"].ToString(), FieldType.LongInt, true);
                    }
                    catch { }
                    Provider.FindRecord(new Dictionary<string, object>() { { "CAT_ID", Value } });
                    return Provider.Item;
                }
                else if (Provider == CT_IDProvider && !String.IsNullOrEmpty(Value))
                {
                    try
                    {
                        // Accounts are limited to rows whose Status is true.
                        Provider.FiltroAtual = Provider.Dao.PoeColAspas("Status") + " = " + Provider.Dao.ToSql("1", FieldType.Bool, true);
                    }
                    catch { }
                    Provider.FindRecord(new Dictionary<string, object>() { { "CT_ID", Value } });
                    return Provider.Item;
                }
                else if (Provider == ComboBox5Provider && !String.IsNullOrEmpty(Value))
                {
                    // Members and account holders are searched by key with no extra filter.
                    Provider.FindRecord(new Dictionary<string, object>() { { "RolMembro", Value } });
                    return Provider.Item;
                }
                else if (Provider == CBCorrentistaProvider && !String.IsNullOrEmpty(Value))
                {
                    Provider.FindRecord(new Dictionary<string, object>() { { "COR_ID", Value } });
                    return Provider.Item;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Passes null ClientFields; the category branch then throws inside its try when reading
        /// GC_ID, so its group restriction is skipped.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
        }

        /// <summary>
        /// Loads up to 100 rows of a lookup into a combo and returns whether the query reported any
        /// record; the fill result is not used, NumberOfItems is not read, and an unknown provider
        /// or any exception returns false.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
        {
            try
            {
                int vgNumberOfRecords;
                DataTable TmpDataTable;
                bool Result;
                if (Provider == GC_IDProvider)
                {
                    // Each branch resets the provider, then applies the typed text as the filter,
                    // limited to the listed columns, only when AllowFilter is set; a null
                    // TextFilter then throws and the method returns false.
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "GC_ID,GC_NOME";
                    }
                    try
                    {
                        // Fixed base filter limiting the group combo to GC_ID 2 or 3, the same
                        // restriction GetComboItem applies.
                        Provider.StartFilter = "(" + Provider.Dao.PoeColAspas("GC_ID") + " = " + Provider.Dao.ToSql("2", FieldType.LongInt) + 
                            " ) or " + Provider.Dao.PoeColAspas("GC_ID") + " = " + Provider.Dao.ToSql("3", FieldType.LongInt, true);
                    }
                    catch { }

                    TmpDataTable = Provider.SelectItems(0, 100, out vgNumberOfRecords);
                    // The value column is GC_ID and the display text combines GC_ID and GC_NOME,
                    // matching GetItemText.
                    Result = Utility.FillComboBoxItems(ComboBox, 100, TmpDataTable, "GC_ID", " GC_ID#-GC_NOME", false);
                    return vgNumberOfRecords > 0;
                }

                else if (Provider == ComboBox1Provider)
                {
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "CAT_ID,CAT_NOME";
                    }
                    try
                    {
                        // Restricts categories to the group chosen on the client, read from
                        // ClientFields under GC_ID.
                        Provider.StartFilter = Provider.Dao.PoeColAspas("GC_ID") + " = " + Provider.Dao.ToSql(ClientFields["GC_ID"].ToString(), FieldType.LongInt, true);
                    }
                    catch { }

                    TmpDataTable = Provider.SelectItems(0, 100, out vgNumberOfRecords);
                    Result = Utility.FillComboBoxItems(ComboBox, 100, TmpDataTable, "CAT_ID", " CAT_ID#-CAT_NOME", false);
                    return vgNumberOfRecords > 0;
                }

                else if (Provider == CT_IDProvider)
                {
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "CT_NOME";
                    }
                    try
                    {
                        // Only accounts with Status true are listed.
                        Provider.StartFilter = Provider.Dao.PoeColAspas("Status") + " = " + Provider.Dao.ToSql("1", FieldType.Bool, true);
                    }
                    catch { }

                    TmpDataTable = Provider.SelectItems(0, 100, out vgNumberOfRecords);
                    Result = Utility.FillComboBoxItems(ComboBox, 100, TmpDataTable, "CT_ID", " CT_NOME", false);
                    return vgNumberOfRecords > 0;
                }

                else if (Provider == ComboBox5Provider)
                {
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "RolMembro,Nome";
                    }
                    try
                    {
                        // Members and account holders have no base filter and are ordered by
                        // RolMembro and COR_NOME respectively.
                        Provider.OrderBy = Provider.Dao.PoeColAspas("RolMembro");
                    }
                    catch { }

                    TmpDataTable = Provider.SelectItems(0, 100, out vgNumberOfRecords);
                    Result = Utility.FillComboBoxItems(ComboBox, 100, TmpDataTable, "RolMembro", " RolMembro#-Nome", false);
                    return vgNumberOfRecords > 0;
                }

                else if (Provider == CBCorrentistaProvider)
                {
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "COR_NOME";
                    }
                    try
                    {
                        Provider.OrderBy = Provider.Dao.PoeColAspas("COR_NOME");
                    }
                    catch { }

                    TmpDataTable = Provider.SelectItems(0, 100, out vgNumberOfRecords);
                    Result = Utility.FillComboBoxItems(ComboBox, 100, TmpDataTable, "COR_ID", " COR_NOME", false);
                    return vgNumberOfRecords > 0;
                }
            }
            catch { }

            return false;
        }

        #endregion ComboGetMembers

        /// <summary>
        /// Fills a combo from a fixed item list, at most 15 items, keeping only items whose text
        /// contains TextFilter case-insensitively when filtering is on; TextFilter pi matches PIX.
        /// NumberOfItems is not read.
        /// </summary>
        public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            if (AllowFilter && !String.IsNullOrEmpty(TextFilter))
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
            else
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
        }

        #region ServerValidation

        /// <summary>
        /// Checks that the group, category, date, account and value entries in this object's
        /// AliasVariables are not empty, adding one error per failed check, and passes only when
        /// ProviderItem has no errors at all, including any added before this call.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            bool ValidationResult = false;
            //GC_ID
            try
            {
                // A missing key throws and is caught as a failed check; ValidationResult is set
                // again before each test, so one failure does not carry into the next.
                ValidationResult = ServerValidation.CheckNotEmpty(this.AliasVariables["GC_IDField"]);
            }
            catch (Exception)
            {
                ValidationResult = false;
            }
            if (!ValidationResult)
            {
                // Error keys have the form ServerValidationError:control=label, for example
                // ServerValidationError:GC_ID=Label36.
                ProviderItem.Errors.Add("ServerValidationError:" + "GC_ID=Label36", "GC_ID não pode ser vazio!");
            }
            //CAT_ID
            try
            {
                ValidationResult = ServerValidation.CheckNotEmpty(this.AliasVariables["CAT_IDField"]);
            }
            catch (Exception)
            {
                ValidationResult = false;
            }
            if (!ValidationResult)
            {
                ProviderItem.Errors.Add("ServerValidationError:" + "ComboBox1=Label35", "CAT_ID não pode ser vazio!");
            }
            //LANC_DATA
            try
            {
                ValidationResult = ServerValidation.CheckNotEmpty(this.AliasVariables["LANC_DATAField"]);
            }
            catch (Exception)
            {
                ValidationResult = false;
            }
            if (!ValidationResult)
            {
                ProviderItem.Errors.Add("ServerValidationError:" + "DPData=Label37", "LANC_DATA não pode ser vazio!");
            }
            //CT_ID
            try
            {
                ValidationResult = ServerValidation.CheckNotEmpty(this.AliasVariables["CT_IDField"]);
            }
            catch (Exception)
            {
                ValidationResult = false;
            }
            if (!ValidationResult)
            {
                ProviderItem.Errors.Add("ServerValidationError:" + "CT_ID=Label33", "CT_ID não pode ser vazio!");
            }
            //LANC_VALOR
            try
            {
                ValidationResult = ServerValidation.CheckNotEmpty(this.AliasVariables["LANC_VALORField"]);
            }
            catch (Exception)
            {
                ValidationResult = false;
            }
            if (!ValidationResult)
            {
                ProviderItem.Errors.Add("ServerValidationError:" + "RadTextBox2=Label39", "LANC_VALOR não pode ser vazio!");
            }

            return ProviderItem.Errors.Count == 0;
        }

        #endregion
    }
}
