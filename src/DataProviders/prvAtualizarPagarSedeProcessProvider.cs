/*
 * Writes each matching TB_MESES_FECHAMENTO_IGREJA row's VALORARECEBER into a Process that targets
 * the same table through an auxiliary provider. ExecutePreDefinedProcess filters the main provider
 * by church, month and year taken from AliasVariables and selects every matching row. For each
 * row, FillAuxiliarTables positions the auxiliary provider on the row with the same key.
 * CreateProcess then builds the Process from that position, and DataProcessEntry.ExecuteProcess
 * runs it. Both providers go into one dictionary keyed by Name, and the later steps look them up
 * by "AtualizarPagarSede" and "AUX_TB_MESES_FECHAMENTO_IGREJA".
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
    public class prvAtualizarPagarSedeProcessProvider : GeneralProvider
    {

        public bradaTor_TB_MESES_FECHAMENTO_IGREJADataProvider AUX_TB_MESES_FECHAMENTO_IGREJAProvider;

        public galvorix_TB_MESES_FECHAMENTO_IGREJADataProvider DataProvider;
        public prvAtualizarPagarSedeProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
        {

            this.MainProvider = Provider;
            // The name "AtualizarPagarSede" is the key that SetParametersValues and CreateProcess
            // use to read the current main row, so renaming it breaks those lookups.
            DataProvider = new galvorix_TB_MESES_FECHAMENTO_IGREJADataProvider(MainProvider, TableName, DataBaseName, "PK_TB_MESES_FECHAMENTO_IGREJA", "AtualizarPagarSede");
            DataProvider.PageProvider = this;
            // The name "AUX_TB_MESES_FECHAMENTO_IGREJA" must match the string checks and lookups
            // in SetParametersValues and CreateProcess.
            AUX_TB_MESES_FECHAMENTO_IGREJAProvider = new bradaTor_TB_MESES_FECHAMENTO_IGREJADataProvider(this.MainProvider, "TB_MESES_FECHAMENTO_IGREJA", "bradaTor", "PK_TB_MESES_FECHAMENTO_IGREJA", "AUX_TB_MESES_FECHAMENTO_IGREJA");
        }
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }

        public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos)
        {
            // A DataBaseName with no entry in AllDaos throws KeyNotFoundException.
            DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
            this.AliasVariables = AliasVariables;
            Dictionary<string, GeneralDataProvider> AllParentItems = null;
            if (AllParentItemsFromParent != null)
            {
                // The caller's dictionary is copied so the two Add calls below do not change it.
                AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
            }
            if (AllParentItems == null)
            {
                AllParentItems = new Dictionary<string, GeneralDataProvider>();
            }
            // Add throws ArgumentException if the parent items already hold a provider with either
            // of these names.
            AllParentItems.Add(DataProvider.Name, DataProvider);
            AllParentItems.Add(AUX_TB_MESES_FECHAMENTO_IGREJAProvider.Name, AUX_TB_MESES_FECHAMENTO_IGREJAProvider);
            try
            {
                // With ParamIgreja "X", ParamMes 3 and ParamAno 2020 this gives ((codigoIgreja = X
                // ) and mesReferencia = 3 ) and anoReferencia = 2020, with quoting done by
                // PoeColAspas and ToSql. A missing alias key or a failed conversion throws, and
                // the catch below handles it.
                DataProvider.FiltroAtual = "((" + DataProvider.Dao.PoeColAspas("codigoIgreja") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamIgreja"].ToString(), COMPONENTS.Data.FieldType.String) + " ) and " + DataProvider.Dao.PoeColAspas("mesReferencia") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamMes"].ToString(), COMPONENTS.Data.FieldType.Int32) + " ) and " + DataProvider.Dao.PoeColAspas("anoReferencia") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamAno"].ToString(), COMPONENTS.Data.FieldType.Int32);
                DataProvider.SelectCommand.OrderBy = "";
            }
            catch
            {
                // This filter matches no row, so the loop below does nothing.
                DataProvider.FiltroAtual = "1 = 2";
            }
            DataProvider.CreateParameters();
            List<GeneralDataProviderItem> ItemList = DataProvider.SelectAllItems(true);
            foreach (GeneralDataProviderItem Item in ItemList)
            {
                if (Item != null)
                {
                    DataProvider.Item = Item;
                    // The select parameters are rebuilt for each row from the current Parameters
                    // values.
                    DataProvider.SelectCommand.Parameters.Clear();
                    foreach (ParameterStruct _ParameterStruct in DataProvider.Parameters.Values)
                    {
                        string DateFormat = "";
                        if (_ParameterStruct.Parameter is COMPONENTS.Data.DateParameter)
                        {
                            // Only date parameters get the command's DateFormat; all other
                            // parameters pass an empty format.
                            DateFormat = DataProvider.SelectCommand.DateFormat;
                        }
                        DataProvider.SelectCommand.AddParameter(_ParameterStruct.Name, _ParameterStruct.Parameter, DateFormat, DataProvider.Dao.PoeColAspas(_ParameterStruct.Name), COMPONENTS.Data.Condition.Equal, false);
                    }

                    // The auxiliary provider must be positioned first, because CreateProcess reads
                    // its PageNumber and Item.
                    FillAuxiliarTables(AllParentItems);
                    CreateProcess(AllParentItems, AliasVariables);
                    if (this.Process != null && this.Process.Count > 0)
                    {
                        DataProcessEntry.ExecuteProcess(new List<Process>(this.Process.Values), AUX_TB_MESES_FECHAMENTO_IGREJAProvider.Dao);
                    }
                }
            }
        }

        public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
        {
            SetParametersValues(AUX_TB_MESES_FECHAMENTO_IGREJAProvider, AllParentItems);
            // CreateProcess only builds a process when this selection leaves the auxiliary
            // provider's PageNumber above zero.
            AUX_TB_MESES_FECHAMENTO_IGREJAProvider.SelectItem(1, FormPositioningEnum.First, true);
        }


        public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
        {
            if (Provider.Name == "AUX_TB_MESES_FECHAMENTO_IGREJA")
            {
                // The key values come from the main provider's current row. Month and year are
                // passed as Double.
                Provider.Parameters["codigoIgreja"].Parameter.SetValue(Utility.FixValue<string>(AllParentItems["AtualizarPagarSede"].Item["codigoIgreja"].GetValue()));
                Provider.Parameters["mesReferencia"].Parameter.SetValue(Utility.FixValue<Double>(AllParentItems["AtualizarPagarSede"].Item["mesReferencia"].GetValue()));
                Provider.Parameters["anoReferencia"].Parameter.SetValue(Utility.FixValue<Double>(AllParentItems["AtualizarPagarSede"].Item["anoReferencia"].GetValue()));
            }
        }

        public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables)
        {
            CreateProcess(AllParentItems, AliasVariables, "", true);
        }

        public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, string ProcessName, bool AllProcess)
        {
            string Condition2 = "";
			object sqlValor = "";
			object pValor = "";
			// A new dictionary for each row keeps the previous row's process from running again.
			this.Process = new Dictionary<string, Process>();
			this.Process.Clear();

			// The short overload passes AllProcess as true, so only PageNumber decides whether a
			// process is built.
			if (AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].PageNumber > 0 && (ProcessName == "valor_processo" || AllProcess == true))
			{
				pValor = Utility.FixValue<double>(AllParentItems["AtualizarPagarSede"].Item["VALORARECEBER"].GetValue());
				// The value is set on the auxiliary item so that GetFormattedValue formats it for
				// that item's field.
				AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Item["VALORARECEBER"].SetValue(pValor);
				sqlValor = AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.ToSql(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Item["VALORARECEBER"].GetFormattedValue(), COMPONENTS.Data.FieldType.Double);
				Condition2 = "";
				foreach (string parameterName in AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Parameters.Keys)
				{
					if (AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Parameters[parameterName].Update == true)
					{
						// Each parameter flagged Update adds a term such as codigoIgreja = X AND,
						// quoted by the auxiliary Dao.
						Condition2 += AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Item[parameterName].Name) + " = " + AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.ToSql(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Item[parameterName].GetValue().ToString(), AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Item[parameterName].FieldType) + " AND ";
					}
				}
				// This drops the last four characters, so "a = 1 AND " becomes "a = 1 ". If no
				// parameter is flagged, the condition stays empty.
				if (Condition2.Length > 5) Condition2 = Condition2.Remove(Condition2.Length - 4);
				Process pro = new Process(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("TB_MESES_FECHAMENTO_IGREJA"), AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("VALORARECEBER"), sqlValor, Condition2, 1, false);
				// The key is fixed, so the dictionary holds at most one process for each row.
				this.Process.Add("valor_processo651398", pro);
			}
        }
    }
}
