/*
 * Page-level provider for the inscritosCursos form. It owns the main
 * galvorix_inscritosCursosDataProvider, two auxiliary lookups over igreja and turma, a turma
 * provider for ComboBox1 and the grid provider. On insert, CreateProcessBeforeInsert supplies
 * column values from the logged-in user, the current time, and the records the auxiliary lookups
 * were positioned on by FillAuxiliarTables. ComboBox1 lists turma rows as "codigoCurso-Curso" with
 * idTurma as the value, while ComboBox2Items and ComboBox3Items are fixed lists whose texts come
 * from the page's local resources. Validate requires idTurma, Nome and Documento to be non-empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using COMPONENTS.Data;
using Telerik.Web.UI;
using PROJETO.DataProviders;

namespace PROJETO.DataProviders
{
	public class PrvInscritoCursoOutroPageProvider : GeneralProvider
	{								
		public InscricaoCursoPage_Grid1GridDataProvider InscricaoCursoPage_Grid1Provider;
		public galvorix_igrejaDataProvider AUX_igrejaProvider;
		public galvorix_turmaDataProvider AUX_turmaProvider;		
		public galvorix_turmaDataProvider ComboBox1Provider;
		
		/// <summary>
		/// Built anew on every read. Item texts are looked up in the local resources of
		/// MainProvider's AppRelativeVirtualPath, so MainProvider must be a System.Web.UI.Page or
		/// the cast throws; the values are fixed as preInscrito and Inscrito.
		/// </summary>
		public List<RadComboBoxDataItem> ComboBox3Items
		{
			get
			{					
				return new List<RadComboBoxDataItem> { 
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem1").ToString(), "preInscrito"),
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem2").ToString(), "Inscrito")
				};
			} 
		}		
		/// <summary>
		/// Same pattern with five payment values. The texts come from resource keys GComboBoxItem3,
		/// 4, 5, 8 and 9, so the key numbers are not consecutive.
		/// </summary>
		public List<RadComboBoxDataItem> ComboBox2Items
		{
			get
			{					
				return new List<RadComboBoxDataItem> { 
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem3").ToString(), "Pix"),
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem4").ToString(), "Debito"),
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem5").ToString(), "Credito"),
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem8").ToString(), "Dinheiro"),
					new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem9").ToString(), "Boleto")
				};
			} 
		}		
		
		/// <summary>
		/// MainProvider must be assigned first. Every provider created here receives it as owner,
		/// and the main data provider takes its TableName and DatabaseName from it. The main data
		/// provider is named PrvInscritoCursoOutro, unlike the grid's, so GetDataProviderItem
		/// recognises it by reference rather than by name.
		/// </summary>
		public PrvInscritoCursoOutroPageProvider(IGeneralDataProvider Provider)
		{
			#region Provider Initilization	
			MainProvider = Provider;																
			MainProvider.DataProvider = new galvorix_inscritosCursosDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_inscritosCursos", "PrvInscritoCursoOutro");
			MainProvider.DataProvider.PageProvider = this;
			AUX_igrejaProvider = new galvorix_igrejaDataProvider(MainProvider, "igreja", "galvorix", "", "AUX_igreja");
			AUX_turmaProvider = new galvorix_turmaDataProvider(MainProvider, "turma", "galvorix", "PK_turma", "AUX_turma");
			
			ComboBox1Provider = new galvorix_turmaDataProvider(MainProvider, "turma", "galvorix", "", "PrvInscritoCursoOutro_ComboBox1ProviderAlias");
            ComboBox1Provider.PageProvider = this;
            // Attaches the shared GeneralCreatingParameters handler to ComboBox1Provider's
            // CreatingParameters event.
            ComboBox1Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);			
			// The grid provider is created last and receives this instance as its
			// ParentPageProvider, then its SetRelationFields event is routed to the handler below.
			InscricaoCursoPage_Grid1Provider = new InscricaoCursoPage_Grid1GridDataProvider(this);
			InscricaoCursoPage_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(this.InscricaoCursoPage_Grid1Provider_SetRelationFields);
			#endregion																
		}
		
		/// <summary>
		/// Gives the grid the form's current values; if the main item is not loaded yet, it is
		/// first read from the page controls.
		/// </summary>
		private void InscricaoCursoPage_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
		{
			try
			{
				// Atribuição dos campos dos relacioamentos para o provider
				if (MainProvider.DataProvider.Item == null)
				{
					MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
				}

				

				// A new dictionary replaces whatever the grid held, so only these ten keys exist
				// until the grid's InitializeAlias adds the rest. Any exception, such as a missing
				// column, is swallowed and leaves only the keys added before it.
				InscricaoCursoPage_Grid1Provider.AliasVariables = new Dictionary<string, object>();
				InscricaoCursoPage_Grid1Provider.AliasVariables.Add("NomeField", MainProvider.DataProvider.Item["Nome"].Value);
				InscricaoCursoPage_Grid1Provider.AliasVariables.Add("DocumentoField", MainProvider.DataProvider.Item["Documento"].Value);
				InscricaoCursoPage_Grid1Provider.AliasVariables.Add("EmailField", MainProvider.DataProvider.Item["Email"].Value);
				InscricaoCursoPage_Grid1Provider.AliasVariables.Add("ContatoField", MainProvider.DataProvider.Item["Contato"].Value);
				InscricaoCursoPage_Grid1Provider.AliasVariables.Add("valor_pagoField", MainProvider.DataProvider.Item["valor_pago"].Value);
				InscricaoCursoPage_Grid1Provider.AliasVariables.Add("idTurmaField", MainProvider.DataProvider.Item["idTurma"].Value);
				InscricaoCursoPage_Grid1Provider.AliasVariables.Add("StatusField", MainProvider.DataProvider.Item["Status"].Value);
				InscricaoCursoPage_Grid1Provider.AliasVariables.Add("forma_pagamentoField", MainProvider.DataProvider.Item["forma_pagamento"].Value);
				InscricaoCursoPage_Grid1Provider.AliasVariables.Add("NascimentoField", MainProvider.DataProvider.Item["Nascimento"].Value);
				InscricaoCursoPage_Grid1Provider.AliasVariables.Add("data_pagamentoField", MainProvider.DataProvider.Item["data_pagamento"].Value);

			}
			catch (Exception)
			{

			}
		}
		#region DataProviderItem
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			#region DataProviderItem
			// Checks run in order: the main provider by reference, the auxiliaries by Name, then
			// ComboBox1Provider by reference. Any other provider gets back its own current Item
			// instead of a new one.
			if (Provider == MainProvider.DataProvider)
			{
				return new galvorix_inscritosCursosItem(MainProvider.DatabaseName);
			}
			else if (Provider.Name == "AUX_igreja")
			{
				return new galvorix_igrejaItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
			}
			else if (Provider.Name == "AUX_turma")
			{
				return new galvorix_turmaItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
			}
			
			
			else if (Provider == ComboBox1Provider)
			{
			    // ComboBox1 items carry only the three columns that GetItemText, GetItemValue and
			    // FillCombo read.
			    return new galvorix_turmaItem(Provider.DataBaseName, new string[] { "codigoCurso", "Curso", "idTurma" });			    
			}
			#endregion
			else
				return Provider.Item;
			
		}
		
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			#region ItemText			
			if (Provider == ComboBox1Provider)
			{
				// Both parts must be non-null. For example, codigoCurso 12 and Curso "Basico" give
				// "12-Basico"; otherwise the text is empty.
				if (Item["codigoCurso"].GetValue() != null && Item["Curso"].GetValue() != null)
				{
					return Item["codigoCurso"].GetValue().ToString() + "-" + Item["Curso"].GetValue().ToString();				
				}
			}
			#endregion
			return "";
		}
		
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			#region ItemValue
			if (Provider == ComboBox1Provider)
			{
				// A null idTurma yields an empty string, whereas a provider other than
				// ComboBox1Provider yields null.
				if (Item["idTurma"].GetValue() != null)
				{
					return Item["idTurma"].GetValue();
				}
				else
					return "";
			}
			#endregion
			return null;
		}
		#endregion
		
		
		
		/// <summary>
		/// Each lookup receives the current parameter values and the main provider's Dao before
		/// selecting its first record. CreateProcessBeforeInsert later reads the records selected
		/// here.
		/// </summary>
		public override void FillAuxiliarTables()
		{					
			
			MainProvider.SetParametersValues(AUX_igrejaProvider);
			AUX_igrejaProvider.Dao = MainProvider.DataProvider.Dao;
			AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false);
			
	
			MainProvider.SetParametersValues(AUX_turmaProvider);
			AUX_turmaProvider.Dao = MainProvider.DataProvider.Dao;
			AUX_turmaProvider.SelectItem(1, FormPositioningEnum.First, true);
			
					
		}				
		
		public override int GetMaxProcessLanc()
		{
			return 3;
		}		
		
		public override void GetTableIdentity()
		{			
			MainProvider.DataProvider.FindRecord("NK_inscritosCursos1", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id"));
		}		
		
		public override string CreateProcessBeforeInsert(string FieldName)
		{						
			#region CreateProcessBeforeInsert	
			// Each branch returns a SQL literal built by the main Dao for one column, and any name
			// not listed yields an empty string. The participante column is always "Outros".
			if (FieldName == "participante")
			{
				return MainProvider.DataProvider.Dao.ToSql(new TextField("", "Outros").GetFormattedValue(""), FieldType.Text); 
			}			
			else if (FieldName == "CreatedAt")
			{
				// Uses the select command's DateFormat both to build the field from the current
				// environment time and to render it.
				return MainProvider.DataProvider.Dao.ToSql(new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.DateTime);
			}			
			else if (FieldName == "CriadoPor")
			{
				return MainProvider.DataProvider.Dao.ToSql(new TextField("", EnvironmentVariable.LoggedLoginUser).GetFormattedValue(""), FieldType.Text);
			}			
			else if (FieldName == "Igreja")
			{
				// Igreja and the course fields come from whichever records AUX_igrejaProvider and
				// AUX_turmaProvider currently hold, so FillAuxiliarTables must have run before the
				// insert for these values to reflect a selected record.
				return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_igrejaProvider.Item["codigo"].GetValue())).GetFormattedValue(""), FieldType.Text);
			}
			
			else if (FieldName == "Curso")
			{
				return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_turmaProvider.Item["Curso"].GetValue())).GetFormattedValue(""), FieldType.Text);
			}
			
			else if (FieldName == "codigoCurso")
			{
				// codigoCurso is read as a double through FixValue and then wrapped in a LongField
				// for a Long literal.
				return MainProvider.DataProvider.Dao.ToSql(new LongField("", Utility.FixValue<double>(AUX_turmaProvider.Item["codigoCurso"].GetValue())).GetFormattedValue(""), FieldType.Long);
			}
			
			else if (FieldName == "DataCurso")
			{
				return MainProvider.DataProvider.Dao.ToSql(new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, Utility.FixValue<DateTime>(AUX_turmaProvider.Item["DataCurso"].GetValue())).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.DateTime);
			}
			
			
			
			
			#endregion
			return "";
		}				
		
		public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}
		
		public void ExecuteSingleProcess(string ProcessName)
		{
			// Builds the process table for the named process only, then calls ExecuteProcess with
			// the main Dao only if at least one process was registered.
			CreateProcess(ProcessName, false);
			List<Process> ListProcess = new List<Process>(Process.Values);
			if (ListProcess.Count > 0)
				DataProcessEntry.ExecuteProcess(ListProcess, MainProvider.DataProvider.Dao);
		}	
		
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			// Passes -1 as Pos to the full overload.
			CreateProcess(ProcessName, AllProcess, -1);
		}				
		

		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			#region CreateProcess
			// Each call discards any earlier table and starts with an empty Process dictionary;
			// unlike the grid's version, it does not refresh aliases.
			Process = new Dictionary<string, Process>();			
			Process.Clear();
			#endregion
			
		}		
		
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{			
			#region CreateReverseProcess
			// ReverseProcess is reset to an empty table on every call.
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();			
			#endregion			
			
		}
		
		public override void CreateEntries(EntryCommand EntryCommand)
		{
						
			#region CreateEntries
			#region RelatedInitialize
			#endregion																

			// Entries is rebuilt empty on every call, whatever the command; none of the branches
			// adds any entries.
			Entries = new Dictionary<string, Entry>();															
			Entries.Clear();
			
			if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
			{
				



			}
			else if (EntryCommand == EntryCommand.Delete)
			{
				



			}
			#endregion
		}
		
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{			
			// Empties the given entry's items and adds none back.
			Entry.EntryItems.Clear();
			#region CreateEntriesItems

			

			

			

			#endregion			
		}				
		
		
		public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
		{
			try
			{
				DataAccessObject Dao = Provider.Dao;
				
				#region GetComboItem				
				// Handles only ComboBox1Provider with a non-empty value, which positions the
				// provider by idTurma and returns its current Item. Any other case, or an
				// exception during the lookup, returns null.
				if ((Provider == ComboBox1Provider) && !String.IsNullOrEmpty(Value))
				{															
					Provider.FindRecord(new Dictionary<string,object>(){{"idTurma", Value}});					
					return Provider.Item;
				}
				#endregion
			}
			catch
			{
			}
			return null;
		}
		
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			// Delegates to the full overload with no client fields.
			return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
		}
		
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string,object> ClientFields)
		{
			try
			{
				DataAccessObject Dao = Provider.Dao;			
				#region FillCombo
				if (Provider == ComboBox1Provider)
				{					
					// Parameters are reset first. With AllowFilter, the filter text with trailing
					// whitespace trimmed is applied to codigoCurso and Curso.
					Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "codigoCurso,Curso"; 
                    
                    }
					int RecordCount;
					// Fetches at most 100 rows from offset 0 and loads them with idTurma as the
					// value. Returns true when the query reported at least one record; any
					// exception is swallowed and returns false.
					DataTable Items = Provider.SelectItems(0, 100, out RecordCount);
					Utility.FillComboBoxItems(ComboBox, 100, Items, "idTurma", " codigoCurso#-Curso", false);
					return RecordCount > 0;
				}
					
				#endregion				
			}
			catch
			{
			}
			return false;
		}
		
		public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{			
			#region FillCombo
			// Filtering is a case-insensitive substring match on the item text through ToLower, so
			// "DEB" keeps an item whose text contains "deb". An empty or null filter, or
			// AllowFilter false, keeps every item; 15 is passed to FillComboBoxItems in both
			// paths.
			if (AllowFilter && !String.IsNullOrEmpty(TextFilter))
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(delegate(RadComboBoxDataItem item) { return item.Text.ToLower().Contains(TextFilter.ToLower()); }));
			else
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
				
			#endregion			
		}
		
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			// Reads this page provider's AliasVariables, not the grid's. A missing key throws
			// KeyNotFoundException, which is caught and counted as a failure.
			bool IsValidationSuccess = false;			


			#region Validate																
			
			try
			{
				IsValidationSuccess = ServerValidation.CheckNotEmpty(AliasVariables["idTurmaField"]);
			}
			catch (Exception)
			{				
				IsValidationSuccess = false;
			}
			if (!IsValidationSuccess)
			{
				// Each failed check adds its own error keyed by control, so all three failures can
				// be reported in one pass.
				ProviderItem.Errors.Add("ServerValidationError:ComboBox1", "idTurma não pode ser vazio!");
			}
			
			try
			{
				IsValidationSuccess = ServerValidation.CheckNotEmpty(AliasVariables["NomeField"]);
			}
			catch (Exception)
			{				
				IsValidationSuccess = false;
			}
			if (!IsValidationSuccess)
			{
				ProviderItem.Errors.Add("ServerValidationError:RadTextBoxNome=Label13", "Nome não pode ser vazio!");
			}
			
			try
			{
				IsValidationSuccess = ServerValidation.CheckNotEmpty(AliasVariables["DocumentoField"]);
			}
			catch (Exception)
			{				
				IsValidationSuccess = false;
			}
			if (!IsValidationSuccess)
			{
				ProviderItem.Errors.Add("ServerValidationError:RadTextBoxDocumento=Label35", "Documento não pode ser vazio!");
			}
			#endregion

			// Also fails when errors were already on the item before this call.
			return ProviderItem.Errors.Count == 0;
		}
	}
}
