/*
 * Connects a page of celulas records to its data. The main provider reads and writes the celulas
 * table through index PK_celulas. An auxiliary celulas provider, four combo lookup providers and
 * three grid providers hang off the same page. Each lookup provider's PageProvider points back to
 * this object, which answers callbacks for building items, combo text and values, and validation.
 * Grids get the current record's key values through SetRelationFields. Combo lookups cascade:
 * coordination rows are narrowed by district, and supervision rows by district and coordination.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using COMPONENTS.Data;
using PROJETO;
using PROJETO.DataPages;
using Telerik.Web.UI;
using System.Collections.Generic;

namespace PROJETO.DataProviders
{	
	public class PrvCelulaPageProvider:GeneralProvider
	{
		/// <summary>
		/// The three grid providers get their relation values from the SetRelationFields handlers
		/// wired in the constructor.
		/// </summary>
		public DataPageCelula_Grid2GridDataProvider DataPageCelula_Grid2Provider;
		public CelulaPage_Grid1GridDataProvider CelulaPage_Grid1Provider;
		public MembroInativo_Grid1GridDataProvider MembroInativo_Grid1Provider;
		/// <summary>
		/// Reads the same table as the main provider. FillAuxiliarTables gives it the main
		/// provider's Dao before selecting from it.
		/// </summary>
		public galvorix_celulasDataProvider AUX_celulas1Provider;
		public galvorix_distritoDataProvider ComboBox3Provider;
		public galvorix_cordenacaoDataProvider ComboBox4Provider;
		public galvorix_supervisaoDataProvider ComboBox5Provider;
		public galvorix_membrosDataProvider ComboBox2Provider;

		public PrvCelulaPageProvider(IGeneralDataProvider Provider)
		{
			this.MainProvider = Provider;
			// Swaps in a data provider bound to the PK_celulas index. GetTableIdentity later
			// searches by that index name.
			this.MainProvider.DataProvider = new galvorix_celulasDataProvider(this.MainProvider, this.MainProvider.TableName, this.MainProvider.DatabaseName, "PK_celulas", "PrvCelula");
			// Links the data provider back to this page provider. GetDataProviderItem compares
			// providers by reference against the instances created here.
			this.MainProvider.DataProvider.PageProvider = this;
			
			// GetDataProviderItem matches this provider by its Name "AUX_celulas1", not by
			// reference. It is given no PageProvider here.
			this.AUX_celulas1Provider = new galvorix_celulasDataProvider(this.MainProvider, "celulas", "galvorix", "", "AUX_celulas1");
			
			// Each combo provider gets the shared GeneralCreatingParameters handler and an alias
			// unique to this page.
			this.ComboBox3Provider = new galvorix_distritoDataProvider(this.MainProvider, "distrito", "galvorix", "", "PrvCelula_ComboBox3ProviderAlias");
			this.ComboBox3Provider.PageProvider = this;
			this.ComboBox3Provider.CreatingParameters += new	GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
			this.ComboBox4Provider = new galvorix_cordenacaoDataProvider(this.MainProvider, "cordenacao", "galvorix", "", "PrvCelula_ComboBox4ProviderAlias");
			this.ComboBox4Provider.PageProvider = this;
			this.ComboBox4Provider.CreatingParameters += new	GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
			this.ComboBox5Provider = new galvorix_supervisaoDataProvider(this.MainProvider, "supervisao", "galvorix", "", "PrvCelula_ComboBox5ProviderAlias");
			this.ComboBox5Provider.PageProvider = this;
			this.ComboBox5Provider.CreatingParameters += new	GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
			this.ComboBox2Provider = new galvorix_membrosDataProvider(this.MainProvider, "membros", "galvorix", "", "PrvCelula_ComboBox2ProviderAlias");
			this.ComboBox2Provider.PageProvider = this;
			this.ComboBox2Provider.CreatingParameters += new	GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);

			// Each grid provider takes this page provider and raises SetRelationFields to ask for
			// the master record's values.
			this.DataPageCelula_Grid2Provider = new DataPageCelula_Grid2GridDataProvider(this);
			this.DataPageCelula_Grid2Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(DataPageCelula_Grid2Provider_SetRelationFields);
			this.CelulaPage_Grid1Provider = new CelulaPage_Grid1GridDataProvider(this);
			this.CelulaPage_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(CelulaPage_Grid1Provider_SetRelationFields);
			this.MembroInativo_Grid1Provider = new MembroInativo_Grid1GridDataProvider(this);
			this.MembroInativo_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(MembroInativo_Grid1Provider_SetRelationFields);
		}

		/// <summary>
		/// Gives the grid the current record's Celula, Nome, Distrito, Coordenacao and Supervisao
		/// values under alias names ending in Field. If no main record is held, it is first read
		/// from the page controls. A new dictionary is built on each call, so repeated calls do not
		/// hit duplicate keys in Add. Any exception, such as a missing field, is swallowed, and the
		/// aliases stay filled up to that point.
		/// </summary>
		void DataPageCelula_Grid2Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
		{
			try
			{
				
				if(this.MainProvider.DataProvider.Item == null)
				{
					this.MainProvider.DataProvider.Item = this.MainProvider.LoadItemFromControl(false);
				}
				this.DataPageCelula_Grid2Provider.AliasVariables = new Dictionary<string, object>();
				this.DataPageCelula_Grid2Provider.AliasVariables.Add("CelulaField", this.MainProvider.DataProvider.Item["Celula"].Value);
				this.DataPageCelula_Grid2Provider.AliasVariables.Add("NomeField", this.MainProvider.DataProvider.Item["Nome"].Value);
				this.DataPageCelula_Grid2Provider.AliasVariables.Add("DistritoField", this.MainProvider.DataProvider.Item["Distrito"].Value);
				this.DataPageCelula_Grid2Provider.AliasVariables.Add("CoordenacaoField", this.MainProvider.DataProvider.Item["Coordenacao"].Value);
				this.DataPageCelula_Grid2Provider.AliasVariables.Add("SupervisaoField", this.MainProvider.DataProvider.Item["Supervisao"].Value);
			}
			catch (Exception)
			{	
			}
		}

		/// <summary>
		/// Same steps as the Grid2 handler, filling the aliases of CelulaPage_Grid1Provider.
		/// </summary>
		void CelulaPage_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
		{
			try
			{
				
				if(this.MainProvider.DataProvider.Item == null)
				{
					this.MainProvider.DataProvider.Item = this.MainProvider.LoadItemFromControl(false);
				}
				this.CelulaPage_Grid1Provider.AliasVariables = new Dictionary<string, object>();
				this.CelulaPage_Grid1Provider.AliasVariables.Add("CelulaField", this.MainProvider.DataProvider.Item["Celula"].Value);
				this.CelulaPage_Grid1Provider.AliasVariables.Add("NomeField", this.MainProvider.DataProvider.Item["Nome"].Value);
				this.CelulaPage_Grid1Provider.AliasVariables.Add("DistritoField", this.MainProvider.DataProvider.Item["Distrito"].Value);
				this.CelulaPage_Grid1Provider.AliasVariables.Add("CoordenacaoField", this.MainProvider.DataProvider.Item["Coordenacao"].Value);
				this.CelulaPage_Grid1Provider.AliasVariables.Add("SupervisaoField", this.MainProvider.DataProvider.Item["Supervisao"].Value);
			}
			catch (Exception)
			{	
			}
		}

		/// <summary>
		/// Same steps as the Grid2 handler, filling the aliases of MembroInativo_Grid1Provider.
		/// </summary>
		void MembroInativo_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
		{
			try
			{
				
				if(this.MainProvider.DataProvider.Item == null)
				{
					this.MainProvider.DataProvider.Item = this.MainProvider.LoadItemFromControl(false);
				}
				this.MembroInativo_Grid1Provider.AliasVariables = new Dictionary<string, object>();
				this.MembroInativo_Grid1Provider.AliasVariables.Add("CelulaField", this.MainProvider.DataProvider.Item["Celula"].Value);
				this.MembroInativo_Grid1Provider.AliasVariables.Add("NomeField", this.MainProvider.DataProvider.Item["Nome"].Value);
				this.MembroInativo_Grid1Provider.AliasVariables.Add("DistritoField", this.MainProvider.DataProvider.Item["Distrito"].Value);
				this.MembroInativo_Grid1Provider.AliasVariables.Add("CoordenacaoField", this.MainProvider.DataProvider.Item["Coordenacao"].Value);
				this.MembroInativo_Grid1Provider.AliasVariables.Add("SupervisaoField", this.MainProvider.DataProvider.Item["Supervisao"].Value);
			}
			catch (Exception)
			{	
			}
		}

		/// <summary>
		/// Builds an empty item of the right shape for a provider. The main and combo providers are
		/// matched by reference, the auxiliary one by name. Combo items carry only their key and
		/// display columns, e.g. Distrito and Distrito_Nome, which GetItemText and GetItemValue
		/// read. Any other provider gets its own current Item back.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			if(Provider == this.MainProvider.DataProvider)
			{
				return new galvorix_celulasItem(this.MainProvider.DatabaseName);
			}
			else if(Provider.Name == "AUX_celulas1")
			{
				return new galvorix_celulasItem("galvorix" + "System.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
			}
			else if(Provider == this.ComboBox3Provider)
			{
				return new galvorix_distritoItem(Provider.DataBaseName, new string[] {"Distrito","Distrito_Nome"});
			}
			else if(Provider == this.ComboBox4Provider)
			{
				return new galvorix_cordenacaoItem(Provider.DataBaseName, new string[] {"Coordenacao","Coordenacao_Nome"});
			}
			else if(Provider == this.ComboBox5Provider)
			{
				return new galvorix_supervisaoItem(Provider.DataBaseName, new string[] {"Supervisao","Supervisao_Nome"});
			}
			else if(Provider == this.ComboBox2Provider)
			{
				return new galvorix_membrosItem(Provider.DataBaseName, new string[] {"RolMembro","Nome"});
			}
			else
			{
				return Provider.Item;
			}
		}

		/// <summary>
		/// Builds a combo row's label as key, hyphen, name. For example, Distrito 3 with
		/// Distrito_Nome Norte gives "3-Norte". If either value is null, or the provider is not one
		/// of the four combos, the result is an empty string.
		/// </summary>
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if(Provider == this.ComboBox3Provider)
			{
				if (Item["Distrito"].GetValue() != null && Item["Distrito_Nome"].GetValue() != null)
				{
					return Item["Distrito"].GetValue().ToString() + "-" + Item["Distrito_Nome"].GetValue().ToString();
				}
			}
			else if(Provider == this.ComboBox4Provider)
			{
				if (Item["Coordenacao"].GetValue() != null && Item["Coordenacao_Nome"].GetValue() != null)
				{
					return Item["Coordenacao"].GetValue().ToString() + "-" + Item["Coordenacao_Nome"].GetValue().ToString();
				}
			}
			else if(Provider == this.ComboBox5Provider)
			{
				if (Item["Supervisao"].GetValue() != null && Item["Supervisao_Nome"].GetValue() != null)
				{
					return Item["Supervisao"].GetValue().ToString() + "-" + Item["Supervisao_Nome"].GetValue().ToString();
				}
			}
			else if(Provider == this.ComboBox2Provider)
			{
				if (Item["RolMembro"].GetValue() != null && Item["Nome"].GetValue() != null)
				{
					return Item["RolMembro"].GetValue().ToString() + "-" + Item["Nome"].GetValue().ToString();
				}
			}
			return "";
		}

		/// <summary>
		/// Returns the key column a combo stores as its value, or an empty string when that key is
		/// null. Providers other than the four combos get null.
		/// </summary>
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if(Provider == this.ComboBox3Provider)
			{
				if (Item["Distrito"].GetValue() != null)
				{
					return Item["Distrito"].GetValue();
				}
				return "";
			}
			else if(Provider == this.ComboBox4Provider)
			{
				if (Item["Coordenacao"].GetValue() != null)
				{
					return Item["Coordenacao"].GetValue();
				}
				return "";
			}
			else if(Provider == this.ComboBox5Provider)
			{
				if (Item["Supervisao"].GetValue() != null)
				{
					return Item["Supervisao"].GetValue();
				}
				return "";
			}
			else if(Provider == this.ComboBox2Provider)
			{
				if (Item["RolMembro"].GetValue() != null)
				{
					return Item["RolMembro"].GetValue();
				}
				return "";
			}
			return null;
		}

		/// <summary>
		/// Copies parameters from the main provider and hands over its Dao object, then selects the
		/// first auxiliary item.
		/// </summary>
		public override void FillAuxiliarTables()
		{
			this.MainProvider.SetParametersValues(AUX_celulas1Provider);
			this.AUX_celulas1Provider.Dao = this.MainProvider.DataProvider.Dao;
			this.AUX_celulas1Provider.SelectItem(1, FormPositioningEnum.First, false);			
		}

		public override int GetMaxProcessLanc()
		{
			return 2;
		}

		/// <summary>
		/// Re-reads the current record through PK_celulas. It passes the formatted Celula,
		/// Supervisao, Distrito and Coordenacao values of the main item, in that order.
		/// </summary>
		public override void GetTableIdentity()
		{
			this.MainProvider.DataProvider.FindRecord("PK_celulas", false, new string[] {this.MainProvider.DataProvider.Item["Celula"].GetFormattedValue(), this.MainProvider.DataProvider.Item["Supervisao"].GetFormattedValue(), this.MainProvider.DataProvider.Item["Distrito"].GetFormattedValue(), this.MainProvider.DataProvider.Item["Coordenacao"].GetFormattedValue()});
		}

		/// <summary>
		/// Supplies SQL literals for audit columns. CriadoEm and CriandoPor get the current
		/// date-time and the logged-in user only while the page is inserting; AtualizadoEm and
		/// AtualizadoPor only while it is editing. Any other field or state yields an empty string.
		/// Dates are formatted with the select command's DateFormat before Dao.ToSql. MainProvider
		/// must be a GeneralDataPage, but the cast runs only after a field name matches.
		/// </summary>
		public override string CreateProcessBeforeInsert(string FieldName) 
		{
			if((FieldName == "CriadoEm") && ((GeneralDataPage)this.MainProvider).PageState == FormStateEnum.Insert)
			{
				return this.MainProvider.DataProvider.Dao.ToSql(new DateField(this.MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(this.MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.DateTimeField);
			}
			else if((FieldName == "CriandoPor") && ((GeneralDataPage)this.MainProvider).PageState == FormStateEnum.Insert)
			{
				return this.MainProvider.DataProvider.Dao.ToSql(new TextField("", EnvironmentVariable.LoggedLoginUser).GetFormattedValue(""), FieldType.TextField);
			}
			else if((FieldName == "AtualizadoEm") && ((GeneralDataPage)this.MainProvider).PageState == FormStateEnum.Edit)
			{
				return this.MainProvider.DataProvider.Dao.ToSql(new DateField(this.MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(this.MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.DateTimeField);
			}
			else if((FieldName == "AtualizadoPor") && ((GeneralDataPage)this.MainProvider).PageState == FormStateEnum.Edit)
			{
				return this.MainProvider.DataProvider.Dao.ToSql(new TextField("", EnvironmentVariable.LoggedLoginUser).GetFormattedValue(""), FieldType.TextField);
			}
			return "";
		}

		public override void CreateProcess(int Pos)
		{
			this.CreateProcess("", true, Pos);
		}

		/// <summary>
		/// Rebuilds Process through CreateProcess and runs it on the main Dao only if it has
		/// entries. The overload below always leaves Process empty, so the count check then skips
		/// the call.
		/// </summary>
		public void ExecuteSingleProcess(string ProcessName)
		{
			this.CreateProcess(ProcessName, false);
			List<Process> ProcessList = new List<Process>(this.Process.Values);
			if (ProcessList.Count > 0) DataProcessEntry.ExecuteProcess(ProcessList, this.MainProvider.DataProvider.Dao);
		}
		
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			this.CreateProcess(ProcessName, AllProcess, -1);
		}

		/// <summary>
		/// Resets Process to an empty dictionary, whatever name, flag or position is passed.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			this.Process = new Dictionary<string, Process>();
			this.Process.Clear();
		}

		/// <summary>
		/// Leaves ReverseProcess empty for any position or situation.
		/// </summary>
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			this.ReverseProcess = new Dictionary<string, Process>();
			this.ReverseProcess.Clear();
		}

		/// <summary>
		/// Leaves Entries empty for any command.
		/// </summary>
		public override void CreateEntries(EntryCommand EntryCommand)
		{
		  
			this.Entries = new Dictionary<string, Entry>();
			this.Entries.Clear();
		}

		/// <summary>
		/// Empties the given entry's item list; vgNparc is not read.
		/// </summary>
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			Entry.EntryItems.Clear();
		}
		
		/// <summary>
		/// Positions a combo provider on the record whose key equals Value and returns that item.
		/// An empty or null Value, another provider, or an exception returns null. Coordination and
		/// supervision lookups first narrow FiltroAtual using this provider's AliasVariables: to
		/// the district, or to district plus coordination. If those aliases are missing, the
		/// exception is caught and FindRecord runs without setting that filter.
		/// </summary>
		public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
		{
			try
			{
				DataAccessObject Dao = Provider.Dao;

				if (Provider == ComboBox3Provider && !String.IsNullOrEmpty(Value))
				{
					Provider.FindRecord(new Dictionary<string, object> {
					{"Distrito", Value}
					});
					return Provider.Item;
				}
				
				if (Provider == ComboBox4Provider && !String.IsNullOrEmpty(Value))
				{
					try
					{
					Provider.FiltroAtual = Provider.Dao.PoeColAspas("Distrito") + " = " + Provider.Dao.ToSql(AliasVariables["DistritoField"].ToString(), FieldType.StringField, true);
					}
					catch
					{}
					Provider.FindRecord(new Dictionary<string, object> {
					{"Coordenacao", Value}
					});
					return Provider.Item;
				}
				
				if (Provider == ComboBox5Provider && !String.IsNullOrEmpty(Value))
				{
					try
					{
					Provider.FiltroAtual = "(" + Provider.Dao.PoeColAspas("Distrito") + " = " + Provider.Dao.ToSql(AliasVariables["DistritoField"].ToString(), FieldType.StringField, true) + " ) and " + Provider.Dao.PoeColAspas("Coordenacao") + " = " + Provider.Dao.ToSql(AliasVariables["CoordenacaoField"].ToString(), FieldType.StringField, true);
					}
					catch
					{}
					Provider.FindRecord(new Dictionary<string, object> {
					{"Supervisao", Value}
					});
					return Provider.Item;
				}
				
				if (Provider == ComboBox2Provider && !String.IsNullOrEmpty(Value))
				{
					Provider.FindRecord(new Dictionary<string, object> {
					{"RolMembro", Value}
					});
					return Provider.Item;
				}
			}
			catch
			{}
			return null;
		}

		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
		}

		/// <summary>
		/// Loads up to 100 rows from a combo provider into the RadComboBox, returning true when the
		/// query reported any rows. Parameters are reset first. With AllowFilter, the typed text
		/// minus trailing spaces becomes FiltroAtual over the key and name columns. Coordination
		/// rows get a StartFilter on the district in ClientFields["ComboBox3"], and supervision
		/// rows on ComboBox3 and ComboBox4. When ClientFields is null, as from the overload above,
		/// that lookup throws and is caught, and no StartFilter is set. Any other failure returns
		/// false.
		/// </summary>
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
		{
			try
			{
				DataAccessObject Dao = Provider.Dao;
				
				if (Provider == ComboBox3Provider) 
				{
					Provider.ResetParameters();
  				if(AllowFilter) 
					{
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "Distrito" + "," + "Distrito_Nome";
					}
					int Length;
					DataTable dtbl = Provider.SelectItems(0, 100, out Length);
					bool b = Utility.FillComboBoxItems(ComboBox, 100, dtbl, "Distrito", " Distrito#" + "-" + "Distrito_Nome", false);
					return Length > 0;
				}
				
				if (Provider == ComboBox4Provider) 
				{
					Provider.ResetParameters();
  				if(AllowFilter) 
					{
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "Coordenacao" + "," + "Coordenacao_Nome";
					}
					try
					{
						Provider.StartFilter = Provider.Dao.PoeColAspas("Distrito") + " = " + Provider.Dao.ToSql(ClientFields["ComboBox3"].ToString(), FieldType.StringField, true);
					}
					catch
					{}
					int Length;
					DataTable dtbl = Provider.SelectItems(0, 100, out Length);
					bool b = Utility.FillComboBoxItems(ComboBox, 100, dtbl, "Coordenacao", " Coordenacao#" + "-" + "Coordenacao_Nome", false);
					return Length > 0;
				}
				
				if (Provider == ComboBox5Provider) 
				{
					Provider.ResetParameters();
  				if(AllowFilter) 
					{
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "Supervisao" + "," + "Supervisao_Nome";
					}
					try
					{
						Provider.StartFilter = "(" + Provider.Dao.PoeColAspas("Distrito") + " = " + Provider.Dao.ToSql(ClientFields["ComboBox3"].ToString(), FieldType.StringField, true) + " ) and " + Provider.Dao.PoeColAspas("Coordenacao") + " = " + Provider.Dao.ToSql(ClientFields["ComboBox4"].ToString(), FieldType.StringField, true);
					}
					catch
					{}
					int Length;
					DataTable dtbl = Provider.SelectItems(0, 100, out Length);
					bool b = Utility.FillComboBoxItems(ComboBox, 100, dtbl, "Supervisao", " Supervisao#" + "-" + "Supervisao_Nome", false);
					return Length > 0;
				}
				
				if (Provider == ComboBox2Provider) 
				{
					Provider.ResetParameters();
  				if(AllowFilter) 
					{
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "RolMembro" + "," + "Nome";
					}
					int Length;
					DataTable dtbl = Provider.SelectItems(0, 100, out Length);
					bool b = Utility.FillComboBoxItems(ComboBox, 100, dtbl, "RolMembro", " RolMembro#" + "-" + "Nome", false);
					return Length > 0;
				}
			}
			catch
			{}
			return false;
		}
                
		/// <summary>
		/// Fills the combo from an in-memory list, at most 15 items. With AllowFilter and non-empty
		/// text, only items whose text contains it, ignoring case, are kept; for example, "nor"
		/// matches "Norte".
		/// </summary>
		public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			if(AllowFilter && (!String.IsNullOrEmpty(TextFilter)))
			{
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
			}
			else
			{
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
			}
		}

		/// <summary>
		/// Checks that CelulaField and NomeField in this provider's own AliasVariables are not
		/// empty, adding a keyed error to the item for each failure. A missing alias counts as
		/// empty. Returns true only when the item holds no errors at all, including any added
		/// before this call.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			bool ReturnValue = false;

			try
			{
				ReturnValue = ServerValidation.CheckNotEmpty(this.AliasVariables["CelulaField"]);
			}
			catch (Exception)
			{
				ReturnValue = false;
			}

			if (!ReturnValue)
			{
				// The error key names the control and its label, joined by '='.
				ProviderItem.Errors.Add("ServerValidationError:txtCelula" + "=" + "Label13", "Celula não pode ser vazio!");
			}

			try
			{
				ReturnValue = ServerValidation.CheckNotEmpty(this.AliasVariables["NomeField"]);
			}
			catch (Exception)
			{
				ReturnValue = false;
			}

			if (!ReturnValue)
			{
				ProviderItem.Errors.Add("ServerValidationError:TxtNome" + "=" + "Label14", "O valor não pode ser vazio");
			}
			return ProviderItem.Errors.Count == 0;
		}

	}
}
