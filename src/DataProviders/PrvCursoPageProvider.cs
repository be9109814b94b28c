/*
 * Drives a course page. The main provider edits the cursos table, an auxiliary provider supplies
 * the current igreja record, and a second cursos provider feeds a combo box of courses.
 * FillAuxiliarTables must run before an insert, because CreateProcessBeforeInsert takes codIgreja
 * from the record it selects. When the course image field still holds an app-relative path,
 * CreateProcess uploads the file, replaces the field with the returned URL and queues a Process
 * that writes it to the imagemCurso column. ExecuteSingleProcess then runs that queue on the main
 * Dao.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Web.UI;
using System.Collections.Generic;
using Telerik.Web.UI;
using System.Linq;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class PrvCursoPageProvider : GeneralProvider
    {
        // Entity/Example dataProviders
        public galvorix_igrejaDataProvider AUX_igrejaProvider;
        /// <summary>
        /// Separate cursos provider used only for the combo list and lookup; the item, text and
        /// value methods recognise it by reference.
        /// </summary>
        public galvorix_cursosDataProvider ComboBox1Provider;
  
        public PrvCursoPageProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            MainProvider.DataProvider = new galvorix_cursosDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName,"PK_cursos", "PrvCurso");
            MainProvider.DataProvider.PageProvider = this;

            AUX_igrejaProvider = new galvorix_igrejaDataProvider(MainProvider, "igreja", "galvorix","", "AUX_igreja");
            ComboBox1Provider = new galvorix_cursosDataProvider(MainProvider, "cursos", "galvorix", "", "PrvCurso_ComboBox1ProviderAlias");
            ComboBox1Provider.PageProvider = this;
            // Parameters for combo queries are built by the shared
            // GeneralDataProvider.GeneralCreatingParameters handler.
            ComboBox1Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_cursosItem (MainProvider.DatabaseName);
            }
            else if (Provider.Name == "AUX_igreja")
            {
                return new galvorix_igrejaItem ("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
            }
            else if (Provider == ComboBox1Provider)
            {
                // Combo items carry only the two columns the combo shows and returns.
                return new galvorix_cursosItem(Provider.DataBaseName, new string[] { "codigoCurso", "Curso" });
            }
            return Provider.Item;
        }
        
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == ComboBox1Provider)
            {
                // Both parts must be non-null. For example, codigoCurso 7 and Curso "Math" give
                // "7-Math"; otherwise the empty string below is returned.
                if (Item["codigoCurso"].GetValue() != null && Item["Curso"].GetValue() != null)
                {
                        return Item["codigoCurso"].GetValue() + "-" + Item["Curso"].GetValue();
                }
            }
            return "";
        }

        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == ComboBox1Provider)
            {
                // The combo value is the course code, or an empty string when the code is null;
                // providers other than the combo get null.
                if (Item["codigoCurso"].GetValue() != null)
                {
                    return Item["codigoCurso"].GetValue();
                }
                else
                    return ("");
            }
            return null;
        }

        public override void FillAuxiliarTables()
        {
            // Loads the igreja lookup with the main provider's parameter values on the main Dao,
            // then moves it to its first record. That record's codigo is what new courses receive.
            MainProvider.SetParametersValues(AUX_igrejaProvider);
            AUX_igrejaProvider.Dao = MainProvider.DataProvider.Dao;
            AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false);
        }

        public override int GetMaxProcessLanc()
        {
            return 2;
        }

        public override void GetTableIdentity()
        {
            MainProvider.DataProvider.FindRecord("PK_cursos", false, new string[] { MainProvider.DataProvider.Item["codigoCurso"].GetFormattedValue() });
        }

        public override string CreateProcessBeforeInsert(string FieldName)
        {
            if (FieldName == "codIgreja")
            {
                // On insert, codIgreja is filled from the auxiliary igreja item and formatted as a
                // text SQL literal by the main Dao; every other field gets no pre-insert value.
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_igrejaProvider.Item["codigo"].GetValue() )).GetFormattedValue(""));
            }
            else
                return "";
        }

   		public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos); 
        }

        public void ExecuteSingleProcess(string ProcessName)
        {
            CreateProcess(ProcessName, false);
            List<Process> Processes = new List<Process>(Process.Values);
            if (Processes.Count > 0)
                DataProcessEntry.ExecuteProcess(Processes, MainProvider.DataProvider.Dao);
        }

        public void CreateProcess(string ProcessName, bool AllProcess) 
        {
            CreateProcess(ProcessName, AllProcess, -1); 
        }

        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            Process = new Dictionary<string, Process>();
            Process.Clear();
    
     // Because && binds before ||, this reads as PageNumber > 0 and (a call by name, or a full run
     // at Pos 0). For example, CreateProcess(0) passes "", true, 0 and qualifies, while
     // ExecuteSingleProcess("logocurso_processo") arrives with Pos -1 and qualifies by name.
     if (MainProvider.DataProvider.PageNumber > 0 && (ProcessName == "logocurso_processo" || AllProcess && Pos == 0))
     {
      // Only a value that still starts with ~/ is uploaded; after the upload the field holds the
      // returned URL, so a later run skips it.
      if (((string)MainProvider.DataProvider.Item["imagemCurso"].GetValue()).StartsWith("~/")) {
 
       // Uploads to S3 service      
       object pVariavel21 = UploadFile();    
       MainProvider.DataProvider.Item["imagemCurso"].SetValue(pVariavel21);    
       // The new URL is quoted for SQL, and the target row is limited by the main provider's
       // filter expression. Both go into a Process on table cursos, column imagemCurso.
       var pVariavel2 = MainProvider.DataProvider.Dao.ToSql(MainProvider.DataProvider.Item["imagemCurso"].GetFormattedValue());
       var pFixedFilter = MainProvider.DataProvider.ProviderFilterExpression();

       Process process = new Process(
             MainProvider.DataProvider.Dao.PoeColAspas("cursos"), 
             MainProvider.DataProvider.Dao.PoeColAspas("imagemCurso"), 
             pVariavel2,
             pFixedFilter,
             0,
             false);

       // Process is rebuilt on each call, so one run holds at most this one entry.
       Process.Add("logocurso_processo585905", process);
      }
     }
        }

        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
        }

        public override void CreateEntries(EntryCommand EntryCommand)
        {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();   
        }

        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            Entry.EntryItems.Clear();
        }

        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
     	{
    		try
    		{  
    		           // Handles only the combo provider with a non-empty value; anything else, or
    		           // any exception, yields null.
    		           if (Provider == ComboBox1Provider && !string.IsNullOrEmpty(Value))
          {
           try
           {
            // Tries to limit lookups to codes below the codigoCursoField alias. If that alias
            // cannot be read, the inner catch leaves FiltroAtual as it was and the search still
            // runs.
            Provider.FiltroAtual = Provider.Dao.PoeColAspas("codigoCurso") + " < " +  Provider.Dao.ToSql(AliasVariables["codigoCursoField"].ToString(), FieldType.Integer, true);
           }
           catch {}
           Provider.FindRecord(new Dictionary<string, object>() { { "codigoCurso", Value } });
           return Provider.Item;
          }    		
    		} 
    		catch {}
            return null;
        }
        	
 		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
    	{
    		return this.FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null); 
    	}
        
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
        {
          try
    		{  
    		    if (Provider == ComboBox1Provider)
                {
    			    // Parameters are reset on each call; with AllowFilter, the trimmed text is
    			    // matched against codigoCurso and Curso.
    			    Provider.ResetParameters();
    			    if (AllowFilter)
    			    {
                          Provider.FiltroAtual = TextFilter.TrimEnd();
                          Provider.FilterFields = "codigoCurso,Curso";
    			    }
          try
          {
           // Restricts the list to codes below the client's txtCodigo value. When ClientFields is
           // null, as the five-argument overload passes, or has no txtCodigo, the exception is
           // swallowed and this line sets no start filter.
           Provider.StartFilter = Provider.Dao.PoeColAspas("codigoCurso") + " < " +  Provider.Dao.ToSql(ClientFields["txtCodigo"].ToString(), FieldType.Integer, true);
          }
          catch {}
                    int RecordCount;
        			
          // At most 100 rows go into the combo, using the given display pattern. The method
          // returns whether any record matched, not the fill result.
          DataTable DataTable = Provider.SelectItems(0, 100, out RecordCount);
          bool Result = Utility.FillComboBoxItems(ComboBox, 100, DataTable, "codigoCurso", " codigoCurso#-Curso", false);
                    return RecordCount > 0;
                }
            }
            catch {}
            return false;
        }

     public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
     {
      // Filters an in-memory list, not the database. When filtering is allowed and text is given,
      // it keeps items whose Text contains the text, ignoring case. Either way the list is capped
      // at 15 items.
      if (!string.IsNullOrEmpty(TextFilter) && AllowFilter)
       return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
      else
       return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
     }

        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return (ProviderItem.Errors.Count == 0);
        }

        private string UploadFile()
        {
            // Names the upload from the formatted codigoCurso and codIgreja plus the extension of
            // the mapped local file. For example, code 12, church 3 and ~/up/logo.png give
            // 123.png.
            string filePath = MainProvider.DataProvider.Item["imagemCurso"].GetFormattedValue();
            
            // Build new file name
            string newFilePath = MainProvider.DataProvider.Item["codigoCurso"].GetFormattedValue() +
                MainProvider.DataProvider.Item["codIgreja"].GetFormattedValue() +
                new System.IO.FileInfo(System.Web.HttpContext.Current.Server.MapPath(filePath)).Extension;
            
            // Uploads 300x300
            string url = S3Image.UploadFile("imagemCurso35191", filePath, newFilePath, "secretaria", 300, 300, true);

            // This URL is what CreateProcess stores in imagemCurso.
            return url;
        }
    }
}
