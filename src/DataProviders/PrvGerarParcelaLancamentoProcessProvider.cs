/*
 * Generates a series of installment rows in TB_LANCAMENTO from values passed in AliasVariables.
 * ExecutePreDefinedProcess reads every row of the parameter table through DataProvider. For each
 * row it rebinds the select parameters, positions AUX_TB_LANCAMENTO on its first record using the
 * same Dao (FillAuxiliarTables), and builds one Entry whose count comes from ParamQuantidade
 * (CreateEntries). It then inserts one row per installment from column values that
 * CreateEntriesItems rebuilds on each pass, with due dates from PegaData one month apart. The
 * Entries and AliasVariables fields are set during that run, so CreateEntriesItems and PegaData
 * only work after ExecutePreDefinedProcess has assigned them.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Collections.Generic;
using System.Data.SqlClient;
using COMPONENTS.Data;
using System.Web.Configuration;
using Telerik.Web.UI;
using System.Data.Common;

namespace PROJETO.DataProviders
{
	public class PrvGerarParcelaLancamentoProcessProvider : GeneralProvider
	{
        /// <summary>
        /// Provider for TB_LANCAMENTO, registered under the name AUX_TB_LANCAMENTO. CreateEntries
        /// and CreateEntriesItems look it up by that key in AllParentItems, and its Dao is only
        /// assigned in FillAuxiliarTables.
        /// </summary>
        public galvorix_TB_LANCAMENTODataProvider AUX_TB_LANCAMENTOProvider;
        /// <summary>
        /// Provider for the parameter table passed to the constructor; its rows drive the outer
        /// loop of ExecutePreDefinedProcess.
        /// </summary>
        public galvorix_TB_PARAMETRODataProvider DataProvider;

        /// <summary>
        /// Only builds the two providers and attaches no Dao, so ExecutePreDefinedProcess must
        /// receive a DAO map containing DataProvider.DataBaseName.
        /// </summary>
        public PrvGerarParcelaLancamentoProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
		{
			MainProvider = Provider;

			DataProvider = new galvorix_TB_PARAMETRODataProvider(MainProvider, TableName, DataBaseName, "PK_TB_PARAMETRO", "GerarParcelaLancamento");
			this.DataProvider.PageProvider = this;
			AUX_TB_LANCAMENTOProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider, "TB_LANCAMENTO", "galvorix", "", "AUX_TB_LANCAMENTO");
		}
        /// <summary>
        /// Returns null for every provider, so this class supplies no blank item.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }
        #region ExecutePreDefinedProcess
        public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos)
        {
            // The dictionary indexer throws KeyNotFoundException if no DAO is registered under
            // this database name, before any row is read.
            this.DataProvider.Dao = AllDaos[this.DataProvider.DataBaseName];

            this.AliasVariables = AliasVariables;

            Dictionary<string, GeneralDataProvider> AllParentItems = null;
            // Copies the caller's dictionary so the two providers added below do not leak back
            // into it; a null argument starts from an empty map instead.
            if (AllParentItemsFromParent != null)
            {
                AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
            }
            if (AllParentItems == null)
            {
                AllParentItems = new Dictionary<string, GeneralDataProvider>();
            }
            // Dictionary.Add throws ArgumentException if the caller already passed a provider
            // under either of these names.
            AllParentItems.Add(this.DataProvider.Name, this.DataProvider);
            AllParentItems.Add(this.AUX_TB_LANCAMENTOProvider.Name, this.AUX_TB_LANCAMENTOProvider);

            // Clears any filter and ordering so every parameter row is selected. If that fails,
            // the filter becomes 1 = 2, which matches no row, so the loop below does nothing.
            try
            {
                this.DataProvider.FiltroAtual = "";
                this.DataProvider.SelectCommand.OrderBy = "";
            }
            catch { this.DataProvider.FiltroAtual = "1 = 2"; }


            this.DataProvider.CreateParameters();

            List<GeneralDataProviderItem> ItemList = this.DataProvider.SelectAllItems(true);

            foreach (GeneralDataProviderItem Item in ItemList)
            {
                if (Item != null)
                {
                    // The current row becomes DataProvider.Item before the select parameters are
                    // rebuilt, so the parameters reflect this row.
                    this.DataProvider.Item = Item;

                    // Parameters are cleared first so each row gets a fresh set instead of adding
                    // to the previous row's. Date parameters carry the command's DateFormat; other
                    // types get an empty format.
                    this.DataProvider.SelectCommand.Parameters.Clear();
                    foreach (ParameterStruct Param in this.DataProvider.Parameters.Values)
                    {
                        string TypeFormat = "";
                        if (Param.Parameter is DateParameter)
                            TypeFormat = this.DataProvider.SelectCommand.DateFormat;

                        this.DataProvider.SelectCommand.AddParameter(Param.Name, Param.Parameter, TypeFormat,
                                this.DataProvider.Dao.PoeColAspas(Param.Name), Condition.None, false);
                    }

                    // FillAuxiliarTables must run before CreateEntries, which reads the auxiliary
                    // provider's Dao and its current Item.CodLan.
                    FillAuxiliarTables(AllParentItems);

                    CreateEntries(AllParentItems, AliasVariables);

                    // With NumberEntries = 3 the inner loop runs vgNparc = 1, 2, 3 and inserts
                    // three rows; a zero or negative count inserts none.
                    foreach (Entry Entry in Entries.Values)
                    {
                        for (int vgNparc = 1; vgNparc <= Entry.NumberEntries; vgNparc++)
                        {

                            CreateEntriesItems(Entry, AllParentItems, AliasVariables, vgNparc);

                            if (Entry.EntryItems != null && Entry.EntryItems.Count > 0)
                            {
                                // A copy of the list is handed over because CreateEntriesItems
                                // clears Entry.EntryItems at the start of the next installment.
                                DataProcessEntry.ExecuteInsertEntry(new List<EntryItem>(Entry.EntryItems),
                                        Entry.Provider.Dao);
                            }
                        }
                        // After the last insert, the auxiliary provider is repositioned on the row
                        // whose LANC_ID is the table's latest identity. This only happens when the
                        // last pass produced items.
                        if (Entry.EntryItems != null && Entry.EntryItems.Count > 0)
                        {
                            if (Entry.Provider.Name == "AUX_TB_LANCAMENTO")
                            {

								Entry.Provider.FindRecord("PK_TB_LANCAMENTO", false, Entry.Provider.Dao.GetIdentity(Entry.Provider.TableName, "LANC_ID"));

                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region FillAuxiliarTables
        /// <summary>
        /// Points AUX_TB_LANCAMENTO at the same Dao as the parameter provider and selects its first
        /// record, which CreateEntries then reads.
        /// </summary>
        public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
        {
            SetParametersValues(AUX_TB_LANCAMENTOProvider, AllParentItems);
            AUX_TB_LANCAMENTOProvider.Dao = this.DataProvider.Dao;
			AUX_TB_LANCAMENTOProvider.SelectItem(1, FormPositioningEnum.First, false);
        }
        /// <summary>
        /// Has an empty body, so no parameter values are set on the provider before it is selected.
        /// </summary>
        public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
        {
        }
        #endregion
        #region CreateEntries
        /// <summary>
        /// Rebuilds Entries with a single Lançamento entry for the quoted TB_LANCAMENTO table. Its
        /// count is ParamQuantidade converted to int (a stored "4" gives 4), and a missing key
        /// throws KeyNotFoundException.
        /// </summary>
        public void CreateEntries(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables)
        {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
            Entries.Add("Lançamento", new Entry("Lançamento", AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"),
                    Convert.ToInt32(Convert.ToInt32(AliasVariables["ParamQuantidade"])),
                    AllParentItems["AUX_TB_LANCAMENTO"].Item.CodLan,
                    AllParentItems["AUX_TB_LANCAMENTO"], 1, 0, true));
            #region AddCreateEntry
            #endregion
        }
        #endregion
        #region CreateEntriesItems
        /// <summary>
        /// Fills Entry.EntryItems with one quoted column and SQL-formatted value per TB_LANCAMENTO
        /// field for installment vgNparc. A title other than Lançamento leaves the list empty, so
        /// the caller inserts nothing for it.
        /// </summary>
        public void CreateEntriesItems(Entry Entry, Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, int vgNparc)
        {
            Entry.EntryItems.Clear();
            #region InitLoadNextKey
            object Value = "";
            #endregion
            switch (Entry.Title)
            {
                case "Lançamento":
                    Value = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AliasVariables["ParamDescrica"])).GetFormattedValue(""), FieldType.Text);
                    var LANC_DESCRICAO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DESCRICAO"), Value);
                    Entry.EntryItems.Add(LANC_DESCRICAO);
                    // Only this column depends on vgNparc: PegaData(vgNparc) gives the due date
                    // for the current installment.
                    Value = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new DateField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat, PegaData(vgNparc)).GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat), FieldType.DateTime);
                    var LANC_DATA = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DATA"), Value);
                    Entry.EntryItems.Add(LANC_DATA);
                    Value = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AliasVariables["ParamTipo"])).GetFormattedValue(""), FieldType.Text);
                    var LANC_TIPO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_TIPO"), Value);
                    Entry.EntryItems.Add(LANC_TIPO);
                    // The amount goes through FixValue<double> and DecimalField, and every
                    // installment row receives the same ParamValor.
                    Value = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new DecimalField("", Utility.FixValue<double>(AliasVariables["ParamValor"])).GetFormattedValue(""), FieldType.Numeric);
                    var LANC_VALOR = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_VALOR"), Value);
                    Entry.EntryItems.Add(LANC_VALOR);
                    // LANC_PAGO is always written as the literal "0" in the command's boolean
                    // format.
                    Value = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new BooleanField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat, "0").GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat), FieldType.Boolean);
                    var LANC_PAGO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_PAGO"), Value);
                    Entry.EntryItems.Add(LANC_PAGO);
                    // The inclusion timestamp is taken from EnvironmentVariable.ActualDateTime
                    // each time an installment is built.
                    Value = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new DateField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat), FieldType.DateTime);
                    var LANC_DATA_HORA_INCLUSAO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DATA_HORA_INCLUSAO"), Value);
                    Entry.EntryItems.Add(LANC_DATA_HORA_INCLUSAO);
                    // Identifier columns are read from the alias values as double and formatted
                    // through LongField as numbers.
                    Value = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamCorrentista"])).GetFormattedValue(""), FieldType.Number);
                    var COR_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("COR_ID"), Value);
                    Entry.EntryItems.Add(COR_ID);
                    Value = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamCategoria"])).GetFormattedValue(""), FieldType.Number);
                    var CAT_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CAT_ID"), Value);
                    Entry.EntryItems.Add(CAT_ID);
                    Value = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamConta"])).GetFormattedValue(""), FieldType.Number);
                    var CT_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CT_ID"), Value);
                    Entry.EntryItems.Add(CT_ID);
                    Value = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamCC"])).GetFormattedValue(""), FieldType.Number);
                    var CC_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CC_ID"), Value);
                    Entry.EntryItems.Add(CC_ID);
                    Value = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamRolMembro"])).GetFormattedValue(""), FieldType.Number);
                    var id_membro = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("id_membro"), Value);
                    Entry.EntryItems.Add(id_membro);
                    Value = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new BooleanField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat, Utility.FixValue<bool>(AliasVariables["ParamTipoOFertante"])).GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat), FieldType.Boolean);
                    var tipo_ofertante = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("tipo_ofertante"), Value);
                    Entry.EntryItems.Add(tipo_ofertante);
                    Value = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AliasVariables["ParamCatNome"])).GetFormattedValue(""), FieldType.Text);
                    var CAT_NOME = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CAT_NOME"), Value);
                    Entry.EntryItems.Add(CAT_NOME);
                    // Reference month and year come from
                    // EnvironmentVariable.galvorix.TB_MES_REFERENCIA, not from AliasVariables.
                    Value = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", EnvironmentVariable.galvorix.TB_MES_REFERENCIA.mesReferencia).GetFormattedValue(""), FieldType.Number);
                    var mesReferencia = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("mesReferencia"), Value);
                    Entry.EntryItems.Add(mesReferencia);
                    Value = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", EnvironmentVariable.galvorix.TB_MES_REFERENCIA.anoReferencia).GetFormattedValue(""), FieldType.Number);
                    var anoReferencia = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("anoReferencia"), Value);
                    Entry.EntryItems.Add(anoReferencia);
                    // GC_ID is filled from the alias key ParamCG_ID.
                    Value = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamCG_ID"])).GetFormattedValue(""), FieldType.Number);
                    var GC_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("GC_ID"), Value);
                    Entry.EntryItems.Add(GC_ID);
                    break;
                    #region AddCreateLancamento
                    #endregion
            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Adds parcela - 1 months to ParamDataPrimeiroVenc, always counting from the first date.
        /// Starting from 31 Jan, installment 2 gives the last day of February and installment 3
        /// gives 31 Mar, because AddMonths clamps to the month's last day. The cast throws
        /// InvalidCastException unless the stored value is a boxed DateTime.
        /// </summary>
        private DateTime PegaData(int parcela)
        {
            return ((DateTime)AliasVariables["ParamDataPrimeiroVenc"]).AddMonths(parcela - 1);
        }
        #endregion
    }
}
