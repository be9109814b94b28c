/*
 * Turns off the active flag of the month rows currently marked active, one row at a time.
 * ExecutePreDefinedProcess sets the DAO, registers the table provider in a copy of the parent map
 * under "Desabilitar_Meses", and selects the active rows. For each row it makes the row current
 * and rebuilds the key parameters, then calls CreateProcess. CreateProcess reads that same
 * provider back through AllParentItems and builds one update of mesAtivo conditioned on the row's
 * key values, which the caller then runs through DataProcessEntry. The current item and the
 * parameters must be set before CreateProcess, since it reads both.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    /// <summary>
    /// Worker of the pre-defined process 35218 "Desabilitar Meses", first step of Processo_Abrir_Mes_VigenteProcessProvider
    /// (CadastrarMesAtual): before PrvCadastrarMesAtualProcessProvider inserts the new month with mesAtivo = 1, every month
    /// in use that is still active gets mesAtivo = 0 (UPDATE TB_MESES_USADOS SET mesAtivo = 0 WHERE mesReferencia/anoReferencia of the row).
    /// </summary>
    public class TB_MESES_USADOSProcessProvider : GeneralProvider
    {
        public galvorix_TB_MESES_USADOSDataProvider DataProvider;

        public TB_MESES_USADOSProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
        {
            MainProvider = Provider;
            // The name "Desabilitar_Meses" is the key CreateProcess uses to find this provider in
            // AllParentItems.
            DataProvider = new galvorix_TB_MESES_USADOSDataProvider(MainProvider, TableName, DataBaseName, "PK_TB_MESES_USADOS", "Desabilitar_Meses");
            DataProvider.PageProvider = this;
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }

        public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos)
        {
            // Throws KeyNotFoundException when AllDaos has no entry for the provider's database.
            DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
            this.AliasVariables = AliasVariables;
            Dictionary<string, GeneralDataProvider> AllParentItems = null;
            if (AllParentItemsFromParent != null)
            {
                // The map is copied so the caller's dictionary is left unchanged. A null map gives
                // an empty one.
                AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
            }
            if (AllParentItems == null)
            {
                AllParentItems = new Dictionary<string, GeneralDataProvider>();
            }
            // Dictionary.Add throws ArgumentException if the parent map already holds
            // "Desabilitar_Meses".
            AllParentItems.Add(DataProvider.Name, DataProvider);
            try
            {
                // Selects the rows whose mesAtivo equals the boolean literal that ToSql makes from
                // "1".
                DataProvider.FiltroAtual = DataProvider.Dao.PoeColAspas("mesAtivo") + " = " + DataProvider.Dao.ToSql("1", FieldType.Boolean);
                DataProvider.SelectCommand.OrderBy = "";
            }
            catch
            {
                // On any failure while building the filter, an always-false condition selects
                // nothing, so no row is changed.
                DataProvider.FiltroAtual = "1 = 2";
            }
            DataProvider.CreateParameters();
            List<GeneralDataProviderItem> Items = DataProvider.SelectAllItems(true);
            foreach (GeneralDataProviderItem Item in Items)
            {
                if (Item == null) continue;
                DataProvider.Item = Item;
                // Cleared for each row so the parameters of the previous row do not accumulate.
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
                // CreateProcess replaces this.Process on every call, so each row runs only its own
                // update.
                CreateProcess(AllParentItems, AliasVariables);
                // Nothing runs when CreateProcess added no process.
                if (this.Process != null && this.Process.Count > 0)
                {
                    DataProcessEntry.ExecuteProcess(new List<Process>(this.Process.Values), DataProvider.Dao);
                }
            }
        }

        public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
        {
        }

        public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
        {
        }

        public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables)
        {
            CreateProcess(AllParentItems, AliasVariables, "", true);
        }

        public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, string ProcessName, bool AllProcess)
        {
            string ProcessCondition = "";
            object Value = "";
            object vOldValue = "";

            this.Process = new Dictionary<string, Process>();
            this.Process.Clear();

            // The update is built only when the provider's PageNumber is positive and either this
            // process is named or all processes are requested. Otherwise Process stays empty.
            if ((AllParentItems["Desabilitar_Meses"].PageNumber > 0) && ((ProcessName == "mesAtivo_processo") || (AllProcess)))
            {
                // Makes the false value in the command's boolean format and writes it into the
                // current row's mesAtivo. The SQL literal on the next line is then read from the
                // row itself.
                vOldValue = new BooleanField(AllParentItems["Desabilitar_Meses"].SelectCommand.BoolFormat, "0").GetValue();
                AllParentItems["Desabilitar_Meses"].Item["mesAtivo"].SetValue(vOldValue);
                Value = AllParentItems["Desabilitar_Meses"].Dao.ToSql(AllParentItems["Desabilitar_Meses"].Item["mesAtivo"].GetFormattedValue(AllParentItems["Desabilitar_Meses"].SelectCommand.BoolFormat), FieldType.Boolean);
                ProcessCondition = "";
                // Each parameter flagged for update adds "column = literal AND ", built from the
                // current row's value and field type.
                foreach (string vField in AllParentItems["Desabilitar_Meses"].Parameters.Keys)
                {
                    string vParameter = vField;
                    if (AllParentItems["Desabilitar_Meses"].Parameters[vParameter].Update)
                    {
                        ProcessCondition += AllParentItems["Desabilitar_Meses"].Dao.PoeColAspas(AllParentItems["Desabilitar_Meses"].Item[vParameter].Name) + " = " + AllParentItems["Desabilitar_Meses"].Dao.ToSql((AllParentItems["Desabilitar_Meses"].Item[vParameter].GetValue()).ToString(), AllParentItems["Desabilitar_Meses"].Item[vParameter].FieldType) + " AND ";
                    }
                }
                // Drops the last "AND "; for example, "a = 3 AND b = 7 AND " becomes "a = 3 AND b
                // = 7 ". With no flagged parameter, the condition stays empty.
                if (ProcessCondition.Length > 5)
                    ProcessCondition = ProcessCondition.Remove(ProcessCondition.Length - 4);
                Process vSumUpProcess = new Process(AllParentItems["Desabilitar_Meses"].Dao.PoeColAspas("TB_MESES_USADOS"), AllParentItems["Desabilitar_Meses"].Dao.PoeColAspas("mesAtivo"), Value, ProcessCondition, 0, false);
                // Stored under one fixed key, so Process holds at most one entry per call.
                this.Process.Add("mesAtivo_processo35218", vSumUpProcess);
            }
        }
    }
}
