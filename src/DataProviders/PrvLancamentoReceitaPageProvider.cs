/*
 * Supplies the page-level data logic for a form whose main provider reads and writes TB_LANCAMENTO
 * rows, along with the lookup and grid providers that support it. The constructor connects the
 * main data provider to a galvorix_TB_LANCAMENTODataProvider and creates two auxiliary providers,
 * six combo-box providers and a grid provider. Combo providers follow a single path: FillCombo
 * loads a filtered page of rows into a RadComboBox, GetComboItem finds one row by its key, and
 * GetDataProviderItem, GetItemText and GetItemValue set the row shape, the display text and the
 * stored value. SetRelationFields copies the current main item into the grid's AliasVariables.
 * CreateProcessBeforeInsert supplies SQL literals for columns the server fills itself, and
 * Validate checks the inherited AliasVariables for required values.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataPages;

namespace PROJETO.DataProviders
{
	/// <summary>
	/// MainProvider, AliasVariables, Process, ReverseProcess and Entries are not declared here, so
	/// they come from GeneralProvider; the overrides below are the hooks that base class calls.
	/// </summary>
	public class PrvLancamentoReceitaPageProvider : GeneralProvider
	{
        /// <summary>
        /// Built last in the constructor; its handlers below feed it the LANC_ID parameter and the
        /// current form values.
        /// </summary>
        public GridLancamentoEntradaGridDataProvider GridLancamentoEntradaProvider;
        /// <summary>
        /// Its current Item supplies CAT_NOME in CreateProcessBeforeInsert, so that value is only
        /// right once FillAuxiliarTables has positioned it.
        /// </summary>
        public bradaTor_TB_CATEGORIADataProvider AUX_TB_CATEGORIA1Provider;
        /// <summary>
        /// Selected in FillAuxiliarTables through the main provider's Dao rather than a Dao of its
        /// own.
        /// </summary>
        public galvorix_VV_MESABERTODataProvider AUX_VV_MESABERTOProvider;
        /// <summary>
        /// Each provider from here to CBCorrentistaProvider is matched by reference in
        /// GetDataProviderItem, GetItemText, GetItemValue, GetComboItem and FillCombo, so a new
        /// combo provider needs a branch in every one of them.
        /// </summary>
        public bradaTor_TB_GRUPO_CATEGORIADataProvider GC_IDProvider;
        public bradaTor_TB_CATEGORIADataProvider ComboBox1Provider;
        public galvorix_TB_CENTRO_CUSTODataProvider ComboBox2Provider;
        public galvorix_TB_CONTADataProvider CT_IDProvider;
        public galvorix_membrosDataProvider ComboBox5Provider;
        public galvorix_TB_CORRENTISTADataProvider CBCorrentistaProvider;

        /// <summary>
        /// Fixed payment-method list for a combo with no table behind it, rebuilt on every get; the
        /// stored values are "dinheiro", "pix", "cartao" and "boleto", and the display texts come
        /// from the page's local resources.
        /// </summary>
        public List<RadComboBoxDataItem> ComboBox4Items
		{
			 get
			 {
                 // Resource lookup is keyed by the page's app-relative path, so MainProvider must
                 // be a System.Web.UI.Page or this cast throws InvalidCastException.
                 string PagePath = ((System.Web.UI.Page)this.MainProvider).AppRelativeVirtualPath;
                 // Resource keys are not in numeric order: GComboBoxItem4 is placed third and
                 // GComboBoxItem3 fourth, so the combo lists "cartao" before "boleto".
                 return new List<RadComboBoxDataItem>
					 {
                         new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(PagePath, "GComboBoxItem1").ToString(), "dinheiro"),
                         new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(PagePath, "GComboBoxItem2").ToString(), "pix"),
                         new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(PagePath, "GComboBoxItem4").ToString(), "cartao"),
                         new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(PagePath, "GComboBoxItem3").ToString(), "boleto")
					 };
			 }
		}
		/// <summary>
		/// Order matters: the main DataProvider has to exist before any other provider is created,
		/// because they all take MainProvider and some later steps reach through
		/// MainProvider.DataProvider.
		/// </summary>
		public PrvLancamentoReceitaPageProvider(IGeneralDataProvider Provider) : base()
		{
			MainProvider = Provider;
			// Bound to the main provider's own table and database, with "PK_TB_LANCAMENTO" as the
			// key later used by GetTableIdentity's FindRecord.
			MainProvider.DataProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_LANCAMENTO", "PrvLancamentoReceita");
			// Back-reference that lets the data provider reach this page provider.
			MainProvider.DataProvider.PageProvider = this;
			// The alias "AUX_TB_CATEGORIA1" (and "AUX_VV_MESABERTO" below) must stay as written,
			// because GetDataProviderItem matches these two providers by Name rather than by
			// reference.
			AUX_TB_CATEGORIA1Provider = new bradaTor_TB_CATEGORIADataProvider(MainProvider, "TB_CATEGORIA", "bradaTor", "PK_TB_CATEGORIA", "AUX_TB_CATEGORIA1");
			AUX_VV_MESABERTOProvider = new galvorix_VV_MESABERTODataProvider(MainProvider, "VV_MESABERTO", "galvorix", "", "AUX_VV_MESABERTO");
			// Combo providers get an empty key name, a PageProvider back-reference and the shared
			// GeneralCreatingParameters handler; the two auxiliary providers above get neither.
			GC_IDProvider = new bradaTor_TB_GRUPO_CATEGORIADataProvider(MainProvider, "TB_GRUPO_CATEGORIA", "bradaTor", "", "PrvLancamentoReceita_GC_IDProviderAlias");
			GC_IDProvider.PageProvider = this;
			GC_IDProvider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
			ComboBox1Provider = new bradaTor_TB_CATEGORIADataProvider(MainProvider, "TB_CATEGORIA", "bradaTor", "", "PrvLancamentoReceita_ComboBox1ProviderAlias");
			ComboBox1Provider.PageProvider = this;
			ComboBox1Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
			ComboBox2Provider = new galvorix_TB_CENTRO_CUSTODataProvider(MainProvider, "TB_CENTRO_CUSTO", "galvorix", "", "PrvLancamentoReceita_ComboBox2ProviderAlias");
			ComboBox2Provider.PageProvider = this;
			ComboBox2Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
			CT_IDProvider = new galvorix_TB_CONTADataProvider(MainProvider, "TB_CONTA", "galvorix", "", "PrvLancamentoReceita_CT_IDProviderAlias");
			CT_IDProvider.PageProvider = this;
			CT_IDProvider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
			ComboBox5Provider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "", "PrvLancamentoReceita_ComboBox5ProviderAlias");
			ComboBox5Provider.PageProvider = this;
			ComboBox5Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
			CBCorrentistaProvider = new galvorix_TB_CORRENTISTADataProvider(MainProvider, "TB_CORRENTISTA", "galvorix", "", "PrvLancamentoReceita_CBCorrentistaProviderAlias");
			CBCorrentistaProvider.PageProvider = this;
			CBCorrentistaProvider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
			// The grid provider is passed this page provider itself rather than MainProvider.
			GridLancamentoEntradaProvider = new GridLancamentoEntradaGridDataProvider(this);
			GridLancamentoEntradaProvider.SetRelationFields +=GridLancamentoEntradaProvider_SetRelationFields;
			GridLancamentoEntradaProvider.DataProvider.CreatingParameters += GridLancamentoEntradaProvider_CreatingParameters;
			GridLancamentoEntradaProvider.DataProvider.CreatingUniqueParameters += GridLancamentoEntradaProvider_CreatingUniqueParameters;
			// Called only after the three handlers are attached; moving it above them would let it
			// run before CreatingParameters and CreatingUniqueParameters have subscribers.
			GridLancamentoEntradaProvider.DataProvider.PrepareSelectCountCommands();
		}

        /// <summary>
        /// Copies the main record's current values into the grid's AliasVariables under the key
        /// "&lt;field&gt;Field", for example LANC_VALOR becomes "LANC_VALORField".
        /// </summary>
        void GridLancamentoEntradaProvider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            try
            {
                // If no item is loaded yet, it is built from the form controls so the reads below
                // have something to index.
                if(MainProvider.DataProvider.Item == null)
                {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false); 
                }
                // A fresh dictionary on every call stops the Add calls from throwing on keys left
                // over from an earlier call.
                GridLancamentoEntradaProvider.AliasVariables = new Dictionary<string, object>();
            // Any exception from here on (for example an absent field key) is swallowed by the
            // empty catch, leaving the dictionary holding only the entries added before the
            // failure.
            GridLancamentoEntradaProvider.AliasVariables.Add("LANC_DESCRICAOField", MainProvider.DataProvider.Item["LANC_DESCRICAO"].Value);
GridLancamentoEntradaProvider.AliasVariables.Add("LANC_VALORField", MainProvider.DataProvider.Item["LANC_VALOR"].Value);
GridLancamentoEntradaProvider.AliasVariables.Add("tipo_ofertanteField", MainProvider.DataProvider.Item["tipo_ofertante"].Value);
GridLancamentoEntradaProvider.AliasVariables.Add("GC_IDField", MainProvider.DataProvider.Item["GC_ID"].Value);
GridLancamentoEntradaProvider.AliasVariables.Add("CAT_IDField", MainProvider.DataProvider.Item["CAT_ID"].Value);
GridLancamentoEntradaProvider.AliasVariables.Add("CC_IDField", MainProvider.DataProvider.Item["CC_ID"].Value);
GridLancamentoEntradaProvider.AliasVariables.Add("CT_IDField", MainProvider.DataProvider.Item["CT_ID"].Value);
GridLancamentoEntradaProvider.AliasVariables.Add("forma_pagamentoField", MainProvider.DataProvider.Item["forma_pagamento"].Value);
GridLancamentoEntradaProvider.AliasVariables.Add("id_membroField", MainProvider.DataProvider.Item["id_membro"].Value);
GridLancamentoEntradaProvider.AliasVariables.Add("COR_IDField", MainProvider.DataProvider.Item["COR_ID"].Value);
GridLancamentoEntradaProvider.AliasVariables.Add("LANC_DATAField", MainProvider.DataProvider.Item["LANC_DATA"].Value);
GridLancamentoEntradaProvider.AliasVariables.Add("DataRecebidoField", MainProvider.DataProvider.Item["DataRecebido"].Value);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Declares LANC_ID as the parameter of the grid's query.
        /// </summary>
        void GridLancamentoEntradaProvider_CreatingParameters(object sender)
        {
            GridLancamentoEntradaProvider.DataProvider.CreateParameter("LANC_ID");
        }

        void GridLancamentoEntradaProvider_CreatingUniqueParameters(object sender)
        {
            GridLancamentoEntradaProvider.DataProvider.CreateUniqueParameter();
        }

		/// <summary>
		/// Returns a new, empty item shaped for the given provider. The main provider and the combo
		/// providers are matched by reference; the two auxiliary providers are matched by Name,
		/// because AUX_TB_CATEGORIA1Provider has the same type as ComboBox1Provider. Any other
		/// provider gets its own current Item back.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			if(Provider == MainProvider.DataProvider)
			{
				return new galvorix_TB_LANCAMENTOItem(MainProvider.DatabaseName);
			}
			else if(Provider.Name == "AUX_TB_CATEGORIA1")
			{
				return new bradaTor_TB_CATEGORIAItem("bradaTorSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
			}
			else if(Provider.Name == "AUX_VV_MESABERTO")
			{
				return new galvorix_VV_MESABERTOItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
			}
			else if(Provider == GC_IDProvider)
			{
				// The two field names given to each combo item are the ones GetItemText and
				// GetItemValue read; their order varies by branch (GC_ID first here, CC_NOME first
				// for ComboBox2), so keep each pair as it is.
				return new bradaTor_TB_GRUPO_CATEGORIAItem(Provider.DataBaseName, "GC_ID", "GC_NOME");
			}
			else if(Provider == ComboBox1Provider)
			{
				return new bradaTor_TB_CATEGORIAItem(Provider.DataBaseName, "CAT_ID", "CAT_NOME");
			}
			else if(Provider == ComboBox2Provider)
			{
				return new galvorix_TB_CENTRO_CUSTOItem(Provider.DataBaseName, "CC_NOME", "CC_ID");
			}
			else if(Provider == CT_IDProvider)
			{
				return new galvorix_TB_CONTAItem(Provider.DataBaseName, "CT_NOME", "CT_ID");
			}
			else if(Provider == ComboBox5Provider)
			{
				return new galvorix_membrosItem(Provider.DataBaseName, "RolMembro", "Nome");
			}
			else if(Provider == CBCorrentistaProvider)
			{
				return new galvorix_TB_CORRENTISTAItem(Provider.DataBaseName, "COR_NOME", "COR_ID");
			}
			else
				return Provider.Item;
		}

		/// <summary>
		/// Builds a combo's display text. Two-field combos join with a dash, for example GC_ID 2
		/// and GC_NOME "X" give "2-X"; name-only combos return the name alone.
		/// </summary>
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if(Provider == GC_IDProvider)
			{
				// If either part is null, control falls through to the empty string at the end
				// rather than showing half a label.
				if(Item["GC_ID"].GetValue() != null && Item["GC_NOME"].GetValue() != null)
				{
					return Item["GC_ID"].GetValue().ToString() + "-" + Item["GC_NOME"].GetValue().ToString();
				}
			}
			else if(Provider == ComboBox1Provider)
			{
				if(Item["CAT_ID"].GetValue() != null && Item["CAT_NOME"].GetValue() != null)
				{
					return Item["CAT_ID"].GetValue().ToString() + "-" + Item["CAT_NOME"].GetValue().ToString();
				}
			}
			else if(Provider == ComboBox2Provider)
			{
				if(Item["CC_NOME"].GetValue() != null)
				{
					return Item["CC_NOME"].GetValue().ToString();
				}
			}
			else if(Provider == CT_IDProvider)
			{
				if(Item["CT_NOME"].GetValue() != null)
				{
					return Item["CT_NOME"].GetValue().ToString();
				}
			}
			else if(Provider == ComboBox5Provider)
			{
				if(Item["RolMembro"].GetValue() != null && Item["Nome"].GetValue() != null)
				{
					return Item["RolMembro"].GetValue().ToString() + "-" + Item["Nome"].GetValue().ToString();
				}
			}
			else if(Provider == CBCorrentistaProvider)
			{
				if(Item["COR_NOME"].GetValue() != null)
				{
					return Item["COR_NOME"].GetValue().ToString();
				}
			}
			// Also reached for any provider that is not a combo provider.
			return "";
		}

		/// <summary>
		/// Returns the key stored for the selected entry: the ID column, or RolMembro for
		/// ComboBox5Provider, which GetComboItem later searches on.
		/// </summary>
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if(Provider == GC_IDProvider)
			{
				if(Item["GC_ID"].GetValue() != null)
				{
					return Item["GC_ID"].GetValue();
				}
				// A null key gives an empty string for a known combo, while an unknown provider
				// gets null at the end, so callers can tell the two cases apart.
				return "";
			}
			else if(Provider == ComboBox1Provider)
			{
				if(Item["CAT_ID"].GetValue() != null)
				{
					return Item["CAT_ID"].GetValue();
				}
				return "";
			}
			else if(Provider == ComboBox2Provider)
			{
				if(Item["CC_ID"].GetValue() != null)
				{
					return Item["CC_ID"].GetValue();
				}
				return "";
			}
			else if(Provider == CT_IDProvider)
			{
				if(Item["CT_ID"].GetValue() != null)
				{
					return Item["CT_ID"].GetValue();
				}
				return "";
			}
			else if(Provider == ComboBox5Provider)
			{
				if(Item["RolMembro"].GetValue() != null)
				{
					return Item["RolMembro"].GetValue();
				}
				return "";
			}
			else if(Provider == CBCorrentistaProvider)
			{
				if(Item["COR_ID"].GetValue() != null)
				{
					return Item["COR_ID"].GetValue();
				}
				return "";
			}
			return null;
		}

		/// <summary>
		/// Positions both auxiliary providers on their first row, using the main provider's
		/// parameter values.
		/// </summary>
		public override void FillAuxiliarTables()
		{
			MainProvider.SetParametersValues(AUX_TB_CATEGORIA1Provider);
			AUX_TB_CATEGORIA1Provider.SelectItem(1,FormPositioningEnum.First,true);
			MainProvider.SetParametersValues(AUX_VV_MESABERTOProvider);
			// The Dao is assigned before SelectItem so that this query runs through the main
			// provider's Dao.
			AUX_VV_MESABERTOProvider.Dao = MainProvider.DataProvider.Dao;
			AUX_VV_MESABERTOProvider.SelectItem(1, FormPositioningEnum.First, false);
		}

	  /// <summary>
	  /// Returns a fixed 3 to the base class.
	  /// </summary>
	  public override int GetMaxProcessLanc()
		{
		  return 3;
	  }

		public override void GetTableIdentity()
		{
			// Puts the main provider on the row whose LANC_ID equals the identity value
			// Dao.GetIdentity returns for the main table.
			MainProvider.DataProvider.FindRecord("PK_TB_LANCAMENTO",false,MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName,"LANC_ID"));
		}

		/// <summary>
		/// Gives the SQL literal the server writes into a column, or "" for columns it does not
		/// handle. Each value is wrapped in a typed COMPONENTS.Data field, formatted and passed
		/// through Dao.ToSql, so quoting and date or boolean formats follow the main select
		/// command.
		/// </summary>
		public override string CreateProcessBeforeInsert(string FieldName)
		{
			if(FieldName == "LANC_TIPO")
			{
				// LANC_TIPO is always the text "Receita", whatever the form holds.
				return MainProvider.DataProvider.Dao.ToSql((new COMPONENTS.Data.TextField("","Receita")).GetFormattedValue(""),COMPONENTS.Data.FieldType.Text);
			}
			else if(FieldName == "LANC_PAGO")
			{
				// LANC_PAGO is set to the boolean "1" in the select command's BoolFormat.
				return MainProvider.DataProvider.Dao.ToSql((new COMPONENTS.Data.BooleanField(MainProvider.DataProvider.SelectCommand.BoolFormat,"1")).GetFormattedValue(MainProvider.DataProvider.SelectCommand.BoolFormat),COMPONENTS.Data.FieldType.Boolean);
			}
			else if(FieldName == "LANC_DATA_HORA_INCLUSAO" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Insert)
			{
				return MainProvider.DataProvider.Dao.ToSql((new COMPONENTS.Data.DateField(MainProvider.DataProvider.SelectCommand.DateFormat,EnvironmentVariable.ActualDateTime)).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat),COMPONENTS.Data.FieldType.DateTime);
			}
			else if(FieldName == "CAT_NOME")
			{
				// Copies CAT_NOME from the auxiliary category provider's current row, not from the
				// row picked in the category combo.
				return MainProvider.DataProvider.Dao.ToSql((new COMPONENTS.Data.TextField("",Utility.FixValue<string>(AUX_TB_CATEGORIA1Provider.Item["CAT_NOME"].GetValue()))).GetFormattedValue(""),COMPONENTS.Data.FieldType.Text);
			}
			else if(FieldName == "mesReferencia")
			{
				// Both reference-period fields come from
				// EnvironmentVariable.galvorix.TB_MES_REFERENCIA and are written as numeric longs.
				return MainProvider.DataProvider.Dao.ToSql((new COMPONENTS.Data.LongField("",Utility.FixValue<double>(EnvironmentVariable.galvorix.TB_MES_REFERENCIA.mesReferencia))).GetFormattedValue(""),COMPONENTS.Data.FieldType.Numeric);
			}
			else if(FieldName == "anoReferencia")
			{
				return MainProvider.DataProvider.Dao.ToSql((new COMPONENTS.Data.LongField("",Utility.FixValue<double>(EnvironmentVariable.galvorix.TB_MES_REFERENCIA.anoReferencia))).GetFormattedValue(""),COMPONENTS.Data.FieldType.Numeric);
			}
			else if(FieldName == "CriadoPor" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Insert)
			{
				return MainProvider.DataProvider.Dao.ToSql((new COMPONENTS.Data.TextField("",EnvironmentVariable.LoggedNameUser)).GetFormattedValue(""),COMPONENTS.Data.FieldType.Text);
			}
			else if(FieldName == "AtualizadoPor" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Edit)
			{
				return MainProvider.DataProvider.Dao.ToSql((new COMPONENTS.Data.TextField("",EnvironmentVariable.LoggedNameUser)).GetFormattedValue(""),COMPONENTS.Data.FieldType.Text);
			}
			else if(FieldName == "AtualizadoEm" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Edit)
			{
				return MainProvider.DataProvider.Dao.ToSql((new COMPONENTS.Data.DateField(MainProvider.DataProvider.SelectCommand.DateFormat,EnvironmentVariable.ActualDateTime)).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat),COMPONENTS.Data.FieldType.DateTime);
			}
			// Reached by unlisted fields and by the state-bound fields when the page is in the
			// other state.
			return "";
		}

	  /// <summary>
	  /// Builds every process (AllProcess true, no name) for position Pos.
	  /// </summary>
	  public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}

	  /// <summary>
	  /// Builds processes and passes them to DataProcessEntry.ExecuteProcess on the main Dao only
	  /// when at least one exists.
	  /// </summary>
	  public void ExecuteSingleProcess(string ProcessName)
	  {
	  	CreateProcess(ProcessName, false);
	  	List<Process> ProcessExecute = new List<Process>(Process.Values);
	  	if(ProcessExecute.Count > 0) 
            DataProcessEntry.ExecuteProcess(ProcessExecute, MainProvider.DataProvider.Dao);
	  }

		public void CreateProcess(string ProcessName, bool AllProcess)
		{
		    CreateProcess(ProcessName,AllProcess,-1);
		}
		
		/// <summary>
		/// Ignores its arguments and leaves Process as a new empty dictionary, so
		/// ExecuteSingleProcess finds no process to run.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			Process = new Dictionary<string, Process>();
			Process.Clear();
		}

		/// <summary>
		/// Likewise leaves ReverseProcess empty, whatever Pos and SituationProcess are.
		/// </summary>
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
		}

		/// <summary>
		/// Leaves Entries as a new empty dictionary.
		/// </summary>
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
		}

		/// <summary>
		/// Empties the given entry's item list; Entry must not be null.
		/// </summary>
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			Entry.EntryItems.Clear();
		}

		/// <summary>
		/// Finds the single row matching a combo's stored Value after narrowing the provider with
		/// FiltroAtual. A null or empty Value, an unmatched provider or any exception gives null.
		/// </summary>
		public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
		{
			try
			{
				if(Provider == GC_IDProvider && !string.IsNullOrEmpty(Value))
				{
				 	try
					 {
                         // Restricts groups to GC_ID 2 or GC_ID 3, the same condition FillCombo
                         // sets as StartFilter, so a lookup cannot match a group the list would
                         // not show.
                         Provider.FiltroAtual =
                             "(" + Provider.Dao.PoeColAspas("GC_ID") + " = " +
                             Provider.Dao.ToSql("2", COMPONENTS.Data.FieldType.Integer) + " ) or " + Provider.Dao.PoeColAspas("GC_ID") + " = " +
                             Provider.Dao.ToSql("3", COMPONENTS.Data.FieldType.Integer, true);
					 }
					 catch{}
					Provider.FindRecord(new Dictionary<string, object> { { "GC_ID", Value } });
					return Provider.Item;
				}
				else if(Provider == ComboBox1Provider && !string.IsNullOrEmpty(Value))
				{
				 	try
					 {
						// Limits categories to the group held in AliasVariables["GC_IDField"]; if
						// that key is absent the catch skips the assignment and FiltroAtual keeps
						// its earlier value.
						Provider.FiltroAtual = Provider.Dao.PoeColAspas("GC_ID") + " = " + Provider.Dao.ToSql(AliasVariables["GC_IDField"].ToString(), COMPONENTS.Data.FieldType.Integer, true);
					 }
					 catch{}
					Provider.FindRecord(new Dictionary<string, object> { { "CAT_ID", Value } });
					return Provider.Item;
				}
				else if(Provider == ComboBox2Provider && !string.IsNullOrEmpty(Value))
				{
				 	try
					 {
						// Cost centres and accounts (the next branch) are limited to rows whose
						// Status is the boolean 1.
						Provider.FiltroAtual = Provider.Dao.PoeColAspas("Status") + " = " + Provider.Dao.ToSql("1", COMPONENTS.Data.FieldType.Boolean, true);
					 }
					 catch{}            
					Provider.FindRecord(new Dictionary<string, object> { { "CC_ID", Value } });
					return Provider.Item;
				}
				else if(Provider == CT_IDProvider && !string.IsNullOrEmpty(Value))
				{
				 	try
					 {
						Provider.FiltroAtual = Provider.Dao.PoeColAspas("Status") + " = " + Provider.Dao.ToSql("1", COMPONENTS.Data.FieldType.Boolean, true);
					 }
					 catch{}            
					Provider.FindRecord(new Dictionary<string, object> { { "CT_ID", Value } });
					return Provider.Item;
				}
				else if(Provider == ComboBox5Provider && !string.IsNullOrEmpty(Value))
				{
					// The member and account-holder lookups set no filter, so any row with the
					// given key is found.
					Provider.FindRecord(new Dictionary<string, object> { { "RolMembro", Value } });
					return Provider.Item;
				}
				else if(Provider == CBCorrentistaProvider && !string.IsNullOrEmpty(Value))
				{
					Provider.FindRecord(new Dictionary<string, object> { { "COR_ID", Value } });
					return Provider.Item;
				}
			}
			catch{}            
			return null;
		}

		/// <summary>
		/// Passes null ClientFields, so for ComboBox1Provider the GC_ID StartFilter throws, is
		/// caught and is not set.
		/// </summary>
		public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
		}
		
		/// <summary>
		/// Fills a combo from its provider: ResetParameters, an optional text filter over the
		/// listed FilterFields, a fixed StartFilter or an OrderBy, then rows 0 to 100 into the
		/// combo. Returns true when SelectItems reports at least one row; any exception gives
		/// false.
		/// </summary>
		public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
		{
			try
			{
				if(Provider == GC_IDProvider)
				{
					Provider.ResetParameters();
					if(AllowFilter)
					{
						// TrimEnd drops trailing whitespace only, so a leading space in the typed
						// text stays part of the filter.
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "GC_ID,GC_NOME";
					}
				 	try
					 {
                         Provider.StartFilter = "(" + Provider.Dao.PoeColAspas("GC_ID") + " = " + 
                             Provider.Dao.ToSql("2", COMPONENTS.Data.FieldType.Integer) + " ) or " + Provider.Dao.PoeColAspas("GC_ID") + " = " + 
                             Provider.Dao.ToSql("3", COMPONENTS.Data.FieldType.Integer, true);
					 }
					 catch{}
					// NumberOfItems is overwritten by the out value here, so the caller's argument
					// has no effect on the result.
					System.Data.DataTable dt = Provider.SelectItems(0, 100, out NumberOfItems);
					bool Result = Utility.FillComboBoxItems(ComboBox,100, dt, "GC_ID", " GC_ID#-GC_NOME", false);
					return NumberOfItems > 0;
				}
				else if(Provider == ComboBox1Provider)
				{
					Provider.ResetParameters();
					if(AllowFilter)
					{
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "CAT_ID,CAT_NOME";
					}
				 	try
					 {
						// Category rows follow the group sent by the client in
						// ClientFields["GC_ID"], which makes this combo depend on the group
						// combo's selection.
						Provider.StartFilter = Provider.Dao.PoeColAspas("GC_ID") + " = " + Provider.Dao.ToSql(ClientFields["GC_ID"].ToString(), COMPONENTS.Data.FieldType.Integer, true);
					 }
					 catch{}
					System.Data.DataTable dt = Provider.SelectItems(0, 100, out NumberOfItems);
					bool Result = Utility.FillComboBoxItems(ComboBox,100, dt, "CAT_ID", " CAT_ID#-CAT_NOME", false);
					return NumberOfItems > 0;
				}
				else if(Provider == ComboBox2Provider)
				{
					Provider.ResetParameters();
					if(AllowFilter)
					{
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "CC_NOME";
					}
				 	try
					 {
						// The same Status = 1 restriction as GetComboItem, so the listed and
						// looked-up cost centres agree.
						Provider.StartFilter = Provider.Dao.PoeColAspas("Status") + " = " + Provider.Dao.ToSql("1", COMPONENTS.Data.FieldType.Boolean, true);
					 }
					 catch{}            
					System.Data.DataTable dt = Provider.SelectItems(0, 100, out NumberOfItems);
					bool Result = Utility.FillComboBoxItems(ComboBox,100, dt, "CC_ID", " CC_NOME", false);
					return NumberOfItems > 0;
				}
				else if(Provider == CT_IDProvider)
				{
					Provider.ResetParameters();
					if(AllowFilter)
					{
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "CT_NOME";
					}
				 	try
					 {
						Provider.StartFilter = Provider.Dao.PoeColAspas("Status") + " = " + Provider.Dao.ToSql("1", COMPONENTS.Data.FieldType.Boolean, true);
					 }
					 catch{}            
					System.Data.DataTable dt = Provider.SelectItems(0, 100, out NumberOfItems);
					bool Result = Utility.FillComboBoxItems(ComboBox,100, dt, "CT_ID", " CT_NOME", false);
					return NumberOfItems > 0;
				}
				else if(Provider == ComboBox5Provider)
				{
					Provider.ResetParameters();
					if(AllowFilter)
					{
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "RolMembro,Nome";
					}
				 	try
					 {
						// Members and account holders get a sort order (RolMembro, or COR_NOME
						// below) rather than a row restriction.
						Provider.OrderBy = Provider.Dao.PoeColAspas("RolMembro");
					 }
					 catch{}
					System.Data.DataTable dt = Provider.SelectItems(0, 100, out NumberOfItems);
					bool Result = Utility.FillComboBoxItems(ComboBox,100, dt, "RolMembro", " RolMembro#-Nome", false);
					return NumberOfItems > 0;
				}
				else if(Provider == CBCorrentistaProvider)
				{
					Provider.ResetParameters();
					if(AllowFilter)
					{
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "COR_NOME";
					}
				 	try
					 {
						Provider.OrderBy = Provider.Dao.PoeColAspas("COR_NOME");
					 }
					 catch{}
					System.Data.DataTable dt = Provider.SelectItems(0, 100, out NumberOfItems);
					bool Result = Utility.FillComboBoxItems(ComboBox,100, dt, "COR_ID", " COR_NOME", false);
					return NumberOfItems > 0;
				}
			}
			catch{}            
			return false;
		}

	  /// <summary>
	  /// Fills a combo from a fixed list such as ComboBox4Items, at most 15 entries. With filtering
	  /// on and text given, the match is a lowercase substring test, so "CA" keeps any item whose
	  /// lowercased Text contains "ca"; otherwise the whole list is used.
	  /// </summary>
	  public bool FillCombo(System.Collections.Generic.List<RadComboBoxDataItem> ComboBoxDataItem, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
	  {
		  if(AllowFilter && !string.IsNullOrEmpty(TextFilter))
		  {
		      return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
		  }
		  else 
			  return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
	  }

		/// <summary>
		/// Checks seven required values in the inherited AliasVariables and adds one error per
		/// empty or absent value, keyed "ServerValidationError:" plus the control name and shown
		/// with its message.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			// Each check reassigns this flag before it is tested, so one field's result never
			// carries over to the next.
			bool ValidationResultflag = false;
			//Validação do Componente: GC_ID
			try
			{
			// An absent key throws, and the catch counts it as empty, so a value missing from
			// AliasVariables is reported the same as a blank one.
			ValidationResultflag = ServerValidation.CheckNotEmpty(AliasVariables["GC_IDField"]);
			}
			catch(Exception)
			{
				ValidationResultflag = false;
			}
			if(!ValidationResultflag)
			{
			ProviderItem.Errors.Add("ServerValidationError:GC_ID", "Grupo não pode ser vazio!");
			}
       //Validação do Componente: ComboBox1
			try
			{
			ValidationResultflag = ServerValidation.CheckNotEmpty(AliasVariables["CAT_IDField"]);
			}
			catch(Exception)
			{
				ValidationResultflag = false;
			}
			if(!ValidationResultflag)
			{
			ProviderItem.Errors.Add("ServerValidationError:ComboBox1", "Categoria não pode ser vazio!");
			}
       //Validação do Componente: DPData
			try
			{
			ValidationResultflag = ServerValidation.CheckNotEmpty(AliasVariables["LANC_DATAField"]);
			}
			catch(Exception)
			{
				ValidationResultflag = false;
			}
			if(!ValidationResultflag)
			{
			ProviderItem.Errors.Add("ServerValidationError:DPData", "Data de lançamento não pode ser vazio!");
			}
       //Validação do Componente: ComboBox2
			try
			{
			ValidationResultflag = ServerValidation.CheckNotEmpty(AliasVariables["CC_IDField"]);
			}
			catch(Exception)
			{
				ValidationResultflag = false;
			}
			if(!ValidationResultflag)
			{
			ProviderItem.Errors.Add("ServerValidationError:ComboBox2", "Centro de custo não pode ser vazio!");
			}
       //Validação do Componente: CT_ID
			try
			{
			ValidationResultflag = ServerValidation.CheckNotEmpty(AliasVariables["CT_IDField"]);
			}
			catch(Exception)
			{
				ValidationResultflag = false;
			}
			if(!ValidationResultflag)
			{
			// This key and the DatePicker2 key further down carry an "=Label" suffix that the
			// other keys lack; keep them unchanged.
			ProviderItem.Errors.Add("ServerValidationError:CT_ID=Label33", "Conta não pode ser vazio!");
			}
       //Validação do Componente: DatePicker2
			try
			{
			ValidationResultflag = ServerValidation.CheckNotEmpty(AliasVariables["DataRecebidoField"]);
			}
			catch(Exception)
			{
				ValidationResultflag = false;
			}
			if(!ValidationResultflag)
			{
			ProviderItem.Errors.Add("ServerValidationError:DatePicker2=Label23", "Data de Recebimento não pode ser vazio");
			}
       //Validação do Componente: RadTextBox2
			try
			{
			ValidationResultflag = ServerValidation.CheckNotEmpty(AliasVariables["LANC_VALORField"]);
			}
			catch(Exception)
			{
				ValidationResultflag = false;
			}
			if(!ValidationResultflag)
			{
			ProviderItem.Errors.Add("ServerValidationError:RadTextBox2", "Valor não pode ser vazio!");
			}
			// Counts every error on the item, including ones added before this call, so a result
			// of true needs an error list that was empty on entry and stayed empty.
			return ProviderItem.Errors.Count == 0;
		}

	}
}
