/*
 * Rewrites the district, coordination and supervision codes of rows in the celulas table, moving
 * them from one old trio of values to a new one. ExecutePreDefinedProcess selects the rows that
 * still hold the old values from AliasVariables and makes each row in turn the provider's current
 * item. For each row it calls CreateProcess, which fills the inherited Process dictionary with up
 * to three entries. Each entry sets one column to its new value, with a WHERE built from that
 * row's update parameters. DataProcessEntry then runs the entries against the same data access
 * object, so CreateProcess relies on the item and parameters set up just before it.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using COMPONENTS.Data;
using Telerik.Web.UI;


namespace PROJETO.DataProviders
{
	/// <summary>Data Provider from 'PRV_ATUALIZAR_TB_CELULA_SUP_COO' Process.</summary>
	public class PrvAtualizarTBCelulaSupCooProcessProvider : GeneralProvider
	{
		/// <summary>Another DataProvider that points to table 'celulas'.</summary>
		public galvorix_celulasDataProvider DataProvider;

		/// <summary>Create a new PRV_ATUALIZAR_TB_CELULA_SUP_COO Process.</summary>
		public PrvAtualizarTBCelulaSupCooProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
		{
			base.MainProvider = Provider;
			// ExecutePreDefinedProcess registers this provider under DataProvider.Name, but
			// CreateProcess reads it back under the literal "AtualizarTBCelulaSupCoo", so those
			// lookups only succeed while Name holds the text passed here.
			DataProvider = new galvorix_celulasDataProvider(base.MainProvider, TableName, DataBaseName, "PK_celulas", "AtualizarTBCelulaSupCoo");
			DataProvider.PageProvider = this;
		}

		/// <summary>Gets an item from an specific provider.</summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// This process hands out no items of its own, so callers always get null.
			return null;
		}
		
		/// <summary>Execute this process from predefined values.</summary>
		public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos)
		{
			// The DAO is picked by database name, so AllDaos must contain that key or a
			// KeyNotFoundException ends the run before anything is selected.
			DataProvider.Dao = AllDaos[DataProvider.DataBaseName];			
			this.AliasVariables = AliasVariables;

			// The caller's dictionary is copied rather than added to, so registering this provider
			// below leaves the caller's collection unchanged; a null argument gives an empty
			// dictionary instead.
			Dictionary<string, GeneralDataProvider> AllParentItems = null;
			if (AllParentItemsFromParent != null)
				AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
			
			if (AllParentItems == null)
				AllParentItems = new Dictionary<string, GeneralDataProvider>();

			// Add throws if the parent items already contain an entry under this provider's name.
			AllParentItems.Add(DataProvider.Name, DataProvider);
			try
			{
				// Selects the rows still holding the old trio. For example, ParamDisOld 1,
				// ParamCooOld 2 and ParamSupOld 3 give Distrito = 1 and Coordenacao = 2 and
				// Supervisao = 3, with each value rendered as text through ToSql. A missing alias
				// key or a null alias value throws inside this try.
				DataProvider.FiltroAtual = "((" + DataProvider.Dao.PoeColAspas("Distrito") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamDisOld"].ToString(),FieldType.Varchar) + " ) and " + DataProvider.Dao.PoeColAspas("Coordenacao") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamCooOld"].ToString(),FieldType.Varchar) + " ) and " + DataProvider.Dao.PoeColAspas("Supervisao") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamSupOld"].ToString(),FieldType.Varchar);
				DataProvider.SelectCommand.OrderBy = "";
			}
			catch
			{
				// With any old value unavailable, the filter matches no row, so the loop below
				// runs zero times and nothing is updated.
				DataProvider.FiltroAtual = "1 = 2";
			}
			
			DataProvider.CreateParameters();
			List<GeneralDataProviderItem> Items = DataProvider.SelectAllItems(true);
			foreach (GeneralDataProviderItem ProviderItem in Items)
			{
				if (ProviderItem != null)
				{
					DataProvider.Item = ProviderItem;
					// Each row becomes the current item and the select parameters are rebuilt from
					// it: equality on each parameter's quoted column, with date parameters
					// carrying the command's date format.
					DataProvider.SelectCommand.Parameters.Clear();					
					foreach (ParameterStruct Parameter in DataProvider.Parameters.Values)
					{					
						string Format = "";
						if (Parameter.Parameter is DateParameter)
							Format = DataProvider.SelectCommand.DateFormat;
							
						DataProvider.SelectCommand.AddParameter(Parameter.Name, Parameter.Parameter, Format, DataProvider.Dao.PoeColAspas(Parameter.Name), Condition.Equal, false);
					}
						
					FillAuxiliarTables(AllParentItems); // Preenche Tabelas auxiliares
					// CreateProcess reads this current item through AllParentItems, so it has to
					// run after the item is set for the row.
					CreateProcess(AllParentItems, AliasVariables);
					if (Process != null && Process.Count > 0)
					{
						// The updates for this row run before the next row becomes the current
						// item.
						DataProcessEntry.ExecuteProcess(new List<Process>(Process.Values), DataProvider.Dao);
					}
				}
			}
		}

		/// <summary>Fill auxiliar tables.</summary>
		public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
		{
		}
						
		/// <summary>Setting fields values.</summary>		
		public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
		{
		}
		
		#region CreateProcess e complementos
		
		/// <summary>Create all processes of this page or just one from name.</summary>
		public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables)
		{
			// An empty name together with AllProcess true builds all three processes.
			CreateProcess(AllParentItems, AliasVariables, "", true);
		}
		
		/// <summary>Create a processes of this page or just one from name.</summary>
		public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, string ProcessName, bool AllProcess)
		{
			string PkW = "";     // PkWhere
			object PkV = "";     // PkValue
			object PkC = "";     // PkCombo
			
			GeneralDataProviderItem Auxiliar;
			
			// Each call starts from an empty set, so entries built for the previous row are not
			// run again.
			Process = new Dictionary<string, Process>();
			Process.Clear();
			// Nothing is built when the provider's PageNumber is zero or less. A single process is
			// chosen by its name without the numeric suffix of its dictionary key, e.g.
			// "Dis_processo".
			if (AllParentItems["AtualizarTBCelulaSupCoo"].PageNumber > 0 && (ProcessName == "Dis_processo" || AllProcess))
			{
				PkC = Convert.ToDouble(AliasVariables["ParamDisNew"]);
								
				PkW = "";					
				// The WHERE lists every parameter flagged Update, each compared with the current
				// item's value for that field, joined by AND.
				foreach (string FieldName in AllParentItems["AtualizarTBCelulaSupCoo"].Parameters.Keys)
				{
					string Field = FieldName;
					if(AllParentItems["AtualizarTBCelulaSupCoo"].Parameters[Field].Update)
						PkW += AllParentItems["AtualizarTBCelulaSupCoo"].Dao.PoeColAspas(AllParentItems["AtualizarTBCelulaSupCoo"].Item[Field].Name) + " = " + AllParentItems["AtualizarTBCelulaSupCoo"].Dao.ToSql(AllParentItems["AtualizarTBCelulaSupCoo"].Item[Field].GetValue().ToString(),AllParentItems["AtualizarTBCelulaSupCoo"].Item[Field].FieldType) + " AND ";
				}
				// Cuts off the trailing "AND " and keeps one space once a clause exists, e.g. "col
				// = 5 AND " becomes "col = 5 "; with no flagged parameter PkW stays empty.
				if (PkW.Length > 5) PkW = PkW.Remove(PkW.Length - 4);
				// Writing the new value into the item is what lets PkV come from the item's
				// formatted value, and it is also the value the later steps in this call see.
				AllParentItems["AtualizarTBCelulaSupCoo"].Item["Distrito"].SetValue(PkC);
				PkV = AllParentItems["AtualizarTBCelulaSupCoo"].Dao.ToSql(AllParentItems["AtualizarTBCelulaSupCoo"].Item["Distrito"].GetFormattedValue(),FieldType.Varchar);
					
				Process Item = new Process(AllParentItems["AtualizarTBCelulaSupCoo"].Dao.PoeColAspas("celulas"), AllParentItems["AtualizarTBCelulaSupCoo"].Dao.PoeColAspas("Distrito"), PkV, PkW, 0, false);
				Process.Add("Dis_processo585537", Item);
			}
			if (AllParentItems["AtualizarTBCelulaSupCoo"].PageNumber > 0 && (ProcessName == "Coo_processo" || AllProcess))
			{
				PkC = Convert.ToDouble(AliasVariables["ParamCooNew"]);
								
				// If Distrito is an Update parameter, this WHERE is built after the step above has
				// changed the item, so it compares against the new district.
				PkW = "";					
				foreach (string FieldName in AllParentItems["AtualizarTBCelulaSupCoo"].Parameters.Keys)
				{
					string Field = FieldName;
					if(AllParentItems["AtualizarTBCelulaSupCoo"].Parameters[Field].Update)
						PkW += AllParentItems["AtualizarTBCelulaSupCoo"].Dao.PoeColAspas(AllParentItems["AtualizarTBCelulaSupCoo"].Item[Field].Name) + " = " + AllParentItems["AtualizarTBCelulaSupCoo"].Dao.ToSql(AllParentItems["AtualizarTBCelulaSupCoo"].Item[Field].GetValue().ToString(),AllParentItems["AtualizarTBCelulaSupCoo"].Item[Field].FieldType) + " AND ";
				}
				if (PkW.Length > 5) PkW = PkW.Remove(PkW.Length - 4);
				AllParentItems["AtualizarTBCelulaSupCoo"].Item["Coordenacao"].SetValue(PkC);
				PkV = AllParentItems["AtualizarTBCelulaSupCoo"].Dao.ToSql(AllParentItems["AtualizarTBCelulaSupCoo"].Item["Coordenacao"].GetFormattedValue(),FieldType.Varchar);
					
				Process Item = new Process(AllParentItems["AtualizarTBCelulaSupCoo"].Dao.PoeColAspas("celulas"), AllParentItems["AtualizarTBCelulaSupCoo"].Dao.PoeColAspas("Coordenacao"), PkV, PkW, 0, false);
				Process.Add("Coo_processo585538", Item);
			}
			if (AllParentItems["AtualizarTBCelulaSupCoo"].PageNumber > 0 && (ProcessName == "Sup_processo" || AllProcess))
			{
				PkC = Convert.ToDouble(AliasVariables["ParamSupNew"]);
								
				PkW = "";					
				foreach (string FieldName in AllParentItems["AtualizarTBCelulaSupCoo"].Parameters.Keys)
				{
					string Field = FieldName;
					if(AllParentItems["AtualizarTBCelulaSupCoo"].Parameters[Field].Update)
						PkW += AllParentItems["AtualizarTBCelulaSupCoo"].Dao.PoeColAspas(AllParentItems["AtualizarTBCelulaSupCoo"].Item[Field].Name) + " = " + AllParentItems["AtualizarTBCelulaSupCoo"].Dao.ToSql(AllParentItems["AtualizarTBCelulaSupCoo"].Item[Field].GetValue().ToString(),AllParentItems["AtualizarTBCelulaSupCoo"].Item[Field].FieldType) + " AND ";
				}
				if (PkW.Length > 5) PkW = PkW.Remove(PkW.Length - 4);
				// If Supervisao is an Update parameter, both earlier WHERE clauses still used its
				// old value, because it changes only here.
				AllParentItems["AtualizarTBCelulaSupCoo"].Item["Supervisao"].SetValue(PkC);
				PkV = AllParentItems["AtualizarTBCelulaSupCoo"].Dao.ToSql(AllParentItems["AtualizarTBCelulaSupCoo"].Item["Supervisao"].GetFormattedValue(),FieldType.Varchar);
					
				Process Item = new Process(AllParentItems["AtualizarTBCelulaSupCoo"].Dao.PoeColAspas("celulas"), AllParentItems["AtualizarTBCelulaSupCoo"].Dao.PoeColAspas("Supervisao"), PkV, PkW, 0, false);
				Process.Add("Sup_processo583780", Item);
			}
		}
		#endregion
	}
}
