/*
 * Copies monthly closing data into TB_REL_FECHAMENTO: for each row of the source provider whose
 * month and year match the ParamMes and ParamAno alias variables, one entry is built and passed to
 * DataProcessEntry.ExecuteInsertEntry. Per row, FillAuxiliarTables selects the first igreja record
 * and a matching TB_REL_FECHAMENTO row from bradaTor, then CreateEntries and CreateEntriesItems
 * build the column values from the source row and those two records. All providers reach one
 * another through the AllParentItems dictionary keyed by provider name, and DataProvider.Item
 * holds the current source row. The caller must supply open DAOs keyed by database name.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using COMPONENTS;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    /// <summary>Provides a strong-named instance of the <see cref="PrvLancarRelFechamentoLocalProcessProvider" />. </summary>
    public class PrvLancarRelFechamentoLocalProcessProvider : GeneralProvider
    {
        /// <summary>
        /// Target of the built entry; its Dao is replaced with DataProvider.Dao in
        /// FillAuxiliarTables, and it is the provider FindRecord runs on after each row's entries
        /// are written.
        /// </summary>
        public PROJETO.DataProviders.galvorix_TB_REL_FECHAMENTODataProvider AUX_TB_REL_FECHAMENTOProvider;
        public PROJETO.DataProviders.galvorix_igrejaDataProvider AUX_igrejaProvider;
        /// <summary>
        /// Read-only source of payment data (VALORECEBIDO, idPAGAMENTO, DataRecebido,
        /// JASONPAGAMENTO) on the bradaTor database, filtered by the five key parameters set in
        /// SetParametersValues.
        /// </summary>
        public PROJETO.DataProviders.bradaTor_TB_REL_FECHAMENTODataProvider AUX_TB_REL_FECHAMENTO1Provider;
        /// <summary>Provides a strong-named instance of the <see cref="galvorix_CONS_ENVIAR_ZENVATORDataProvider" />. </summary>
        public PROJETO.DataProviders.galvorix_CONS_ENVIAR_ZENVATORDataProvider DataProvider;

        /// <summary>Constructor of PrvLancarRelFechamentoLocalProcessProvider</summary>
        public PrvLancarRelFechamentoLocalProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
        {
            MainProvider =  Provider;
            // The name "LancarRelFechamentoLocal" is the key under which SetParametersValues and
            // CreateEntriesItems look this provider up in AllParentItems, so it must not change
            // independently of those lookups.
            DataProvider = new galvorix_CONS_ENVIAR_ZENVATORDataProvider(MainProvider, TableName,  DataBaseName, "", "LancarRelFechamentoLocal");
            DataProvider.PageProvider = this;
            AUX_TB_REL_FECHAMENTOProvider = new galvorix_TB_REL_FECHAMENTODataProvider(MainProvider, "TB_REL_FECHAMENTO", "galvorix", "", "AUX_TB_REL_FECHAMENTO");
            AUX_igrejaProvider = new galvorix_igrejaDataProvider(MainProvider, "igreja", "galvorix", "", "AUX_igreja");
            // Unlike the other auxiliary providers, this one is given the PK_TB_REL_FECHAMENTO
            // index name at construction.
            AUX_TB_REL_FECHAMENTO1Provider = new bradaTor_TB_REL_FECHAMENTODataProvider(MainProvider, "TB_REL_FECHAMENTO", "bradaTor", "PK_TB_REL_FECHAMENTO", "AUX_TB_REL_FECHAMENTO1");
        }

        /// <summary>DataProvider-based Constructor. This Constructor should be used when doing a complex search on the form</summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // Returns no item; rows come from DataProvider instead.
            return null;
        }

        /// <summary>Method to be called by form in order to execute the Process</summary>
        public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos)
        {
            // AllDaos must hold a key equal to DataProvider.DataBaseName or the dictionary indexer
            // throws KeyNotFoundException before any work starts.
            DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
            this.AliasVariables = AliasVariables;
            Dictionary<string, GeneralDataProvider> AllParentItems;

            // Copies the parent's dictionary so the Adds below do not alter the caller's instance.
            AllParentItems = AllParentItemsFromParent == null ? null : new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
            if (AllParentItems == null)
            {
                AllParentItems = new Dictionary<string, GeneralDataProvider>();
            }
            // Dictionary.Add throws ArgumentException if a parent already registered a provider
            // with the same name, e.g. a second "LancarRelFechamentoLocal".
            AllParentItems.Add(DataProvider.Name, DataProvider);
            AllParentItems.Add(AUX_TB_REL_FECHAMENTOProvider.Name, AUX_TB_REL_FECHAMENTOProvider);
            AllParentItems.Add(AUX_igrejaProvider.Name, AUX_igrejaProvider);
            AllParentItems.Add(AUX_TB_REL_FECHAMENTO1Provider.Name, AUX_TB_REL_FECHAMENTO1Provider);

            try
            {
                // Builds a filter such as ("mesReferencia" = 3 ) and "anoReferencia" = 2024 for
                // ParamMes 3 and ParamAno 2024, with column quoting and literal formatting left to
                // PoeColAspas and ToSql.
                DataProvider.FiltroAtual = "(" +  DataProvider.Dao.PoeColAspas("mesReferencia") + " = " +  DataProvider.Dao.ToSql(AliasVariables["ParamMes"].ToString(),FieldType.Number) + " ) and " + DataProvider.Dao.PoeColAspas("anoReferencia") + " = " +  DataProvider.Dao.ToSql(AliasVariables["ParamAno"].ToString(),FieldType.Number);
                DataProvider.SelectCommand.OrderBy = "";
            }
            catch
            {
                // Reached when an alias key is missing, its value is null or ToSql fails; 1 = 2
                // matches no rows, so the loop below does nothing and no entries are written.
                DataProvider.FiltroAtual = "1 = 2";
            }

            DataProvider.CreateParameters();

            // Every matching row is loaded up front, then each is made current in turn.
            List<GeneralDataProviderItem> Items = DataProvider.SelectAllItems(true);

            foreach (GeneralDataProviderItem Item in Items)
            {
                if (Item != null) {
                DataProvider.Item = Item;
                // The select parameters are rebuilt for each row from DataProvider.Parameters;
                // date parameters carry the select command's date format, others an empty format.
                DataProvider.SelectCommand.Parameters.Clear();
                foreach (ParameterStruct Current in DataProvider.Parameters.Values)
                {
                    string DateFormat = "";
                    if (Current.Parameter is DateParameter)
                    {
                        DateFormat = DataProvider.SelectCommand.DateFormat;
                    }
                    DataProvider.SelectCommand.AddParameter(Current.Name, Current.Parameter, DateFormat, DataProvider.Dao.PoeColAspas(Current.Name), Condition.Equal, false);
                }

                // Auxiliary lookups run again for every row because the bradaTor parameters come
                // from the current source row.
                FillAuxiliarTables(AllParentItems);
                // Entries is recreated per row, so the entry picks up the CodLan of
                // AUX_TB_REL_FECHAMENTO's item as selected just above.
                CreateEntries(AllParentItems, AliasVariables);

                foreach (Entry Entry in Entries.Values)
                {
                    // Builds and writes the entry once per parcel, counting from 1 up to
                    // Entry.NumberEntries.
                    for (int vgNparc = 1; vgNparc <= Entry.NumberEntries; vgNparc++)
                    {
                        CreateEntriesItems(Entry, AllParentItems, AliasVariables, vgNparc);
                        if (Entry.EntryItems != null && Entry.EntryItems.Count > 0)
                        {
                            // A new list is passed so that clearing EntryItems for the next parcel
                            // does not empty the list already handed to ExecuteInsertEntry.
                            DataProcessEntry.ExecuteInsertEntry(new System.Collections.Generic.List<EntryItem>(Entry.EntryItems), Entry.Provider.Dao);
                        }
                    }
                    // Modos de Gravação da Tabela: 1 - Incluir, 2 - Alterar, 3 - Ignorar
                        if (Entry.EntryItems != null && Entry.EntryItems.Count > 0) {
                    // After all parcels, EntryItems still holds the last parcel's values; the five
                    // key columns used here are always added by CreateEntriesItems, so Find
                    // returns an item for each of them.
                    if (Entry.Provider.Name == "AUX_TB_REL_FECHAMENTO")
                    {
                        // Tabela: TB_REL_FECHAMENTO
                        Entry.Provider.FindRecord("PK_TB_REL_FECHAMENTO", false, new string[]{
                        Entry.EntryItems.Find(i => i.CampoAlvo == Entry.Provider.Dao.PoeColAspas("CAT_ID")).GetFormattedValue()// CAT_ID  - id Categoria
    , Entry.EntryItems.Find(i => i.CampoAlvo == Entry.Provider.Dao.PoeColAspas("GC_ID")).GetFormattedValue()// GC_ID  - id Grupo Congregação
    , Entry.EntryItems.Find(i => i.CampoAlvo == Entry.Provider.Dao.PoeColAspas("mesReferencia")).GetFormattedValue()// mesReferencia  - Mês Referencia
    , Entry.EntryItems.Find(i => i.CampoAlvo == Entry.Provider.Dao.PoeColAspas("anoReferencia")).GetFormattedValue()// anoReferencia  - Ano Referencia
    , Entry.EntryItems.Find(i => i.CampoAlvo == Entry.Provider.Dao.PoeColAspas("codigoIgreja")).GetFormattedValue()// codigoIgreja  - Codigo Igreja
    }
);}
                    }
                }
            }
            }
        }

        /// <summary> This method populates all Auxiliar tables needed for entries</summary>
        public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
        {
            // AUX_igreja is selected first because the codigoIgreja parameter of
            // AUX_TB_REL_FECHAMENTO1 reads AUX_igreja's current item.
            SetParametersValues(AUX_igrejaProvider, AllParentItems);
            // Sharing DataProvider.Dao puts this lookup on the same connection, and any
            // transaction the caller opened on it, as the source query.
            AUX_igrejaProvider.Dao = DataProvider.Dao;
            AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false);
            // This provider keeps its own bradaTor Dao rather than taking DataProvider.Dao.
            SetParametersValues(AUX_TB_REL_FECHAMENTO1Provider, AllParentItems);
            AUX_TB_REL_FECHAMENTO1Provider.SelectItem(1, FormPositioningEnum.First, true);
            SetParametersValues(AUX_TB_REL_FECHAMENTOProvider, AllParentItems);
            // The target shares DataProvider.Dao, so the entry's writes go through the same
            // connection as the source read.
            AUX_TB_REL_FECHAMENTOProvider.Dao = DataProvider.Dao;
            AUX_TB_REL_FECHAMENTOProvider.SelectItem(1, FormPositioningEnum.First, false);
        }

        public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
        {
            // Only AUX_TB_REL_FECHAMENTO1 gets parameters; any other provider passes through
            // unchanged.
            if (Provider.Name == "AUX_TB_REL_FECHAMENTO1")
            {
                // Four key values come from the current source row converted by FixValue, and the
                // church code comes from the first igreja record.
                Provider.Parameters["CAT_ID"].Parameter.SetValue(Utility.FixValue<double>(AllParentItems["LancarRelFechamentoLocal"].Item["CAT_ID"].GetValue()));// Categoria ID
                Provider.Parameters["GC_ID"].Parameter.SetValue(Utility.FixValue<double>(AllParentItems["LancarRelFechamentoLocal"].Item["GC_ID"].GetValue()));// Grupo congregação ID
                Provider.Parameters["mesReferencia"].Parameter.SetValue(Utility.FixValue<double>(AllParentItems["LancarRelFechamentoLocal"].Item["mesReferencia"].GetValue()));
                Provider.Parameters["anoReferencia"].Parameter.SetValue(Utility.FixValue<double>(AllParentItems["LancarRelFechamentoLocal"].Item["anoReferencia"].GetValue()));
                Provider.Parameters["codigoIgreja"].Parameter.SetValue(Utility.FixValue<string>(AllParentItems["AUX_igreja"].Item["codigo"].GetValue()));
            }
        }

        public void CreateEntries(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables)
        {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
            // Registers a single entry titled "Lançamento" that writes to the quoted
            // TB_REL_FECHAMENTO table through AUX_TB_REL_FECHAMENTO and its Dao; the title must
            // match the case label in CreateEntriesItems or no items are built.
            Entries.Add("Lançamento", new Entry("Lançamento", AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), Convert.ToInt32(Convert.ToInt32(1)), AllParentItems["AUX_TB_REL_FECHAMENTO"].Item.CodLan, AllParentItems["AUX_TB_REL_FECHAMENTO"], 3, 294, true));
        }

        public void CreateEntriesItems(Entry Entry, Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, int vgNparc )
        {
            // Each parcel starts from an empty item list so values from the previous call do not
            // accumulate.
            Entry.EntryItems.Clear();
            object Value1 = "";

            // Only the "Lançamento" title has a case; any other title leaves EntryItems empty and
            // nothing is written for it.
            switch (Entry.Title)
            {
                // Entrada: Lançamento
                case "Lançamento":
                    EntryItem Item4;// CAT_ID

                    EntryItem Item5;// CAT_NOME

                    EntryItem Item6;// GC_ID

                    EntryItem Item7;// GC_NOME

                    EntryItem Item8;// mesReferencia

                    EntryItem Item9;// anoReferencia

                    EntryItem Item10;// codigoIgreja

                    EntryItem Item11;// VALORARECEBER

                    EntryItem Item12;// VALORECEBIDO

                    EntryItem Item13;// idPAGAMENTO

                    EntryItem Item14;// DataRecebido

                    EntryItem Item15;// JASONPAGAMENTO

                    // Each value follows the same path: read from a parent item, convert with
                    // FixValue, format through a typed field, then turn into an SQL literal with
                    // ToSql, paired with the column name quoted by PoeColAspas.
                    Value1 = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql((new LongField("", ((Utility.FixValue<double>(AllParentItems["LancarRelFechamentoLocal"].Item["CAT_ID"].GetValue())))).GetFormattedValue("")), FieldType.Integer);
                    Item4 = new EntryItem( AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("CAT_ID"), Value1);
                    Entry.EntryItems.Add(Item4);
                    Value1 = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql((new TextField("", ((Utility.FixValue<string>(AllParentItems["LancarRelFechamentoLocal"].Item["CAT_NOME"].GetValue())))).GetFormattedValue("")), FieldType.Text);
                    Item5 = new EntryItem( AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("CAT_NOME"), Value1);
                    Entry.EntryItems.Add(Item5);
                    Value1 = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql((new LongField("", ((Utility.FixValue<double>(AllParentItems["LancarRelFechamentoLocal"].Item["GC_ID"].GetValue())))).GetFormattedValue("")), FieldType.Integer);
                    Item6 = new EntryItem( AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("GC_ID"), Value1);
                    Entry.EntryItems.Add(Item6);
                    Value1 = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql((new TextField("", ((Utility.FixValue<string>(AllParentItems["LancarRelFechamentoLocal"].Item["GC_NOME"].GetValue())))).GetFormattedValue("")), FieldType.Text);
                    Item7 = new EntryItem( AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("GC_NOME"), Value1);
                    Entry.EntryItems.Add(Item7);
                    Value1 = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql((new LongField("", ((Utility.FixValue<double>(AllParentItems["LancarRelFechamentoLocal"].Item["mesReferencia"].GetValue())))).GetFormattedValue("")), FieldType.Integer);
                    Item8 = new EntryItem( AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("mesReferencia"), Value1);
                    Entry.EntryItems.Add(Item8);
                    Value1 = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql((new LongField("", ((Utility.FixValue<double>(AllParentItems["LancarRelFechamentoLocal"].Item["anoReferencia"].GetValue())))).GetFormattedValue("")), FieldType.Integer);
                    Item9 = new EntryItem( AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("anoReferencia"), Value1);
                    Entry.EntryItems.Add(Item9);
                    // codigoIgreja comes from the igreja record's codigo column rather than from
                    // the source row.
                    Value1 = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql((new TextField("", ((Utility.FixValue<string>(AllParentItems["AUX_igreja"].Item["codigo"].GetValue())))).GetFormattedValue("")), FieldType.Text);
                    Item10 = new EntryItem( AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("codigoIgreja"), Value1);
                    Entry.EntryItems.Add(Item10);
                    // VALORARECEBER is filled from the source row's TotalDespesa column.
                    Value1 = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql((new DecimalField("", ((Utility.FixValue<double>(AllParentItems["LancarRelFechamentoLocal"].Item["TotalDespesa"].GetValue())))).GetFormattedValue("")), FieldType.Decimal);
                    Item11 = new EntryItem( AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("VALORARECEBER"), Value1);
                    Entry.EntryItems.Add(Item11);
                    // The payment columns from here on are copied from the row selected from
                    // bradaTor by AUX_TB_REL_FECHAMENTO1.
                    Value1 = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql((new DecimalField("", ((Utility.FixValue<double>(AllParentItems["AUX_TB_REL_FECHAMENTO1"].Item["VALORECEBIDO"].GetValue())))).GetFormattedValue("")), FieldType.Decimal);
                    Item12 = new EntryItem( AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("VALORECEBIDO"), Value1);
                    Entry.EntryItems.Add(Item12);
                    Value1 = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql((new TextField("", ((Utility.FixValue<string>(AllParentItems["AUX_TB_REL_FECHAMENTO1"].Item["idPAGAMENTO"].GetValue())))).GetFormattedValue("")), FieldType.Text);
                    Item13 = new EntryItem( AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("idPAGAMENTO"), Value1);
                    Entry.EntryItems.Add(Item13);
                    // The date is built and formatted with AUX_TB_REL_FECHAMENTO's select date
                    // format before ToSql renders it as a date literal.
                    Value1 = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql((new DateField(AllParentItems["AUX_TB_REL_FECHAMENTO"].SelectCommand.DateFormat, ((Utility.FixValue<DateTime>(AllParentItems["AUX_TB_REL_FECHAMENTO1"].Item["DataRecebido"].GetValue())))).GetFormattedValue(AllParentItems["AUX_TB_REL_FECHAMENTO"].SelectCommand.DateFormat)), FieldType.Date);
                    Item14 = new EntryItem( AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("DataRecebido"), Value1);
                    Entry.EntryItems.Add(Item14);
                    Value1 = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql((new TextField("", ((Utility.FixValue<string>(AllParentItems["AUX_TB_REL_FECHAMENTO1"].Item["JASONPAGAMENTO"].GetValue())))).GetFormattedValue("")), FieldType.Text);
                    Item15 = new EntryItem( AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("JASONPAGAMENTO"), Value1);
                    Entry.EntryItems.Add(Item15);
                    break;
            }
        }
    }
}
