/*
 * Runs a batch process that creates one distrito row for each record of the igreja-backed main
 * provider. ExecutePreDefinedProcess selects every main record and makes it current. For each
 * record it loads the first auxiliary distrito row, rebuilds the single "DistritoLançamento" entry
 * and inserts the distrito columns through DataProcessEntry. The two providers are shared with
 * CreateEntries and CreateEntriesItems through a dictionary keyed by provider name, so those
 * methods look them up as "AUX_distrito" and "InserirDistrito". After each insert the distrito
 * provider is positioned on the new key.
 */
using System.Collections.Generic;
using System;
using System.Data;

using COMPONENTS.Data;
using COMPONENTS;

using PROJETO;

namespace PROJETO.DataProviders
{
public class PrvInserirDistritoProcessProvider : GeneralProvider
	{
		/// <summary>
		/// Reads distrito rows for this process; it is registered and looked up under the name
		/// "AUX_distrito".
		/// </summary>
		public galvorix_distritoDataProvider AUX_distritoProvider;
		public galvorix_igrejaDataProvider DataProvider;
		public PrvInserirDistritoProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
		{
            MainProvider = Provider;


			// Main provider over the caller's table, using the "PK_igreja" index;
			// CreateEntriesItems reads the current record's "nome" through the name
			// "InserirDistrito".
			DataProvider = new galvorix_igrejaDataProvider(MainProvider, TableName, DataBaseName, "PK_igreja", "InserirDistrito");
			
			DataProvider.PageProvider = this;
			// The empty index name passed here differs from the PK_distrito index that FindRecord
			// uses after each insert.
			AUX_distritoProvider = new galvorix_distritoDataProvider(MainProvider, "distrito", "galvorix", "", "AUX_distrito");		
			
		
		}
		
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return null;
		}        
	
	
		public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos)
		{
			
// AllDaos must hold an entry for this database name, or the lookup throws KeyNotFoundException
// before any work starts.
DataProvider.Dao = AllDaos[DataProvider.DataBaseName];


			this.AliasVariables = AliasVariables;


			Dictionary<string, GeneralDataProvider> AllParentItems = null;
			
			// Copying keeps the Add calls below off the caller's dictionary; a null argument
			// starts from an empty one instead.
			if (AllParentItemsFromParent != null)
			{
				AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
			}
			
			if (AllParentItems == null)
			{
				AllParentItems = new Dictionary<string, GeneralDataProvider>();
			}

			// Add throws ArgumentException if the parent items already hold a provider with either
			// of these names.
			AllParentItems.Add(DataProvider.Name, DataProvider);
			AllParentItems.Add(AUX_distritoProvider.Name, AUX_distritoProvider);

		

			// Clearing the filter and ordering makes SelectAllItems return every row. If either
			// assignment throws, the filter "1 = 2" matches nothing and the loop below never runs.
			try{
				DataProvider.FiltroAtual = "";
				DataProvider.SelectCommand.OrderBy = "";
			}catch{
				DataProvider.FiltroAtual = "1 = 2";
			}
			
			
			
			
			
			 
			DataProvider.CreateParameters();


			
			List<GeneralDataProviderItem> Itens = DataProvider.SelectAllItems(true);


			foreach (GeneralDataProviderItem it in Itens)
			{
				if (it != null)
				{
					// Making the row current is what lets CreateEntriesItems read its "nome"
					// through AllParentItems["InserirDistrito"].Item.
					DataProvider.Item = it;


					((TableCommand)DataProvider.SelectCommand).Parameters.Clear();
					// Rebuilds the select command's parameters from the provider's parameter set
					// for this row. Date parameters carry the command's date format, and each name
					// is quoted by PoeColAspas.
					foreach (ParameterStruct P in DataProvider.Parameters.Values)
					{
						string DateFormat = "";
						if (P.Parameter is DateParameter)
						{
							DateFormat = DataProvider.SelectCommand.DateFormat;
						}
						((TableCommand)DataProvider.SelectCommand).AddParameter(P.Name, P.Parameter, DateFormat, DataProvider.Dao.PoeColAspas(P.Name));
					}


	

	
	
	// Reloaded per record so that the distrito Item, whose CodLan CreateEntries reads, is set
	// before the entries are built.
	FillAuxiliarTables(AllParentItems);



	

					CreateEntries(AllParentItems, AliasVariables);


					int vgNparc = 0;
					string MainItemTitle = "";

					foreach (Entry En in Entries.Values)
					{
					
						// Runs once for each index from 1 to NumberEntries. CreateEntriesItems
						// clears and refills the items on every pass.
						for (int vgNparc2 = 1; vgNparc2 <= En.NumberEntries; vgNparc2++)
						{
							CreateEntriesItems(En, AllParentItems, AliasVariables, vgNparc2);
							//Execulta o insert nas tabelas

							if (En.EntryItems != null && En.EntryItems.Count > 0)
							{
							
							
							
								// Passes a new list holding the same items, so the Clear in the
								// next CreateEntriesItems call leaves the list handed to the
								// insert intact.
								DataProcessEntry.ExecuteInsertEntry(new List<EntryItem>(En.EntryItems), En.Provider.Dao);
							
							
							 
							}
						}

						if (En.EntryItems != null && En.EntryItems.Count > 0)
						{
					// Uses the value written to the "Distrito" column (the item whose CampoAlvo is
					// that quoted name) as the PK_distrito key, which moves the distrito provider
					// onto the row just inserted.
					if (En.Provider.Name == "AUX_distrito")
					{
						En.Provider.FindRecord("PK_distrito", false, new string[]{En.EntryItems.Find(i => i.CampoAlvo == En.Provider.Dao.PoeColAspas("Distrito")).GetFormattedValue()});
					}
					

				    	}
					}
				}
			}
		}
		
		
		
/// <summary>
/// SetParametersValues sets nothing here. The distrito provider then borrows the main provider's
/// DAO, and the first row is selected.
/// </summary>
public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
{

	SetParametersValues(AUX_distritoProvider, AllParentItems);
	AUX_distritoProvider.Dao = DataProvider.Dao;
	AUX_distritoProvider.SelectItem(1, FormPositioningEnum.First, false);

}

public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
{

}

		/// <summary>
		/// Replaces Entries with one entry named "DistritoLançamento" on the quoted "distrito"
		/// table. The entry takes the distrito Item's CodLan, so AllParentItems must hold
		/// "AUX_distrito" with a loaded Item.
		/// </summary>
		public void CreateEntries(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables)
		{
			Entries = new Dictionary<string, Entry>(); //ATENÇÃO
			Entries.Clear(); //ATENÇÃO


			
Entries.Add("DistritoLançamento", new Entry("DistritoLançamento", AllParentItems["AUX_distrito"].Dao.PoeColAspas("distrito"), Convert.ToInt32(Convert.ToInt32("1")), AllParentItems["AUX_distrito"].Item.CodLan, AllParentItems["AUX_distrito"], 1, 208, true));



		}
		
		/// <summary>
		/// Fills four column/value pairs for the "DistritoLançamento" entry. Distrito gets the
		/// constant 1, Distrito_Nome gets the current main record's "nome", CriadoEm gets the
		/// current date in the select command's date format, and CriadoPor gets the logged login.
		/// Any other title adds no items, so the caller skips the insert.
		/// </summary>
		public void CreateEntriesItems(Entry Entry, Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, int vgNparc)
		{
			Entry.EntryItems.Clear();
			object vgValorSql = "";
		
			
				switch(Entry.Title)
				{


				case "DistritoLançamento":
				// The integer field "1" is formatted and then turned into SQL as LongVarChar for
				// the Distrito column.
				vgValorSql = AllParentItems["AUX_distrito"].Dao.ToSql(new IntegerField("", "1").GetFormattedValue(""), FieldType.LongVarChar);
				EntryItem vgEntryItem0 = new EntryItem(AllParentItems["AUX_distrito"].Dao.PoeColAspas("distrito"), AllParentItems["AUX_distrito"].Dao.PoeColAspas("Distrito"), vgValorSql);
				Entry.EntryItems.Add(vgEntryItem0);
				
						// FixValue<string> converts the raw "nome" value before it is wrapped as a
						// text field and quoted as Char.
						vgValorSql = AllParentItems["AUX_distrito"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AllParentItems["InserirDistrito"].Item["nome"].GetValue())).GetFormattedValue(""), FieldType.Char);
				EntryItem vgEntryItem1 = new EntryItem(AllParentItems["AUX_distrito"].Dao.PoeColAspas("distrito"), AllParentItems["AUX_distrito"].Dao.PoeColAspas("Distrito_Nome"), vgValorSql);
				Entry.EntryItems.Add(vgEntryItem1);
				
						vgValorSql = AllParentItems["AUX_distrito"].Dao.ToSql(new DateField(AllParentItems["AUX_distrito"].SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(AllParentItems["AUX_distrito"].SelectCommand.DateFormat), FieldType.Date);
				EntryItem vgEntryItem2 = new EntryItem(AllParentItems["AUX_distrito"].Dao.PoeColAspas("distrito"), AllParentItems["AUX_distrito"].Dao.PoeColAspas("CriadoEm"), vgValorSql);
				Entry.EntryItems.Add(vgEntryItem2);
				
						vgValorSql = AllParentItems["AUX_distrito"].Dao.ToSql(new TextField("", EnvironmentVariable.LoggedLoginUser).GetFormattedValue(""), FieldType.Char);
				EntryItem vgEntryItem3 = new EntryItem(AllParentItems["AUX_distrito"].Dao.PoeColAspas("distrito"), AllParentItems["AUX_distrito"].Dao.PoeColAspas("CriadoPor"), vgValorSql);
				Entry.EntryItems.Add(vgEntryItem3);
				
					break;
				}
		}
		
	}
}
