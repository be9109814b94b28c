/*
 * Runs a batch update on supervisao rows. It selects the rows whose Distrito and Coordenacao equal
 * the old values passed in AliasVariables as ParamDisOld and ParamCooOld. For each row it builds
 * one Process that sets Distrito to ParamDisNew and one that sets Coordenacao to ParamCooNew, then
 * hands them to DataProcessEntry with the provider's DAO. ExecutePreDefinedProcess drives the
 * loop: it loads each row into DataProvider.Item and rebuilds the select parameters, then
 * CreateProcess reads the row back through the AllParentItems entry keyed "AtualizarSup". The
 * inherited Process dictionary is the state shared between the two methods and is replaced for
 * every row.
 */
using System;
using System.Web;
using Telerik.Web.UI;
using COMPONENTS.Data;
using System.Data;
using System.Collections.Generic;
using System.Web.UI;
using Telerik.Reporting;

namespace PROJETO.DataProviders
{
    public class PrvAtualizarSupProcessProvider : GeneralProvider
    {
        #region Provider
        
        /// <summary>
        /// Holds no DAO until ExecutePreDefinedProcess attaches the caller's DAO, so no query can
        /// run through it before that call.
        /// </summary>
        public galvorix_supervisaoDataProvider DataProvider;
        #endregion Provider

        


        #region ProviderManager

        public PrvAtualizarSupProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)            
        {
        	MainProvider = Provider;   

            // Table and database come from the caller; "AtualizarSup" is the alias that
            // CreateProcess relies on when it reads this provider back from AllParentItems.
            DataProvider = new galvorix_supervisaoDataProvider(MainProvider, TableName, DataBaseName, "PK_supervisao", "AtualizarSup");                        
            DataProvider.PageProvider = this;
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
		     return null;
        }

        //Chama os Processos Cadastrados pelo usuario
        public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos)        {

            
            
        	// Picks the DAO by the provider's database name; a missing entry throws
        	// KeyNotFoundException before any row is read.
        	DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
            this.AliasVariables = AliasVariables;


            Dictionary<string, GeneralDataProvider> AllParentItems = null;

            //Copia os itens existentes se houver
            if (AllParentItemsFromParent != null)
            {
                // Copies the parent dictionary so adding this provider does not change the
                // caller's dictionary.
                AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
            }

            // The Add below throws ArgumentException if the parent dictionary already holds a
            // provider under this provider's name.
            if (AllParentItems == null)
                AllParentItems = new Dictionary<string, GeneralDataProvider>();

            //Adiciona as tabelas selecionadas deste provider
            AllParentItems.Add(DataProvider.Name, DataProvider);
                                                           
            //Monta o comando Select baseado nas chaves primarias
            try
            {
	            // With ParamDisOld 3 and ParamCooOld 7 the filter reads (Distrito = 3 ) and
	            // Coordenacao = 7, with column names quoted by the DAO. A missing alias key or a
	            // null value throws, and the catch falls back to 1 = 2, which matches no row, so
	            // nothing is updated.
	            DataProvider.FiltroAtual = "(" + DataProvider.Dao.PoeColAspas("Distrito") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamDisOld"].ToString(), FieldType.TInteger) + " ) and " + DataProvider.Dao.PoeColAspas("Coordenacao") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamCooOld"].ToString(), FieldType.TInteger);
                DataProvider.SelectCommand.OrderBy = "";
            }
            catch
            {
            	
                DataProvider.FiltroAtual = "1 = 2";
            }
            
            //Cria os Parametros para fazer o Select            
             DataProvider.CreateParameters();
             
             //Faz um select em todos os itens retornados
            List<GeneralDataProviderItem> Items = DataProvider.SelectAllItems(true);

            // Rows are handled one at a time, and each row's processes are executed before the
            // next row is loaded.
            foreach (GeneralDataProviderItem Item in Items)
            {
                if (Item != null)
                {
                    DataProvider.Item = Item;
                    //Adiciona os valores aos parametros
                    ((TableCommand)DataProvider.SelectCommand).Parameters.Clear();
                    
                    // Rebuilds the select command's parameters with an equality test on each
                    // quoted column name; date parameters take the command's DateFormat and all
                    // others an empty format.
                    foreach (ParameterStruct Param in DataProvider.Parameters.Values)
                    {
                        string Format = "";
                        if (Param.Parameter is DateParameter)
                        {
                            Format = DataProvider.SelectCommand.DateFormat;

                        }

	                    ((TableCommand)DataProvider.SelectCommand).AddParameter(Param.Name, Param.Parameter, Format, DataProvider.Dao.PoeColAspas(Param.Name), Condition.Equal, false);

                    }
                    
                    //Preenche as tabelas auxiliares necessarias                    
                    FillAuxiliarTables(AllParentItems);
                    
                    
                    //Cria o processo de baixa, de acordo com as condições                    
                    CreateProcess(AllParentItems, AliasVariables);

                    
                    // Nothing runs when no block in CreateProcess matched, for example when
                    // PageNumber is 0.
                    if (this.Process != null && this.Process.Count > 0)
                    {
                        DataProcessEntry.ExecuteProcess(new List<Process>(this.Process.Values), DataProvider.Dao);
                    }

                }
            }            
            
           
        }

        

        #endregion ProviderManager

        /// <summary>
        /// Has no body; the loop calls it once per row, just before CreateProcess.
        /// </summary>
        public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
        {

            


        }

        #region Process
        public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
        {

        }

        public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables)
        {
            
             // An empty name with AllProcess true makes both the Distrito block and the
             // Coordenacao block run.
             CreateProcess(AllParentItems, AliasVariables, "",true);
        }

        //Cria os processo de acordo com a situação
        public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables,string ProcessName, bool AllProcess)
        {
	         
	            string WhereSql = "";
	            object KeyValue = "";
	            object NewKeyValue = "";
	
	           
	            
	            // Replaces the inherited Process dictionary, so the previous row's entries are
	            // gone.
	            Process = new Dictionary<string, Process>();
	            Process.Clear();
	
	            GeneralDataProviderItem Item = null;
	            
	// Runs when the provider's PageNumber is above zero and either all processes are wanted or the
	// caller asked for Dis_processo; the entry is then stored under the longer key
	// Dis_processo585536.
	if (AllParentItems["AtualizarSup"].PageNumber > 0 && (ProcessName == "Dis_processo" || AllProcess ))
        
        {

            
              // A null ParamDisNew converts to 0; a missing key throws KeyNotFoundException, which
              // is not caught here.
              NewKeyValue = Convert.ToDouble(AliasVariables["ParamDisNew"]); 
                                WhereSql="";
                    // Builds the row's WHERE clause from every parameter marked Update, using the
                    // row's current values. For example, codigo = 12 and Distrito = 3 give codigo
                    // = 12 AND Distrito = 3 AND . The Remove below cuts the last four characters,
                    // leaving codigo = 12 AND Distrito = 3 followed by a space.
                    foreach (string param in AllParentItems["AtualizarSup"].Parameters.Keys)
                    {
                     string FieldName = param;
                     if (AllParentItems["AtualizarSup"].Parameters[FieldName].Update)
                     {
                        WhereSql = WhereSql + AllParentItems["AtualizarSup"].Dao.PoeColAspas(AllParentItems["AtualizarSup"].Item[FieldName].Name) + " = " + AllParentItems["AtualizarSup"].Dao.ToSql(AllParentItems["AtualizarSup"].Item[FieldName].GetValue().ToString(), AllParentItems["AtualizarSup"].Item[FieldName].FieldType) + " AND ";
                     
                     }
                    }
                    // The length check skips trimming when no Update parameter contributed and
                    // WhereSql is still empty.
                    if (WhereSql.Length > 5)
                        WhereSql = WhereSql.Remove(WhereSql.Length - 4);
            // The new value is written into the row item before formatting, so KeyValue comes from
            // the item's own formatting of the new district rather than from the raw alias value.
            AllParentItems["AtualizarSup"].Item["Distrito"].SetValue(NewKeyValue);                        
                      KeyValue = AllParentItems["AtualizarSup"].Dao.ToSql(AllParentItems["AtualizarSup"].Item["Distrito"].GetFormattedValue(), FieldType.TInteger);


                  Process p = new Process(AllParentItems["AtualizarSup"].Dao.PoeColAspas("supervisao"), AllParentItems["AtualizarSup"].Dao.PoeColAspas("Distrito"), KeyValue, WhereSql,0,false);
                  Process.Add("Dis_processo585536", p);
        }

	
	// When both blocks run, this one follows the Distrito block, so the item already carries the
	// new Distrito. If Distrito is one of the Update parameters, the WHERE clause built here uses
	// the new district value.
	if (AllParentItems["AtualizarSup"].PageNumber > 0 && (ProcessName == "Coo_processo" || AllProcess ))
        
        {

            
              // ParamCooNew follows the same rule as ParamDisNew: null gives 0 and a missing key
              // throws.
              NewKeyValue = Convert.ToDouble(AliasVariables["ParamCooNew"]); 
                                WhereSql="";
                    foreach (string param in AllParentItems["AtualizarSup"].Parameters.Keys)
                    {
                     string FieldName = param;
                     if (AllParentItems["AtualizarSup"].Parameters[FieldName].Update)
                     {
                        WhereSql = WhereSql + AllParentItems["AtualizarSup"].Dao.PoeColAspas(AllParentItems["AtualizarSup"].Item[FieldName].Name) + " = " + AllParentItems["AtualizarSup"].Dao.ToSql(AllParentItems["AtualizarSup"].Item[FieldName].GetValue().ToString(), AllParentItems["AtualizarSup"].Item[FieldName].FieldType) + " AND ";
                     
                     }
                    }
                    if (WhereSql.Length > 5)
                        WhereSql = WhereSql.Remove(WhereSql.Length - 4);
            AllParentItems["AtualizarSup"].Item["Coordenacao"].SetValue(NewKeyValue);                        
                      KeyValue = AllParentItems["AtualizarSup"].Dao.ToSql(AllParentItems["AtualizarSup"].Item["Coordenacao"].GetFormattedValue(), FieldType.TInteger);


                  // Has the same shape as the Distrito process, but aims at the Coordenacao column
                  // and is stored under Coo_processo584689.
                  Process p = new Process(AllParentItems["AtualizarSup"].Dao.PoeColAspas("supervisao"), AllParentItems["AtualizarSup"].Dao.PoeColAspas("Coordenacao"), KeyValue, WhereSql,0,false);
                  Process.Add("Coo_processo584689", p);
        }                       


        }


              
        
        
        #endregion Process


    }
}
