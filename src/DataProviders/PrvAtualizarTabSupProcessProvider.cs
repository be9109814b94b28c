/*
 * Moves supervisao rows from one Distrito/Coordenacao pair to another. ExecutePreDefinedProcess
 * selects the rows that match the old pair, read from AliasVariables as ParamDisOld and
 * ParamCooOld. For each row it makes that row the current item, rebuilds the select parameters and
 * calls CreateProcess. CreateProcess builds up to two Process entries: one sets Distrito to
 * ParamDisNew and one sets Coordenacao to ParamCooNew, each filtered by the current row's Update
 * parameters. The caller then runs them through DataProcessEntry on the same Dao, and the Process
 * dictionary is rebuilt for every row, so entries never carry over between rows.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class PrvAtualizarTabSupProcessProvider : GeneralProvider
    {
        /// <summary>
        /// Supervisao data provider that both the selection and the updates go through; its Dao is
        /// replaced at the start of ExecutePreDefinedProcess from AllDaos.
        /// </summary>
        public galvorix_supervisaoDataProvider DataProvider;


        public PrvAtualizarTabSupProcessProvider(IGeneralDataProvider Provider, String TableName, String DataBaseName)
        {
            this.MainProvider = Provider;
            // CreateProcess looks this provider up under the key AtualizarTabSup, the same string
            // passed last here, while ExecutePreDefinedProcess adds it to AllParentItems under
            // DataProvider.Name.
            this.DataProvider = new galvorix_supervisaoDataProvider(this.MainProvider, TableName, DataBaseName, "PK_supervisao", "AtualizarTabSup");
            this.DataProvider.PageProvider = this;
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }

        public void ExecutePreDefinedProcess(Dictionary<String, GeneralDataProvider> AllParentItemsFromParent, Dictionary<String, Object> AliasVariables, Dictionary<String, DataAccessObject> AllDaos)
        {
            // Throws KeyNotFoundException if AllDaos has no entry for this provider's database
            // name.
            DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
            this.AliasVariables = AliasVariables;
            Dictionary<String, GeneralDataProvider> AllParentItems = null;
            // The caller's dictionary is copied so that adding this provider below does not change
            // it; a null argument gives an empty dictionary instead.
            if (AllParentItemsFromParent != null)
            {
                AllParentItems = new Dictionary<String, GeneralDataProvider>(AllParentItemsFromParent);
            }
            if (AllParentItems == null)
            {
                AllParentItems = new Dictionary<String, GeneralDataProvider>();
            }
            // Add throws if a parent provider already uses this provider's name.
            AllParentItems.Add(DataProvider.Name, DataProvider);
            try
            {
                // With ParamDisOld 3 and ParamCooOld 7 the filter reads (Distrito = 3 ) and
                // Coordenacao = 7, with each column name passed through PoeColAspas and each value
                // made an Integer SQL literal.
                DataProvider.FiltroAtual = "(" + DataProvider.Dao.PoeColAspas("Distrito") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamDisOld"].ToString(), FieldType.Integer) + " ) and " + DataProvider.Dao.PoeColAspas("Coordenacao") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamCooOld"].ToString(), FieldType.Integer) + "";
                DataProvider.SelectCommand.OrderBy = "";
            }
            catch 
            {
                // If either old-value alias is missing or null, the filter 1 = 2 matches no row,
                // so the loop below runs zero times and nothing is updated.
                DataProvider.FiltroAtual = "1 = 2";
            }
            DataProvider.CreateParameters();
            List<GeneralDataProviderItem> list = DataProvider.SelectAllItems(true);
            String FormattedValue;
            foreach (GeneralDataProviderItem I in list)
            {
                if (I != null)
                {
                    DataProvider.Item = I;
                    // Parameters are rebuilt for each row so that the select command is tied to
                    // the current item; a DateParameter gets the command's DateFormat, and every
                    // other type gets an empty format.
                    DataProvider.SelectCommand.Parameters.Clear();
                    foreach (ParameterStruct Param in DataProvider.Parameters.Values)
                    {
                        FormattedValue = "";
                        if (Param.Parameter as DateParameter != null)
                        {
                            FormattedValue = DataProvider.SelectCommand.DateFormat;
                        }
                        DataProvider.SelectCommand.AddParameter(Param.Name, Param.Parameter, FormattedValue, DataProvider.Dao.PoeColAspas(Param.Name), Condition.Equal, false);
                    }
                    FillAuxiliarTables(AllParentItems);
                    // A missing or non-numeric ParamDisNew or ParamCooNew throws out of this
                    // method, because only the filter step above is guarded.
                    CreateProcess(AllParentItems, AliasVariables);
                    if (Process != null && Process.Count > 0)
                    {
                        // Runs this row's Distrito and Coordenacao updates on the same Dao used
                        // for the select.
                        DataProcessEntry.ExecuteProcess(new List<Process>(Process.Values), DataProvider.Dao);
                    }
                }
            }
        }

        public void FillAuxiliarTables(Dictionary<String, GeneralDataProvider> AllParentItems)
        {

        }

        public void SetParametersValues(GeneralDataProvider Provider, Dictionary<String, GeneralDataProvider> AllParentItems)
        {

        }

        public void CreateProcess(Dictionary<String, GeneralDataProvider> AllParentItems, Dictionary<String, Object> AliasVariables)
        {
            // Builds every process rather than one chosen by name.
            CreateProcess(AllParentItems,AliasVariables,"",true);
        }

        public void CreateProcess(Dictionary<String, GeneralDataProvider> AllParentItems, Dictionary<String, Object> AliasVariables,String ProcessName,Boolean AllProcess)
        {
            String FilterStr = "";
            Object Value = "";
            Object Value2 = "";
            
                    
            // A fresh dictionary on each call discards the previous row's processes.
            Process = new Dictionary<String,Process>();
            Process.Clear();
            
            
            // Both blocks need the provider's PageNumber above zero; otherwise Process stays empty
            // and nothing runs for this row.
            if (AllParentItems["AtualizarTabSup"].PageNumber > 0 && (ProcessName == "Dis_processo" || AllProcess))
            {
                Value2 = Convert.ToDouble(AliasVariables["ParamDisNew"]);
                
                FilterStr = "";
                
                // The WHERE text is made from every parameter flagged Update, using the current
                // item's values: with two such keys A = 5 and B = 2 it becomes "A = 5 AND B = 2
                // AND " before trimming.
                foreach (String key_loopVariable in AllParentItems["AtualizarTabSup"].Parameters.Keys)
                {
                    String key = key_loopVariable;
                    if (AllParentItems["AtualizarTabSup"].Parameters[key].Update)
                    {
                        FilterStr = FilterStr + AllParentItems["AtualizarTabSup"].Dao.PoeColAspas(AllParentItems["AtualizarTabSup"].Item[key].Name) + " = " + AllParentItems["AtualizarTabSup"].Dao.ToSql(((object)AllParentItems["AtualizarTabSup"].Item[key].GetValue()).ToString(),AllParentItems["AtualizarTabSup"].Item[key].FieldType) + " AND ";
                    }
                }
                
                // Removing the last four characters drops "AND ", leaving one trailing space; with
                // no Update parameters FilterStr stays empty.
                if (FilterStr.Length > 5) FilterStr = FilterStr.Remove(FilterStr.Length - 4);
                // The new value is set on the in-memory item first so that GetFormattedValue
                // yields it for the SQL literal.
                AllParentItems["AtualizarTabSup"].Item["Distrito"].SetValue(Value2);
                Value = AllParentItems["AtualizarTabSup"].Dao.ToSql(AllParentItems["AtualizarTabSup"].Item["Distrito"].GetFormattedValue(),FieldType.Integer);
                
                // Targets column Distrito of table supervisao, using the new value and the row
                // filter.
                Process igreja_Dis_processo585536 = new Process(AllParentItems["AtualizarTabSup"].Dao.PoeColAspas("supervisao"),AllParentItems["AtualizarTabSup"].Dao.PoeColAspas("Distrito"),Value,FilterStr,0,false);
                this.Process.Add("Dis_processo585536",igreja_Dis_processo585536);
            }
            // Runs after the Distrito block has changed the item, so if Distrito is an Update
            // parameter, this filter uses its new value.
            if (AllParentItems["AtualizarTabSup"].PageNumber > 0 && (ProcessName == "Coo_processo" || AllProcess))
            {
                Value2 = Convert.ToDouble(AliasVariables["ParamCooNew"]);
                
                FilterStr = "";
                
                foreach (String key_loopVariable in AllParentItems["AtualizarTabSup"].Parameters.Keys)
                {
                    String key = key_loopVariable;
                    if (AllParentItems["AtualizarTabSup"].Parameters[key].Update)
                    {
                        FilterStr = FilterStr + AllParentItems["AtualizarTabSup"].Dao.PoeColAspas(AllParentItems["AtualizarTabSup"].Item[key].Name) + " = " + AllParentItems["AtualizarTabSup"].Dao.ToSql(((object)AllParentItems["AtualizarTabSup"].Item[key].GetValue()).ToString(),AllParentItems["AtualizarTabSup"].Item[key].FieldType) + " AND ";
                    }
                }
                
                if (FilterStr.Length > 5) FilterStr = FilterStr.Remove(FilterStr.Length - 4);
                AllParentItems["AtualizarTabSup"].Item["Coordenacao"].SetValue(Value2);
                Value = AllParentItems["AtualizarTabSup"].Dao.ToSql(AllParentItems["AtualizarTabSup"].Item["Coordenacao"].GetFormattedValue(),FieldType.Integer);
                
                Process igreja_Coo_processo584689 = new Process(AllParentItems["AtualizarTabSup"].Dao.PoeColAspas("supervisao"),AllParentItems["AtualizarTabSup"].Dao.PoeColAspas("Coordenacao"),Value,FilterStr,0,false);
                // Its key differs from the Distrito entry's, so both processes can sit in the
                // dictionary together.
                this.Process.Add("Coo_processo584689",igreja_Coo_processo584689);
            }
        }
    }
}
