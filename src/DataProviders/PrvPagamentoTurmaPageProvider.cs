/*
 * Page provider for a payment form over the inscritosCursos data. The constructor attaches a
 * galvorix_inscritosCursosDataProvider to the hosting provider and links it back here. That data
 * provider is then paired with this class's overrides for new items, identity lookup, default
 * insert values, processes and validation. The process, reverse-process and entry hooks only reset
 * their collections to empty dictionaries. Validate requires a payment date, an amount and a
 * payment method, all read from AliasVariables. The combo helpers serve a fixed list of payment
 * methods whose captions come from the page's local resources.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using COMPONENTS;
using COMPONENTS.Data;
using Telerik.Web.UI;
using System.Web;
using System.Linq;

namespace PROJETO.DataProviders
{
    public class PrvPagamentoTurmaPageProvider : GeneralProvider
    {
		/// <summary>
		/// Builds a new five-item list on every read. Captions come from the page's local resource
		/// file, keyed by its AppRelativeVirtualPath, so MainProvider must be a Page or the cast
		/// throws InvalidCastException. Item values are the literal strings given as the second
		/// argument.
		/// </summary>
		public 	List<RadComboBoxDataItem> ComboBox2Items
        {
            get { return new List<RadComboBoxDataItem>(){
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem1").ToString(), "pix"),
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem6").ToString(), "debito"),
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem7").ToString(), "credito"),
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem8").ToString(), "dinheiro"),
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem9").ToString(), "5")
		}; }} 
		
        public PrvPagamentoTurmaPageProvider(IGeneralDataProvider Provider) 
        {
			// MainProvider is assigned first because the data provider below is built from its
			// TableName and DatabaseName and receives it as its base page.
			MainProvider = Provider;
            MainProvider.DataProvider = new galvorix_inscritosCursosDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_inscritosCursos", "PrvPagamentoTurma");
            // Links the new data provider back to this page provider; until this line its
            // PageProvider is not set to this instance.
            MainProvider.DataProvider.PageProvider = this;
        }

       /// <summary> 
       /// BuscaDataProviderItem
       /// </summary> 
       public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
       {
           // Only the main data provider gets a fresh galvorix_inscritosCursosItem for the
           // database; any other provider gets back its own current Item.
           if (Provider == MainProvider.DataProvider)
           {
               return new galvorix_inscritosCursosItem(MainProvider.DatabaseName);
           }
           else return Provider.Item;
       }

       /// <summary>
       /// Returns empty text for every provider and item, so no per-item caption is derived here.
       /// </summary>
       public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
       {
           return "";
       }

       /// <summary>
       /// Likewise returns null as the value for every item.
       /// </summary>
       public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
       {
           return null;
       }

        //------------------------------------------------------------------------------------------------- 
        // Funções Utilizadas pelo Sistema(OPCIONAL) 
        //------------------------------------------------------------------------------------------------- 
        public override void FillAuxiliarTables()
        {
        	 
		}

        public override int GetMaxProcessLanc()
        { 
            return 1;
        }
		
		/// <summary> 
		/// BuscaIdentity 
		/// </summary> 
        public override void GetTableIdentity()
        {
        	
			
            // After an insert, asks the Dao for the identity generated in the "id" column of the
            // main table. It then positions the data provider on that record through the
            // "NK_inscritosCursos1" index.
            MainProvider.DataProvider.FindRecord("NK_inscritosCursos1", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id"));
            
        }

        /// <summary>
        /// Only the "Status" field gets a pre-insert value: the text "Inscrito", formatted by
        /// TextField and rendered as a Char SQL literal by the Dao. Every other field name returns
        /// an empty string.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            if ((FieldName == "Status"))
            {
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", "Inscrito").GetFormattedValue(""), FieldType.Char);
            }
            else return "";
        }

        public override void CreateProcess(int Pos)
        {
            // Delegates with an empty name and AllProcess true; the overload below ignores those
            // arguments and just resets Process.
            this.CreateProcess("", true, Pos);
        }

        public void ExecuteSingleProcess(string ProcessName)
        {
			// CreateProcess rebuilds Process first. ExecuteProcess is then called with the main
			// Dao only when the rebuilt dictionary holds at least one process.
			CreateProcess(ProcessName, false);
            List<Process> ListProcess = new List<Process>(this.Process.Values);
            if (ListProcess.Count > 0)
                DataProcessEntry.ExecuteProcess(ListProcess, MainProvider.DataProvider.Dao);
        }

        public void CreateProcess(string ProcessName, bool AllProcess)
        {
           // Pos -1 is passed through to the three-argument overload, which does not read it.
           this.CreateProcess(ProcessName, AllProcess, -1);
        }

        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
			// Replaces Process with a new empty dictionary; ProcessName, AllProcess and Pos have
			// no effect on the result.
			Process = new Dictionary<string, Process>();
			Process.Clear();
        }


        /// <summary>
        ///Processos revesos (Acontece na Exclusão,Atualização e Alteração Situação)
        ///Esses processos são os processos que acontecem quando o registro é Desfeito
        ///Ex:A venda é Feita,estoque é diminuido,venda é cancelada,estoque é incrementado 
        ///Pois bem,o processo que iria preencher as informações do ReverseProcess seria feito aqui.
        /// </summary> 
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
			// ReverseProcess is reset to an empty dictionary whatever Pos and SituationProcess
			// are.
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
        }

        public override void CreateEntries(EntryCommand EntryCommand)
        {
			// Entries is reset to an empty dictionary regardless of EntryCommand.
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
        }

        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {

			//Limpando o lancamento anterior
			Entry.EntryItems.Clear();
        }
   
        /// <summary>
        /// Reads Provider.Dao inside a try whose catch swallows any exception, then returns null in
        /// every case, so no combo item is resolved from Value.
        /// </summary>
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {
            DataAccessObject Dao = null;
            try
            {
                Dao = Provider.Dao;
                }
           catch
           {
           }
			return null;
        }

	    public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter) {
	        // Forwards with ClientFields set to null.
	        return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
	    }

	    /// <summary>
	    /// Like the overload above, this only reads Provider.Dao with any exception swallowed, then
	    /// returns false without adding items.
	    /// </summary>
	    public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields) {
            
            DataAccessObject Dao = null;
            
            try
            {
                Dao = Provider.Dao;
                }
           catch
           {
           }
           
            return false;
        }

	    public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter) {
			// When filtering is allowed and TextFilter is non-empty, keeps the items whose Text
			// contains the filter, comparing both after ToLower; for example, TextFilter "AB"
			// keeps an item with Text "cabo". Otherwise the whole list is passed. The count handed
			// to Utility.FillComboBoxItems is the constant 15, not NumberOfItems.
			return AllowFilter && !string.IsNullOrEmpty(TextFilter) ? Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll((c) => c.Text.ToLower().Contains(TextFilter.ToLower()))) : Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
        }

         public override bool Validate(GeneralDataProviderItem ProviderItem)
         {
	         // Each of the three checks reassigns valido, so one failing field does not affect the
	         // next. Any exception while reading or checking an alias counts as an empty value.
	         bool valido = false;
	         try
	         {
	             valido = ServerValidation.CheckNotEmpty(AliasVariables["data_pagamentoField"]);
	         }
	         catch (Exception)
	         {
	             valido = false;
	         }
	         if (!valido)
	         {
	             // Error keys name the page control after the "ServerValidationError:" prefix,
	             // here DatePicker_data_pagamento.
	             ProviderItem.Errors.Add("ServerValidationError:DatePicker_data_pagamento","O valor não pode ser vazio");

	                       } 
	         try
	         {
	             valido = ServerValidation.CheckNotEmpty(AliasVariables["valor_pagoField"]);
	         }
	         catch (Exception)
	         {
	             valido = false;
	         }
	         if (!valido)
	         {
	             ProviderItem.Errors.Add("ServerValidationError:RadTextBox_valor_pago","O valor não pode ser vazio");
	
	                       }
	
	         try
	         {
	             valido = ServerValidation.CheckNotEmpty(AliasVariables["forma_pagamentoField"]);
	         }
	         catch (Exception)
	         {
	             valido = false;
	         }
	         if (!valido)
	         {
	             // forma_pagamentoField is reported against ComboBox2.
	             ProviderItem.Errors.Add("ServerValidationError:ComboBox2","O valor não pode ser vazio");
	
	                       }
	
            // True only when Errors is empty, so errors already on the item before this call also
            // make validation fail.
            return ProviderItem.Errors.Count == 0;
        }

    }
}
