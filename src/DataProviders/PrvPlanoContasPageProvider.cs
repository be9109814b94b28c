/*
 * Backs the page over TB_PLANO_CONTA. The main data provider edits one record, CBDistritoProvider
 * lists records for a combo box, ListaPlanodeContasProvider drives a grid, and ComboBox1Items
 * offers the two fixed values Credora and Devedora. When the grid raises SetRelationFields, the
 * handler copies six fields of the main item into the grid's AliasVariables. Validate reads the
 * page's own AliasVariables to require Descricao and natureza and records one error for each empty
 * field. The process and entry methods reset their dictionaries without adding anything, and
 * GetTableIdentity reloads the record by its codigo.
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
    public class PrvPlanoContasPageProvider : GeneralProvider
    {
        #region Provider
        //Declara os providers   
        
        public List<RadComboBoxDataItem> ComboBox1Items
        {        	
            // Builds a new list on each read. The display texts come from the page's local
            // resources GComboBoxItem1 and GComboBoxItem2, and the stored values are Credora and
            // Devedora. MainProvider must be a System.Web.UI.Page, or the cast throws
            // InvalidCastException.
            get
            {                    
                return new List<RadComboBoxDataItem>
        	   	{
        	   		new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath,"GComboBoxItem1").ToString(), "Credora"),
        	   		new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath,"GComboBoxItem2").ToString(), "Devedora")
        	   		
        	   		
        	   	};        	
            }
        }
 
        //Declara os providers grades, mestre /detalhe            
        public ListaPlanodeContasGridDataProvider ListaPlanodeContasProvider;
        /// <summary>
        /// Reads TB_PLANO_CONTA in database galvorix for the combo box and shows codigo, Descricao
        /// and Reduz.
        /// </summary>
        public galvorix_TB_PLANO_CONTADataProvider CBDistritoProvider;
        #endregion Provider

        #region ProviderManager

        public PrvPlanoContasPageProvider(IGeneralDataProvider Provider)            
        {
        	MainProvider = Provider;   
            //Inicializa os providers de DataComandos                          
            MainProvider.DataProvider = new galvorix_TB_PLANO_CONTADataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_PLANO_CONTA", "PrvPlanoContas");            
            MainProvider.DataProvider.PageProvider = this;

            CBDistritoProvider = new galvorix_TB_PLANO_CONTADataProvider(MainProvider, "TB_PLANO_CONTA", "galvorix", "", "PrvPlanoContas_CBDistritoProviderAlias");
            CBDistritoProvider.PageProvider = this;
            CBDistritoProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            
            

            //Inicializa os providers de grades
            ListaPlanodeContasProvider = new ListaPlanodeContasGridDataProvider(this);   
            // The handler below gives the grid the main item's values each time the grid raises
            // SetRelationFields.
            ListaPlanodeContasProvider.SetRelationFields += new
            GeneralGridProvider.SetRelationFieldsEventHandler(ListaPlanodeContasProvider_SetRelationFields);
        }

        //Configura os campos que fazem o relacionamento com a grade
        private void ListaPlanodeContasProvider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            try
            {
                // LoadItemFromControl(false) fills the main item from the controls, so the values
                // copied below come from there.
                if (MainProvider.DataProvider.Item == null)
                {
                    //Pode ocorrer que o item esteja nulo ao chamar este evento
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                }

                // A fresh dictionary is assigned before the adds. If a field lookup throws, the
                // catch leaves the grid with only the entries added before the failure, for
                // example codigoField and DescricaoField if Reduz fails.
                ListaPlanodeContasProvider.AliasVariables = new Dictionary<string, object>();
                ListaPlanodeContasProvider.AliasVariables.Add("codigoField", MainProvider.DataProvider.Item["codigo"].Value);
                ListaPlanodeContasProvider.AliasVariables.Add("DescricaoField", MainProvider.DataProvider.Item["Descricao"].Value);
                ListaPlanodeContasProvider.AliasVariables.Add("ReduzField", MainProvider.DataProvider.Item["Reduz"].Value);
                ListaPlanodeContasProvider.AliasVariables.Add("analiticaField", MainProvider.DataProvider.Item["analitica"].Value);
                ListaPlanodeContasProvider.AliasVariables.Add("patrimonioField", MainProvider.DataProvider.Item["patrimonio"].Value);
                ListaPlanodeContasProvider.AliasVariables.Add("naturezaField", MainProvider.DataProvider.Item["natureza"].Value);
                
            }
            catch (Exception)
            {

            }
        }

        //Cria os itens que serão relacionados se necessário
        public override  GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
          	// The main provider gets a full item, and the combo provider gets one narrowed to
          	// codigo, Descricao and Reduz; any other provider keeps its current item.
          	if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_TB_PLANO_CONTAItem(MainProvider.DatabaseName);
            }
            else if (Provider == CBDistritoProvider)
            {
                return new galvorix_TB_PLANO_CONTAItem(Provider.DataBaseName,new string[]{"codigo","Descricao","Reduz"});
            }
		    return Provider.Item;
        }

        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
          	if (Provider == CBDistritoProvider)
            {
			    // All three values must be non-null. For example, codigo 1.1, Descricao Caixa and
			    // Reduz 11 give 1.1-Caixa-11, and any null value gives an empty string.
			    if (Item["codigo"].GetValue() != null && Item["Descricao"].GetValue() != null && Item["Reduz"].GetValue() != null) 
			    {
			    	return  Item["codigo"].GetValue().ToString() + "-" + Item["Descricao"].GetValue().ToString() + "-" + Item["Reduz"].GetValue().ToString();
			    }
            }
		    return "";
        }

        
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
         {
          	// The combo value is the codigo, an empty string when codigo is null, and null for any
          	// other provider.
          	if (Provider == CBDistritoProvider)
            {
			    if (Item["codigo"].GetValue() != null) 
			    {
			    	return  Item["codigo"].GetValue();
			    }
			    else return "";
            }
		    return null;
        }
       

        public override void FillAuxiliarTables()
        {
	            
	              
	              
	              	              
	              	              
	              
        	     
        }

		public override int GetMaxProcessLanc()        {
            return 1;
        }

        public override void GetTableIdentity()        {            
            // Looks the record up again through PK_TB_PLANO_CONTA using the codigo already on the
            // item, so the item must hold that key before this runs.
            MainProvider.DataProvider.FindRecord("PK_TB_PLANO_CONTA", false, new string[] { MainProvider.DataProvider.Item["codigo"].GetFormattedValue()});            
        }       
                
        
        public override string CreateProcessBeforeInsert(string FieldName)
        {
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
        /// CreateProcess adds no process here, so nothing reaches DataProcessEntry.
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
	            CreateProcess(ProcessName, AllProcess, -1);
	
        }

        //Cria os processo de acordo com a situação
        public void CreateProcess(string ProcessName, bool AllProcess, Int32 Pos)
        {
	            string WhereSql = "";
	            object KeyValue = "";
	            object NewKeyValue = "";
	
	           
	            
	            // Resets Process, and no entry is added afterwards.
	            Process = new Dictionary<string, Process>();
	            Process.Clear();
	
	            GeneralDataProviderItem Item = null;
	            

	
	        
        	     
        }

        public override void CreateReverseProcess(Int32 Pos, string SituationProcess)
        {
            string WhereSql = "";
            object KeyValue = "";
            object NewKeyValue = "";



            // ReverseProcess is reset to empty and stays that way.
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();


            Dictionary<string, bool> AddedTables = new Dictionary<string, bool>();
            
        }

        #endregion Process

        #region Entry
        public override void CreateEntries(EntryCommand EntryCommand)
        {
	        // No command adds entries, so Entries ends up empty.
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
	            // Only the combo provider is looked up, by codigo. An empty value, any other
	            // provider or an exception all give null.
	            if (Provider == CBDistritoProvider)
	            {
	                if (!string.IsNullOrEmpty(Value))
	                {
	                    Provider.FindRecord(new Dictionary<string, object>() { { "codigo", Value } });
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
		                // Clears parameters left over from an earlier search.
		                Provider.ResetParameters();
		                
		                if(AllowFilter)                
				        {		                
			              // Trailing white space is trimmed, and the text is matched against
			              // codigo, Descricao and Reduz. A null TextFilter with filtering on
			              // throws, and the method then returns false.
			              Provider.FiltroAtual = TextFilter.TrimEnd(new char[0]);				              
				          Provider.FilterFields = "codigo,Descricao,Reduz";				              				                    
				        }
				        
				        
				      	          	          
	                    int Count;
	                    DataTable DT = Provider.SelectItems(0, 100, out Count);
	                    
	                    
	                    //passar o campo Combotext e ComboValue
		                bool Ret = Utility.FillComboBoxItems(ComboBox, 100, DT, "codigo", " codigo#-Descricao#-Reduz", false);	     
		                	                    
		                // The result follows the query's row count, not the result of the fill.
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
            // Applies a case-insensitive substring filter on the item text, so a filter of "cre"
            // keeps an item whose text is Credora. Both branches pass 15 as the limit.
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

        /// <summary>
        /// Runs two independent checks on the page's AliasVariables, so both errors can be recorded
        /// in one call.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            
            bool RetValidate = false;
            
            try
            {
            	  // A missing DescricaoField key throws, is caught, and counts as empty.
            	  RetValidate = ServerValidation.CheckNotEmpty(AliasVariables["DescricaoField"])  ;
			  
            }
            catch (Exception)
            {
	               RetValidate = false;
            }
            
            if (!RetValidate)
            {                
               // The error key pairs the control txtDescricao with Label15.
               ProviderItem.Errors.Add("ServerValidationError:txtDescricao=Label15", "O valor não pode ser vazio");                
            }
        	  
            
            try
            {
            	  // The same rule applies to naturezaField: a missing key counts as empty.
            	  RetValidate = ServerValidation.CheckNotEmpty(AliasVariables["naturezaField"])  ;
			  
            }
            catch (Exception)
            {
	               RetValidate = false;
            }
            
            if (!RetValidate)
            {                
               ProviderItem.Errors.Add("ServerValidationError:ComboBox1=Label17", "O valor não pode ser vazio");                
            }
        	         
            



            // Also fails when errors were already on the item before these checks ran.
            return ProviderItem.Errors.Count == 0;
        }
        
        #endregion Validation

    }
}
