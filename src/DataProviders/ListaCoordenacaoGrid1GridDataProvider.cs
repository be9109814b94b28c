/*
 * Serves the grid on the coordination list page, reading rows of the VV_COORDENACAO table in the
 * galvorix database through one typed data provider. The constructor creates that provider under
 * the name "ListaCoordenacaoGrid1" and makes this object its own MainProvider, so every item
 * request resolves against that name. InitializeAlias copies the current row's four columns into
 * public fields and into AliasVariables. CreateProcess calls it on the main provider's current
 * item before rebuilding the Process map. The reverse-process and entry methods only reset their
 * own collections.
 */
namespace PROJETO.DataProviders
{
	using System;
	using COMPONENTS.Data;
	using PROJETO.DataProviders;
	using System.Collections.Generic;
	using System.Data;
	using PROJETO.DataPages;

	public class ListaCoordenacaoGrid1GridDataProvider: GeneralGridProvider
	{
			/// <summary>
			/// These four fields mirror the current row and hold meaningful values only after
			/// InitializeAlias has run for that row.
			/// </summary>
			public String Distrito_NomeField;
			public String Coordenacao_NomeField;
			public long DistritoField;
			public long CoordenacaoField;
			/// <summary>
			/// Typed backing store for DataProvider, so GetDataProviderItem and the constructor can
			/// work with the concrete VV_COORDENACAO provider.
			/// </summary>
			private galvorix_VV_COORDENACAODataProvider _DataProvider = null;
			public PrvListaCoordenacaoPageProvider ParentPageProvider;
			public override int GetMaxProcessLanc()
			{
				return 2;
			}  
			public override GeneralDataProvider DataProvider
			{
				get
				{ 
					return _DataProvider; 
			    }
			    set
			    { 
					// The "as" cast means assigning a provider of any other type stores null
					// rather than throwing.
					_DataProvider = value as galvorix_VV_COORDENACAODataProvider; 
				}
			}
			public override string TableName
			{
				get { 
					return "VV_COORDENACAO";
					}
			}
			public override string DatabaseName
			{
				get {
					return "galvorix";
					}
			}
			public override string FormID
			{
				get { 
					return "34953";
					}
			}
			public override void SetOldParameters(GeneralDataProviderItem Item)
			{
			}
			/// <summary>
			/// Passes only when the item's Errors collection is empty, and adds no checks of its
			/// own.
			/// </summary>
			public override bool Validate(GeneralDataProviderItem ProviderItem)
			{
				if (ProviderItem.Errors.Count == 0)
					return true;
				return false;
			}
			/// <summary>
			/// Order matters here: MainProvider must point at this object before the next line,
			/// because that line reaches the data provider through MainProvider to set its
			/// back-link to this grid provider.
			/// </summary>
			public ListaCoordenacaoGrid1GridDataProvider(PrvListaCoordenacaoPageProvider ParentProvider)
			{
				ParentPageProvider = ParentProvider;
				// Passes this object's TableName and DatabaseName properties, with an empty index
				// name.
				DataProvider = new galvorix_VV_COORDENACAODataProvider(this, TableName, DatabaseName, "", "ListaCoordenacaoGrid1");
				MainProvider = this;
				MainProvider.DataProvider.PageProvider = this;
			}
			//Metodos Publicos
			public galvorix_VV_COORDENACAOItem GetDataProviderItem()
			{
				// Returns null when the main provider's name is not "ListaCoordenacaoGrid1",
				// because the overload below returns null and the "as" cast keeps it.
				return GetDataProviderItem(MainProvider.DataProvider) as galvorix_VV_COORDENACAOItem;
						
			}
			public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
			{
								// Matches by provider name, not by reference, so any provider
								// carrying this name gets a fresh item with all columns.
								if (Provider.Name == "ListaCoordenacaoGrid1")
								{
									return new galvorix_VV_COORDENACAOItem(DatabaseName);
								}
				return null;
			}
			public override void RefreshParentProvider(GeneralProvider ParentProvider)
			{
				// A direct cast, so passing a provider of another type throws InvalidCastException
				// instead of storing null.
				ParentPageProvider = (PrvListaCoordenacaoPageProvider) ParentProvider;
			}
			/// <summary>
			/// Creates the dictionary on first use, then for each column reads the raw value,
			/// converts it with the current culture and stores it twice: in the typed field and
			/// under the same name as a key in AliasVariables.
			/// </summary>
			public override void InitializeAlias(GeneralDataProviderItem Item)
			{
							if (AliasVariables == null)
							{
								AliasVariables = new Dictionary<string, Object>();
							}
							Distrito_NomeField = Convert.ToString(Item["Distrito_Nome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
							// Calls repeat for each row, so an existing key is overwritten; Add
							// alone would throw on the second call.
							if ( AliasVariables.ContainsKey("Distrito_NomeField") )
							{
								AliasVariables["Distrito_NomeField"] = Distrito_NomeField;
							}
							else 
							{
								 AliasVariables.Add("Distrito_NomeField", Distrito_NomeField);
							}
							Coordenacao_NomeField = Convert.ToString(Item["Coordenacao_Nome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
							if ( AliasVariables.ContainsKey("Coordenacao_NomeField") )
							{
								AliasVariables["Coordenacao_NomeField"] = Coordenacao_NomeField;
							}
							else 
							{
								 AliasVariables.Add("Coordenacao_NomeField", Coordenacao_NomeField);
							}
							// Convert.ToInt64 turns a string such as "12" into 12 and a null
							// reference into 0, and it throws FormatException on non-numeric text.
							DistritoField = Convert.ToInt64(Item["Distrito"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
							if ( AliasVariables.ContainsKey("DistritoField") )
							{
								AliasVariables["DistritoField"] = DistritoField;
							}
							else 
							{
								 AliasVariables.Add("DistritoField", DistritoField);
							}
							CoordenacaoField = Convert.ToInt64(Item["Coordenacao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
							if ( AliasVariables.ContainsKey("CoordenacaoField") )
							{
								AliasVariables["CoordenacaoField"] = CoordenacaoField;
							}
							else 
							{
								 AliasVariables.Add("CoordenacaoField", CoordenacaoField);
							}

				// Runs last, once the fields and aliases reflect the current item.
				FillAuxiliarTables();
			}
			public override void GetTableIdentity()
			{
			}

			//-------------private Methods-------------

			public override String CreateProcessBeforeInsert(String FieldName)
			{
		
								return "";
			}
		//----------------------------------------------------------------------------------------
		//PROCESSO
        #region Processo
		public override void CreateProcess(int Pos)
		{
			// Uses an empty process name with AllProcess set to true and keeps the caller's
			// position.
			CreateProcess("", true, Pos);
		}

		public void CreateProcess(String ProcessName, bool AllProcess)
		{
			// Uses -1 as the position when the caller supplies none.
			CreateProcess(ProcessName, AllProcess, -1);
		}

		public void CreateProcess(String ProcessName, bool AllProcess, int Pos)
		{
			String CriteriaFormula = ""; //Do not delete, this variable is necessary
			object ReferenceDateFormula = "";	//Do not delete, this variable is necessary
			object ReferenceValueFormula = "";	//Do not delete, this variable is necessary
			//--------------------------------------------------------
			this.Process = new Dictionary<string, Process>();
			// The main provider's current item must already be loaded, because InitializeAlias
			// indexes it by column name.
			this.Process.Clear();
			InitializeAlias(MainProvider.DataProvider.Item);

			GeneralDataProviderItem Item;
		}

		public override void CreateReverseProcess(int Pos, String SituationProcess)
		{
			CreateReverseProcess("", true, Pos, SituationProcess);
		}

		public void CreateReverseProcess(String ProcessName, bool AllProcess, int Pos, String SituationProcess)
		{
			String CriteriaFormula = ""; //Do not delete, this variable is necessary
			object ReferenceDateFormula = "";	//Do not delete, this variable is necessary
			object ReferenceValueFormula = "";	//Do not delete, this variable is necessary
			//--------------------------------------------------------

			ReverseProcess = new Dictionary<string,Process>();
			// The map is replaced on each call, so no reverse process from an earlier call
			// survives.
			ReverseProcess.Clear();
			Dictionary<String,bool> ListProcessedExcluded = new Dictionary<String,bool>(); //Do not delete, this variable is necessary)
		}
		#endregion        
			
		//----------------------------------------------------------------------------------------
		//LANCAMENTO CONTABIL
        #region Lancamento Contabil
		// Each Entry is equivalent to a different hitorical
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// The map is replaced on every command, and none of the three branches adds an entry.
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();

			//--------------------------------------------------------
			if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
				{
				}
			else if (EntryCommand == EntryCommand.Delete)
				{
				}
		}

		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			//chama esse metodo para cada item(nparc), exemplo -> workbench1

			Entry.EntryItems.Clear();

			String CriteriaFormula = ""; //Do not delete, this variable is necessary
			String EntryTitle = Entry.Title;  //Do not delete, this variable is necessary

		}
		#endregion
			
		//----------------------------------------------------------------------------------------
		
	}
}
