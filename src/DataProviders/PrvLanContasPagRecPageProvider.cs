/*
 * Page provider for the form over TB_LANCAMENTO. It binds the main data provider plus one lookup
 * provider per combo, and answers the framework's per-provider questions mostly by comparing the
 * provider reference with each field. GetDataProviderItem chooses the row shape, GetItemText and
 * GetItemValue turn a row into a label and a stored key, GetComboItem finds one row by key,
 * FillCombo loads filtered rows into a Telerik combo, and Validate checks required fields.
 * ComboBox4's categories depend on the GC_ID chosen in ComboBox5. The process, reverse-process and
 * entry hooks only leave empty collections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using PROJETO.DataProviders;
using COMPONENTS;

namespace PROJETO.DataProviders
{
    public partial class PrvLanContasPagRecPageProvider : GeneralProvider
    {
        /// <summary>
        /// Auxiliary TB_CATEGORIA provider, matched in GetDataProviderItem by its name
        /// "AUX_TB_CATEGORIA" and loaded only by FillAuxiliarTables. Unlike the combo providers, it
        /// gets no PageProvider link and no parameter handler.
        /// </summary>
        public bradaTor_TB_CATEGORIADataProvider AUX_TB_CATEGORIAProvider;
        /// <summary>
        /// Source for ComboBox2 over TB_CENTRO_CUSTO: value CC_ID, text CC_NOME.
        /// </summary>
        public galvorix_TB_CENTRO_CUSTODataProvider ComboBox2Provider;
        /// <summary>
        /// Source for ComboBox5 over TB_GRUPO_CATEGORIA: value GC_ID, text "GC_ID-GC_NOME". The
        /// chosen GC_ID also narrows ComboBox4.
        /// </summary>
        public bradaTor_TB_GRUPO_CATEGORIADataProvider ComboBox5Provider;
        /// <summary>
        /// Source for ComboBox4. It is a TB_CATEGORIA provider separate from
        /// AUX_TB_CATEGORIAProvider, so filters and current row set on one leave the other alone.
        /// Value CAT_ID, text "CAT_ID-CAT_NOME".
        /// </summary>
        public bradaTor_TB_CATEGORIADataProvider ComboBox4Provider;
        /// <summary>
        /// Source for ComboBox3 over TB_CONTA: value CT_ID, text CT_NOME.
        /// </summary>
        public galvorix_TB_CONTADataProvider ComboBox3Provider;
        /// <summary>
        /// Source for CBCorrentista over TB_CORRENTISTA: value COR_ID, text COR_NOME, listed in
        /// COR_NOME order.
        /// </summary>
        public galvorix_TB_CORRENTISTADataProvider CBCorrentistaProvider;
        /// <summary>
        /// Source for ComboBox7 over membros: value RolMembro, text "RolMembro-Nome", listed in
        /// RolMembro order.
        /// </summary>
        public galvorix_membrosDataProvider ComboBox7Provider;

        /// <summary>
        /// MainProvider must be set first, because every provider built here receives it. The main
        /// provider reuses the table and database names already on MainProvider, with key
        /// PK_TB_LANCAMENTO. Each combo provider then gets a PageProvider link to this object and
        /// the shared creating-parameters handler.
        /// </summary>
        public PrvLanContasPagRecPageProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            MainProvider.DataProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_LANCAMENTO", "PrvLanContasPagRec");

            MainProvider.DataProvider.PageProvider = this;


            AUX_TB_CATEGORIAProvider = new bradaTor_TB_CATEGORIADataProvider(MainProvider, "TB_CATEGORIA", "bradaTor", "PK_TB_CATEGORIA", "AUX_TB_CATEGORIA");
            ComboBox2Provider = new galvorix_TB_CENTRO_CUSTODataProvider(MainProvider, "TB_CENTRO_CUSTO", "galvorix", "" , "PrvLanContasPagRec_ComboBox2ProviderAlias");
            ComboBox2Provider.PageProvider = this;
            // The same static GeneralDataProvider.GeneralCreatingParameters handler is attached to
            // each of the six combo providers.
            ComboBox2Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            ComboBox5Provider = new bradaTor_TB_GRUPO_CATEGORIADataProvider(MainProvider, "TB_GRUPO_CATEGORIA", "bradaTor", "" , "PrvLanContasPagRec_ComboBox5ProviderAlias");
            ComboBox5Provider.PageProvider = this;
            ComboBox5Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            ComboBox4Provider = new bradaTor_TB_CATEGORIADataProvider(MainProvider, "TB_CATEGORIA", "bradaTor", "" , "PrvLanContasPagRec_ComboBox4ProviderAlias");
            ComboBox4Provider.PageProvider = this;
            ComboBox4Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            ComboBox3Provider = new galvorix_TB_CONTADataProvider(MainProvider, "TB_CONTA", "galvorix", "" , "PrvLanContasPagRec_ComboBox3ProviderAlias");
            ComboBox3Provider.PageProvider = this;
            ComboBox3Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            CBCorrentistaProvider = new galvorix_TB_CORRENTISTADataProvider(MainProvider, "TB_CORRENTISTA", "galvorix", "" , "PrvLanContasPagRec_CBCorrentistaProviderAlias");
            CBCorrentistaProvider.PageProvider = this;
            CBCorrentistaProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            ComboBox7Provider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "" , "PrvLanContasPagRec_ComboBox7ProviderAlias");
            ComboBox7Provider.PageProvider = this;
            ComboBox7Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
        }

        /// <summary>
        /// Supplies a new empty item that fixes which columns a provider's rows carry. The main
        /// provider gets the full TB_LANCAMENTO item, and each combo gets only the two columns that
        /// GetItemText and GetItemValue read. Any other provider gets its current Item back, not a
        /// new one.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_TB_LANCAMENTOItem(MainProvider.DatabaseName);
            }
            else if (Provider.Name == "AUX_TB_CATEGORIA")
            {
                // This branch matches by Name, the alias given to AUX_TB_CATEGORIAProvider in the
                // constructor, while the other branches compare references.
                return new bradaTor_TB_CATEGORIAItem("bradaTorSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            }
            else if (Provider == ComboBox2Provider)
            {
                return new galvorix_TB_CENTRO_CUSTOItem(Provider.DataBaseName, new string[] { "CC_NOME", "CC_ID" });
            }
            else if (Provider == ComboBox5Provider)
            {
                return new bradaTor_TB_GRUPO_CATEGORIAItem(Provider.DataBaseName, new string[] { "GC_ID", "GC_NOME" });
            }
            else if (Provider == ComboBox4Provider)
            {
                return new bradaTor_TB_CATEGORIAItem(Provider.DataBaseName, new string[] { "CAT_ID", "CAT_NOME" });
            }
            else if (Provider == ComboBox3Provider)
            {
                return new galvorix_TB_CONTAItem(Provider.DataBaseName, new string[] { "CT_NOME", "CT_ID" });
            }
            else if (Provider == CBCorrentistaProvider)
            {
                return new galvorix_TB_CORRENTISTAItem(Provider.DataBaseName, new string[] { "COR_NOME", "COR_ID" });
            }
            else if (Provider == ComboBox7Provider)
            {
                return new galvorix_membrosItem(Provider.DataBaseName, new string[] { "RolMembro", "Nome" });
            }
            else
            {
                return Provider.Item;
            }
        }

        /// <summary>
        /// Builds the display label of one combo row. Single-column combos return the name.
        /// Two-column combos join key and name with a hyphen, so GC_ID 3 and GC_NOME "Food" give
        /// "3-Food". A null required column, or a provider that is not a combo, falls through to an
        /// empty string.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {

            if (Provider == ComboBox2Provider)
            {
                if (Item["CC_NOME"].GetValue() != null)
                {
                    // Single-column combos show the name alone, without the key.
                    return Item["CC_NOME"].GetValue().ToString() ?? "";
                }
            }
            else if (Provider == ComboBox5Provider)
            {
                // Both parts are required; if either is null the branch falls through to "" rather
                // than producing a half label such as "3-".
                if (Item["GC_ID"].GetValue() != null && Item["GC_NOME"].GetValue() != null)
                {
                    return Item["GC_ID"].GetValue().ToString() + "-" + Item["GC_NOME"].GetValue().ToString();
                }
            }
            else if (Provider == ComboBox4Provider)
            {
                if (Item["CAT_ID"].GetValue() != null && Item["CAT_NOME"].GetValue() != null)
                {
                    return Item["CAT_ID"].GetValue().ToString() + "-" + Item["CAT_NOME"].GetValue().ToString();
                }
            }
            else if (Provider == ComboBox3Provider)
            {
                if (Item["CT_NOME"].GetValue() != null)
                {
                    return Item["CT_NOME"].GetValue().ToString() ?? "";
                }
            }
            else if (Provider == CBCorrentistaProvider)
            {
                if (Item["COR_NOME"].GetValue() != null)
                {
                    return Item["COR_NOME"].GetValue().ToString() ?? "";
                }
            }
            else if (Provider == ComboBox7Provider)
            {
                if (Item["RolMembro"].GetValue() != null && Item["Nome"].GetValue() != null)
                {
                    return Item["RolMembro"].GetValue().ToString() + "-" + Item["Nome"].GetValue().ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the stored key of a combo row as the raw field value: CC_ID, GC_ID, CAT_ID,
        /// CT_ID, COR_ID or RolMembro, depending on the provider.
        /// </summary>
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {

            if (Provider == ComboBox2Provider)
            {
                if (Item["CC_ID"].GetValue() != null)
                {
                    return Item["CC_ID"].GetValue();
                }
                else
                {
                    // A null key becomes an empty string for a known combo, which differs from the
                    // null returned for providers that are not combos.
                    return "";
                }
            }
            else if (Provider == ComboBox5Provider)
            {
                if (Item["GC_ID"].GetValue() != null)
                {
                    return Item["GC_ID"].GetValue();
                }
                else
                {
                    return "";
                }
            }
            else if (Provider == ComboBox4Provider)
            {
                if (Item["CAT_ID"].GetValue() != null)
                {
                    return Item["CAT_ID"].GetValue();
                }
                else
                {
                    return "";
                }
            }
            else if (Provider == ComboBox3Provider)
            {
                if (Item["CT_ID"].GetValue() != null)
                {
                    return Item["CT_ID"].GetValue();
                }
                else
                {
                    return "";
                }
            }
            else if (Provider == CBCorrentistaProvider)
            {
                if (Item["COR_ID"].GetValue() != null)
                {
                    return Item["COR_ID"].GetValue();
                }
                else
                {
                    return "";
                }
            }
            else if (Provider == ComboBox7Provider)
            {
                // ComboBox7 stores RolMembro, the same column that leads its display label.
                if (Item["RolMembro"].GetValue() != null)
                {
                    return Item["RolMembro"].GetValue();
                }
                else
                {
                    return "";
                }
            }
            // Reached only for providers that are none of the six combos.
            return null;
        }

        /// <summary>
        /// Parameters are copied from MainProvider into the auxiliary provider before SelectItem,
        /// so the select runs with the page's current parameter values, positioned with
        /// FormPositioningEnum.First.
        /// </summary>
        public override void FillAuxiliarTables()
        {
            MainProvider.SetParametersValues(AUX_TB_CATEGORIAProvider);
            AUX_TB_CATEGORIAProvider.SelectItem(1, FormPositioningEnum.First, true);
            
        }
        
        public override int GetMaxProcessLanc()
        {
            return 2;
        }
        
        /// <summary>
        /// Repositions the main provider through PK_TB_LANCAMENTO on the row whose key is the
        /// identity the DAO reports for LANC_ID in the main table.
        /// </summary>
        public override void GetTableIdentity()
        {
            MainProvider.DataProvider.FindRecord("PK_TB_LANCAMENTO", false, new[] {MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "LANC_ID")});
        }

        public override string CreateProcessBeforeInsert(string FieldName)
        {
            return "";
        }

        /// <summary>
        /// Entry point for the framework; delegates with an empty process name and AllProcess set
        /// to true.
        /// </summary>
        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }

        /// <summary>
        /// The three-argument CreateProcess leaves Process as an empty map, so the Count guard
        /// skips DataProcessEntry.ExecuteProcess here.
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
        /// Process ends as a new empty map for any name, flag or position.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {

            Process = new Dictionary<string, Process>();
            Process.Clear();

        }


        /// <summary>
        /// ReverseProcess ends as a new empty map, whatever the position or situation.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();

        }
        /// <summary>
        /// Entries ends as a new empty map, so no entries are produced for this page.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {

            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
        }

        /// <summary>
        /// Empties the item list of the given entry; Entry must not be null.
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {


            Entry.EntryItems.Clear();

        }

        /// <summary>
        /// Looks up the row whose key column equals Value in the matching combo provider and
        /// returns that provider's Item after FindRecord. A null or empty Value, an unknown
        /// provider, or any exception gives null.
        /// </summary>
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {
            try
            {
                if (Provider == ComboBox2Provider)
                {
                    if (!string.IsNullOrEmpty(Value))
                    {
                        var loc_orign_fldvalue = Value;
                        Provider.FindRecord(new Dictionary<string, object> { { "CC_ID", loc_orign_fldvalue } });
                        // Item is read after FindRecord, so it reflects the row located by the
                        // key.
                        return Provider.Item;
                    }
                }
                if (Provider == ComboBox5Provider)
                {
                    if (!string.IsNullOrEmpty(Value))
                    {
                        var loc_orign_fldvalue = Value;
                        Provider.FindRecord(new Dictionary<string, object> { { "GC_ID", loc_orign_fldvalue } });
                        return Provider.Item;
                    }
                }
                if (Provider == ComboBox4Provider)
                {
                    if (!string.IsNullOrEmpty(Value))
                    {
                        try
                        {
                            // Before the lookup, narrows ComboBox4 to the group held in the
                            // GC_IDField alias, turned into a Double SQL literal. If the alias is
                            // missing, the catch skips this and the lookup keeps whatever filter
                            // the provider already had.
                            Provider.FiltroAtual = Provider.Dao.PoeColAspas("GC_ID") + " = " + Provider.Dao.ToSql(AliasVariables["GC_IDField"].ToString(), COMPONENTS.Data.FieldType.Double, true);
                        }
                        catch
                        {
                        }
                        var loc_orign_fldvalue = Value;
                        Provider.FindRecord(new Dictionary<string, object> { { "CAT_ID", loc_orign_fldvalue } });
                        return Provider.Item;
                    }
                }
                if (Provider == ComboBox3Provider)
                {
                    if (!string.IsNullOrEmpty(Value))
                    {
                        var loc_orign_fldvalue = Value;
                        Provider.FindRecord(new Dictionary<string, object> { { "CT_ID", loc_orign_fldvalue } });
                        return Provider.Item;
                    }
                }
                if (Provider == CBCorrentistaProvider)
                {
                    if (!string.IsNullOrEmpty(Value))
                    {
                        var loc_orign_fldvalue = Value;
                        Provider.FindRecord(new Dictionary<string, object> { { "COR_ID", loc_orign_fldvalue } });
                        return Provider.Item;
                    }
                }
                if (Provider == ComboBox7Provider)
                {
                    if (!string.IsNullOrEmpty(Value))
                    {
                        var loc_orign_fldvalue = Value;
                        Provider.FindRecord(new Dictionary<string, object> { { "RolMembro", loc_orign_fldvalue } });
                        return Provider.Item;
                    }
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Overload without client fields. Because ClientFields is then null, ComboBox4's
        /// group-filter step throws inside its own try and is skipped.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter,
            bool AllowFilter)
        {
            return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
        }

        /// <summary>
        /// Loads rows of the matching combo provider into the Telerik combo. Each branch resets the
        /// provider's parameters and, if filtering is allowed, sets the typed text as the filter
        /// over the label columns. It then applies any branch-specific filter or ordering and hands
        /// key and display columns to Utility.FillComboBoxItems.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter,
            bool AllowFilter, Dictionary<string, object> ClientFields)
        {
            try
            {
                int RecordCount;
                DataTable Rs;
                if (Provider == ComboBox2Provider)
                {
                    ComboBox2Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        // TrimEnd with an empty char array strips trailing white space only.
                        ComboBox2Provider.FiltroAtual = TextFilter.TrimEnd(new char[] {});
                        ComboBox2Provider.FilterFields = "CC_NOME";
                    }
                    var loc_resu = ComboBox2Provider.SelectItems(0, 100, out RecordCount);
                    Rs = loc_resu;
                    var blnFillCombo = Utility.FillComboBoxItems(ComboBox, 100, Rs, "CC_ID", " CC_NOME", false);
                    // The result reflects RecordCount from SelectItems, not the value
                    // FillComboBoxItems returned.
                    return RecordCount > 0;
                }
                else if (Provider == ComboBox5Provider)
                {
                    ComboBox5Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        ComboBox5Provider.FiltroAtual = TextFilter.TrimEnd(new char[] {});
                        // FilterFields lists both columns that make up the "GC_ID-GC_NOME" label.
                        ComboBox5Provider.FilterFields = "GC_ID,GC_NOME";
                    }
                    var loc_resu = ComboBox5Provider.SelectItems(0, 100, out RecordCount);
                    Rs = loc_resu;
                    var blnFillCombo = Utility.FillComboBoxItems(ComboBox, 100, Rs, "GC_ID", " GC_ID#-GC_NOME", false);
                    return RecordCount > 0;
                }
                else if (Provider == ComboBox4Provider)
                {
                    ComboBox4Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        ComboBox4Provider.FiltroAtual = TextFilter.TrimEnd(new char[] {});
                        ComboBox4Provider.FilterFields = "CAT_ID,CAT_NOME";
                    }
                    try
                    {
                        // StartFilter limits categories to the group currently chosen in ComboBox5
                        // on the client. For example, ClientFields["ComboBox5"] = "7" gives the
                        // quoted GC_ID column compared with the SQL form of 7. A missing key or
                        // null map skips this step.
                        ComboBox4Provider.StartFilter = ComboBox4Provider.Dao.PoeColAspas("GC_ID") + " = " + ComboBox4Provider.Dao.ToSql(ClientFields["ComboBox5"].ToString(), COMPONENTS.Data.FieldType.Double, true);
                    }
                    catch
                    {
                    }
                    var loc_resu = ComboBox4Provider.SelectItems(0, 100, out RecordCount);
                    Rs = loc_resu;
                    var blnFillCombo = Utility.FillComboBoxItems(ComboBox, 100, Rs, "CAT_ID", " CAT_ID#-CAT_NOME", false);
                    return RecordCount > 0;
                }
                else if (Provider == ComboBox3Provider)
                {
                    ComboBox3Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        ComboBox3Provider.FiltroAtual = TextFilter.TrimEnd(new char[] {});
                        ComboBox3Provider.FilterFields = "CT_NOME";
                    }
                    var loc_resu = ComboBox3Provider.SelectItems(0, 100, out RecordCount);
                    Rs = loc_resu;
                    var blnFillCombo = Utility.FillComboBoxItems(ComboBox, 100, Rs, "CT_ID", " CT_NOME", false);
                    return RecordCount > 0;
                }
                else if (Provider == CBCorrentistaProvider)
                {
                    CBCorrentistaProvider.ResetParameters();
                    if (AllowFilter)
                    {
                        CBCorrentistaProvider.FiltroAtual = TextFilter.TrimEnd(new char[] {});
                        CBCorrentistaProvider.FilterFields = "COR_NOME";
                    }
                    try
                    {
                        // Sorts by name; if quoting throws, the catch leaves the ordering unset.
                        CBCorrentistaProvider.OrderBy = CBCorrentistaProvider.Dao.PoeColAspas("COR_NOME");
                    }
                    catch
                    {
                    }
                    var loc_resu = CBCorrentistaProvider.SelectItems(0, 100, out RecordCount);
                    Rs = loc_resu;
                    var blnFillCombo = Utility.FillComboBoxItems(ComboBox, 100, Rs, "COR_ID", " COR_NOME", false);
                    return RecordCount > 0;
                }
                else if (Provider == ComboBox7Provider)
                {
                    ComboBox7Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        ComboBox7Provider.FiltroAtual = TextFilter.TrimEnd(new char[] {});
                        ComboBox7Provider.FilterFields = "RolMembro,Nome";
                    }
                    try
                    {
                        // Sorts by RolMembro, the value column; a failure here is ignored the same
                        // way.
                        ComboBox7Provider.OrderBy = ComboBox7Provider.Dao.PoeColAspas("RolMembro");
                    }
                    catch
                    {
                    }
                    var loc_resu = ComboBox7Provider.SelectItems(0, 100, out RecordCount);
                    Rs = loc_resu;
                    var blnFillCombo = Utility.FillComboBoxItems(ComboBox, 100, Rs, "RolMembro", " RolMembro#-Nome", false);
                    return RecordCount > 0;
                }
            }
            catch
            {
            }
            // Reached for an unknown provider, or after any exception in a branch, including from
            // SelectItems or FillComboBoxItems.
            return false;
        }

        /// <summary>
        /// Fills a combo from a fixed item list such as ComboBox1Items instead of a database
        /// provider.
        /// </summary>
        public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter,
            bool AllowFilter)
        {
            if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
            {
                // ToLower on both sides makes the match case-insensitive under the current
                // culture; for example, typed "AB" keeps an item whose Text is "Cabo".
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
            }
            else
            {
                // Without filter text, the whole list is passed on.
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
            }
        }
        /// <summary>
        /// Checks six required values read from AliasVariables (LANC_DATA, CC_ID, CT_ID, CAT_ID,
        /// GC_ID, LANC_VALOR) and adds one error per empty value to ProviderItem. Every check runs,
        /// so all failures are reported together.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            var blnValidation = false;

            try
            {

                // Valida Textbox/data DatePicker1 - LANC_DATA
                blnValidation = ServerValidation.CheckNotEmpty(AliasVariables["LANC_DATAField"]);
            }
            catch (Exception)
            {
                // A missing alias key, or an exception from CheckNotEmpty, counts as an empty
                // field.
                blnValidation = false;
            }
            // blnValidation is overwritten by each check, so every if looks only at the check just
            // above it.
            if (!blnValidation)
            {
                // Error keys pair the ServerValidationError: prefix with the control name, one per
                // control.
                ProviderItem.Errors.Add("ServerValidationError:DatePicker1", "LANC_DATA não pode ser vazio!");
            }

            try
            {

                // Valida Combo ComboBox2 - CC_ID
                blnValidation = ServerValidation.CheckNotEmpty(AliasVariables["CC_IDField"]);
            }
            catch (Exception)
            {
                blnValidation = false;
            }
            if (!blnValidation)
            {
                ProviderItem.Errors.Add("ServerValidationError:ComboBox2", "CC_ID não pode ser vazio!");
            }

            try
            {

                // Valida Combo ComboBox3 - CT_ID
                blnValidation = ServerValidation.CheckNotEmpty(AliasVariables["CT_IDField"]);
            }
            catch (Exception)
            {
                blnValidation = false;
            }
            if (!blnValidation)
            {
                ProviderItem.Errors.Add("ServerValidationError:ComboBox3", "CT_ID não pode ser vazio!");
            }

            try
            {

                // Valida Combo ComboBox4 - CAT_ID
                blnValidation = ServerValidation.CheckNotEmpty(AliasVariables["CAT_IDField"]);
            }
            catch (Exception)
            {
                blnValidation = false;
            }
            if (!blnValidation)
            {
                ProviderItem.Errors.Add("ServerValidationError:ComboBox4", "CAT_ID não pode ser vazio!");
            }

            try
            {

                // Valida Combo ComboBox5 - GC_ID
                blnValidation = ServerValidation.CheckNotEmpty(AliasVariables["GC_IDField"]);
            }
            catch (Exception)
            {
                blnValidation = false;
            }
            if (!blnValidation)
            {
                ProviderItem.Errors.Add("ServerValidationError:ComboBox5", "GC_ID não pode ser vazio!");
            }

            try
            {

                // Valida Textbox/moeda RadTextBox3 - LANC_VALOR
                blnValidation = ServerValidation.CheckNotEmpty(AliasVariables["LANC_VALORField"]);
            }
            catch (Exception)
            {
                blnValidation = false;
            }
            if (!blnValidation)
            {
                ProviderItem.Errors.Add("ServerValidationError:RadTextBox3", "LANC_VALOR não pode ser vazio!");
            }

            // True only if the item has no errors at all, including any added before this call.
            return ProviderItem.Errors.Count == 0;
        }
    }

}
