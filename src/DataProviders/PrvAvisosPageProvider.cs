/*
 * Backs the avisos page. The main data provider reads and writes the avisos table, and
 * CBDistritoProvider feeds a combo box with rows from the distrito table. GetDataProviderItem,
 * GetItemText and GetItemValue answer the base class by comparing the given provider by reference,
 * so each distrito row is shown as its number and name joined by a hyphen and stored by its
 * number. The process and entry methods only reset their inherited dictionaries and add nothing to
 * them, so ExecuteSingleProcess never reaches DataProcessEntry. GetComboItem and FillCombo look up
 * and list distrito rows, and they return null or false instead of letting an exception escape.
 */
using System;
using System.Web;
using Telerik.Web.UI;
using COMPONENTS.Data;
using System.Data;
using System.Collections.Generic;
using System.Web.UI;
using Telerik.Reporting;

namespace PROJETO.DataProviders
{
    public class PrvAvisosPageProvider : GeneralProvider
    {
        #region Provider
        //Declara os providers   
        public galvorix_distritoDataProvider CBDistritoProvider;
        #endregion Provider

        #region ProviderManager

        /// <summary>
        /// Wires both providers back to this object. The combo provider is bound to the fixed table
        /// distrito in database galvorix, and the static GeneralCreatingParameters handler is
        /// attached to its CreatingParameters event.
        /// </summary>
        public PrvAvisosPageProvider(IGeneralDataProvider Provider)            
        {
        	MainProvider = Provider;   
            //Inicializa os providers de DataComandos                          
            MainProvider.DataProvider = new galvorix_avisosDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_avisos","PrvAvisos");            
            MainProvider.DataProvider.PageProvider = this;

            CBDistritoProvider = new galvorix_distritoDataProvider(MainProvider, "distrito", "galvorix", "", "PrvAvisos_CBDistritoProviderAlias");
            CBDistritoProvider.PageProvider = this;
            CBDistritoProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            
                        


        }

        //Cria os itens que serão relacionados se necessário
        public override  GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
          	// The main provider gets a full avisos item, and the combo provider gets a distrito
          	// item limited to Distrito and Distrito_Nome; any other provider keeps its current
          	// item.
          	if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_avisosItem(MainProvider.DatabaseName);
            }
            else if (Provider == CBDistritoProvider)
            {
                return new galvorix_distritoItem(Provider.DataBaseName,new string[]{"Distrito","Distrito_Nome"});
            }
		    return Provider.Item;
        }

        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
          	if (Provider == CBDistritoProvider)
            {
			    // Both fields must be non-null. For example, Distrito 4 and Distrito_Nome Sul
			    // produce 4-Sul, while a null name gives an empty string.
			    if (Item["Distrito"].GetValue() != null && Item["Distrito_Nome"].GetValue() != null) 
			    {
			    	return  Item["Distrito"].GetValue().ToString() + "-" + Item["Distrito_Nome"].GetValue().ToString();
			    }
            }
		    return "";
        }

        
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
         {
          	// Returns the district number as the combo value, an empty string when that number is
          	// null, and null for any provider other than the combo provider.
          	if (Provider == CBDistritoProvider)
            {
			    if (Item["Distrito"].GetValue() != null) 
			    {
			    	return  Item["Distrito"].GetValue();
			    }
			    else return "";
            }
		    return null;
        }
       

        public override void FillAuxiliarTables()
        {
	            
	              
	              
	              	              
	              	              
	              
        	     
        }

		public override int GetMaxProcessLanc()        {
            // Fixed at 1 for this page.
            return 1;
        }

        public override void GetTableIdentity()        {            
            // Reloads a record through the PK_avisos key, using the identity value the DAO reports
            // for codAviso on the main table.
            MainProvider.DataProvider.FindRecord("PK_avisos", false, new string[] { MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "codAviso") });            
        }       
                
        
        public override string CreateProcessBeforeInsert(string FieldName)
        {
           // No field gets a pre-insert process; every field name yields an empty string.
           return "";
        }

        #endregion ProviderManager

        #region Process
        
        //Cria os processo de acordo com a situação
        public override void CreateProcess(Int32 Pos)
        {          
        	CreateProcess("", true, Pos);
        }

        /// <summary>
        /// CreateProcess below adds nothing to Process, so the count check keeps DataProcessEntry
        /// from being called.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName)
        {
            //Cria o processo
        	CreateProcess(ProcessName, false);

            List<Process> Pro = new List<Process>(this.Process.Values);
            if (Pro.Count > 0)
                DataProcessEntry.ExecuteProcess(Pro, MainProvider.DataProvider.Dao);
        }

        //Cria os processo de acordo com a situação
        public void CreateProcess(string ProcessName, bool AllProcess)
        {
	            // Passes -1 as the position when the caller gives none.
	            CreateProcess(ProcessName, AllProcess, -1);
	
        }

        //Cria os processo de acordo com a situação
        public void CreateProcess(string ProcessName, bool AllProcess, Int32 Pos)
        {
	            string WhereSql = "";
	            object KeyValue = "";
	            object NewKeyValue = "";
	
	           
	            
	            // Resets the inherited Process dictionary; no process is added afterwards.
	            Process = new Dictionary<string, Process>();
	            Process.Clear();
	
	            GeneralDataProviderItem Item = null;
	            

	
	        
        	     
        }

        public override void CreateReverseProcess(Int32 Pos, string SituationProcess)
        {
            string WhereSql = "";
            object KeyValue = "";
            object NewKeyValue = "";



            // Resets ReverseProcess to empty, and nothing is added to it.
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();


            Dictionary<string, bool> AddedTables = new Dictionary<string, bool>();
            
        }

        #endregion Process

        #region Entry
        public override void CreateEntries(EntryCommand EntryCommand)
        {
	        // Entries is left empty for every command, whether insert, update or delete.
	        Entries = new Dictionary<string, Entry>();
	        Entries.Clear();
            
	        if (EntryCommand == PROJETO.DataProviders.EntryCommand.Insert || EntryCommand == PROJETO.DataProviders.EntryCommand.Update)
	        {
	            
		          	        
		        
	        }
	        else if (EntryCommand == PROJETO.DataProviders.EntryCommand.Delete)
	        {
	            
		          

        
                



            }
        }

        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
	        // Clears the entry's items and adds none back.
	        Entry.EntryItems.Clear();
	        
	              	        
	        string Lote = "";
	        
	        string Hist = Entry.Title;
	        
	        
			
		
        }

		#endregion Entry

        #region Fill

        public override  GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {
            try
            {
                DataAccessObject Dao = Provider.Dao;
	            // Only the combo provider is handled. An empty value, any other provider or an
	            // exception inside FindRecord all return null.
	            if (Provider == CBDistritoProvider)
	            {
	                if (!string.IsNullOrEmpty(Value))
	                {
	                    Provider.FindRecord(new Dictionary<string, object>() { { "Distrito", Value } });
	                    return Provider.Item;
	                }
	            }
            }
            catch
            {
            }
            return null;
        }

        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
        	return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
        }

        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
        {
            try
            {
                DataAccessObject Dao = Provider.Dao;
	            if (Provider == CBDistritoProvider)
		            	            {
		                // Clears earlier parameters so a previous search does not narrow this one.
		                Provider.ResetParameters();
		                
		                if(AllowFilter)                
				        {		                
			              // TrimEnd with an empty char array removes trailing white space, so "ab
			              // " searches for "ab" across Distrito and Distrito_Nome. A null
			              // TextFilter throws here, and the catch makes the method return false.
			              Provider.FiltroAtual = TextFilter.TrimEnd(new char[0]);				              
				          Provider.FilterFields = "Distrito,Distrito_Nome";				              				                    
				        }
				        
				        
				      	          	          
	                    int Count;
	                    DataTable DT = Provider.SelectItems(0, 100, out Count);
	                    
	                    
	                    //passar o campo Combotext e ComboValue
		                bool Ret = Utility.FillComboBoxItems(ComboBox, 100, DT, "Distrito", " Distrito#-Distrito_Nome", false);	     
		                	                    
		                // The result follows the row count reported by the query, whatever
		                // FillComboBoxItems returned.
		                return Count > 0 ;
		                
		            
	
	            }
            }
            catch
            {
            }
            return false;
        }
        #endregion Fill

                        
        
        #region fill provider combo
         public bool  FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {                        
            // Filters only when filtering is on and text is present, using a lower-cased substring
            // match, so "cen" keeps an item whose text is Centro. Otherwise the whole list is
            // passed on, and both branches pass 15 as the limit.
            if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
            {

                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(delegate(RadComboBoxDataItem c)
                {
                    return c.Text.ToLower().Contains(TextFilter.ToLower());
                }));   
                            
            }
            else
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);

        }

       #endregion fill provider combo

        #region Validation

        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {                
            // Passes when no errors are recorded on the item; this page adds no checks of its own.
            return ProviderItem.Errors.Count == 0;
        }
        
        #endregion Validation

    }
}
