/*
 * Reads the rows of the provider given to the constructor, filtered by the ParamMes and ParamAno
 * alias variables, and inserts one TB_MESES_FECHAMENTO_IGREJA record per row.
 * ExecutePreDefinedProcess sets the DAO and the filter and selects all rows. For each row it
 * rebuilds the select parameters and calls FillAuxiliarTables to position the two auxiliary
 * providers. CreateEntries then defines the single "Lançamento" entry, CreateEntriesItems builds
 * that entry's column values, and DataProcessEntry.ExecuteInsertEntry writes them. The methods
 * share the Entries dictionary, each provider's current Item, and an AllParentItems dictionary
 * keyed by provider Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	public class ProvProcessoAtualizarrelLocalProcessProvider : GeneralProvider
	{
		
		/// <summary>
		/// Supplies the "codigo" and "nome" values of the record written for each row.
		/// </summary>
		public galvorix_igrejaDataProvider AUX_igrejaProvider;
        
					/// <summary>
					/// Target of the inserts. Its Dao and SelectCommand.BoolFormat are used to
					/// quote and format every value.
					/// </summary>
					public galvorix_TB_MESES_FECHAMENTO_IGREJADataProvider AUX_TB_MESES_FECHAMENTO_IGREJAProvider;
                
		/// <summary>
		/// Source rows. Its current Item supplies mesReferencia, anoReferencia and TotalEnviar.
		/// </summary>
		public galvorix_CONS_TOTAL_ENVIAR_ZENVATORDataProvider DataProvider;

		//Constructor
		public ProvProcessoAtualizarrelLocalProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
		{
			//settings the providers
			MainProvider = Provider;
			// "ProcessoAtualizarrelLocal" must match the key that CreateEntriesItems uses to read
			// the current source row from AllParentItems.
			DataProvider = new galvorix_CONS_TOTAL_ENVIAR_ZENVATORDataProvider(MainProvider, TableName, DataBaseName, "", "ProcessoAtualizarrelLocal");
			DataProvider.PageProvider = this;
            // The auxiliary providers are fixed to the "igreja" and "TB_MESES_FECHAMENTO_IGREJA"
            // tables whatever table and database the caller passes.
            AUX_igrejaProvider = new galvorix_igrejaDataProvider(MainProvider, "igreja", "galvorix", "", "AUX_igreja");
            AUX_TB_MESES_FECHAMENTO_IGREJAProvider = new galvorix_TB_MESES_FECHAMENTO_IGREJADataProvider(MainProvider, "TB_MESES_FECHAMENTO_IGREJA", "galvorix", "", "AUX_TB_MESES_FECHAMENTO_IGREJA");
            
		}

		//Methods
		
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return null;
		}

		// Process Provider pre-defined
		public void ExecutePreDefinedProcess(Dictionary<string,GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<String, DataAccessObject> AllDaos)
		{
			// Throws KeyNotFoundException when AllDaos has no DAO for the provider's database
			// name.
			DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
			 
			this.AliasVariables = AliasVariables;
						
			Dictionary<string, GeneralDataProvider> AllParentItems = null;

            if (AllParentItemsFromParent != null)
            {
                // Copies the caller's dictionary so the Adds below do not change it; a null
                // argument ends up as an empty dictionary.
                AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
            }

            if (AllParentItems == null)
            {
                AllParentItems = new Dictionary<string, GeneralDataProvider>();
            }

			// Dictionary.Add throws if the caller's dictionary already holds a provider under one
			// of these names.
			AllParentItems.Add(DataProvider.Name, DataProvider);
				
					//Adding all parent in parent
					AllParentItems.Add(AUX_igrejaProvider.Name, AUX_igrejaProvider);
					AllParentItems.Add(AUX_TB_MESES_FECHAMENTO_IGREJAProvider.Name, AUX_TB_MESES_FECHAMENTO_IGREJAProvider);
				

		 	try
		 	{
		 		// Builds a filter of the form (mesReferencia = month) and anoReferencia = year,
		 		// with columns quoted by PoeColAspas and both values passed to ToSql as text.
		 		DataProvider.FiltroAtual = "(" + DataProvider.Dao.PoeColAspas("mesReferencia") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamMes"].ToString(), FieldType.Text) + " ) and " + DataProvider.Dao.PoeColAspas("anoReferencia") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamAno"].ToString(), FieldType.Text);
		 		DataProvider.SelectCommand.OrderBy = "";
		 	}
		 	catch
		 	{
		 		// A missing alias variable throws KeyNotFoundException, and a null one throws from
		 		// ToString. Either way this condition matches no rows, so the run inserts nothing.
		 		DataProvider.FiltroAtual = "1 = 2";
		 	}
		 	
			// Parameters must exist before SelectAllItems and before the per-row loop reads
			// DataProvider.Parameters.
			DataProvider.CreateParameters();
			
			//Getting all records
			List<GeneralDataProviderItem> Items = DataProvider.SelectAllItems(true);

            foreach (var Item in Items)
            {
                // Null items are skipped, so they produce no insert.
                if (Item != null)
                {
                    // Makes this row the one that CreateEntriesItems reads through
                    // AllParentItems["ProcessoAtualizarrelLocal"].Item.
                    DataProvider.Item = Item;
                    
                    // Without clearing, the previous row's parameters would pile up on the shared
                    // SelectCommand.
                    DataProvider.SelectCommand.Parameters.Clear();
				
					//Filling paremeters with values
				                    
					foreach (ParameterStruct ParameterStructItem in DataProvider.Parameters.Values)
					{
					    string DateFormat = "";
					            
						// Only date parameters carry the command's date format; every other
						// parameter gets an empty format.
						if (ParameterStructItem.Parameter is DateParameter)
						{
						   DateFormat = DataProvider.SelectCommand.DateFormat;
						}
						
						DataProvider.SelectCommand.AddParameter(ParameterStructItem.Name, ParameterStructItem.Parameter, DateFormat, DataProvider.Dao.PoeColAspas(ParameterStructItem.Name), Condition.Equal, false);
				    }




					// Repositions both auxiliary providers for every row, before the entry values
					// are read from them.
					FillAuxiliarTables(AllParentItems);
                    //Creating all entries of the process and the values
                    CreateEntries(AllParentItems, AliasVariables);

                    //Process
                    //Creating values of all entries and inserting in database


                            //For to all entries
                            int vgNparc = 0;
                            string vgGuidProcEntry = "";

                            // Entries was just rebuilt by CreateEntries, so it holds only the
                            // "Lançamento" entry.
                            foreach (Entry Entry in Entries.Values)
                            {
                                // The 1-based counter reaches CreateEntriesItems as vgNparc.
                                for (int i = 1; i <= Entry.NumberEntries; i++)
                                {
                                    //Creating Entry values
                                    CreateEntriesItems(Entry, AllParentItems, AliasVariables,i);


                                    //Execute insert entry
                                    if (Entry.EntryItems != null && Entry.EntryItems.Count > 0)
                                    {
                                        // Passes a copy, because the next CreateEntriesItems call
                                        // clears and refills EntryItems.
                                        DataProcessEntry.ExecuteInsertEntry(new List<EntryItem>(Entry.EntryItems), Entry.Provider.Dao);
                                    }
                                    
                                }

                                // After the loop, EntryItems still holds the values built on the
                                // last pass.
                                if (Entry.EntryItems != null && Entry.EntryItems.Count > 0)
                                {
                                    //CustomFunctions From Entries

									if (Entry.Provider.Name == "AUX_TB_MESES_FECHAMENTO_IGREJA")
									{
										// Looks up the record just written by its key values. Each
										// Find matches CampoAlvo against the same
										// PoeColAspas-quoted column names used when the items were
										// built.
										Entry.Provider.FindRecord("PK_TB_MESES_FECHAMENTO_IGREJA", false, Entry.EntryItems.Find(i => i.CampoAlvo == Entry.Provider.Dao.PoeColAspas("codigoIgreja")).GetFormattedValue(), Entry.EntryItems.Find(i => i.CampoAlvo == Entry.Provider.Dao.PoeColAspas("mesReferencia")).GetFormattedValue(), Entry.EntryItems.Find(i => i.CampoAlvo == Entry.Provider.Dao.PoeColAspas("anoReferencia")).GetFormattedValue());
									}
                                }
                           }
                }
            }


		}

		// Filling Auxiliars Tables
		public void FillAuxiliarTables(Dictionary<string,GeneralDataProvider> AllParentItems)
		{
			
				//Selecting AUX_igrejaProvider records, setting the provider parameters and settting dao
				
				SetParametersValues(AUX_igrejaProvider, AllParentItems);
				
				// Both auxiliary providers query through the source provider's DAO, so they use
				// the same database connection settings.
				AUX_igrejaProvider.Dao = DataProvider.Dao;
				// Loads the first matching record into the provider's Item, and CreateEntriesItems
				// reads from that Item.
				AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false);
				
			
				//Selecting AUX_TB_MESES_FECHAMENTO_IGREJAProvider records, setting the provider parameters and settting dao
				
				SetParametersValues(AUX_TB_MESES_FECHAMENTO_IGREJAProvider, AllParentItems);
				
				AUX_TB_MESES_FECHAMENTO_IGREJAProvider.Dao = DataProvider.Dao;
				AUX_TB_MESES_FECHAMENTO_IGREJAProvider.SelectItem(1, FormPositioningEnum.First, false);
				

		}//Fim do Metodo

		/// <summary>
		/// The body is empty, so the auxiliary selections run without values taken from
		/// AllParentItems.
		/// </summary>
		public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
		{

		}//Fim do Metodo

		// Creating all entries
		public void CreateEntries(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables)
		{
			// A fresh dictionary per row means only the "Lançamento" entry, bound to the
			// AUX_TB_MESES_FECHAMENTO_IGREJA provider, exists when the insert loop runs.
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
			
						//Add item to process				
						Entries.Add("Lançamento", new Entry("Lançamento", AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("TB_MESES_FECHAMENTO_IGREJA"), Convert.ToInt32(Convert.ToInt32(1)), AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Item.CodLan, AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"]  , 2 , 293, true ));
						
		}//Fim do Metodo

		
		// Method for creating the entry values
		public void CreateEntriesItems(Entry Entry, Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, int vgNparc)
		{
			// Rebuilds the items on every call, so values never carry over from one row or pass to
			// the next.
			Entry.EntryItems.Clear();
			
			object ValueField = "";
			
			
				// An entry title with no matching case leaves EntryItems empty, and the caller's
				// Count check then skips the insert.
				switch(Entry.Title) 
				{
					//Entry from Entries, creating values
                    case "Lançamento":
                                // codigoIgreja is taken from the "codigo" field of the AUX_igreja
                                // record selected in FillAuxiliarTables.
                                ValueField = AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AllParentItems["AUX_igreja"].Item["codigo"].GetValue())).GetFormattedValue(), FieldType.Text);
                                EntryItem Lancamento_TB_MESES_FECHAMENTO_IGREJA_codigoIgreja = new EntryItem(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("TB_MESES_FECHAMENTO_IGREJA"), AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("codigoIgreja"), ValueField);
                                Entry.EntryItems.Add(Lancamento_TB_MESES_FECHAMENTO_IGREJA_codigoIgreja);

                                // The Igreja column gets the "nome" field of that same AUX_igreja
                                // record.
                                ValueField = AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AllParentItems["AUX_igreja"].Item["nome"].GetValue())).GetFormattedValue(), FieldType.Text);
                                EntryItem Lancamento_TB_MESES_FECHAMENTO_IGREJA_Igreja = new EntryItem(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("TB_MESES_FECHAMENTO_IGREJA"), AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("Igreja"), ValueField);
                                Entry.EntryItems.Add(Lancamento_TB_MESES_FECHAMENTO_IGREJA_Igreja);

                                // The month comes from the current source row and is written as a
                                // long.
                                ValueField = AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AllParentItems["ProcessoAtualizarrelLocal"].Item["mesReferencia"].GetValue())).GetFormattedValue(), FieldType.Long);
                                EntryItem Lancamento_TB_MESES_FECHAMENTO_IGREJA_mesReferencia = new EntryItem(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("TB_MESES_FECHAMENTO_IGREJA"), AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("mesReferencia"), ValueField);
                                Entry.EntryItems.Add(Lancamento_TB_MESES_FECHAMENTO_IGREJA_mesReferencia);

                                ValueField = AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AllParentItems["ProcessoAtualizarrelLocal"].Item["anoReferencia"].GetValue())).GetFormattedValue(), FieldType.Long);
                                EntryItem Lancamento_TB_MESES_FECHAMENTO_IGREJA_anoReferencia = new EntryItem(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("TB_MESES_FECHAMENTO_IGREJA"), AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("anoReferencia"), ValueField);
                                Entry.EntryItems.Add(Lancamento_TB_MESES_FECHAMENTO_IGREJA_anoReferencia);

                                // EntregueIgreja and recebidoBRADATOR both get the constant "0",
                                // formatted with the target command's BoolFormat.
                                ValueField = AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.ToSql(new BooleanField(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].SelectCommand.BoolFormat, "0").GetFormattedValue(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].SelectCommand.BoolFormat), FieldType.Bool);
                                EntryItem Lancamento_TB_MESES_FECHAMENTO_IGREJA_EntregueIgreja = new EntryItem(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("TB_MESES_FECHAMENTO_IGREJA"), AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("EntregueIgreja"), ValueField);
                                Entry.EntryItems.Add(Lancamento_TB_MESES_FECHAMENTO_IGREJA_EntregueIgreja);

                                ValueField = AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.ToSql(new BooleanField(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].SelectCommand.BoolFormat, "0").GetFormattedValue(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].SelectCommand.BoolFormat), FieldType.Bool);
                                EntryItem Lancamento_TB_MESES_FECHAMENTO_IGREJA_RecebidoBRADATOR = new EntryItem(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("TB_MESES_FECHAMENTO_IGREJA"), AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("recebidoBRADATOR"), ValueField);
                                Entry.EntryItems.Add(Lancamento_TB_MESES_FECHAMENTO_IGREJA_RecebidoBRADATOR);

                                // The row's TotalEnviar is written as a decimal into
                                // VALORARECEBER.
                                ValueField = AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.ToSql(new DecimalField("", Utility.FixValue<double>(AllParentItems["ProcessoAtualizarrelLocal"].Item["TotalEnviar"].GetValue())).GetFormattedValue(), FieldType.Decimal);
                                EntryItem Lancamento_TB_MESES_FECHAMENTO_IGREJA_valorareceber = new EntryItem(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("TB_MESES_FECHAMENTO_IGREJA"), AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("VALORARECEBER"), ValueField);
                                Entry.EntryItems.Add(Lancamento_TB_MESES_FECHAMENTO_IGREJA_valorareceber);
				            break;
                    //Fim do Case
				}
			
		}//Fim do Metodo



    }//Fim da classe do Processo
}
