/*
 * Runs a predefined process that reads rows through the main provider and, for each row, inserts
 * TB_MESES_USADOS rows built from that row's mesReferencia and anoReferencia with mesAtivo set,
 * then locates the inserted record by its key. ExecutePreDefinedProcess drives the work. It
 * registers both providers in a name-keyed dictionary and selects the rows. For each row it then
 * calls FillAuxiliarTables, CreateEntries and CreateEntriesItems in that order. The helpers find
 * providers only through that dictionary, so the names given in the constructor must match the
 * keys they look up.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class PrvCadastrarMesAtualProcessProvider : GeneralProvider
    {
        /// <summary>
        /// Provider for TB_MESES_USADOS. It is registered under the name AUX_TB_MESES_USADOS, which
        /// is the key CreateEntries and CreateEntriesItems look up.
        /// </summary>
        public galvorix_TB_MESES_USADOSDataProvider AUX_TB_MESES_USADOSProvider;
        public galvorix_TB_MES_REFERENCIADataProvider DataProvider;

        public PrvCadastrarMesAtualProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
        {
            MainProvider = Provider;
            // The name CadastrarMesAtual is the key CreateEntriesItems uses to read the current
            // main row from the dictionary.
            DataProvider = new galvorix_TB_MES_REFERENCIADataProvider(MainProvider, TableName, DataBaseName, "PK_TB_MES_REFERENCIA", "CadastrarMesAtual");
            DataProvider.PageProvider = this;
            // Built with an empty index name, and its Dao is not set here; FillAuxiliarTables
            // assigns it for each row.
            AUX_TB_MESES_USADOSProvider = new galvorix_TB_MESES_USADOSDataProvider(MainProvider, "TB_MESES_USADOS", "galvorix", "", "AUX_TB_MESES_USADOS");
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }

        public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos)
        {
            // The Dao is chosen by database name, so a name missing from AllDaos throws
            // KeyNotFoundException before anything is read.
            DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
            this.AliasVariables = AliasVariables;
            // The caller's dictionary is copied so the two Adds below change only this run's copy;
            // a null argument starts an empty one.
            Dictionary<string, GeneralDataProvider> AllParentItems = null;
            if (AllParentItemsFromParent != null)
            {
                AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
            }
            if (AllParentItems == null)
            {
                AllParentItems = new Dictionary<string, GeneralDataProvider>();
            }
            // Dictionary.Add throws ArgumentException if the caller already passed an item under
            // either of these names.
            AllParentItems.Add(DataProvider.Name, DataProvider);
            AllParentItems.Add(AUX_TB_MESES_USADOSProvider.Name, AUX_TB_MESES_USADOSProvider);
            // The filter and ordering are cleared. If the assignment throws, the catch sets 1 = 2,
            // which matches no row, so the loop below does nothing.
            try
            {
                DataProvider.FiltroAtual = "";
                DataProvider.SelectCommand.OrderBy = "";
            }
            catch
            {
                DataProvider.FiltroAtual = "1 = 2";
            }
            DataProvider.CreateParameters();
            List<GeneralDataProviderItem> Items = DataProvider.SelectAllItems(true);
            foreach (GeneralDataProviderItem Item in Items)
            {
                if (Item == null) continue;
                DataProvider.Item = Item;
                // Select parameters are rebuilt for every row as equality conditions on their
                // quoted columns, using the command's date format for date parameters.
                DataProvider.SelectCommand.Parameters.Clear();
                foreach (ParameterStruct Param in DataProvider.Parameters.Values)
                {
                    string DateFormat = "";
                    if (Param.Parameter is DateParameter)
                    {
                        DateFormat = DataProvider.SelectCommand.DateFormat;
                    }
                    DataProvider.SelectCommand.AddParameter(Param.Name, Param.Parameter, DateFormat, DataProvider.Dao.PoeColAspas(Param.Name), Condition.Equal, false);
                }
                // Must run before CreateEntries, which reads the auxiliary provider's current
                // Item.
                FillAuxiliarTables(AllParentItems);
                CreateEntries(AllParentItems, AliasVariables);
                foreach (Entry CurrentEntry in Entries.Values)
                {
                    // Each pass rebuilds the entry items for pass number vgNparc and inserts them.
                    // A new list is passed, so the Clear at the start of the next pass does not
                    // empty the list handed to ExecuteInsertEntry.
                    for (int vgNparc = 1; vgNparc <= CurrentEntry.NumberEntries; vgNparc++)
                    {
                        CreateEntriesItems(CurrentEntry, AllParentItems, AliasVariables, vgNparc);
                        if (CurrentEntry.EntryItems != null && CurrentEntry.EntryItems.Count > 0)
                        {
                            DataProcessEntry.ExecuteInsertEntry(new List<EntryItem>(CurrentEntry.EntryItems), CurrentEntry.Provider.Dao);
                        }
                    }
                    // After the passes, the items of the last pass are still in EntryItems and
                    // supply the key of the inserted record.
                    if (CurrentEntry.EntryItems != null && CurrentEntry.EntryItems.Count > 0)
                    {
                        if (CurrentEntry.Provider.Name == "AUX_TB_MESES_USADOS")
                        {
                            // For this entry, CreateEntriesItems always adds mesReferencia and
                            // anoReferencia, so Find returns a match. CampoAlvo holds the quoted
                            // column name, hence the comparison with PoeColAspas.
                            string MesReferencia = CurrentEntry.EntryItems.Find(i => i.CampoAlvo == CurrentEntry.Provider.Dao.PoeColAspas("mesReferencia")).GetFormattedValue();
                            string AnoReferencia = CurrentEntry.EntryItems.Find(i => i.CampoAlvo == CurrentEntry.Provider.Dao.PoeColAspas("anoReferencia")).GetFormattedValue();
                            CurrentEntry.Provider.FindRecord("PK_TB_MESES_USADOS", false, new object[] { MesReferencia, AnoReferencia });
                        }
                    }
                }
            }
        }

        public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
        {
            // SetParametersValues has an empty body, so no parameters are set on the auxiliary
            // provider.
            SetParametersValues(AUX_TB_MESES_USADOSProvider, AllParentItems);
            // Shares the main provider's Dao, so the auxiliary read and the inserts go through the
            // same data access object.
            AUX_TB_MESES_USADOSProvider.Dao = DataProvider.Dao;
            AUX_TB_MESES_USADOSProvider.SelectItem(1, FormPositioningEnum.First, false);
        }

        public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
        {
        }

        public void CreateEntries(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables)
        {
            // Entries is rebuilt for every row, giving each row a single Lançamento entry bound to
            // the auxiliary provider and its current Item.
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
            GeneralDataProvider AuxProvider = AllParentItems["AUX_TB_MESES_USADOS"];
            Entries.Add("Lançamento", new Entry("Lançamento", AuxProvider.Dao.PoeColAspas("TB_MESES_USADOS"), Convert.ToInt32(1), AuxProvider.Item.CodLan, AuxProvider, 1, 250, true));
        }

        public void CreateEntriesItems(Entry Entry, Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, int vgNparc)
        {
            // Cleared first so repeated passes over the same entry do not accumulate duplicate
            // items.
            Entry.EntryItems.Clear();
            object Value = "";
            switch (Entry.Title)
            {
                case "Lançamento":
                    GeneralDataProvider AuxProvider = AllParentItems["AUX_TB_MESES_USADOS"];
                    GeneralDataProvider MainItemProvider = AllParentItems["CadastrarMesAtual"];

                    // Both reference values are read from the current main row, passed through
                    // FixValue<double>, wrapped in a LongField and rendered by ToSql as a numeric
                    // literal for the target column.
                    Value = AuxProvider.Dao.ToSql(new LongField("", Utility.FixValue<double>(MainItemProvider.Item["mesReferencia"].GetValue())).GetFormattedValue(""), FieldType.Numeric);
                    Entry.EntryItems.Add(new EntryItem(AuxProvider.Dao.PoeColAspas("TB_MESES_USADOS"), AuxProvider.Dao.PoeColAspas("mesReferencia"), Value));

                    Value = AuxProvider.Dao.ToSql(new LongField("", Utility.FixValue<double>(MainItemProvider.Item["anoReferencia"].GetValue())).GetFormattedValue(""), FieldType.Numeric);
                    Entry.EntryItems.Add(new EntryItem(AuxProvider.Dao.PoeColAspas("TB_MESES_USADOS"), AuxProvider.Dao.PoeColAspas("anoReferencia"), Value));

                    // mesAtivo is always built from "1", formatted with the auxiliary command's
                    // BoolFormat and passed to ToSql as a boolean.
                    Value = AuxProvider.Dao.ToSql(new BooleanField(AuxProvider.SelectCommand.BoolFormat, "1").GetFormattedValue(AuxProvider.SelectCommand.BoolFormat), FieldType.Boolean);
                    Entry.EntryItems.Add(new EntryItem(AuxProvider.Dao.PoeColAspas("TB_MESES_USADOS"), AuxProvider.Dao.PoeColAspas("mesAtivo"), Value));
                    break;
            }
        }
    }
}
