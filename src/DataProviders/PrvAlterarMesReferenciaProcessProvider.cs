/*
 * Builds and runs update processes that write the month and year parameters into the
 * TB_MES_REFERENCIA table. The constructor creates the main provider for the given table and an
 * auxiliary provider on TB_MES_REFERENCIA. ExecutePreDefinedProcess binds the main provider to its
 * data access object and selects every row with an empty filter. For each row it rebinds the
 * select parameters, refreshes the auxiliary provider and rebuilds the Process dictionary from the
 * ParamMes and ParamAno alias variables through CreateProcess. When at least one process was
 * built, it hands them to DataProcessEntry.ExecuteProcess.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{

public class PrvAlterarMesReferenciaProcessProvider: GeneralProvider
{
    public galvorix_TB_MES_REFERENCIADataProvider AUX_TB_MES_REFERENCIAProvider;

		public galvorix_TB_MESES_USADOSDataProvider DataProvider;

		public PrvAlterarMesReferenciaProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
		{
			MainProvider = Provider;

			DataProvider = new galvorix_TB_MESES_USADOSDataProvider(MainProvider, TableName, DataBaseName, "PK_TB_MESES_USADOS", "AlterarMesReferencia");
			DataProvider.PageProvider = this;

            AUX_TB_MES_REFERENCIAProvider = new galvorix_TB_MES_REFERENCIADataProvider(MainProvider, "TB_MES_REFERENCIA", "galvorix", "", "AUX_TB_MES_REFERENCIA");
			// Positions the auxiliary provider on its first record at construction;
			// FillAuxiliarTables selects it again later, after it receives the main provider's
			// Dao.
			AUX_TB_MES_REFERENCIAProvider.SelectItem(1, FormPositioningEnum.First);
		}

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return null;
		}

		public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos)
		{
			// AllDaos must hold an entry for this provider's database name, or the dictionary
			// indexer throws KeyNotFoundException before anything runs.
			DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
			
			this.AliasVariables = AliasVariables;
			
			Dictionary<string, GeneralDataProvider> AllParentItems = null;
			
				if (AllParentItemsFromParent != null) {
					// Copies the caller's map so that the two providers added below do not appear
					// in the caller's dictionary.
					AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
				}
			if (AllParentItems == null) {
				AllParentItems = new Dictionary<string, GeneralDataProvider>();
			}
			
			// Dictionary.Add throws ArgumentException if the parent map already holds a provider
			// under the same name.
			AllParentItems.Add(DataProvider.Name, (GeneralDataProvider) DataProvider);

            	// CreateProcess looks this provider up by the key "AUX_TB_MES_REFERENCIA", which
            	// is the name given to it in the constructor.
            	AllParentItems.Add(AUX_TB_MES_REFERENCIAProvider.Name, (GeneralDataProvider) AUX_TB_MES_REFERENCIAProvider);

			try
			{
				// An empty filter selects every row; if setting it throws, the filter "1 = 2"
				// matches no rows, so the loop below does nothing.
				DataProvider.FiltroAtual = "";
				DataProvider.SelectCommand.OrderBy = "";
			} catch
			{
				DataProvider.FiltroAtual = "1 = 2";
			}

			DataProvider.CreateParameters();
			
			List<GeneralDataProviderItem> Items = DataProvider.SelectAllItems(true);
			
			foreach(GeneralDataProviderItem it in Items)
			{
				if (it != null)
				{
					DataProvider.Item = it; 
					// Clears the select parameters and rebuilds them from the current item, each
					// as an equality condition on the quoted column; date parameters also take the
					// command's date format.
					DataProvider.SelectCommand.Parameters.Clear();
					foreach(ParameterStruct ps in DataProvider.Parameters.Values)
					{
						string DateFormat = "";
						if (ps.Parameter is DateParameter)
						{
							DateFormat = DataProvider.SelectCommand.DateFormat;
						}
						DataProvider.SelectCommand.AddParameter(ps.Name, ps.Parameter, DateFormat, DataProvider.Dao.PoeColAspas(ps.Name), Condition.Equal, false);
					}

			
			// The auxiliary table is reselected once per selected row, so each process is built
			// against a fresh auxiliary record.
			FillAuxiliarTables(AllParentItems);
		
			CreateProcess(AllParentItems, AliasVariables);
			
					// ExecuteProcess runs only when CreateProcess added at least one entry, which
					// needs the auxiliary provider's PageNumber to be above zero.
					if (Process != null && Process.Count > 0)
					{
						DataProcessEntry.ExecuteProcess(new List<Process>(Process.Values), DataProvider.Dao);
					}
				}
			}
		}
		
		public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
		{
			
			SetParametersValues(AUX_TB_MES_REFERENCIAProvider, AllParentItems);
			AUX_TB_MES_REFERENCIAProvider.Dao = DataProvider.Dao;
			AUX_TB_MES_REFERENCIAProvider.SelectItem(1, FormPositioningEnum.First, false);
		}
		
		public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems) {
		}
public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables)
{
    CreateProcess(AllParentItems, AliasVariables, "", true);
}

/// <summary>
/// An empty ProcessName with AllProcess true builds both processes. A name of "mes_processo" or
/// "ano_processo" with AllProcess false builds only that one.
/// </summary>
public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, string ProcessName, bool AllProcess)
{
	string UpdateParameters = "";
	Object whereParameter = "";
	Object ValueParameter = "";
    	this.Process = new Dictionary<string, Process>();
		this.Process.Clear();
		
		if (AllParentItems[ "AUX_TB_MES_REFERENCIA" ].PageNumber > 0 && ( ProcessName == "mes_processo" || AllProcess )) {
			ValueParameter = Convert.ToDouble(AliasVariables[ "ParamMes" ]);
			AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Item[ "mesReferencia" ].SetValue(ValueParameter);
			// The WHERE value is the formatted field converted to a SQL long-integer literal by
			// the auxiliary provider's Dao.
			whereParameter = AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Dao.ToSql(AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Item["mesReferencia"].GetFormattedValue(), FieldType.LongInteger);
			UpdateParameters = "";
			// Joins every parameter flagged Update into a condition of the form "column = value
			// AND ".
			foreach (string ProcessParameterName in AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Parameters.Keys) {
				string ParameterName = ProcessParameterName;
				if (AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Parameters[ParameterName].Update) {
					UpdateParameters += AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Dao.PoeColAspas(AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Item[ParameterName].Name) + " = " + AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Dao.ToSql(AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Item[ParameterName].GetValue().ToString(), AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Item[ParameterName].FieldType) + " AND ";
				}
			}
			// Removes the last four characters, the trailing "AND ". For example, "a = 1 AND " has
			// length 10, and Remove(6) leaves "a = 1 ". An empty string is left unchanged.
			if (UpdateParameters.Length > 5) UpdateParameters = UpdateParameters.Remove(UpdateParameters.Length - 4);
			Process ProcessCont = new Process(AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Dao.PoeColAspas("TB_MES_REFERENCIA"), AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Dao.PoeColAspas("mesReferencia"), whereParameter, UpdateParameters, 1, false);
			this.Process.Add("mes_processo590825", ProcessCont);
		}
		
		if (AllParentItems[ "AUX_TB_MES_REFERENCIA" ].PageNumber > 0 && ( ProcessName == "ano_processo" || AllProcess )) {
			// Same steps as the month block, but reading ParamAno and writing the anoReferencia
			// field.
			ValueParameter = Convert.ToDouble(AliasVariables[ "ParamAno" ]);
			AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Item[ "anoReferencia" ].SetValue(ValueParameter);
			whereParameter = AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Dao.ToSql(AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Item["anoReferencia"].GetFormattedValue(), FieldType.LongInteger);
			UpdateParameters = "";
			foreach (string ProcessParameterName in AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Parameters.Keys) {
				string ParameterName = ProcessParameterName;
				if (AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Parameters[ParameterName].Update) {
					UpdateParameters += AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Dao.PoeColAspas(AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Item[ParameterName].Name) + " = " + AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Dao.ToSql(AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Item[ParameterName].GetValue().ToString(), AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Item[ParameterName].FieldType) + " AND ";
				}
			}
			if (UpdateParameters.Length > 5) UpdateParameters = UpdateParameters.Remove(UpdateParameters.Length - 4);
			Process ProcessCont = new Process(AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Dao.PoeColAspas("TB_MES_REFERENCIA"), AllParentItems[ "AUX_TB_MES_REFERENCIA" ].Dao.PoeColAspas("anoReferencia"), whereParameter, UpdateParameters, 1, false);
			this.Process.Add("ano_processo590826", ProcessCont);
		}
}

}
}
