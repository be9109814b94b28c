/*
 * Page provider for the TB_LOGIN_USER table. The constructor installs the table's data provider on
 * MainProvider and links it back to this page provider. GetDataProviderItem gives a fresh item for
 * that provider, and GetTableIdentity finds the record by LOGIN_USER_LOGIN. The process and entry
 * hooks create empty dictionaries and add nothing. Validate passes only when the item has no
 * errors.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Provider;
using System.Data.Common;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace PROJETO.DataProviders
{
    public class PrvRedirecionamentoPageProvider : GeneralProvider
    {
        //Constructor
        public PrvRedirecionamentoPageProvider(IGeneralDataProvider Provider)
        {
            //settings the providers
            MainProvider = Provider;
            // Replaces whatever data provider MainProvider held, reusing its table and database
            // names. "LOGIN_USER_PK" is the key later passed to FindRecord.
            MainProvider.DataProvider = new galvorix_TB_LOGIN_USERDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "LOGIN_USER_PK", "PrvRedirecionamento");
            MainProvider.DataProvider.PageProvider = this;
        }

        //Methods
        #region GetItemInPage
        //This methods if for get the "item" object in the needed provider
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // Reference comparison: only the installed data provider gets a new empty item, and
            // any other provider returns its current Item.
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_TB_LOGIN_USERItem(MainProvider.DatabaseName);
            }            
            return Provider.Item;
        }

        // Get the Text of SearchForms DropDownList
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            return "";
        }

        // Get the Value of SearchForms DropDownList
        public override Object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            return null;
        }

        // Filling Auxiliars Tables
        public override void FillAuxiliarTables()
        {

        }

        // Get the number of process 
        public override int GetMaxProcessLanc()
        {
           
            return 1;
        }
        #endregion

        #region Table Identity
        // Get the table identity
        public override void GetTableIdentity()
        {
		    // Repositions the provider on the record whose key matches the current item's login.
		    MainProvider.DataProvider.FindRecord("LOGIN_USER_PK", false, MainProvider.DataProvider.Item["LOGIN_USER_LOGIN"].GetFormattedValue());
        }//Fim do Metodo
        #endregion
		
		#region Process Create
		public override string CreateProcessBeforeInsert(string FieldName)
	    {
			return "";
		}

        public override void CreateProcess(int Pos)
        {
            // Runs with an empty process name, AllProcess set to true and the given position.
            CreateProcess("", true, Pos);
        }

        // Process For Single Provider
        public void ExecuteSingleProcess(string ProcessName)
        {
             CreateProcess(ProcessName, false);

             List<Process> LProcess = new List<Process>(Process.Values);

             // The three-argument CreateProcess leaves Process empty, so ExecuteProcess is
             // skipped.
             if (LProcess.Count > 0) DataProcessEntry.ExecuteProcess(LProcess, MainProvider.DataProvider.Dao);
        }


        // General Process For Lancamento
        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }

        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
        
			string AuxSql = "";
			object ValueField = "";
			object AuxField = "";
	      
			//Creating Process
			Process = new Dictionary<string, Process>();
			// Process is recreated and left empty on each call.
			Process.Clear();
			
		}//Fim do Metodo
		
	     public override void CreateReverseProcess(int Pos, String SituationProcess)
		{
        
			string AuxSql = "";
			object ValueField = "";
			object AuxField = "";
	      
			//Creating Process
			ReverseProcess = new Dictionary<string, Process>();
			// ReverseProcess is likewise recreated and left empty.
			ReverseProcess.Clear();
			
			Dictionary<string, bool> ExecuteSelectedFunctionsTemp = new Dictionary<string, bool>();
			
		}//Fim do Metodo
		#endregion
    	
    	#region Entry Create
    	
    	// Method for creating the entries
    	public override void CreateEntries(EntryCommand EntryCommand)
        {
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
			
            // No case adds an entry, so Entries stays empty for every command.
            switch (EntryCommand)
            {
                case EntryCommand.Insert:
                    break;
                case EntryCommand.Update:
				    break;
				case EntryCommand.Delete:
				    break;
            }
			
			
        }

        // Method for creating the entry values
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            Entry.EntryItems.Clear();

            object ValueField = "";

            // With no cases, EntryItems stays empty after the Clear.
            switch (Entry.Title)
            {
            }
        }
        #endregion
        
        #region Validations
		public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
			// Validation passes only when the item has no errors.
			return (ProviderItem.Errors.Count == 0);
		}
	    #endregion
	}
}
