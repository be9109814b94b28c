/*
 * Grid provider for the "mensagem" table in the "galvorix" database, serving the message list
 * page. The constructor creates a message data provider named "listaMensagem_Grid1" and makes the
 * grid its own MainProvider and page provider. InitializeAlias copies the row's Data, titulo,
 * Autor, Mensagem and Distrito values into typed fields and into AliasVariables. CreateProcess
 * calls it after building an empty process set. GetTableIdentity finds the current record again on
 * PK_mensagem using the Data and Distrito values.
 */
using System;
using COMPONENTS.Data;
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
	public class listaMensagem_Grid1GridDataProvider: GeneralGridProvider
	{
		public override int GetMaxProcessLanc()
		{
			return 1;
		}
		/// <summary>
		/// Typed copies of the current row, refreshed by InitializeAlias.
		/// </summary>
		public System.DateTime DataField;
		public string tituloField;
		public string AutorField;
		public string MensagemField;
		public long DistritoField;
		private galvorix_mensagemDataProvider _DataProvider;
		public PrvListaMensagemPageProvider ParentPageProvider;
		public override GeneralDataProvider DataProvider
		{
			get
			{
				return _DataProvider;
			}
			set
			{
				// The as cast leaves the backing field null when a provider of another type is
				// assigned.
				_DataProvider = value as galvorix_mensagemDataProvider;
			}
		}
		public override string TableName
		{
			get
			{
				return "mensagem";
			}
		} 
		public override string DatabaseName
		{
			get
			{
				return "galvorix";
			}
		} 
		public override string FormID
		{
			get
			{
				return "34972";
			}
		} 

		public override void SetOldParameters(GeneralDataProviderItem Item)
		{
		} 		

		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		} 

		public listaMensagem_Grid1GridDataProvider(PrvListaMensagemPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			// DataProvider must be set before the next two lines, which reach it through
			// MainProvider once MainProvider is this object.
			DataProvider = new galvorix_mensagemDataProvider(this, TableName, DatabaseName, "PK_mensagem", "listaMensagem_Grid1");
			MainProvider = this;
			MainProvider.DataProvider.PageProvider = this;
		}

		public galvorix_mensagemItem GetDataProviderItem()
		{
			return GetDataProviderItem(MainProvider.DataProvider) as galvorix_mensagemItem;
		}

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Only the provider named "listaMensagem_Grid1" gets a new item; any other provider
			// gets null.
			if( Provider.Name == "listaMensagem_Grid1" )
			{
				return new galvorix_mensagemItem(DatabaseName);
			}
			return null;
		} 
	    
		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			// This is a direct cast, so a parent of another type throws InvalidCastException.
			ParentPageProvider = (PrvListaMensagemPageProvider)ParentProvider;
		}

		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// Creates the alias map on first use. Later calls overwrite the same five keys instead
			// of adding duplicates.
			if (AliasVariables == null)
			{
				AliasVariables = new Dictionary<string, object>();
			}
			// Data
			DataField = Convert.ToDateTime(Item["Data"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("DataField"))
			{ 
				AliasVariables["DataField"] = DataField;
			}
			else
			{
				AliasVariables.Add("DataField", DataField);
			} 
			// titulo
			tituloField = Convert.ToString(Item["titulo"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("tituloField"))
			{ 
				AliasVariables["tituloField"] = tituloField;
			}
			else
			{
				AliasVariables.Add("tituloField", tituloField);
			} 
			// Autor
			AutorField = Convert.ToString(Item["Autor"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("AutorField"))
			{ 
				AliasVariables["AutorField"] = AutorField;
			}
			else
			{
				AliasVariables.Add("AutorField", AutorField);
			} 
			// Mensagem
			MensagemField = Convert.ToString(Item["Mensagem"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("MensagemField"))
			{ 
				AliasVariables["MensagemField"] = MensagemField;
			}
			else
			{
				AliasVariables.Add("MensagemField", MensagemField);
			} 
			// Distrito
			DistritoField = Convert.ToInt64(Item["Distrito"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("DistritoField"))
			{ 
				AliasVariables["DistritoField"] = DistritoField;
			}
			else
			{
				AliasVariables.Add("DistritoField", DistritoField);
			} 
			// Runs after all five aliases are set.
			FillAuxiliarTables();
		} 

		public override void GetTableIdentity()
		{
			String[] vgValorIndex = new String[]
			{MainProvider.DataProvider.Item["Data"].GetFormattedValue(),MainProvider.DataProvider.Item["Distrito"].GetFormattedValue()};
			(MainProvider.DataProvider as galvorix_mensagemDataProvider).FindRecord("PK_mensagem", false, vgValorIndex);
		}

		public override String CreateProcessBeforeInsert(String FieldName)
			{
				return "";
			}

	    public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}
	    public void CreateProcess(String ProcessName, Boolean AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}
	    public void CreateProcess(String ProcessName, Boolean AllProcess, int Pos)
		{
	        Process = new Dictionary<String, Process>();
	        Process.Clear();
	       
			// Aliases are refreshed from the data provider's current item. That item must already
			// be loaded, because InitializeAlias reads its fields by name.
			InitializeAlias(MainProvider.DataProvider.Item); 
		}

	    public override void CreateReverseProcess(int Pos, String SituationProcess)
	    {
			// Reverse processes are always empty, because the overload only creates a new
			// dictionary.
			CreateReverseProcess("", true, Pos, SituationProcess);
	    }
	    public void CreateReverseProcess(String ProcessName, Boolean AllProcess, int Pos, String SituationProcess)
	    {
	        ReverseProcess = new Dictionary<String, Process>();
	        ReverseProcess.Clear();
	    }

		public override void CreateEntries(EntryCommand EntryCommand)
		{
			Entries = new Dictionary<String, Entry>();
			Entries.Clear();
		}

		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			Entry.EntryItems.Clear();
		}
	}
}
