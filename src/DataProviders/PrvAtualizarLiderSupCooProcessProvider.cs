/*
 * Moves lideranca rows from one Distrito, Coordenacao and Supervisao combination to another.
 * ExecutePreDefinedProcess selects every row whose three columns equal the ParamDisOld,
 * ParamCooOld and ParamSupOld aliases, and makes each row the provider's current item in turn. For
 * each row, CreateProcess builds up to three Process updates that set those columns to the
 * ParamDisNew, ParamCooNew and ParamSupNew aliases, limited by a condition built from that row's
 * update parameters. The updates run on the connection the caller passes in AllDaos, so the caller
 * owns the connection and any transaction on it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Net.Mail;
using System.Net.Http;
using System.Collections.Generic;
using System.Drawing.Imaging;
using Telerik.Reporting.Services;
using Telerik.Reporting.Services.WebApi;
using COMPONENTS.Data;
using Telerik.Web.UI;
using System.Linq.Expressions;
using System.Diagnostics.CodeAnalysis;
using Telerik.Reporting;
using Telerik.Reporting.Cache;
using Amazon.S3.Model;

namespace PROJETO.DataProviders
{
public class PrvAtualizarLiderSupCooProcessProvider : GeneralProvider
{
	
	/// <summary>
	/// Provider for the lideranca rows. The constructor gives it "AtualizarLiderSupCoo" as its last
	/// argument, the same text CreateProcess uses to look it up in AllParentItems.
	/// </summary>
	public galvorix_liderancaDataProvider DataProvider;

	public PrvAtualizarLiderSupCooProcessProvider(IGeneralDataProvider Provider, String TableName, String DataBaseName)
	{
		MainProvider = Provider;

		DataProvider = new galvorix_liderancaDataProvider(MainProvider, TableName, DataBaseName, "PK_lideranca", "AtualizarLiderSupCoo");
		DataProvider.PageProvider = this;
	}
	public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
	{
		
		return null;
	}
	
	/// <summary>
	/// AllDaos must hold an entry under the provider's DataBaseName or the first line throws, and
	/// AliasVariables must hold the Old and New Param aliases. The parent map is copied, so
	/// registering this provider does not change the caller's dictionary.
	/// </summary>
	public void ExecutePreDefinedProcess(Dictionary<String, GeneralDataProvider> AllParentItemsFromParent, Dictionary<String, Object> AliasVariables, Dictionary<String, COMPONENTS.Data.DataAccessObject> AllDaos)
	{
		
		DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
this.AliasVariables = AliasVariables;

		Dictionary<String, GeneralDataProvider> AllParentItems = null;
		if (AllParentItemsFromParent != null)
		{
			AllParentItems = new Dictionary<String, GeneralDataProvider>(AllParentItemsFromParent);
		}
		if (AllParentItems == null)
		{
			AllParentItems = new Dictionary<String, GeneralDataProvider>();
		}
		// Dictionary.Add throws if a parent already registered a provider under the same name.
		AllParentItems.Add(DataProvider.Name, DataProvider);

		try { 
			
			// Builds a filter such as ((Distrito = 3 ) and Coordenacao = 5 ) and Supervisao = 2
			// from the Old aliases and clears the sort order. A missing or null alias throws here
			// and lands in the catch.
			DataProvider.FiltroAtual = "((" + DataProvider.Dao.PoeColAspas("Distrito") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamDisOld"].ToString(), FieldType.Number) + " ) and " + DataProvider.Dao.PoeColAspas("Coordenacao") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamCooOld"].ToString(), FieldType.Number) + " ) and " + DataProvider.Dao.PoeColAspas("Supervisao") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamSupOld"].ToString(), FieldType.Number); ((TableCommand)DataProvider.SelectCommand).OrderBy = "";
		}
		catch
		{
			
			// This condition is never true, so the select returns no rows and no update is built
			// or run.
			DataProvider.FiltroAtual = "1 = 2";
		}
		DataProvider.CreateParameters();
		
		List<GeneralDataProviderItem> ListItems = DataProvider.SelectAllItems(true);
		foreach (GeneralDataProviderItem Item in ListItems)
		{
			if(Item != null)
			{
				DataProvider.Item = Item;
				
				((TableCommand)DataProvider.SelectCommand).Parameters.Clear();
				
				foreach (ParameterStruct vParameterStruct in DataProvider.Parameters.Values)
				{
					String vDateFormat = "";
					if (vParameterStruct.Parameter is DateParameter)
					{
						vDateFormat = DataProvider.SelectCommand.DateFormat;
					}
					((TableCommand)DataProvider.SelectCommand).AddParameter(vParameterStruct.Name, vParameterStruct.Parameter, vDateFormat, DataProvider.Dao.PoeColAspas(vParameterStruct.Name), COMPONENTS.Data.Condition.Equal, false);
				}
				
				FillAuxiliarTables(AllParentItems);
				
				// CreateProcess replaces this.Process on every call, so the updates built for one
				// row are executed before the next row is handled.
				CreateProcess(AllParentItems, AliasVariables);
				
				if (this.Process != null && this.Process.Count > 0)
				{
					DataProcessEntry.ExecuteProcess(new List<Process>(this.Process.Values), DataProvider.Dao);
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
	

	/// <summary>
	/// Builds all three updates; the empty name is ignored because AllProcess is true.
	/// </summary>
	public void CreateProcess(Dictionary<String, GeneralDataProvider> AllParentItems, Dictionary<String, Object> AliasVariables)
	{
		
	    CreateProcess(AllParentItems, AliasVariables, "", true);
	}
		
	/// <summary>
	/// When AllProcess is false, ProcessName picks one block: "Distrito_processo", "Coo_processo"
	/// or "Sup_processo". With AllProcess true, all three blocks are built. Each block is skipped
	/// unless the "AtualizarLiderSupCoo" provider has a PageNumber above 0, in which case Process
	/// stays empty.
	/// </summary>
	public void CreateProcess(Dictionary<String, GeneralDataProvider> AllParentItems, Dictionary<String, Object> AliasVariables, String ProcessName, bool AllProcess)
	{
		string ProcessCondition = "";
		Object Value = "";
		Object vOldValue = "";

		this.Process = new Dictionary<String, Process>();
		this.Process.Clear();

		if ((AllParentItems["AtualizarLiderSupCoo"].PageNumber > 0) && ((ProcessName == "Distrito_processo") || (AllProcess)))
		{
			vOldValue = Convert.ToDouble(AliasVariables["ParamDisNew"]);
			 ProcessCondition = "";
			foreach (String vField in AllParentItems["AtualizarLiderSupCoo"].Parameters.Keys)
			{
				String vParameter = vField;
				if (AllParentItems["AtualizarLiderSupCoo"].Parameters[vParameter].Update)
				{
					// Every parameter flagged Update adds "column = value AND " using the current
					// row's value and field type.
					ProcessCondition += AllParentItems["AtualizarLiderSupCoo"].Dao.PoeColAspas(AllParentItems["AtualizarLiderSupCoo"].Item[vParameter].Name) + " = " + AllParentItems["AtualizarLiderSupCoo"].Dao.ToSql((AllParentItems["AtualizarLiderSupCoo"].Item[vParameter].GetValue()).ToString(), AllParentItems["AtualizarLiderSupCoo"].Item[vParameter].FieldType) + " AND ";
				}
			}
			// The last four characters are cut to drop the trailing AND. For example, "id = 7 AND
			// " (11 characters) becomes "id = 7 ". With no Update parameters the condition stays
			// empty.
			if (ProcessCondition.Length > 5)
				ProcessCondition = ProcessCondition.Remove(ProcessCondition.Length - 4);
			// The new value is written into the current item, so GetFormattedValue returns it in
			// the item's own format before ToSql turns it into a numeric literal.
			AllParentItems["AtualizarLiderSupCoo"].Item["Distrito"].SetValue(vOldValue);
			Value = AllParentItems["AtualizarLiderSupCoo"].Dao.ToSql(AllParentItems["AtualizarLiderSupCoo"].Item["Distrito"].GetFormattedValue(), FieldType.Number);
			// The update targets column Distrito of table lideranca, sets it to Value, and applies
			// it where ProcessCondition holds.
			Process vSumUpProcess = new Process(AllParentItems["AtualizarLiderSupCoo"].Dao.PoeColAspas("lideranca"), AllParentItems["AtualizarLiderSupCoo"].Dao.PoeColAspas("Distrito"), Value, ProcessCondition, 0, false);
			this.Process.Add("Distrito_processo585508", vSumUpProcess);
		}
		if ((AllParentItems["AtualizarLiderSupCoo"].PageNumber > 0) && ((ProcessName == "Coo_processo") || (AllProcess)))
		{
			// This condition is read from the same item after the Distrito block has written its
			// new value. If Distrito is an Update parameter, the Coordenacao condition therefore
			// uses the new Distrito. The Supervisao block likewise sees both earlier new values.
			vOldValue = Convert.ToDouble(AliasVariables["ParamCooNew"]);
			 ProcessCondition = "";
			foreach (String vField in AllParentItems["AtualizarLiderSupCoo"].Parameters.Keys)
			{
				String vParameter = vField;
				if (AllParentItems["AtualizarLiderSupCoo"].Parameters[vParameter].Update)
				{
					ProcessCondition += AllParentItems["AtualizarLiderSupCoo"].Dao.PoeColAspas(AllParentItems["AtualizarLiderSupCoo"].Item[vParameter].Name) + " = " + AllParentItems["AtualizarLiderSupCoo"].Dao.ToSql((AllParentItems["AtualizarLiderSupCoo"].Item[vParameter].GetValue()).ToString(), AllParentItems["AtualizarLiderSupCoo"].Item[vParameter].FieldType) + " AND ";
				}
			}
			if (ProcessCondition.Length > 5)
				ProcessCondition = ProcessCondition.Remove(ProcessCondition.Length - 4);
			AllParentItems["AtualizarLiderSupCoo"].Item["Coordenacao"].SetValue(vOldValue);
			Value = AllParentItems["AtualizarLiderSupCoo"].Dao.ToSql(AllParentItems["AtualizarLiderSupCoo"].Item["Coordenacao"].GetFormattedValue(), FieldType.Number);
			Process vSumUpProcess = new Process(AllParentItems["AtualizarLiderSupCoo"].Dao.PoeColAspas("lideranca"), AllParentItems["AtualizarLiderSupCoo"].Dao.PoeColAspas("Coordenacao"), Value, ProcessCondition, 0, false);
			this.Process.Add("Coo_processo585509", vSumUpProcess);
		}
		if ((AllParentItems["AtualizarLiderSupCoo"].PageNumber > 0) && ((ProcessName == "Sup_processo") || (AllProcess)))
		{
			vOldValue = Convert.ToDouble(AliasVariables["ParamSupNew"]);
			ProcessCondition = "";
			foreach (String vField in AllParentItems["AtualizarLiderSupCoo"].Parameters.Keys)
			{
				String vParameter = vField;
				if (AllParentItems["AtualizarLiderSupCoo"].Parameters[vParameter].Update)
				{
					ProcessCondition += AllParentItems["AtualizarLiderSupCoo"].Dao.PoeColAspas(AllParentItems["AtualizarLiderSupCoo"].Item[vParameter].Name) + " = " + AllParentItems["AtualizarLiderSupCoo"].Dao.ToSql((AllParentItems["AtualizarLiderSupCoo"].Item[vParameter].GetValue()).ToString(), AllParentItems["AtualizarLiderSupCoo"].Item[vParameter].FieldType) + " AND ";
				}
			}
			if (ProcessCondition.Length > 5)
				ProcessCondition = ProcessCondition.Remove(ProcessCondition.Length - 4);
			AllParentItems["AtualizarLiderSupCoo"].Item["Supervisao"].SetValue(vOldValue);
			Value = AllParentItems["AtualizarLiderSupCoo"].Dao.ToSql(AllParentItems["AtualizarLiderSupCoo"].Item["Supervisao"].GetFormattedValue(), FieldType.Number);
			Process vSumUpProcess = new Process(AllParentItems["AtualizarLiderSupCoo"].Dao.PoeColAspas("lideranca"), AllParentItems["AtualizarLiderSupCoo"].Dao.PoeColAspas("Supervisao"), Value, ProcessCondition, 0, false);
			this.Process.Add("Sup_processo585510", vSumUpProcess);
		}
	}
}

}
