/*
 * Reassigns the members selected by role to a new district, coordination, supervision and cell.
 * ExecutePreDefinedProcess selects the members whose RolMembro equals the ParamRolMembro alias
 * variable. For each one, it makes that member the current item, rebuilds the select command's
 * parameters, calls CreateProcess and passes the resulting Process entries to
 * DataProcessEntry.ExecuteProcess with the provider's DAO. CreateProcess reads the new values from
 * alias variables, writes them into the current item, and pairs each value with a filter built
 * from the Update-flagged parameters of that item. The Process dictionary is rebuilt on every call
 * and read back by ExecutePreDefinedProcess.
 */
using System;
using System.Data;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class membrosProcessProvider : GeneralProvider
    {
        public galvorix_membrosDataProvider DataProvider;

        public membrosProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
        {
            MainProvider = Provider;
            // CreateProcess finds this provider only through the key "Alterar_Celula" in
            // AllParentItems, which is filled under DataProvider.Name, so the name given here must
            // match those lookups.
            DataProvider = new galvorix_membrosDataProvider(MainProvider, TableName, DataBaseName, "PK_membros", "Alterar_Celula");
            DataProvider.PageProvider = this;
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }

        public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, Object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos)
        {
            DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
            this.AliasVariables = AliasVariables;

            // The caller's map is copied so that adding this provider does not change it; a null
            // map starts empty, and a duplicate name makes Add throw.
            Dictionary<string, GeneralDataProvider> AllParentItems = null;
            if (AllParentItemsFromParent != null)
            {
                AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
            }
            if (AllParentItems == null)
            {
                AllParentItems = new Dictionary<string, GeneralDataProvider>();
            }
            AllParentItems.Add(DataProvider.Name, DataProvider);

            try
            {
                // A missing ParamRolMembro key or a value that cannot be converted lands in the
                // catch. Example: ParamRolMembro 2 gives "quoted RolMembro = 2".
                DataProvider.FiltroAtual = DataProvider.Dao.PoeColAspas("RolMembro") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamRolMembro"].ToString(), FieldType.Integer);
                DataProvider.SelectCommand.OrderBy = "";
            }
            catch
            {
                // This condition is never true, so no rows are selected and no process is built or
                // run.
                DataProvider.FiltroAtual = "1 = 2";
            }

            DataProvider.CreateParameters();
            List<GeneralDataProviderItem> ItensList = DataProvider.SelectAllItems(true);
            
            foreach (GeneralDataProviderItem item in ItensList)
            {
                if (item != null)
                {
                    DataProvider.Item = item;
                    // Cleared per row so conditions from the previous member do not pile up; date
                    // parameters get the command's date format.
                    DataProvider.SelectCommand.Parameters.Clear();
                    string DateFormatString;
                    foreach (ParameterStruct Param in DataProvider.Parameters.Values)
                    {
                        DateFormatString = "";
                        if (Param.Parameter is DateParameter)
                        {
                            DateFormatString = DataProvider.SelectCommand.DateFormat;
                        }
                        DataProvider.SelectCommand.AddParameter(Param.Name, Param.Parameter, DateFormatString, DataProvider.Dao.PoeColAspas(Param.Name), Condition.Equal, false); 
                    }

                    FillAuxiliarTables(AllParentItems);
                    // Processes are rebuilt for each row because their filters embed that row's
                    // key values.
                    CreateProcess(AllParentItems, AliasVariables);
                    // The dictionary is empty when PageNumber is not above zero, and in that case
                    // nothing is executed.
                    if(Process != null && Process.Count > 0)
                    {
                        DataProcessEntry.ExecuteProcess(new List<Process>(Process.Values), DataProvider.Dao);
                    }
                }
            }

        }

        public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
        {
        
        }

        public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
        {
        
        }
    
        public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, Object> AliasVariables)
        {
            CreateProcess(AllParentItems, AliasVariables, "", true);
        }
    
        /// <summary>
        /// With AllProcess true, all four blocks run. Otherwise ProcessName picks one of
        /// Distrito_processo, Coordenacao_processo, Supervisao_processo or Celula_processo, and any
        /// other name builds no process. Exceptions here are not caught and propagate out of
        /// ExecutePreDefinedProcess.
        /// </summary>
        public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, Object> AliasVariables, string ProcessName, bool AllProcess)
        {
            string ParametersFilter = "";
            Object ParametersValue = "";
            Object ParametersText = "";
            
            
            // A new dictionary on every call means processes from the previous row are discarded.
            Process = new Dictionary<string, Process>();
            Process.Clear();
    
            // Each block requires the provider's PageNumber to be above zero.
            if(AllParentItems["Alterar_Celula"].PageNumber > 0 && (ProcessName == "Distrito_processo" || AllProcess))
            {        
                // The alias value is converted to double, stored in the item, read back formatted
                // and rendered as an integer SQL literal; a missing key or a non-numeric value
                // throws.
                ParametersText = Convert.ToDouble(AliasVariables["ParamDistrito"]);
                // This changes the current item, so if Distrito is also an Update-flagged
                // parameter, the filter below matches on the new value rather than the old one.
                AllParentItems["Alterar_Celula"].Item["Distrito"].SetValue(ParametersText);
                ParametersValue = AllParentItems["Alterar_Celula"].Dao.ToSql(AllParentItems["Alterar_Celula"].Item["Distrito"].GetFormattedValue(), FieldType.Integer);
                ParametersFilter = "";
                
                // Each parameter flagged Update adds "quoted column = literal AND " using the
                // current item's value and field type.
                foreach (string _FilterField in AllParentItems["Alterar_Celula"].Parameters.Keys)
                {
                    string FilterField = _FilterField;
                    if(AllParentItems["Alterar_Celula"].Parameters[FilterField].Update)
                    {
                        ParametersFilter = ParametersFilter + AllParentItems["Alterar_Celula"].Dao.PoeColAspas(AllParentItems["Alterar_Celula"].Item[FilterField].Name) + " = " + AllParentItems["Alterar_Celula"].Dao.ToSql(AllParentItems["Alterar_Celula"].Item[FilterField].GetValue().ToString(), AllParentItems["Alterar_Celula"].Item[FilterField].FieldType) + " AND ";
                    }
                }
                
                // Drops the trailing "AND " and keeps one space: "a = 1 AND " (10 characters)
                // becomes "a = 1 " after Remove(6). An empty filter stays empty.
                if(ParametersFilter.Length > 5) ParametersFilter = ParametersFilter.Remove(ParametersFilter.Length - 4);
                
                // Each entry carries the quoted membros table name, the quoted target column, the
                // value literal and the filter; each block uses a distinct dictionary key so all
                // four can coexist.
                Process msp_0 = new Process(AllParentItems["Alterar_Celula"].Dao.PoeColAspas("membros"), AllParentItems["Alterar_Celula"].Dao.PoeColAspas("Distrito"), ParametersValue, ParametersFilter, 0, false);
                Process.Add("Distrito_processo585519", msp_0);
            }
    
            if(AllParentItems["Alterar_Celula"].PageNumber > 0 && (ProcessName == "Coordenacao_processo" || AllProcess))
            {        
                // Same steps as the district block, applied to Coordenacao with the value taken
                // from ParamCoordenacao.
                ParametersText = Convert.ToDouble(AliasVariables["ParamCoordenacao"]);
                AllParentItems["Alterar_Celula"].Item["Coordenacao"].SetValue(ParametersText);
                ParametersValue = AllParentItems["Alterar_Celula"].Dao.ToSql(AllParentItems["Alterar_Celula"].Item["Coordenacao"].GetFormattedValue(), FieldType.Integer);
                ParametersFilter = "";
                
                foreach (string _FilterField in AllParentItems["Alterar_Celula"].Parameters.Keys)
                {
                    string FilterField = _FilterField;
                    if(AllParentItems["Alterar_Celula"].Parameters[FilterField].Update)
                    {
                        ParametersFilter = ParametersFilter + AllParentItems["Alterar_Celula"].Dao.PoeColAspas(AllParentItems["Alterar_Celula"].Item[FilterField].Name) + " = " + AllParentItems["Alterar_Celula"].Dao.ToSql(AllParentItems["Alterar_Celula"].Item[FilterField].GetValue().ToString(), AllParentItems["Alterar_Celula"].Item[FilterField].FieldType) + " AND ";
                    }
                }
                
                if(ParametersFilter.Length > 5) ParametersFilter = ParametersFilter.Remove(ParametersFilter.Length - 4);
                
                Process msp_0 = new Process(AllParentItems["Alterar_Celula"].Dao.PoeColAspas("membros"), AllParentItems["Alterar_Celula"].Dao.PoeColAspas("Coordenacao"), ParametersValue, ParametersFilter, 0, false);
                Process.Add("Coordenacao_processo585520", msp_0);
            }
    
            if(AllParentItems["Alterar_Celula"].PageNumber > 0 && (ProcessName == "Supervisao_processo" || AllProcess))
            {        
                // Same steps again for Supervisao, taken from ParamSupervisao.
                ParametersText = Convert.ToDouble(AliasVariables["ParamSupervisao"]);
                AllParentItems["Alterar_Celula"].Item["Supervisao"].SetValue(ParametersText);
                ParametersValue = AllParentItems["Alterar_Celula"].Dao.ToSql(AllParentItems["Alterar_Celula"].Item["Supervisao"].GetFormattedValue(), FieldType.Integer);
                ParametersFilter = "";
                
                foreach (string _FilterField in AllParentItems["Alterar_Celula"].Parameters.Keys)
                {
                    string FilterField = _FilterField;
                    if(AllParentItems["Alterar_Celula"].Parameters[FilterField].Update)
                    {
                        ParametersFilter = ParametersFilter + AllParentItems["Alterar_Celula"].Dao.PoeColAspas(AllParentItems["Alterar_Celula"].Item[FilterField].Name) + " = " + AllParentItems["Alterar_Celula"].Dao.ToSql(AllParentItems["Alterar_Celula"].Item[FilterField].GetValue().ToString(), AllParentItems["Alterar_Celula"].Item[FilterField].FieldType) + " AND ";
                    }
                }
                
                if(ParametersFilter.Length > 5) ParametersFilter = ParametersFilter.Remove(ParametersFilter.Length - 4);
                
                Process msp_0 = new Process(AllParentItems["Alterar_Celula"].Dao.PoeColAspas("membros"), AllParentItems["Alterar_Celula"].Dao.PoeColAspas("Supervisao"), ParametersValue, ParametersFilter, 0, false);
                Process.Add("Supervisao_processo585521", msp_0);
            }
            
            if(AllParentItems["Alterar_Celula"].PageNumber > 0 && (ProcessName == "Celula_processo" || AllProcess))
            {        
                // Same steps for Celula from ParamCelula; this is the last block, so it sees the
                // item values already written by the three blocks before it.
                ParametersText = Convert.ToDouble(AliasVariables["ParamCelula"]);
                AllParentItems["Alterar_Celula"].Item["Celula"].SetValue(ParametersText);
                ParametersValue = AllParentItems["Alterar_Celula"].Dao.ToSql(AllParentItems["Alterar_Celula"].Item["Celula"].GetFormattedValue(), FieldType.Integer);
                ParametersFilter = "";
                
                foreach (string _FilterField in AllParentItems["Alterar_Celula"].Parameters.Keys)
                {
                    string FilterField = _FilterField;
                    if(AllParentItems["Alterar_Celula"].Parameters[FilterField].Update)
                    {
                        ParametersFilter = ParametersFilter + AllParentItems["Alterar_Celula"].Dao.PoeColAspas(AllParentItems["Alterar_Celula"].Item[FilterField].Name) + " = " + AllParentItems["Alterar_Celula"].Dao.ToSql(AllParentItems["Alterar_Celula"].Item[FilterField].GetValue().ToString(), AllParentItems["Alterar_Celula"].Item[FilterField].FieldType) + " AND ";
                    }
                }
                
                if(ParametersFilter.Length > 5) ParametersFilter = ParametersFilter.Remove(ParametersFilter.Length - 4);
                
                Process msp_0 = new Process(AllParentItems["Alterar_Celula"].Dao.PoeColAspas("membros"), AllParentItems["Alterar_Celula"].Dao.PoeColAspas("Celula"), ParametersValue, ParametersFilter, 0, false);
                Process.Add("Celula_processo583864", msp_0);
            }
        }
    }
}
