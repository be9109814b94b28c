/*
 * Deletes rows of TB_TRANSFERENCIA. ExecutePreDefinedProcess takes the caller's DAOs and alias
 * variables, builds a filter on TF_ID, selects the matching rows and deletes each one. The data
 * provider is created in the constructor on the caller's main provider, so construction must come
 * first. The alias dictionary is shared by reference with the caller, while the parent-item map is
 * copied before this step's provider is added to it.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    /// <summary>
    /// Worker of the pre-defined process 35712 "Excluir Transferencia" (orchestrator Processo_Excluir_TransferenciaProcessProvider):
    /// deletes the TB_TRANSFERENCIA row whose TF_ID is ParamTF_ID (else the TF_IDField alias that the transfer grids fill).
    /// </summary>
    public class ExcluirTransferenciaProcessProvider : GeneralProvider
    {
        public galvorix_TB_TRANSFERENCIADataProvider DataProvider;

        public ExcluirTransferenciaProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
        {
            MainProvider = Provider;
            DataProvider = new galvorix_TB_TRANSFERENCIADataProvider(MainProvider, TableName, DataBaseName, "PK_TB_TRANSFERENCIA", "Excluir_Transferencia");
            DataProvider.PageProvider = this;
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // Always null, so this provider never creates items for a data provider.
            return null;
        }

        public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos)
        {
            // A database name missing from AllDaos throws KeyNotFoundException here, outside the
            // try block, so the exception reaches the caller.
            DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
            this.AliasVariables = AliasVariables;
            Dictionary<string, GeneralDataProvider> AllParentItems = null;
            if (AllParentItemsFromParent != null)
            {
                // The copy keeps the Add below from changing the caller's map. An existing entry
                // with the same name makes that Add throw ArgumentException.
                AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
            }
            if (AllParentItems == null)
            {
                AllParentItems = new Dictionary<string, GeneralDataProvider>();
            }
            AllParentItems.Add(DataProvider.Name, DataProvider);
            try
            {
                // ParamTF_ID wins when both keys exist. With neither key, the lookup throws and
                // the catch applies. Example: only { "TF_IDField": 42 } gives a filter of quoted
                // TF_ID = 42 as a long literal.
                object vTF_ID = AliasVariables.ContainsKey("ParamTF_ID") ? AliasVariables["ParamTF_ID"] : AliasVariables["TF_IDField"];
                DataProvider.FiltroAtual = DataProvider.Dao.PoeColAspas("TF_ID") + " = " + DataProvider.Dao.ToSql(vTF_ID.ToString(), FieldType.Long);
                DataProvider.SelectCommand.OrderBy = "";
            }
            catch
            {
                // 1 = 2 is false for every row, so nothing is selected and nothing is deleted. A
                // null TF_ID also ends up here, because ToString throws.
                DataProvider.FiltroAtual = "1 = 2";
            }
            DataProvider.CreateParameters();
            List<GeneralDataProviderItem> Items = DataProvider.SelectAllItems(true);
            foreach (GeneralDataProviderItem Item in Items)
            {
                if (Item == null) continue;
                DataProvider.Item = Item;
                // Select parameters are rebuilt for each item. Only DateParameter values get the
                // command's date format; the rest get an empty one.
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
                // FillAuxiliarTables below has an empty body, so this call adds nothing before the
                // delete.
                FillAuxiliarTables(AllParentItems);
                DataProvider.DeleteItem(Item, true);
            }
        }

        public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
        {
        }

        public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
        {
        }
    }
}
