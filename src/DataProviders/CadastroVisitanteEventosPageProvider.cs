/*
 * Backs a registration form over the inscritosEventosGeral table. The constructor builds the main
 * data provider plus auxiliary, combo and linked grid providers, and the base framework calls back
 * into this class to build items, fill combos, supply insert-time column values and validate. The
 * main record's fields reach the linked grid as AliasVariables entries through SetRelationFields,
 * and Validate checks keys with the same names in this provider's own AliasVariables.
 * FillAuxiliarTables must position the eventosGeral and igreja auxiliary providers before
 * CreateProcessBeforeInsert reads their current items. The process and entry collections are reset
 * on each call and receive no entries here.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using COMPONENTS.Data;
using PROJETO;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
	//================================================================
	//  Page Class CadastroVisitanteEventosPageProvider of Page CadastroVisitanteEventos
	//  Page Provider Class
	//================================================================
	public class CadastroVisitanteEventosPageProvider : GeneralProvider
	{
		#region Variables
		/// <summary>
		/// Linked grid provider; the SetRelationFields handler wired in the constructor fills its
		/// AliasVariables with the main record's field values.
		/// </summary>
		public InscricaoEventosVisitantesPageGridDataProvider InscricaoEventosVisitantesPageProvider;
		public galvorix_eventosGeralDataProvider AUX_eventosGeralProvider;
		public galvorix_igrejaDataProvider AUX_igrejaProvider;
		/// <summary>
		/// Reads the same eventosGeral table as AUX_eventosGeralProvider but is a separate
		/// instance, so filtering and paging the combo does not move the auxiliary record that
		/// CreateProcessBeforeInsert reads.
		/// </summary>
		public galvorix_eventosGeralDataProvider ComboBox1Provider;
		public galvorix_distritoDataProvider ComboBox5Provider;
		#endregion

		#region Constructor
		public CadastroVisitanteEventosPageProvider(IGeneralDataProvider Provider) : base()
		{
			MainProvider = Provider;
			// The data provider is created with PK_inscritosEventosGeral as its key, and the
			// back-reference on the next line lets it call this class's overrides such as
			// GetDataProviderItem and Validate.
			MainProvider.DataProvider = new galvorix_inscritosEventosGeralDataProvider(this.MainProvider, this.MainProvider.TableName, this.MainProvider.DatabaseName, "PK_inscritosEventosGeral", "CadastroVisitanteEventos");
			MainProvider.DataProvider.PageProvider = this;

//--- Initializes Auxiliary Providers ---
			AUX_eventosGeralProvider = new galvorix_eventosGeralDataProvider(this.MainProvider, "eventosGeral", "galvorix", "PK_eventosGeral", "AUX_eventosGeral");
			// The igreja provider gets an empty key name, unlike AUX_eventosGeral, and is only
			// read through its current item at insert time.
			AUX_igrejaProvider = new galvorix_igrejaDataProvider(this.MainProvider, "igreja", "galvorix", "", "AUX_igreja");
			ComboBox1Provider = new galvorix_eventosGeralDataProvider(this.MainProvider, "eventosGeral", "galvorix", "", "CadastroVisitanteEventos_ComboBox1ProviderAlias");
			ComboBox1Provider.PageProvider = this;
			// Setting Common Params
			ComboBox1Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
			ComboBox5Provider = new galvorix_distritoDataProvider(this.MainProvider, "distrito", "galvorix", "", "CadastroVisitanteEventos_ComboBox5ProviderAlias");
			ComboBox5Provider.PageProvider = this;
			// Setting Common Params
			ComboBox5Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
//--- Initializes Linked Providers ---
			InscricaoEventosVisitantesPageProvider = new InscricaoEventosVisitantesPageGridDataProvider(this);
			// Each time the grid asks for its relation fields, the handler copies the main
			// record's current values into the grid's alias variables.
			InscricaoEventosVisitantesPageProvider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(InscricaoEventosVisitantesPageProvider_SetRelationFields);
		} //Constructor

		#endregion

		#region Methods

		/// <summary>
		/// A new dictionary is created on every call, so values from an earlier record never
		/// linger. Each key is the column name followed by "Field", e.g. column "Nome" gives
		/// "NomeField". Any exception, such as a missing column, is swallowed, and the dictionary
		/// keeps only the entries added before the failure.
		/// </summary>
		private void InscricaoEventosVisitantesPageProvider_SetRelationFields(object sender, GeneralDataProviderItem Item)
		{
			try
			{
				// When no item is loaded yet, the values are read from the page's controls, so the
				// grid sees unsaved edits as well.
				if (MainProvider.DataProvider.Item == null){
					MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
				}
				InscricaoEventosVisitantesPageProvider.AliasVariables = new Dictionary<string, object>();

				InscricaoEventosVisitantesPageProvider.AliasVariables.Add("NomeField", MainProvider.DataProvider.Item["Nome"].Value);
				InscricaoEventosVisitantesPageProvider.AliasVariables.Add("DocumentoField", MainProvider.DataProvider.Item["Documento"].Value);
				InscricaoEventosVisitantesPageProvider.AliasVariables.Add("EmailField", MainProvider.DataProvider.Item["Email"].Value);
				InscricaoEventosVisitantesPageProvider.AliasVariables.Add("ContatoField", MainProvider.DataProvider.Item["Contato"].Value);
				InscricaoEventosVisitantesPageProvider.AliasVariables.Add("valor_pagoField", MainProvider.DataProvider.Item["valor_pago"].Value);
				InscricaoEventosVisitantesPageProvider.AliasVariables.Add("idEventoField", MainProvider.DataProvider.Item["idEvento"].Value);
				InscricaoEventosVisitantesPageProvider.AliasVariables.Add("DistritoField", MainProvider.DataProvider.Item["Distrito"].Value);
				InscricaoEventosVisitantesPageProvider.AliasVariables.Add("IdentificadorField", MainProvider.DataProvider.Item["Identificador"].Value);
				InscricaoEventosVisitantesPageProvider.AliasVariables.Add("StatusField", MainProvider.DataProvider.Item["Status"].Value);
				InscricaoEventosVisitantesPageProvider.AliasVariables.Add("forma_pagamentoField", MainProvider.DataProvider.Item["forma_pagamento"].Value);
				InscricaoEventosVisitantesPageProvider.AliasVariables.Add("NascimentoField", MainProvider.DataProvider.Item["Nascimento"].Value);
				InscricaoEventosVisitantesPageProvider.AliasVariables.Add("data_pagamentoField", MainProvider.DataProvider.Item["data_pagamento"].Value);
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Returns an empty item shaped for the given provider. The main provider and the combo
		/// providers are matched by reference, and the auxiliary providers by their Name. Combo
		/// items are limited to the two columns the combo shows, e.g. nomeEvento and id for
		/// ComboBox1. Any other provider gets its current Item back.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			if(Provider == MainProvider.DataProvider)
			{
				return new galvorix_inscritosEventosGeralItem(MainProvider.DatabaseName);
			}
			else if(Provider.Name == "AUX_eventosGeral")
			{
				return new galvorix_eventosGeralItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
			}
			else if(Provider.Name == "AUX_igreja")
			{
				return new galvorix_igrejaItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
			}
			else if(Provider == ComboBox1Provider)
			{
					return new galvorix_eventosGeralItem(Provider.DataBaseName, 
						new string[] { "nomeEvento", "id"});
			}
			else if(Provider == ComboBox5Provider)
			{
					return new galvorix_distritoItem(Provider.DataBaseName, 
						new string[] { "Distrito", "Distrito_Nome"});
			}


			return Provider.Item;
		}
		/// <summary>
		/// Builds the combo display text. ComboBox5 joins the two columns with a dash, so Distrito
		/// "3" and Distrito_Nome "Norte" give "3-Norte". When a needed column is null, or the
		/// provider is not a combo, the result is an empty string.
		/// </summary>
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if(Provider == ComboBox1Provider)
			{
				if(Item["nomeEvento"].GetValue() != null)
				{
					return Item["nomeEvento"].GetValue().ToString();		
				}
			}
			else if(Provider == ComboBox5Provider)
			{
				if(Item["Distrito"].GetValue() != null && Item["Distrito_Nome"].GetValue() != null)
				{
					return Item["Distrito"].GetValue().ToString() + "-" + Item["Distrito_Nome"].GetValue().ToString();		
				}
			}
			return "";
		}
		/// <summary>
		/// Gives the value stored for a combo entry: id for ComboBox1 and Distrito for ComboBox5. A
		/// null column gives "", and a provider that is not a combo gives null.
		/// </summary>
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if(Provider == ComboBox1Provider)
			{
				if(Item["id"].GetValue() != null)
				{
					return Item["id"].GetValue();		
				}
				else
				   return "";
			}
			else if(Provider == ComboBox5Provider)
			{
				if(Item["Distrito"].GetValue() != null)
				{
					return Item["Distrito"].GetValue();		
				}
				else
				   return "";
			}
			return null;
		}


		//  Auxiliary tables are set here
		public override void FillAuxiliarTables()
		{
			// Parameter values are copied and the main Dao is shared before each select, so both
			// auxiliary queries run through the same data access object as the main record.
			MainProvider.SetParametersValues(AUX_eventosGeralProvider);
			AUX_eventosGeralProvider.Dao = MainProvider.DataProvider.Dao;
			AUX_eventosGeralProvider.SelectItem(1, FormPositioningEnum.First, true);
			MainProvider.SetParametersValues(AUX_igrejaProvider);
			AUX_igrejaProvider.Dao = MainProvider.DataProvider.Dao;
			AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false);
		}

		public override Int32 GetMaxProcessLanc()
		{
			return 3;
		}

		/// <summary>
		/// Repositions the main provider on the record whose NK_inscritosEventosGeralIdUnico key
		/// matches the identity value that the Dao reports for the table's id column.
		/// </summary>
		public override void GetTableIdentity()
		{
			MainProvider.DataProvider.FindRecord("NK_inscritosEventosGeralIdUnico", false, new string[] { MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id") });
		}

		/// <summary>
		/// Returns a SQL literal for a column the form does not supply, or "" for any other column.
		/// participante is always "Outros", and CreatedAt is the current time in the select
		/// command's date format. Evento and Igreja come from the current items of the auxiliary
		/// providers, so FillAuxiliarTables must have run first.
		/// </summary>
		public override string CreateProcessBeforeInsert(string FieldName)
		{
			if(FieldName == "participante")
			{
				return MainProvider.DataProvider.Dao.ToSql(new TextField("", "Outros").GetFormattedValue(""), FieldType.Text);
			}
			else if(FieldName == "CreatedAt")
			{
				return MainProvider.DataProvider.Dao.ToSql(new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.Date);
			}
			else if(FieldName == "Evento")
			{
				return MainProvider.DataProvider.Dao.ToSql(new MemoField("",Utility.FixValue<String>(AUX_eventosGeralProvider.Item["nomeEvento"].GetValue())).GetFormattedValue(""), FieldType.Memo);
			}
			else if(FieldName == "Igreja")
			{
				return MainProvider.DataProvider.Dao.ToSql(new TextField("",Utility.FixValue<String>(AUX_igrejaProvider.Item["codigo"].GetValue())).GetFormattedValue(""), FieldType.Text);
			}
			return "";
		}

		public override void CreateProcess(Int32 Pos)
		{
			CreateProcess("", true, Pos);
		}

		public void ExecuteSingleProcess(string ProcessName)
		{
			CreateProcess(ProcessName, false);
			List<Process> ProcessList = new List<Process>(Process.Values);
			// ExecuteProcess runs only when the list is not empty.
			if(ProcessList.Count > 0)
				DataProcessEntry.ExecuteProcess(ProcessList, MainProvider.DataProvider.Dao);
		}

		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}

		/// <summary>
		/// Replaces Process with a new empty dictionary, so nothing from an earlier call remains.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, Int32 Pos)
		{
			String Filter = "";
			object FieldValueAux = "";
			object ReValue = "";
			Process = new Dictionary<string, Process>();
			Process.Clear();
		}

		public override void CreateReverseProcess(Int32 Pos, String SituationProcess)
		{
			String Filter = "";
			object FieldValueAux = "";
			object ReValue = "";
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();

		}

		/// <summary>
		/// Entries is always reset to an empty dictionary, and none of the three commands add
		/// anything to it.
		/// </summary>
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();

			switch(EntryCommand)
			{
				case EntryCommand.Insert :
				{
					break;
				}
				case EntryCommand.Update :
				{
					break;
				}
				case EntryCommand.Delete :
				{
					break;
				}
			}
		}

		public override void CreateEntriesItems(Entry Entry, Int32 vgNparc)
		{
			Entry.EntryItems.Clear();
			object aux_ValueBase;

			aux_ValueBase = "";
			var lsTitle = Entry.Title; //para evitar o warning de variavel não usada.
		}

		/// <summary>
		/// Finds the record whose key column (id for ComboBox1, Distrito for ComboBox5) equals
		/// Value and returns the provider's current item. An empty Value, any other provider, or an
		/// exception during the lookup gives null.
		/// </summary>
		public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
		{
			try
			{
				DataAccessObject Dao = Provider.Dao;
				if(Provider == ComboBox1Provider && !string.IsNullOrEmpty(Value))
				{
					Provider.FindRecord(new Dictionary<string, object> {
{ "id", Value
}
, });
					return Provider.Item;
				}
				if(Provider == ComboBox5Provider && !string.IsNullOrEmpty(Value))
				{
					Provider.FindRecord(new Dictionary<string, object> {
{ "Distrito", Value
}
, });
					return Provider.Item;
				}
			}
			catch
			{
				return null;
			}
			return null;
		}
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, Int32 NumberOfItems, string TextFilter, bool AllowFilter)
		{
			return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
		}

		/// <summary>
		/// Resets the provider's parameters, applies the typed text as a filter when AllowFilter is
		/// set, and fills the combo with up to 100 rows starting at row 0. It returns true when the
		/// query reports at least one match. A null TextFilter with AllowFilter set throws inside
		/// the try and ends as false, as does an unmatched provider.
		/// </summary>
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, Int32 NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
		{
			int Quantity;
			DataTable dt;
			try
			{
				DataAccessObject Dao = Provider.Dao;
					//--Defining parameters with print and client fields
					if(Provider == ComboBox1Provider)
					{
						Provider.ResetParameters();
						if(AllowFilter)
						{
							// Trailing spaces are trimmed so that an entry ending in a space still
							// matches. ComboBox5 searches both of its columns.
							Provider.FiltroAtual = TextFilter.TrimEnd();
							Provider.FilterFields = "nomeEvento";
						}
						dt = Provider.SelectItems(0, 100, out Quantity);;
						Utility.FillComboBoxItems(ComboBox, 100, dt, "id", " nomeEvento", false);
						return Quantity > 0;
					}
					if(Provider == ComboBox5Provider)
					{
						Provider.ResetParameters();
						if(AllowFilter)
						{
							Provider.FiltroAtual = TextFilter.TrimEnd();
							Provider.FilterFields = "Distrito,Distrito_Nome";
						}
						dt = Provider.SelectItems(0, 100, out Quantity);;
						Utility.FillComboBoxItems(ComboBox, 100, dt, "Distrito", " Distrito#-Distrito_Nome", false);
						return Quantity > 0;
					}
			}
			catch
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// Filters a fixed list with a case-insensitive substring match, e.g. "AB" keeps an item
		/// whose text is "Cabo", and shows at most 15 items. An empty filter, or AllowFilter off,
		/// shows the whole list.
		/// </summary>
		public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, Int32 NumberOfItems, string TextFilter, bool AllowFilter)
		{
			if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
			{
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
			}
			else return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
		}

		/// <summary>
		/// A new list is built on each get. Display texts come from the page's local resources
		/// (keys GComboBoxItem1 to 9 across the three lists), and the stored values are fixed
		/// strings. MainProvider must be a Page, or the cast throws.
		/// </summary>
		public List<RadComboBoxDataItem> ComboBox3Items
		{
			get 
			{
				return new List<RadComboBoxDataItem>{
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem1").ToString(), "Apoio" ),
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem2").ToString(), "Participante" ),
				};
			}
		}
		public List<RadComboBoxDataItem> ComboBox4Items
		{
			get 
			{
				return new List<RadComboBoxDataItem>{
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem3").ToString(), "preInscrito" ),
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem4").ToString(), "Inscrito" ),
				};
			}
		}
		public List<RadComboBoxDataItem> ComboBox2Items
		{
			get 
			{
				return new List<RadComboBoxDataItem>{
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem5").ToString(), "pix" ),
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem6").ToString(), "debito" ),
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem7").ToString(), "credito" ),
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem8").ToString(), "dinheiro" ),
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem9").ToString(), "5" ),
				};
			}
		}

		/// <summary>
		/// Each check resets ret, so one failure does not mark the later fields as failed. A lookup
		/// that throws counts as empty. Errors are keyed by control (and label, after "="), and the
		/// item is valid only when it collects no errors at all, including errors added earlier.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			var ret = false;

			try
			{
				ret = ServerValidation.CheckNotEmpty(AliasVariables["idEventoField"]);
			}
			catch(Exception)
			{
				ret = false;
			}
			if(!ret)
			{
				ProviderItem.Errors.Add("ServerValidationError:ComboBox1", "idEvento não pode ser vazio!");
			}

			try
			{
				ret = ServerValidation.CheckNotEmpty(AliasVariables["IdentificadorField"]);
			}
			catch(Exception)
			{
				ret = false;
			}
			if(!ret)
			{
				ProviderItem.Errors.Add("ServerValidationError:ComboBox3=Label27", "Identificador não pode ser vazio!");
			}

			try
			{
				ret = ServerValidation.CheckNotEmpty(AliasVariables["StatusField"]);
			}
			catch(Exception)
			{
				ret = false;
			}
			if(!ret)
			{
				ProviderItem.Errors.Add("ServerValidationError:ComboBox4=Label28", "Status não pode ser vazio!");
			}

			try
			{
				ret = ServerValidation.CheckNotEmpty(AliasVariables["NomeField"]);
			}
			catch(Exception)
			{
				ret = false;
			}
			if(!ret)
			{
				ProviderItem.Errors.Add("ServerValidationError:RadTextBox1=Label13", "Nome não pode ser vazio!");
			}

			try
			{
				ret = ServerValidation.CheckNotEmpty(AliasVariables["DistritoField"]);
			}
			catch(Exception)
			{
				ret = false;
			}
			if(!ret)
			{
				ProviderItem.Errors.Add("ServerValidationError:ComboBox5=Label33", "O valor não pode ser vazio");
			}

			try
			{
				ret = ServerValidation.CheckNotEmpty(AliasVariables["DocumentoField"]);
			}
			catch(Exception)
			{
				ret = false;
			}
			if(!ret)
			{
				ProviderItem.Errors.Add("ServerValidationError:RadTextBox4=Label35", "Documento não pode ser vazio!");
			}

			return ProviderItem.Errors.Count == 0;
		}
		#endregion

	} //CadastroVisitanteEventosPageProvider
}
