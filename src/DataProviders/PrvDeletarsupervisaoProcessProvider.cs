/*
 * Deletes all rows of one supervision from the supervisao table, through the DAO the caller
 * supplies for the provider's database. ExecutePreDefinedProcess binds that DAO and builds a
 * filter from three alias values. It then selects every matching item and deletes each in turn,
 * rebuilding the select parameters before each delete. FillAuxiliarTables and SetParametersValues
 * are empty hooks.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    /// <summary>
    /// Worker of the pre-defined process 35187 "Item de processo Deletar" (orchestrator Processo_Deletar_SupervisaoProcessProvider):
    /// deletes the supervisao rows of the supervision given by ParamDistrito, ParamCoordenacao and ParamSupervisao.
    /// </summary>
    public class PrvDeletarsupervisaoProcessProvider : GeneralProvider
    {
        public galvorix_supervisaoDataProvider DataProvider;

        public PrvDeletarsupervisaoProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
        {
            MainProvider = Provider;
            // "PK_supervisao" is passed as the key name, and "Item_de_processo_Deletar" becomes
            // DataProvider.Name, which is the key added to AllParentItems below.
            DataProvider = new galvorix_supervisaoDataProvider(MainProvider, TableName, DataBaseName, "PK_supervisao", "Item_de_processo_Deletar");
            DataProvider.PageProvider = this;
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }

        public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos)
        {
            // AllDaos must have an entry under the provider's database name; otherwise the indexer
            // throws KeyNotFoundException before any row is touched.
            DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
            // Keeps the caller's dictionary itself, so the filter reads the caller's alias values.
            this.AliasVariables = AliasVariables;
            Dictionary<string, GeneralDataProvider> AllParentItems = null;
            if (AllParentItemsFromParent != null)
            {
                // Copied so the Add below does not change the caller's dictionary.
                AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
            }
            if (AllParentItems == null)
            {
                AllParentItems = new Dictionary<string, GeneralDataProvider>();
            }
            // Throws ArgumentException if the parent dictionary already holds an entry under this
            // provider's name.
            AllParentItems.Add(DataProvider.Name, DataProvider);
            try
            {
                // With alias values d, c and s, the filter reads ((Distrito = d ) and Coordenacao
                // = c ) and Supervisao = s. PoeColAspas quotes each column, and ToSql renders each
                // value as FieldType.Integer.
                DataProvider.FiltroAtual = "((" + DataProvider.Dao.PoeColAspas("Distrito") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamDistrito"].ToString(), FieldType.Integer) + " ) and " + DataProvider.Dao.PoeColAspas("Coordenacao") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamCoordenacao"].ToString(), FieldType.Integer) + " ) and " + DataProvider.Dao.PoeColAspas("Supervisao") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamSupervisao"].ToString(), FieldType.Integer);
                DataProvider.SelectCommand.OrderBy = "";
            }
            catch
            {
                // Reached on any exception while building the filter, such as a missing alias key
                // or a null value. 1 = 2 matches no row, so nothing is selected or deleted.
                DataProvider.FiltroAtual = "1 = 2";
            }
            DataProvider.CreateParameters();
            List<GeneralDataProviderItem> Items = DataProvider.SelectAllItems(true);
            foreach (GeneralDataProviderItem Item in Items)
            {
                // Null entries in the selected list are skipped.
                if (Item == null) continue;
                DataProvider.Item = Item;
                // The parameters are rebuilt for each item as one equality condition per entry in
                // DataProvider.Parameters, keyed by quoted column name. Date parameters take the
                // select command's date format; all others get an empty format.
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
                FillAuxiliarTables(AllParentItems);
                // Runs with DataProvider.Item already set to this item and after the empty
                // FillAuxiliarTables hook.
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
