/*
 * Deletes, one row at a time, the closing-month records that match a month and year taken from the
 * caller's alias variables. The church code, when present, narrows the match further.
 * ExecutePreDefinedProcess gives the table provider its DAO and registers it in a copy of the
 * parent map. It then builds the WHERE filter, selects the matching rows, and deletes each row
 * after rebuilding its key parameters. The DAO is set only inside that call, so the table provider
 * cannot query before it.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    /// <summary>
    /// Worker of the pre-defined process 36485 "Excluir Meses fech Local" (orchestrator Processo_Excluir_MesEnviadoBRIRIVIK_LocalProcessProvider):
    /// deletes the local closing-month rows (galvorix TB_MESES_FECHAMENTO_IGREJA) of ParamMes/ParamAno, only of the church
    /// ParamCodIgreja (or ParamIgreja) when the caller gives one.
    /// </summary>
    public class PrvExcluirMesesFechLocalProcessProvider : GeneralProvider
    {
        /// <summary>
        /// Table provider that both selects and deletes the rows. It is created without a DAO.
        /// </summary>
        public galvorix_TB_MESES_FECHAMENTO_IGREJADataProvider DataProvider;

        public PrvExcluirMesesFechLocalProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
        {
            MainProvider = Provider;
            // The last argument is the name under which the provider is registered in
            // AllParentItems.
            DataProvider = new galvorix_TB_MESES_FECHAMENTO_IGREJADataProvider(MainProvider, TableName, DataBaseName, "PK_TB_MESES_FECHAMENTO_IGREJA", "ExcluirMesesFechLocal");
            DataProvider.PageProvider = this;
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }

        public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos)
        {
            // AllDaos must have an entry for the provider's database name; otherwise the indexer
            // throws KeyNotFoundException before anything is selected.
            DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
            this.AliasVariables = AliasVariables;
            Dictionary<string, GeneralDataProvider> AllParentItems = null;
            // The parent map is copied so the Add below leaves the caller's dictionary unchanged.
            // A null map gives an empty one.
            if (AllParentItemsFromParent != null)
            {
                AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
            }
            if (AllParentItems == null)
            {
                AllParentItems = new Dictionary<string, GeneralDataProvider>();
            }
            // Dictionary.Add throws ArgumentException if the parent map already holds a provider
            // under this name.
            AllParentItems.Add(DataProvider.Name, DataProvider);
            try
            {
                // Builds "(mesReferencia = m ) and anoReferencia = a", with quoted column names
                // and both values formatted as longs. A missing ParamMes or ParamAno key throws
                // here and falls into the catch below.
                DataProvider.FiltroAtual = "(" + DataProvider.Dao.PoeColAspas("mesReferencia") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamMes"].ToString(), FieldType.Long) + " ) and " + DataProvider.Dao.PoeColAspas("anoReferencia") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamAno"].ToString(), FieldType.Long);
                string vCodigoIgreja = GetCodigoIgreja(AliasVariables);
                if (!String.IsNullOrEmpty(vCodigoIgreja))
                {
                    // The previous filter is wrapped as "(<previous> ) and codigoIgreja = <code as
                    // text>". Without a code, the rows of every church for that month and year
                    // match.
                    DataProvider.FiltroAtual = "(" + DataProvider.FiltroAtual + " ) and " + DataProvider.Dao.PoeColAspas("codigoIgreja") + " = " + DataProvider.Dao.ToSql(vCodigoIgreja, FieldType.Text);
                }
                DataProvider.SelectCommand.OrderBy = "";
            }
            catch
            {
                // Any failure while building the filter swaps in an always-false condition, so the
                // select returns no rows and nothing is deleted.
                DataProvider.FiltroAtual = "1 = 2";
            }
            // Fills DataProvider.Parameters, which the loop reads for every row, so this must run
            // before the loop.
            DataProvider.CreateParameters();
            List<GeneralDataProviderItem> Items = DataProvider.SelectAllItems(true);
            foreach (GeneralDataProviderItem Item in Items)
            {
                if (Item == null) continue;
                DataProvider.Item = Item;
                // Parameters are cleared for each row so that conditions from the previous row do
                // not pile up on the command.
                DataProvider.SelectCommand.Parameters.Clear();
                foreach (ParameterStruct Param in DataProvider.Parameters.Values)
                {
                    string DateFormat = "";
                    // Only date parameters carry the command's DateFormat; all others get an empty
                    // format.
                    if (Param.Parameter is DateParameter)
                    {
                        DateFormat = DataProvider.SelectCommand.DateFormat;
                    }
                    DataProvider.SelectCommand.AddParameter(Param.Name, Param.Parameter, DateFormat, DataProvider.Dao.PoeColAspas(Param.Name), Condition.Equal, false);
                }
                FillAuxiliarTables(AllParentItems);
                DataProvider.DeleteItem(Item, true);
            }
        }

        /// <summary>The church code the caller restricts the delete to: ParamCodIgreja (name of the closing pages' delete processes), else ParamIgreja (name of AtualizarPagarSede on this table).</summary>
        private static string GetCodigoIgreja(Dictionary<string, object> AliasVariables)
        {
            // Keys are tried in order, so ParamCodIgreja wins when both hold a value. Null or
            // whitespace-only values are skipped, and the chosen value is returned untrimmed; for
            // example, ParamCodIgreja " " and ParamIgreja "12" give "12".
            foreach (string vKey in new string[] { "ParamCodIgreja", "ParamIgreja" })
            {
                if (AliasVariables.ContainsKey(vKey) && AliasVariables[vKey] != null && AliasVariables[vKey].ToString().Trim() != "")
                {
                    return AliasVariables[vKey].ToString();
                }
            }
            return null;
        }

        public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
        {
        }

        public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
        {
        }
    }
}
