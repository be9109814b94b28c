/*
 * Builds and runs processes that target the Distrito, Coordenacao, Supervisao and Celula columns
 * of the lideranca table. ExecutePreDefinedProcess takes the DAO, alias values and parent
 * providers from its caller. It selects every row whose four columns equal ParamDisOld,
 * ParamCooOld, ParamSupOld and ParamCelOld, and for each row calls CreateProcess. CreateProcess
 * builds up to four Process objects, one per column, each carrying the new value from ParamDisNew,
 * ParamCooNew, ParamSupNew or ParamCelNew and a filter on the row's key parameters. The loop then
 * passes them to DataProcessEntry.ExecuteProcess. The constructor must run first so DataProvider
 * exists.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace PROJETO.DataProviders
{
    public class PrvAtualizarTabLiderancaoProcessProvider : GeneralProvider
    {
        /// <summary>
        /// Declaração do DataProvider
        /// </summary>

        public galvorix_liderancaDataProvider DataProvider;

        /// <summary>
        /// This contructor creates data provider
        /// </summary>
        public PrvAtualizarTabLiderancaoProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
        {
            // MainProvider is the provider passed in. The new data provider is attached to it
            // under the name AtualizarTabLiderancao with index PK_lideranca, and it points back to
            // this object as its page provider.
            MainProvider = Provider;
            DataProvider = new galvorix_liderancaDataProvider(MainProvider, TableName, DataBaseName, "PK_lideranca", "AtualizarTabLiderancao");
            DataProvider.PageProvider = this;
        }
		
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // This provider hands out no items for any provider.
            return null;
        }

		public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos)
		{
			// AllDaos must hold an entry under the data provider's database name, otherwise the
			// indexer throws KeyNotFoundException before anything is selected.
			DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
			// The caller's dictionary is kept by reference, so CreateProcess later reads the new
			// values from that same dictionary.
			this.AliasVariables = AliasVariables;

			Dictionary<string, GeneralDataProvider> AllParentItems = null;
			// The parent map is copied so that adding this provider does not change the caller's
			// dictionary, and a null map becomes an empty one. The Add throws ArgumentException if
			// the caller already supplied a provider with the same name. CreateProcess looks this
			// entry up under AtualizarTabLiderancao, the name given in the constructor.
			if(AllParentItemsFromParent != null)
			{
				AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
			}
			if (AllParentItems == null) { AllParentItems = new Dictionary<string, GeneralDataProvider>(); }
			AllParentItems.Add(DataProvider.Name, DataProvider);
			
			try {
				// The filter nests four equality tests in the order Distrito, Coordenacao,
				// Supervisao, Celula, each old value converted by ToSql as an integer. With old
				// values 1, 2, 3 and 4, Distrito is compared with 1 and Celula with 4.
				DataProvider.FiltroAtual =
					String.Format("((({0} = {1} ) and {2} = {3} ) and {4} = {5} ) and {6} = {7}",
						DataProvider.Dao.PoeColAspas("Distrito"), DataProvider.Dao.ToSql(AliasVariables["ParamDisOld"].ToString(), FieldType.Integer),
						DataProvider.Dao.PoeColAspas("Coordenacao"), DataProvider.Dao.ToSql(AliasVariables["ParamCooOld"].ToString(), FieldType.Integer),
						DataProvider.Dao.PoeColAspas("Supervisao"), DataProvider.Dao.ToSql(AliasVariables["ParamSupOld"].ToString(), FieldType.Integer),
						DataProvider.Dao.PoeColAspas("Celula"), DataProvider.Dao.ToSql(AliasVariables["ParamCelOld"].ToString(), FieldType.Integer)
					);
				DataProvider.SelectCommand.OrderBy = "";
			}
			catch 
			{
				// Any failure while building the filter, such as a missing or null old value in
				// AliasVariables, falls back to a condition that is always false, so no rows are
				// selected and no process runs.
				DataProvider.FiltroAtual = "1 = 2";
			}
			// Parameters are built before the select so the loop below can copy them into the
			// select command for each row.
			DataProvider.CreateParameters();
			
			List<GeneralDataProviderItem> ItemCollection = DataProvider.SelectAllItems(true);
			string pa;
			foreach (GeneralDataProviderItem item in ItemCollection)
			{
				// Null entries in the result are skipped.
				if (item != null)
				{
					// Each row becomes the current item before its parameters and processes are
					// built, because CreateProcess reads the key values from the provider's Item.
					DataProvider.Item = item;
					DataProvider.SelectCommand.Parameters.Clear();
					foreach (ParameterStruct ParameterStruct in DataProvider.Parameters.Values)
					{
						pa = "";
						// Date parameters carry the select command's date format and all others
						// get an empty format. Every parameter is added as an equality on its
						// quoted column.
						if (ParameterStruct.Parameter is DateParameter)
						{
							pa = DataProvider.SelectCommand.DateFormat;
						}
						DataProvider.SelectCommand.AddParameter(ParameterStruct.Name, ParameterStruct.Parameter, pa, DataProvider.Dao.PoeColAspas(ParameterStruct.Name), Condition.Equal, false);
					}
					FillAuxiliarTables(AllParentItems);
					CreateProcess(AllParentItems, AliasVariables);
					// Processes run against the DAO taken from AllDaos, and only when at least one
					// was built.
					if (Process != null && Process.Count > 0)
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

		///<summary>
		///Create Process
		///</summary>
		public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables)
		{
			// Runs all four blocks because AllProcess is true.
			CreateProcess(AllParentItems, AliasVariables, "", true);
		}

		///<summary>
		///Create Process
		///</summary>
		public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, string ProcessName, bool AllProcess)
		{
			string Filter = "";
			object Dis = "";
			object DisOld = "";
			Process = new Dictionary<string, Process>();
			Process.Clear();

			GeneralDataProviderItem p;
			
			string FieldName;
			Process TmpProcess;
			// Each block runs only when the AtualizarTabLiderancao provider's PageNumber is above
			// zero and either its process name was asked for or AllProcess is set. A missing
			// AtualizarTabLiderancao entry throws KeyNotFoundException.
			if (AllParentItems["AtualizarTabLiderancao"].PageNumber > 0 && (ProcessName == "Dis_processo" || AllProcess))
			{
				{
					// The new value is converted to double before it is set on the item, so a null
					// ParamDisNew becomes 0 and a missing key throws.
					DisOld = Convert.ToDouble(AliasVariables["ParamDisNew"]);
					
					
					Filter = "";
					
					// The filter lists every parameter flagged Update as column = value joined by
					// AND. The values are taken from the item before this block changes it.
					foreach(string FieldName_loopVariable in AllParentItems["AtualizarTabLiderancao"].Parameters.Keys)
					{
						FieldName = FieldName_loopVariable;
						if (AllParentItems["AtualizarTabLiderancao"].Parameters[FieldName].Update)
						{
							Filter += AllParentItems["AtualizarTabLiderancao"].Dao.PoeColAspas(AllParentItems["AtualizarTabLiderancao"].Item[FieldName].Name) + " = " + AllParentItems["AtualizarTabLiderancao"].Dao.ToSql(AllParentItems["AtualizarTabLiderancao"].Item[FieldName].GetValue().ToString(), AllParentItems["AtualizarTabLiderancao"].Item[FieldName].FieldType) + " AND ";
						}
					}
					// Removing the last four characters drops the trailing AND: a single key gives
					// "id = 7 AND " and then "id = 7 ". An empty filter is left empty.
					if (Filter.Length > 5) Filter = Filter.Remove(Filter.Length - 4);
					// The new value is set on the item so GetFormattedValue renders it before
					// ToSql converts it as an integer. The item keeps this value for the later
					// blocks.
					AllParentItems["AtualizarTabLiderancao"].Item["Distrito"].SetValue(DisOld);
					Dis = AllParentItems["AtualizarTabLiderancao"].Dao.ToSql(AllParentItems["AtualizarTabLiderancao"].Item["Distrito"].GetFormattedValue(), FieldType.Integer);
					
					// The process pairs the quoted lideranca table and Distrito column with the
					// new value and the row filter. It is stored under its own key, so the four
					// blocks never collide.
					TmpProcess = new Process(AllParentItems["AtualizarTabLiderancao"].Dao.PoeColAspas("lideranca"), AllParentItems["AtualizarTabLiderancao"].Dao.PoeColAspas("Distrito"), Dis, Filter, Convert.ToInt32(0), false);
					Process.Add("Dis_processo585508", TmpProcess);
					
				}
			}
			// Same steps for Coordenacao. Its filter is built after the Distrito block has already
			// written the new Distrito value to the item, so a key parameter on that column would
			// carry the new value.
			if (AllParentItems["AtualizarTabLiderancao"].PageNumber > 0 && (ProcessName == "Coo_processo" || AllProcess))
			{
				{
					DisOld = Convert.ToDouble(AliasVariables["ParamCooNew"]);
					
					
					Filter = "";
					
					foreach(string fieldName_loopVariable in AllParentItems["AtualizarTabLiderancao"].Parameters.Keys)
					{
						FieldName = fieldName_loopVariable;
						if (AllParentItems["AtualizarTabLiderancao"].Parameters[FieldName].Update)
						{
							Filter += AllParentItems["AtualizarTabLiderancao"].Dao.PoeColAspas(AllParentItems["AtualizarTabLiderancao"].Item[FieldName].Name) + " = " + AllParentItems["AtualizarTabLiderancao"].Dao.ToSql(AllParentItems["AtualizarTabLiderancao"].Item[FieldName].GetValue().ToString(), AllParentItems["AtualizarTabLiderancao"].Item[FieldName].FieldType) + " AND ";
						}
					}
					if (Filter.Length > 5) Filter = Filter.Remove(Filter.Length - 4);
					AllParentItems["AtualizarTabLiderancao"].Item["Coordenacao"].SetValue(DisOld);
					Dis = AllParentItems["AtualizarTabLiderancao"].Dao.ToSql(AllParentItems["AtualizarTabLiderancao"].Item["Coordenacao"].GetFormattedValue(), FieldType.Integer);
					
					TmpProcess = new Process(AllParentItems["AtualizarTabLiderancao"].Dao.PoeColAspas("lideranca"), AllParentItems["AtualizarTabLiderancao"].Dao.PoeColAspas("Coordenacao"), Dis, Filter, Convert.ToInt32(0), false);
					Process.Add("Coo_processo585509", TmpProcess);
					
				}
			}
			// Same steps for Supervisao, using ParamSupNew and the item as changed by the two
			// blocks above.
			if (AllParentItems["AtualizarTabLiderancao"].PageNumber > 0 && (ProcessName == "Sup_processo" || AllProcess))
			{
				{
					DisOld = Convert.ToDouble(AliasVariables["ParamSupNew"]);
					
					
					Filter = "";
					
					foreach(string fieldName_loopVariable in AllParentItems["AtualizarTabLiderancao"].Parameters.Keys)
					{
						FieldName = fieldName_loopVariable;
						if (AllParentItems["AtualizarTabLiderancao"].Parameters[FieldName].Update)
						{
							Filter += AllParentItems["AtualizarTabLiderancao"].Dao.PoeColAspas(AllParentItems["AtualizarTabLiderancao"].Item[FieldName].Name) + " = " + AllParentItems["AtualizarTabLiderancao"].Dao.ToSql(AllParentItems["AtualizarTabLiderancao"].Item[FieldName].GetValue().ToString(), AllParentItems["AtualizarTabLiderancao"].Item[FieldName].FieldType) + " AND ";
						}
					}
					if (Filter.Length > 5) Filter = Filter.Remove(Filter.Length - 4);
					AllParentItems["AtualizarTabLiderancao"].Item["Supervisao"].SetValue(DisOld);
					Dis = AllParentItems["AtualizarTabLiderancao"].Dao.ToSql(AllParentItems["AtualizarTabLiderancao"].Item["Supervisao"].GetFormattedValue(), FieldType.Integer);
					
					TmpProcess = new Process(AllParentItems["AtualizarTabLiderancao"].Dao.PoeColAspas("lideranca"), AllParentItems["AtualizarTabLiderancao"].Dao.PoeColAspas("Supervisao"), Dis, Filter, Convert.ToInt32(0), false);
					Process.Add("Sup_processo585510", TmpProcess);
					
				}
			}
			// Same steps for Celula, using ParamCelNew. With AllProcess and a positive PageNumber,
			// Process ends with four entries.
			if (AllParentItems["AtualizarTabLiderancao"].PageNumber > 0 && (ProcessName == "Cel_processo" || AllProcess))
			{
				{
					DisOld = Convert.ToDouble(AliasVariables["ParamCelNew"]);
					
					
					Filter = "";
					
					foreach(string fieldName_loopVariable in AllParentItems["AtualizarTabLiderancao"].Parameters.Keys)
					{
						FieldName = fieldName_loopVariable;
						if (AllParentItems["AtualizarTabLiderancao"].Parameters[FieldName].Update)
						{
							Filter += AllParentItems["AtualizarTabLiderancao"].Dao.PoeColAspas(AllParentItems["AtualizarTabLiderancao"].Item[FieldName].Name) + " = " + AllParentItems["AtualizarTabLiderancao"].Dao.ToSql(AllParentItems["AtualizarTabLiderancao"].Item[FieldName].GetValue().ToString(), AllParentItems["AtualizarTabLiderancao"].Item[FieldName].FieldType) + " AND ";
						}
					}
					if (Filter.Length > 5) Filter = Filter.Remove(Filter.Length - 4);
					AllParentItems["AtualizarTabLiderancao"].Item["Celula"].SetValue(DisOld);
					Dis = AllParentItems["AtualizarTabLiderancao"].Dao.ToSql(AllParentItems["AtualizarTabLiderancao"].Item["Celula"].GetFormattedValue(), FieldType.Integer);
					
					TmpProcess = new Process(AllParentItems["AtualizarTabLiderancao"].Dao.PoeColAspas("lideranca"), AllParentItems["AtualizarTabLiderancao"].Dao.PoeColAspas("Celula"), Dis, Filter, Convert.ToInt32(0), false);
					Process.Add("Cel_processo584661", TmpProcess);
					
				}
			}
		}
    }
}
