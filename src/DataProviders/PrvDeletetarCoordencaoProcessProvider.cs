/*
 * Deletes the cordenacao rows that match a coordination and district given in AliasVariables as
 * ParamCoodernacao and ParamDistrito. ExecutePreDefinedProcess attaches the caller's DAO by
 * database name, filters and selects the matching rows, rebuilds the select parameters for each
 * row and then deletes that row through DataProvider.DeleteItem. The constructor must run first,
 * since it creates DataProvider with the table and database it will delete from.
 */
using System;
using System.Web;
using Telerik.Web.UI;
using COMPONENTS.Data;
using System.Collections.Generic;
using System.Web.UI;
using Telerik.Reporting;

namespace PROJETO.DataProviders
{
    public class PrvDeletetarCoordencaoProcessProvider : GeneralProvider
    {
        #region Provider
        
        /// <summary>
        /// Has no DAO until ExecutePreDefinedProcess assigns one from AllDaos.
        /// </summary>
        public galvorix_cordenacaoDataProvider DataProvider;
        #endregion Provider

        


        #region ProviderManager

        public PrvDeletetarCoordencaoProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)            
        {
        	MainProvider = Provider;   

            DataProvider = new galvorix_cordenacaoDataProvider(MainProvider, TableName, DataBaseName, "PK_cordenacao", "Deletetar_Coordencao");              
            DataProvider.PageProvider = this;
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
		     return null;
        }

        //Chama os Processos Cadastrados pelo usuario
        public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos)        {

            
        	// Throws KeyNotFoundException when AllDaos has no DAO for this database name.
        	DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
            this.AliasVariables = AliasVariables;


            Dictionary<string, GeneralDataProvider> AllParentItems = null;

            //Copia os itens existentes se houver
            if (AllParentItemsFromParent != null)
            {
                // The copy keeps the caller's dictionary unchanged when this provider is added to
                // it.
                AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
            }

            if (AllParentItems == null)
                AllParentItems = new Dictionary<string, GeneralDataProvider>();

            //Adiciona as tabelas selecionadas deste provider
            AllParentItems.Add(DataProvider.Name, DataProvider);
                                                           
            //Monta o comando Select baseado nas chaves primarias
            try
            {
	            // With ParamCoodernacao 5 and ParamDistrito 2 the filter reads (Coordenacao = 5 )
	            // and Distrito = 2. A missing or null alias makes the catch use 1 = 2, so no row
	            // is selected and nothing is deleted.
	            DataProvider.FiltroAtual = "(" + DataProvider.Dao.PoeColAspas("Coordenacao") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamCoodernacao"].ToString(), FieldType.TInteger) + " ) and " + DataProvider.Dao.PoeColAspas("Distrito") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamDistrito"].ToString(), FieldType.TInteger);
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

            // All rows come from one select made before the loop, so deleting a row does not
            // change which rows are visited.
            foreach (GeneralDataProviderItem Item in Items)
            {
                if (Item != null)
                {
                    DataProvider.Item = Item;
                    //Adiciona os valores aos parametros
                    ((TableCommand)DataProvider.SelectCommand).Parameters.Clear();
                    
                    // Re-adds each parameter with an equality test on its quoted column, and date
                    // parameters use the command's DateFormat.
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
                    
                    
                    //Executa o Procedimento com os parametros encontrados
	                DataProvider.DeleteItem(Item, true);

                }
            }                                

        }

        #endregion ProviderManager

        public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
        {
	            


        }

        #region Process
        public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
        {

        }

        #endregion Process


    }
}
