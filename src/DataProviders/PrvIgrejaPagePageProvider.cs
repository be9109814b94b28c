/*
 * Page hooks for the igreja form: they bind a galvorix_igreja data provider to the page's main
 * provider, supply audit column values on insert and edit, and check required fields on the
 * server. CreateProcessBeforeInsert returns SQL literals for CriadoEm and CriadoPor while the page
 * is inserting, and for AtualizadoEm and AtualizadoPor while it is editing, taking the time and
 * the user from EnvironmentVariable. Validate reads field values from AliasVariables and records a
 * keyed error for each required field that is empty or missing. The process, reverse-process and
 * entry hooks only reset their collections, so no extra data processes run for this page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using COMPONENTS.Data;
using PROJETO.DataPages;

namespace PROJETO.DataProviders
{
    public class PrvIgrejaPagePageProvider : GeneralProvider
    {
        public PrvIgrejaPagePageProvider(IGeneralDataProvider Provider)
        {
            this.MainProvider = Provider;
            // The data provider is stored on MainProvider, and PageProvider links it back to this
            // object.
            this.MainProvider.DataProvider = new galvorix_igrejaDataProvider(this.MainProvider, this.MainProvider.TableName, this.MainProvider.DatabaseName, "PK_igreja", "PrvIgrejaPage");
            this.MainProvider.DataProvider.PageProvider = this;
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // Only the main data provider gets a fresh galvorix_igrejaItem; any other provider
            // gets its own current Item back, or null if that Item is not a
            // GeneralDataProviderItem.
            if (Provider == this.MainProvider.DataProvider)
            {
                return new galvorix_igrejaItem(this.MainProvider.DatabaseName);
            }
            
            return Provider.Item as GeneralDataProviderItem;
        }

        public override String GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            return "";
        }
        
        public override Object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            return null;
        }
        
        public override void FillAuxiliarTables()
        {
            
        }
        
        public override int GetMaxProcessLanc()
        {
            return 1;
        }

        public override void GetTableIdentity()
        {
            // Positions the main provider on the record whose PK_igreja equals the identity value
            // the Dao reports for this table's id column.
            MainProvider.DataProvider.FindRecord("PK_igreja", false, new Object[]{this.MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id")});
        }
        
        public override String CreateProcessBeforeInsert(String FieldName)
        {
            // Each audit field is filled only in its matching state, so CriadoEm in Edit, for
            // instance, falls through to the empty string; the cast throws InvalidCastException if
            // MainProvider is not a GeneralDataPage.
            if (FieldName == "CriadoEm" && ((GeneralDataPage)this.MainProvider).PageState == FormStateEnum.Insert)
            {
                // The current time is formatted with the select command's DateFormat and then
                // turned into a Date SQL literal.
                return MainProvider.DataProvider.Dao.ToSql(new DateField(this.MainProvider.DataProvider.SelectCommand.DateFormat, (Object)(EnvironmentVariable.ActualDateTime)).GetFormattedValue(this.MainProvider.DataProvider.SelectCommand.DateFormat),FieldType.Date);
            }
            else if (FieldName == "CriadoPor" && ((GeneralDataPage)this.MainProvider).PageState == FormStateEnum.Insert)
            {
                // The logged-in user's login becomes a Char SQL literal.
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", (Object)(EnvironmentVariable.LoggedLoginUser)).GetFormattedValue(""),FieldType.Char);
            }
            else if (FieldName == "AtualizadoEm" && ((GeneralDataPage)this.MainProvider).PageState == FormStateEnum.Edit)
            {
                return MainProvider.DataProvider.Dao.ToSql(new DateField(this.MainProvider.DataProvider.SelectCommand.DateFormat, (Object)(EnvironmentVariable.ActualDateTime)).GetFormattedValue(this.MainProvider.DataProvider.SelectCommand.DateFormat),FieldType.Date);
            }
            else if (FieldName == "AtualizadoPor" && ((GeneralDataPage)this.MainProvider).PageState == FormStateEnum.Edit)
            {
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", (Object)(EnvironmentVariable.LoggedLoginUser)).GetFormattedValue(""),FieldType.Char);
            }
            
            // Any other field name, or a field in the wrong state, gets an empty string.
            return "";
        }

        public override void CreateProcess(int Pos)
        {
            CreateProcess("",true,Pos);
        }

        public void ExecuteSingleProcess(String ProcessName)
        {
            // Processes are built only for ProcessName; since CreateProcess leaves the dictionary
            // empty, the count check skips ExecuteProcess.
            CreateProcess(ProcessName,false);
            List<Process> list = new List<Process>(this.Process.Values);
            if (list.Count > 0) DataProcessEntry.ExecuteProcess(list, MainProvider.DataProvider.Dao);
        }

        public void CreateProcess(String ProcessName, Boolean AllProcess)
        {
            CreateProcess(ProcessName,AllProcess,-1);
        }

        public void CreateProcess(String ProcessName, Boolean AllProcess, int Pos)
        {
           String FilterStr = "";
           Object Value = "";
           Object Value2 = "";
           // Each call replaces Process with a new empty dictionary and adds nothing to it.
           Process = new Dictionary<String, Process>();
           Process.Clear();
        }

        public override void CreateReverseProcess(int Pos, String SituationProcess)
        {
            String FilterStr = "";
            Object Value = "";
            Object Value2 = "";
            // ReverseProcess is likewise reset to an empty dictionary with nothing added.
            ReverseProcess = new Dictionary<String, Process>();
            ReverseProcess.Clear();
        }
        
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            // Entries is reset to empty for every command, and no branch adds any entries.
            Entries = new Dictionary<String, Entry>();
            Entries.Clear();
            
            if (EntryCommand == PROJETO.DataProviders.EntryCommand.Insert)
            {
                
            }
            else if (EntryCommand == PROJETO.DataProviders.EntryCommand.Update)
            {
                
            }
            else if(EntryCommand == PROJETO.DataProviders.EntryCommand.Delete)
            {
                
            }
        }
        
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            // Clears the given entry's items and adds none.
            Entry.EntryItems.Clear();
            Object FilterValue = "";
        }
        
        public override Boolean Validate(GeneralDataProviderItem ProviderItem)
        {
            // Validated is overwritten before each check, so each field's result does not depend
            // on the one before.
            Boolean Validated = false;
            try
            {
                // A missing alias key or any other exception counts as empty, so the field gets
                // its error anyway.
                Validated = ServerValidation.CheckNotEmpty(AliasVariables["codigoField"]);
            }
            catch (System.Exception E)
            {
                Validated = false;
            }
            if (!Validated)
            {
                // Each error key names a control and a label after the ServerValidationError:
                // prefix.
                ProviderItem.Errors.Add("ServerValidationError:TxtCodigo=Label22", "codigo não pode ser vazio!");
            }
            try
            {
                Validated = ServerValidation.CheckNotEmpty(AliasVariables["cnpjField"]);
            }
            catch (System.Exception E)
            {
                Validated = false;
            }
            if (!Validated)
            {
                ProviderItem.Errors.Add("ServerValidationError:TxtCNPJ=Label8", "O valor não pode ser vazio");
            }
            try
            {
                Validated = ServerValidation.CheckNotEmpty(AliasVariables["nomeField"]);
            }
            catch (System.Exception E)
            {
                Validated = false;
            }
            if (!Validated)
            {
                ProviderItem.Errors.Add("ServerValidationError:TxtNome=Label6", "nome não pode ser vazio!");
            }
            try
            {
                Validated = ServerValidation.CheckNotEmpty(AliasVariables["pastor_presidenteField"]);
            }
            catch (System.Exception E)
            {
                Validated = false;
            }
            if (!Validated)
            {
                ProviderItem.Errors.Add("ServerValidationError:RadTextBox2=Label36", "O valor não pode ser vazio");
            }
            try
            {
                Validated = ServerValidation.CheckNotEmpty(AliasVariables["tesoureiroField"]);
            }
            catch (System.Exception E)
            {
                Validated = false;
            }
            if (!Validated)
            {
                ProviderItem.Errors.Add("ServerValidationError:RadTextBox3=Label37", "O valor não pode ser vazio");
            }
            try
            {
                Validated = ServerValidation.CheckNotEmpty(AliasVariables["websiteField"]);
            }
            catch (System.Exception E)
            {
                Validated = false;
            }
            if (!Validated)
            {
                ProviderItem.Errors.Add("ServerValidationError:RadTextBox9=Label38", "O valor não pode ser vazio");
            }
            
            // True only if ProviderItem has no errors, including any it held before this call;
            // with only cnpjField empty, one error is added and false is returned.
            return ((ProviderItem.Errors.Count == 0 ? true : false));
        }
    }
}
