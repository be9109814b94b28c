/*
 * Removes the rows of a table whose month and year equal the mesReferencia and anoReferencia
 * values of the calling page's current item. ExecutePreDefinedProcess binds the DAO and builds
 * that filter. It selects the matching rows, then for each row makes it the current item, rebuilds
 * the select command's equality parameters and passes it to DeleteItem. If the filter cannot be
 * built, a condition that is never true makes the selection return nothing.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{ 
     public class PrvExcluirRelFechLocalProcessProvider : GeneralProvider
    {
        public galvorix_TB_REL_FECHAMENTODataProvider DataProvider;
    
        public PrvExcluirRelFechLocalProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
        {
            MainProvider = Provider;
            DataProvider = new galvorix_TB_REL_FECHAMENTODataProvider(MainProvider, TableName, DataBaseName, "PK_TB_REL_FECHAMENTO", "ExcluirRelFechLocal");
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
    
            // The caller's map is copied rather than changed, so adding this provider's entry
            // leaves the caller's dictionary as it was; a null map starts empty. Add throws if the
            // map already holds an entry under this provider's name.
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
                // Any failure here is caught below: a missing item field, a null Value or a value
                // that is not numeric. Example: month 3 and year 5 give "(quoted mesReferencia = 3
                // ) and quoted anoReferencia = 5", with column quoting done by PoeColAspas.
                DataProvider.FiltroAtual = "(" + DataProvider.Dao.PoeColAspas("mesReferencia") + " = " + DataProvider.Dao.ToSql(MainProvider.DataProvider.Item["mesReferencia"].Value.ToString(), FieldType.Integer) + " ) and " + DataProvider.Dao.PoeColAspas("anoReferencia") + " = " + DataProvider.Dao.ToSql(MainProvider.DataProvider.Item["anoReferencia"].Value.ToString(), FieldType.Integer); ;
                DataProvider.SelectCommand.OrderBy = "";
            }
            catch
            {
                // This condition is never true, so SelectAllItems returns no rows and no delete
                // runs.
                DataProvider.FiltroAtual = "1 = 2";
            }
    
            DataProvider.CreateParameters();
            List<GeneralDataProviderItem> ItensList = DataProvider.SelectAllItems(true);
            
            foreach (GeneralDataProviderItem item in ItensList)
            {
                if (item != null)
                {
                    DataProvider.Item = item;
                    // Clearing before each row stops the previous row's conditions from piling up;
                    // only DateParameter entries get the command's date format, and every
                    // parameter is bound with an equality condition on its quoted column name.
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
                    // The row is deleted only after it has been loaded as the current item and its
                    // parameters have been rebuilt, so DeleteItem sees this row's values.
                    DataProvider.DeleteItem(item, true);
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
