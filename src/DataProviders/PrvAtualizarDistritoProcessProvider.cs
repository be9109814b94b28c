/*
 * Runs a fixed batch update over district rows. ExecutePreDefinedProcess selects, through the
 * galvorix_distritoDataProvider built in the constructor, the rows whose Distrito column equals 1.
 * For each row it rebuilds the select parameters, calls CreateProcess and hands the resulting
 * Process objects to DataProcessEntry. CreateProcess finds the provider in the shared
 * AllParentItems dictionary under "AtualizarDistrito". It builds up to three Update processes, for
 * Distrito_Nome, AtualizadoEm and AtualizadoPor, each limited by a WHERE clause made from the
 * current row's key fields. The inherited Process dictionary carries the work from CreateProcess
 * to the execution step, so it must be rebuilt before each ExecuteProcess call.
 */
#pragma warning disable 1591

namespace PROJETO.DataProviders
{
	/// <summary>
	/// Classe que trata a página [PrvAtualizarDistrito]
	/// </summary>
	public class PrvAtualizarDistritoProcessProvider : GeneralProvider
	{
		public galvorix_distritoDataProvider DataProvider;
		public PrvAtualizarDistritoProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
		{
			this.MainProvider = Provider;
			// CreateProcess looks this provider up under the same string "AtualizarDistrito", so
			// the name given here and those lookups must stay in step.
			DataProvider = new galvorix_distritoDataProvider(MainProvider, TableName, DataBaseName, "PK_distrito", "AtualizarDistrito");
			DataProvider.PageProvider = this;
		}
		
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return null;
		}
		public void ExecutePreDefinedProcess(System.Collections.Generic.Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, System.Collections.Generic.Dictionary<string, object> AliasVariables, System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos)
		{
      	    // Throws KeyNotFoundException when AllDaos has no entry for the provider's database
      	    // name; all later SQL quoting and the final ExecuteProcess go through this Dao.
      	    DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
	        this.AliasVariables = AliasVariables;
			System.Collections.Generic.Dictionary<string, GeneralDataProvider> AllParentItems = null;
			// The parent map is copied rather than modified, so the Add below leaves the caller's
			// dictionary unchanged; a null parent map gives a fresh empty one.
			if (AllParentItemsFromParent != null)
				AllParentItems = new System.Collections.Generic.Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);

			if (AllParentItems == null)
				AllParentItems = new System.Collections.Generic.Dictionary<string, GeneralDataProvider>();
			// Dictionary.Add throws ArgumentException if the parent map already holds an entry
			// with this provider's name.
			AllParentItems.Add(DataProvider.Name, DataProvider);
			try
			{
				DataProvider.FiltroAtual = DataProvider.Dao.PoeColAspas("Distrito") + " = " + DataProvider.Dao.ToSql("1", COMPONENTS.Data.FieldType.Integer);
				DataProvider.SelectCommand.OrderBy = "";
			}
			catch
			{
				// If building the filter throws, the condition 1 = 2 matches no row, so the loop
				// below has nothing to update.
				DataProvider.FiltroAtual = "1 = 2";
			}
			DataProvider.CreateParameters();
			System.Collections.Generic.List<GeneralDataProviderItem> DataProviderItems = DataProvider.SelectAllItems(true);
			foreach (GeneralDataProviderItem Item in DataProviderItems)
			{
				if (Item == null)
					continue;
				// CreateProcess reads key values and writes new column values through the
				// provider's Item, so the current row must be set first.
				DataProvider.Item = Item;
				// Cleared and re-added per row so the select command holds one equality condition
				// per key parameter; only date parameters get the command's date format.
				DataProvider.SelectCommand.Parameters.Clear();
				foreach (ParameterStruct Parameter in DataProvider.Parameters.Values)
				{
					string DateFormat = "";
					if (Parameter.Parameter is COMPONENTS.Data.DateParameter)
						DateFormat = DataProvider.SelectCommand.DateFormat;
					DataProvider.SelectCommand.AddParameter(Parameter.Name, Parameter.Parameter, DateFormat, DataProvider.Dao.PoeColAspas(Parameter.Name),  COMPONENTS.Data.Condition.Equal, false);
				}
				FillAuxiliarTables(AllParentItems);
				// Process is rebuilt for the current row and run at once against the same Dao, so
				// each selected row gets its own update batch.
				CreateProcess(AllParentItems, AliasVariables);
				if (this.Process != null && this.Process.Count > 0)
						DataProcessEntry.ExecuteProcess(new System.Collections.Generic.List<Process>(this.Process.Values), DataProvider.Dao);
			}
		}
		public void FillAuxiliarTables(System.Collections.Generic.Dictionary<string, GeneralDataProvider> AllParentItems)
		{

		}
		
		public void SetParametersValues(GeneralDataProvider Provider, System.Collections.Generic.Dictionary<string, GeneralDataProvider> AllParentItems)
		{

		}
		
		/// <summary>
		/// Cria os blocos de programação no formato(Script,Command) para o funcionamento da página.
		/// </summary>
		public void CreateProcess(System.Collections.Generic.Dictionary<string, GeneralDataProvider> AllParentItems, System.Collections.Generic.Dictionary<string, object> AliasVariables)
		{
			CreateProcess(AllParentItems, AliasVariables, "", true);
		}
		
		public void CreateProcess(System.Collections.Generic.Dictionary<string, GeneralDataProvider> AllParentItems, System.Collections.Generic.Dictionary<string, object> AliasVariables, string ProcessName, bool AllProcess)
		{
			
 	     	 string Chave = "";
	     	 object ValorBanco = "";
	     	 object ValorControle = "";
		     // A new dictionary on every call, so the fixed keys added below never collide from
		     // one row to the next.
		     this.Process = new System.Collections.Generic.Dictionary<string, Process>();
			 this.Process.Clear();
		 
  	  		// Each block runs only when PageNumber is positive and either all processes are
  	  		// requested or ProcessName names that block; the shorter overload requests all three.
  	  		if((AllParentItems["AtualizarDistrito"].PageNumber > 0) && (ProcessName == "Nome_processo" || AllProcess))
	  		{
				// Throws KeyNotFoundException if AliasVariables lacks "ParamNome"; the value is
				// stored on the row field and then formatted as a SQL text literal.
				ValorControle = AliasVariables["ParamNome"];
  		   		AllParentItems["AtualizarDistrito"].Item["Distrito_Nome"].SetValue(ValorControle);
				ValorBanco = AllParentItems["AtualizarDistrito"].Dao.ToSql(AllParentItems["AtualizarDistrito"].Item["Distrito_Nome"].GetFormattedValue(), COMPONENTS.Data.FieldType.Text);
 			    Chave = "";
 			    // The WHERE clause joins every parameter flagged Update as "column = literal AND
 			    // ", using the row's current values.
 			    foreach (string FieldName in AllParentItems["AtualizarDistrito"].Parameters.Keys)
	 		    {
				    if (AllParentItems["AtualizarDistrito"].Parameters[FieldName].Update)
		 			Chave += AllParentItems["AtualizarDistrito"].Dao.PoeColAspas(AllParentItems["AtualizarDistrito"].Item[FieldName].Name) + " = " + AllParentItems["AtualizarDistrito"].Dao.ToSql(((object)AllParentItems["AtualizarDistrito"].Item[FieldName].GetValue()).ToString(), AllParentItems["AtualizarDistrito"].Item[FieldName].FieldType) + " AND ";
			   	 }
	             // Removes the last four characters, "AND ", and keeps one trailing space:
	             // ignoring quoting, key id = 7 gives "id = 7 AND ", which becomes "id = 7 ". With
	             // no flagged parameter the clause stays empty.
	             if (Chave.Length > 5) Chave = Chave.Remove((Chave.Length - 4));
	             Process PROJETONome_processo = new Process(AllParentItems["AtualizarDistrito"].Dao.PoeColAspas("distrito"), AllParentItems["AtualizarDistrito"].Dao.PoeColAspas("Distrito_Nome"), ValorBanco, Chave, COMPONENTS.Data.ProcessType.Update, false);
	             this.Process.Add("Nome_processo584334", PROJETONome_processo);
				}
  	  		if((AllParentItems["AtualizarDistrito"].PageNumber > 0) && (ProcessName == "AtualizadoEm_processo" || AllProcess))
	  		{
				// Stamps the update time from EnvironmentVariable.ActualDateTime as a DateTime
				// literal, with the key clause rebuilt as above.
				ValorControle = EnvironmentVariable.ActualDateTime;
  		   		AllParentItems["AtualizarDistrito"].Item["AtualizadoEm"].SetValue(ValorControle);
				ValorBanco = AllParentItems["AtualizarDistrito"].Dao.ToSql(AllParentItems["AtualizarDistrito"].Item["AtualizadoEm"].GetFormattedValue(), COMPONENTS.Data.FieldType.DateTime);
 			    Chave = "";
 			    foreach (string FieldName in AllParentItems["AtualizarDistrito"].Parameters.Keys)
	 		    {
				    if (AllParentItems["AtualizarDistrito"].Parameters[FieldName].Update)
		 			Chave += AllParentItems["AtualizarDistrito"].Dao.PoeColAspas(AllParentItems["AtualizarDistrito"].Item[FieldName].Name) + " = " + AllParentItems["AtualizarDistrito"].Dao.ToSql(((object)AllParentItems["AtualizarDistrito"].Item[FieldName].GetValue()).ToString(), AllParentItems["AtualizarDistrito"].Item[FieldName].FieldType) + " AND ";
			   	 }
	             if (Chave.Length > 5) Chave = Chave.Remove((Chave.Length - 4));
	             Process PROJETOAtualizadoEm_processo = new Process(AllParentItems["AtualizarDistrito"].Dao.PoeColAspas("distrito"), AllParentItems["AtualizarDistrito"].Dao.PoeColAspas("AtualizadoEm"), ValorBanco, Chave, COMPONENTS.Data.ProcessType.Update, false);
	             this.Process.Add("AtualizadoEm_processo584340", PROJETOAtualizadoEm_processo);
				}
  	  		if((AllParentItems["AtualizarDistrito"].PageNumber > 0) && (ProcessName == "AtualizadoPor_processo" || AllProcess))
	  		{
				// Records the logged-in user as a text literal, limited by the same key clause.
				ValorControle = EnvironmentVariable.LoggedLoginUser;
  		   		AllParentItems["AtualizarDistrito"].Item["AtualizadoPor"].SetValue(ValorControle);
				ValorBanco = AllParentItems["AtualizarDistrito"].Dao.ToSql(AllParentItems["AtualizarDistrito"].Item["AtualizadoPor"].GetFormattedValue(), COMPONENTS.Data.FieldType.Text);
 			    Chave = "";
 			    foreach (string FieldName in AllParentItems["AtualizarDistrito"].Parameters.Keys)
	 		    {
				    if (AllParentItems["AtualizarDistrito"].Parameters[FieldName].Update)
		 			Chave += AllParentItems["AtualizarDistrito"].Dao.PoeColAspas(AllParentItems["AtualizarDistrito"].Item[FieldName].Name) + " = " + AllParentItems["AtualizarDistrito"].Dao.ToSql(((object)AllParentItems["AtualizarDistrito"].Item[FieldName].GetValue()).ToString(), AllParentItems["AtualizarDistrito"].Item[FieldName].FieldType) + " AND ";
			   	 }
	             if (Chave.Length > 5) Chave = Chave.Remove((Chave.Length - 4));
	             Process PROJETOAtualizadoPor_processo = new Process(AllParentItems["AtualizarDistrito"].Dao.PoeColAspas("distrito"), AllParentItems["AtualizarDistrito"].Dao.PoeColAspas("AtualizadoPor"), ValorBanco, Chave, COMPONENTS.Data.ProcessType.Update, false);
	             this.Process.Add("AtualizadoPor_processo584341", PROJETOAtualizadoPor_processo);
				}
		}		
	}
}
#pragma warning restore 1591
