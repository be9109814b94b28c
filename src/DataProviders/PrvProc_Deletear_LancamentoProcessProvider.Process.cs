/*
 * Deletes every TB_LANCAMENTO row whose LANC_ID equals the ParamLancID alias variable. It uses the
 * DAO registered in AllDaos under the provider's database name. The rows are selected with that
 * filter and then deleted one at a time. Before each delete the select command's parameters are
 * rebuilt from the provider's parameter list. A missing or unconvertible ParamLancID turns the
 * filter into "1 = 2", which selects nothing.
 */
namespace PROJETO.DataProviders
{
	using System.Collections.Generic;

	public partial class PrvProc_Deletear_LancamentoProcessProvider : GeneralProvider
	{
		public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos)
		{
			// A database name missing from AllDaos throws here, before anything is selected.
			DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
			this.AliasVariables = AliasVariables;
			string strWhere = "";
			Dictionary<string, GeneralDataProvider> AllParentItems = null;
			if (AllParentItemsFromParent != null) {
				// Works on a copy so the Add below doesn't change the caller's dictionary. If a
				// parent entry already uses this provider's name, Add throws.
				AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
			}
			if (AllParentItems == null) {
				AllParentItems = new Dictionary<string, GeneralDataProvider>();
			}
			AllParentItems.Add(DataProvider.Name, DataProvider);
			try{
				// Quotes LANC_ID and converts the parameter as an Integer literal. The order
				// clause is cleared.
				DataProvider.FiltroAtual = DataProvider.Dao.PoeColAspas("LANC_ID") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamLancID"].ToString(), COMPONENTS.Data.FieldType.Integer);
				((COMPONENTS.Data.TableCommand)DataProvider.SelectCommand).OrderBy = "";
			} catch{
				DataProvider.FiltroAtual = "1 = 2";
			}
			DataProvider.CreateParameters();
			List<GeneralDataProviderItem> dataSelect = DataProvider.SelectAllItems(true);
			foreach(GeneralDataProviderItem auxItem in dataSelect)
			{
				if (auxItem != null) {
					DataProvider.Item = auxItem;
					((COMPONENTS.Data.TableCommand)DataProvider.SelectCommand).Parameters.Clear();
					// Date parameters get the command's DateFormat in strWhere. Every other
					// parameter gets "".
					foreach(ParameterStruct parameter in DataProvider.Parameters.Values)
					{
						strWhere = "";
						if (parameter.Parameter is COMPONENTS.Data.DateParameter) {
							strWhere = DataProvider.SelectCommand.DateFormat;
						}
						((COMPONENTS.Data.TableCommand)DataProvider.SelectCommand).AddParameter(parameter.Name, parameter.Parameter, strWhere, DataProvider.Dao.PoeColAspas(parameter.Name), COMPONENTS.Data.Condition.EQ, false);
					}
		  			// Runs with the current row set as DataProvider.Item, then the row is deleted.
		  			FillAuxiliarTables(AllParentItems);
		  			DataProvider.DeleteItem(auxItem, true);
				} 
			}
		}
		/// <summary>
		/// Has no body, so nothing auxiliary is loaded before each delete.
		/// </summary>
		public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
		{
		}
		/// <summary>
		/// Has no body and sets no values.
		/// </summary>
		public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
		{
		}
	}
}
