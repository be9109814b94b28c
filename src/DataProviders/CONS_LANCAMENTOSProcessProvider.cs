/*
 * Reads the rows of a monthly contribution view, filtered by the ParamMes and ParamAno alias
 * variables, and for each row inserts TB_LANCAMENTO rows for two kinds of entry. Their values come
 * from fixed texts, the current date and time, parameter values and the row's repasse columns.
 * ExecutePreDefinedProcess drives the run: it binds the DAO and sets the filter, then for each row
 * rebuilds the select parameters, positions the auxiliary TB_LANCAMENTO provider with
 * FillAuxiliarTables, rebuilds Entries with CreateEntries, and fills each entry's column list with
 * CreateEntriesItems before handing it to DataProcessEntry. Both providers share one DAO and are
 * reached through the AllParentItems dictionary by name, so the string keys used in the entry
 * builders must match the provider names. The inherited Entries field is replaced for every source
 * row.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;
using System.Data;

namespace PROJETO.DataProviders
{
    /// <summary>
    /// ExecutePreDefinedProcess assigns the DAOs that both providers use, so it is the entry point;
    /// FillAuxiliarTables and the entry builders rely on the state it sets up.
    /// </summary>
    public class CONS_LANCAMENTOSProcessProvider : GeneralProvider
    {
        /// <summary>
        /// Provider of the TB_LANCAMENTO table, looked up under the key AUX_TB_LANCAMENTO for
        /// quoting, date and boolean formats and as the insert target; its Dao is copied from
        /// DataProvider in FillAuxiliarTables.
        /// </summary>
        public galvorix_TB_LANCAMENTODataProvider AUX_TB_LANCAMENTOProvider;
        /// <summary>
        /// Source provider whose selected rows drive the inserts; CreateEntriesItems reads
        /// repasseNacioal and repasseAM from its current Item through the ContribuicaoMinisterial
        /// key.
        /// </summary>
        public galvorix_VV_SOMA_RECEITAOPERACIONALDataProvider DataProvider;

        /// <summary>
        /// Wires the source provider to the caller's table and database and, through PageProvider,
        /// back to this object. The auxiliary provider is always pinned to TB_LANCAMENTO in
        /// galvorix, whatever TableName and DataBaseName hold.
        /// </summary>
        public CONS_LANCAMENTOSProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName) 
        {
            this.MainProvider = Provider;
            this.DataProvider = new galvorix_VV_SOMA_RECEITAOPERACIONALDataProvider(this.MainProvider, TableName, DataBaseName, "", "ContribuicaoMinisterial");
            this.DataProvider.PageProvider = this;
            this.AUX_TB_LANCAMENTOProvider = new galvorix_TB_LANCAMENTODataProvider(this.MainProvider, "TB_LANCAMENTO", "galvorix", "", "AUX_TB_LANCAMENTO");
        }

        /// <summary>
        /// Returns null for any provider passed in.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }

        /// <summary>
        /// AllDaos must hold a DAO keyed by DataProvider.DataBaseName, or the first line throws
        /// KeyNotFoundException. If ParamMes or ParamAno is missing, or its conversion throws, the
        /// catch installs a filter that matches nothing, so no rows are read and nothing is
        /// inserted. The result is rows written to the database, not a return value.
        /// </summary>
        public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos)
        {
            this.DataProvider.Dao = AllDaos[this.DataProvider.DataBaseName];
            this.AliasVariables = AliasVariables;
            // The caller's dictionary is copied so the two Add calls below leave it unchanged; a
            // null argument gets a new empty dictionary instead. Add throws if the caller already
            // supplied an entry under either provider's name.
            Dictionary<string,GeneralDataProvider> AllParentItems = null;
            if (AllParentItemsFromParent != null)
            {
                AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
            }
            if (AllParentItems == null) { AllParentItems = new Dictionary<string, GeneralDataProvider>(); }

            // Registering both providers by Name is what lets CreateEntries and CreateEntriesItems
            // find them through the AUX_TB_LANCAMENTO and ContribuicaoMinisterial keys.
            AllParentItems.Add(this.DataProvider.Name, this.DataProvider);
            AllParentItems.Add(AUX_TB_LANCAMENTOProvider.Name, AUX_TB_LANCAMENTOProvider);
            try
            {
                // Builds the WHERE text from quoted column names and integer SQL literals. With
                // ParamMes 3 the first clause becomes (mesReferencia = 3 ), quoted as PoeColAspas
                // does it, followed by and plus the same comparison for anoReferencia. The sort
                // order is cleared so no ORDER BY is applied.
                this.DataProvider.FiltroAtual = "(" + this.DataProvider.Dao.PoeColAspas("mesReferencia") + " = " + this.DataProvider.Dao.ToSql(AliasVariables["ParamMes"].ToString(), FieldType.IntegerField) + " ) and " + this.DataProvider.Dao.PoeColAspas("anoReferencia") + " = " + this.DataProvider.Dao.ToSql(AliasVariables["ParamAno"].ToString(), FieldType.IntegerField);
                this.DataProvider.SelectCommand.OrderBy = "";
            }
            catch
            {
                // This condition is never true, so SelectAllItems still runs but returns no rows;
                // the loop body, and its own reads of ParamMes and ParamAno, is then never
                // reached.
                this.DataProvider.FiltroAtual = "1 = 2";
            }
            // Runs once, after the filter is set; the per-row loop below copies these Parameters
            // into SelectCommand.
            this.DataProvider.CreateParameters();
            List<GeneralDataProviderItem> Itens = this.DataProvider.SelectAllItems(true);
            foreach (GeneralDataProviderItem Item in Itens)
            {
                if (Item != null)
                {
                    // Making the row current is what lets CreateEntriesItems read its repasse
                    // values, since AllParentItems holds this same provider object.
                    this.DataProvider.Item = Item;
                    // The select parameters are cleared and rebuilt from DataProvider.Parameters
                    // for each row. Only date parameters get the command's date format; all others
                    // get an empty format, and each is bound to its quoted column name.
                    this.DataProvider.SelectCommand.Parameters.Clear();
                    foreach (ParameterStruct Parm in this.DataProvider.Parameters.Values)
                    {
                        String DTFormat = "";
                        if (Parm.Parameter is DateParameter) { DTFormat = this.DataProvider.SelectCommand.DateFormat; }
                        this.DataProvider.SelectCommand.AddParameter(Parm.Name, Parm.Parameter, DTFormat, this.DataProvider.Dao.PoeColAspas(Parm.Name));
                    }
                    // The order matters: FillAuxiliarTables positions the auxiliary provider
                    // first, because CreateEntries reads its Item.CodLan.
                    this.FillAuxiliarTables(AllParentItems);
                    this.CreateEntries(AllParentItems, AliasVariables);
                    // Each entry is inserted NumberEntries times, and its column list is rebuilt
                    // on each pass, with vgNparc starting at 1. A pass whose list comes back empty
                    // inserts nothing.
                    foreach (Entry Entry in this.Entries.Values)
                    {
                        for (int vgNparc = 1; vgNparc <= Entry.NumberEntries; vgNparc++)
                        {
                            this.CreateEntriesItems(Entry, AllParentItems, AliasVariables, vgNparc);
                            if (Entry.EntryItems != null && Entry.EntryItems.Count > 0)
                            {
                                // A copy is passed, so the list handed to the insert is not the
                                // one CreateEntriesItems clears on the next pass.
                                DataProcessEntry.ExecuteInsertEntry(new List<EntryItem>(Entry.EntryItems), Entry.Provider.Dao);
                            }
                        }
                        //Pega a chave do que acabou de inserir
                        if (Entry.EntryItems != null && Entry.EntryItems.Count > 0)
                        {
                            // Runs once per entry after all its passes, only when the last pass
                            // produced columns and only for the auxiliary provider. It moves that
                            // provider to the row whose LANC_ID the DAO reports as the latest
                            // identity for its table, found through the PK_TB_LANCAMENTO key.
                            if (Entry.Provider.Name == "AUX_TB_LANCAMENTO")
                            {
                                Entry.Provider.FindRecord("PK_TB_LANCAMENTO", false, new string[] { Entry.Provider.Dao.GetIdentity(Entry.Provider.TableName, "LANC_ID") });
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Binds the auxiliary provider to the source provider's DAO, then selects its first
        /// record. That record becomes the Item that CreateEntries reads CodLan from.
        /// </summary>
        public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
        {
            this.SetParametersValues(this.AUX_TB_LANCAMENTOProvider, AllParentItems);
            this.AUX_TB_LANCAMENTOProvider.Dao = this.DataProvider.Dao;
            // The First position makes the first returned record current.
            this.AUX_TB_LANCAMENTOProvider.SelectItem(1, FormPositioningEnum.First, false);
        }

        public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
        {
        }

        /// <summary>
        /// Rebuilds the inherited Entries dictionary with exactly two entries, each keyed and
        /// titled by a string that CreateEntriesItems switches on, and both targeting the auxiliary
        /// provider and its quoted TB_LANCAMENTO table. They differ only in title and in the 248 or
        /// 249 passed to Entry. The lookups throw KeyNotFoundException unless AllParentItems
        /// contains AUX_TB_LANCAMENTO.
        /// </summary>
        public void CreateEntries(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables)
        {
            this.Entries = new Dictionary<string, Entry>();
            this.Entries.Clear();
            this.Entries.Add("ContribuicaoBRIRIVIKNacional_Lançamento", new Entry("ContribuicaoBRIRIVIKNacional_Lançamento",AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"),Convert.ToInt32(Convert.ToInt32(1)), AllParentItems["AUX_TB_LANCAMENTO"].Item.CodLan, AllParentItems["AUX_TB_LANCAMENTO"], 1, 248, true));
            this.Entries.Add("ContribuicaoBRADATOR_Lançamento", new Entry("ContribuicaoBRADATOR_Lançamento",AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"),Convert.ToInt32(Convert.ToInt32(1)), AllParentItems["AUX_TB_LANCAMENTO"].Item.CodLan, AllParentItems["AUX_TB_LANCAMENTO"], 1, 249, true));
        }

        /// <summary>
        /// Clears the entry's column list and refills it with one EntryItem per TB_LANCAMENTO
        /// column, choosing the set by Entry.Title. A title with no case leaves the list empty,
        /// which ExecutePreDefinedProcess treats as nothing to insert. Each value is wrapped in a
        /// typed field, formatted, and passed through the auxiliary DAO's ToSql for that field
        /// type, so vlData always holds SQL-ready text.
        /// </summary>
        public void CreateEntriesItems(Entry Entry, Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, int vgNparc)
        {
            Entry.EntryItems.Clear();
            object vlData = "";
            switch (Entry.Title)
            {
                // Both cases write the same fifteen columns in the same order. They differ only in
                // LANC_DESCRICAO, the repasse column that feeds LANC_VALOR, CAT_NOME, and GC_ID.
                case "ContribuicaoBRIRIVIKNacional_Lançamento":
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("","BRIRIVIK NACIONAL 4,5%").GetFormattedValue(""), FieldType.TextField);
                    EntryItem ContribuicaoBRIRIVIKNacional_LançamentoLANC_DESCRICAO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DESCRICAO"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRIRIVIKNacional_LançamentoLANC_DESCRICAO);
                    // LANC_DATA takes the current date and, further down, LANC_DATA_HORA_INCLUSAO
                    // takes the current date and time. Both are formatted with the auxiliary
                    // command's DateFormat, so the text matches what its DAO expects.
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new DateField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat, EnvironmentVariable.ActualDate).GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat), FieldType.DateField);
                    EntryItem ContribuicaoBRIRIVIKNacional_LançamentoLANC_DATA = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DATA"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRIRIVIKNacional_LançamentoLANC_DATA);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("","Despesa").GetFormattedValue(""), FieldType.TextField);
                    EntryItem ContribuicaoBRIRIVIKNacional_LançamentoLANC_TIPO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_TIPO"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRIRIVIKNacional_LançamentoLANC_TIPO);
                    // The amount comes from repasseNacioal on the source row made current in
                    // ExecutePreDefinedProcess, converted to double by Utility.FixValue before
                    // decimal formatting.
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new DecimalField("", Utility.FixValue<double>(AllParentItems["ContribuicaoMinisterial"].Item["repasseNacioal"].GetValue())).GetFormattedValue(""), FieldType.DecimalField);
                    EntryItem ContribuicaoBRIRIVIKNacional_LançamentoLANC_VALOR = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_VALOR"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRIRIVIKNacional_LançamentoLANC_VALOR);
                    // Booleans use the command's BoolFormat: LANC_PAGO is built from 1 here and
                    // tipo_ofertante from 0 below.
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new BooleanField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat,"1").GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat), FieldType.BoolField);
                    EntryItem ContribuicaoBRIRIVIKNacional_LançamentoLANC_PAGO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_PAGO"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRIRIVIKNacional_LançamentoLANC_PAGO);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new DateField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat), FieldType.DateField);
                    EntryItem ContribuicaoBRIRIVIKNacional_LançamentoLANC_DATA_HORA_INCLUSAO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DATA_HORA_INCLUSAO"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRIRIVIKNacional_LançamentoLANC_DATA_HORA_INCLUSAO);
                    // CAT_ID is the constant 1 in both cases.
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", "1").GetFormattedValue(""), FieldType.LongField);
                    EntryItem ContribuicaoBRIRIVIKNacional_LançamentoCAT_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CAT_ID"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRIRIVIKNacional_LançamentoCAT_ID);
                    // CT_ID and CC_ID come from the galvorix TB_PARAMETRO values exposed by
                    // EnvironmentVariable, not from the source row.
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", EnvironmentVariable.galvorix.TB_PARAMETRO.CC_SAIDA_CONTRIBUICAOMM).GetFormattedValue(""), FieldType.LongField);
                    EntryItem ContribuicaoBRIRIVIKNacional_LançamentoCT_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CT_ID"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRIRIVIKNacional_LançamentoCT_ID);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", EnvironmentVariable.galvorix.TB_PARAMETRO.PAR_CENTROCUSTO).GetFormattedValue(""), FieldType.LongField);
                    EntryItem ContribuicaoBRIRIVIKNacional_LançamentoCC_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CC_ID"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRIRIVIKNacional_LançamentoCC_ID);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new BooleanField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat,"0").GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat), FieldType.BoolField);
                    EntryItem ContribuicaoBRIRIVIKNacional_Lançamentotipo_ofertante = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("tipo_ofertante"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRIRIVIKNacional_Lançamentotipo_ofertante);
                    // forma_pagamento and CAT_NOME are fixed texts, formatted with an empty format
                    // string before SQL quoting.
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("","boleto").GetFormattedValue(""), FieldType.TextField);
                    EntryItem ContribuicaoBRIRIVIKNacional_Lançamentoforma_pagamento = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("forma_pagamento"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRIRIVIKNacional_Lançamentoforma_pagamento);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("","CONTRIBUIÇÃO MINISTERIAL PARA BRIRIVIK NACIONAL (4,5%)").GetFormattedValue(""), FieldType.TextField);
                    EntryItem ContribuicaoBRIRIVIKNacional_LançamentoCAT_NOME = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CAT_NOME"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRIRIVIKNacional_LançamentoCAT_NOME);
                    // The reference month and year repeat the alias variables used in the filter,
                    // converted through double into a long field. This gives the inserted rows the
                    // same period as the rows that were read.
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamMes"])).GetFormattedValue(""), FieldType.LongField);
                    EntryItem ContribuicaoBRIRIVIKNacional_LançamentomesReferencia = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("mesReferencia"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRIRIVIKNacional_LançamentomesReferencia);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamAno"])).GetFormattedValue(""), FieldType.LongField);
                    EntryItem ContribuicaoBRIRIVIKNacional_LançamentoanoReferencia = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("anoReferencia"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRIRIVIKNacional_LançamentoanoReferencia);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", "4").GetFormattedValue(""), FieldType.LongField);
                    EntryItem ContribuicaoBRIRIVIKNacional_LançamentoGC_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("GC_ID"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRIRIVIKNacional_LançamentoGC_ID);
                    break;
                // Same column sequence as the case above, apart from the differences noted there.
                case "ContribuicaoBRADATOR_Lançamento":
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("","BRIRIVIK AM (7,5%)").GetFormattedValue(""), FieldType.TextField);
                    EntryItem ContribuicaoBRADATOR_LançamentoLANC_DESCRICAO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DESCRICAO"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRADATOR_LançamentoLANC_DESCRICAO);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new DateField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat, EnvironmentVariable.ActualDate).GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat), FieldType.DateField);
                    EntryItem ContribuicaoBRADATOR_LançamentoLANC_DATA = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DATA"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRADATOR_LançamentoLANC_DATA);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("","Despesa").GetFormattedValue(""), FieldType.TextField);
                    EntryItem ContribuicaoBRADATOR_LançamentoLANC_TIPO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_TIPO"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRADATOR_LançamentoLANC_TIPO);
                    // Here the amount comes from repasseAM instead of repasseNacioal.
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new DecimalField("", Utility.FixValue<double>(AllParentItems["ContribuicaoMinisterial"].Item["repasseAM"].GetValue())).GetFormattedValue(""), FieldType.DecimalField);
                    EntryItem ContribuicaoBRADATOR_LançamentoLANC_VALOR = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_VALOR"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRADATOR_LançamentoLANC_VALOR);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new BooleanField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat,"1").GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat), FieldType.BoolField);
                    EntryItem ContribuicaoBRADATOR_LançamentoLANC_PAGO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_PAGO"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRADATOR_LançamentoLANC_PAGO);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new DateField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat), FieldType.DateField);
                    EntryItem ContribuicaoBRADATOR_LançamentoLANC_DATA_HORA_INCLUSAO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DATA_HORA_INCLUSAO"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRADATOR_LançamentoLANC_DATA_HORA_INCLUSAO);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", "1").GetFormattedValue(""), FieldType.LongField);
                    EntryItem ContribuicaoBRADATOR_LançamentoCAT_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CAT_ID"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRADATOR_LançamentoCAT_ID);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", EnvironmentVariable.galvorix.TB_PARAMETRO.CC_SAIDA_CONTRIBUICAOMM).GetFormattedValue(""), FieldType.LongField);
                    EntryItem ContribuicaoBRADATOR_LançamentoCT_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CT_ID"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRADATOR_LançamentoCT_ID);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", EnvironmentVariable.galvorix.TB_PARAMETRO.PAR_CENTROCUSTO).GetFormattedValue(""), FieldType.LongField);
                    EntryItem ContribuicaoBRADATOR_LançamentoCC_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CC_ID"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRADATOR_LançamentoCC_ID);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new BooleanField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat,"0").GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat), FieldType.BoolField);
                    EntryItem ContribuicaoBRADATOR_Lançamentotipo_ofertante = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("tipo_ofertante"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRADATOR_Lançamentotipo_ofertante);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("","boleto").GetFormattedValue(""), FieldType.TextField);
                    EntryItem ContribuicaoBRADATOR_Lançamentoforma_pagamento = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("forma_pagamento"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRADATOR_Lançamentoforma_pagamento);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("","CONTRIBUIÇÃO MINISTERIAL PARA A BRIRIVIK AM (7,5%)").GetFormattedValue(""), FieldType.TextField);
                    EntryItem ContribuicaoBRADATOR_LançamentoCAT_NOME = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CAT_NOME"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRADATOR_LançamentoCAT_NOME);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamMes"])).GetFormattedValue(""), FieldType.LongField);
                    EntryItem ContribuicaoBRADATOR_LançamentomesReferencia = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("mesReferencia"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRADATOR_LançamentomesReferencia);
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamAno"])).GetFormattedValue(""), FieldType.LongField);
                    EntryItem ContribuicaoBRADATOR_LançamentoanoReferencia = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("anoReferencia"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRADATOR_LançamentoanoReferencia);
                    // GC_ID is 5 in this case and 4 in the other.
                    vlData = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", "5").GetFormattedValue(""), FieldType.LongField);
                    EntryItem ContribuicaoBRADATOR_LançamentoGC_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("GC_ID"), vlData);
                    Entry.EntryItems.Add(ContribuicaoBRADATOR_LançamentoGC_ID);
                    break;
            }
        }
    }
}
