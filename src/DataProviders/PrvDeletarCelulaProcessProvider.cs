/*
 * Deletes each "celulas" row whose Distrito, Coordenacao, Supervisao and Celula columns equal the
 * alias values ParamDistrito, ParamCoordencao, ParamSupervisao and ParamCelula. The constructor
 * wraps a galvorix_celulasDataProvider named "DeletarCelula". ExecutePreDefinedProcess then
 * attaches the caller's DAO, builds the filter, selects the matching rows and deletes them one at
 * a time, rebuilding the select parameters for each row.
 */
using System.Collections.Generic;
using System;
using PROJETO;
using PROJETO.DataPages;
using Telerik.Web.UI;
using COMPONENTS.Data;

namespace PROJETO.DataProviders

{
    public class PrvDeletarCelulaProcessProvider : GeneralProvider
    {
        public galvorix_celulasDataProvider DataProvider;

        public PrvDeletarCelulaProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
        {
            MainProvider = Provider;
            // Uses the caller's provider as the owner, and the empty name "DeletarCelula" becomes
            // the key this provider adds to the parent map.
            DataProvider = new galvorix_celulasDataProvider(MainProvider, TableName, DataBaseName, "PK_celulas", "DeletarCelula");
            DataProvider.PageProvider = this;

        }

        /// <summary>
        /// Returns null for every provider.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) => null;

        public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos)
        {
            // Throws KeyNotFoundException when AllDaos has no entry for this provider's database
            // name.
            DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
            this.AliasVariables = AliasVariables;

            Dictionary<string, GeneralDataProvider> AllParentItems = null;

            // Copying leaves the caller's dictionary unchanged when this provider adds itself
            // below.
            if (AllParentItemsFromParent != null) { AllParentItems = new Dictionary<string, GeneralDataProvider>((Dictionary<string, GeneralDataProvider>)AllParentItemsFromParent); }

            if (AllParentItems == null) { AllParentItems = new Dictionary<string, GeneralDataProvider>(); }

            // Add throws ArgumentException if the parent map already holds a provider named
            // "DeletarCelula".
            AllParentItems.Add(DataProvider.Name, DataProvider);

            // A missing alias key or a null alias value throws inside this block. The catch then
            // sets the filter to "1 = 2", which matches no row, so nothing is deleted.
            try
            {
                // Each value goes through ToSql as text and each column through PoeColAspas. The
                // clauses nest as (((Distrito and Coordenacao) and Supervisao) and Celula).
                DataProvider.FiltroAtual =

                    $"((({DataProvider.Dao.PoeColAspas("Distrito")} = {DataProvider.Dao.ToSql(AliasVariables["ParamDistrito"].ToString(), FieldType.Texto)} ) and " +
                    $"{DataProvider.Dao.PoeColAspas("Coordenacao")} = {DataProvider.Dao.ToSql(AliasVariables["ParamCoordencao"].ToString(), FieldType.Texto)} ) and " +
                    $"{DataProvider.Dao.PoeColAspas("Supervisao")} = {DataProvider.Dao.ToSql(AliasVariables["ParamSupervisao"].ToString(), FieldType.Texto)} ) and " +
                    $"{DataProvider.Dao.PoeColAspas("Celula")} = {DataProvider.Dao.ToSql(AliasVariables["ParamCelula"].ToString(), FieldType.Texto)}"
                    ;
                DataProvider.SelectCommand.OrderBy = "";


            }
            catch { DataProvider.FiltroAtual = "1 = 2"; }

            DataProvider.CreateParameters();

            // Null entries in the returned list are skipped by the loop below.
            List<GeneralDataProviderItem> Items = DataProvider.SelectAllItems(true);

            foreach (GeneralDataProviderItem Item in Items)
            {
                if (Item != null)
                {
                    // Makes the row the current item before its parameters are rebuilt and it is
                    // deleted.
                    DataProvider.Item = Item;

                    // Parameters are cleared and re-added from DataProvider.Parameters for each
                    // row. Date parameters take the command's DateFormat, all others an empty
                    // format, and each one compares with Condition.Equal.
                    DataProvider.SelectCommand.Parameters.Clear();

                    foreach (ParameterStruct PStruct in DataProvider.Parameters.Values)
                    {
                        string df = "";
                        if (PStruct.Parameter is DateParameter) { df = DataProvider.SelectCommand.DateFormat; }
                        DataProvider.SelectCommand.AddParameter(PStruct.Name, PStruct.Parameter, df, DataProvider.Dao.PoeColAspas(PStruct.Name), Condition.Equal, false);
                    }

                    // Runs before the delete with the copied parent map; the method's body here is
                    // empty.
                    FillAuxiliarTables(AllParentItems);

                    DataProvider.DeleteItem(Item, true);
                }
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
