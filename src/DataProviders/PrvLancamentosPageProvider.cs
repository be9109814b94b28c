/*
 * Supplies the data rules for the PrvLancamentos page, which edits TB_LANCAMENTO rows. The
 * constructor attaches the main data provider and builds the auxiliary and combo-box providers;
 * the GeneralProvider overrides then work against those fields. The combo methods match the
 * caller's provider by reference to pick the key field, display field, filter and order for each
 * lookup table. CreateProcessBeforeInsert returns SQL literals for derived columns: audit fields,
 * reference month and year, and category data copied from the row FillAuxiliarTables loaded.
 * CreateProcess uploads up to three attachments still held under an app-relative path and queues
 * updates that store the names returned.
 */
namespace PROJETO.DataProviders
{
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using COMPONENTS.Data;
using PROJETO.DataPages;
/**
* Classe que implementa o Provedor de Dados e Regras da Página PrvLancamentos.
*/
public class PrvLancamentosPageProvider : GeneralProvider
{
		/// <summary>
		/// Auxiliary providers are loaded once by FillAuxiliarTables and read by name in
		/// GetDataProviderItem. This category provider keeps its own current row, which
		/// CreateProcessBeforeInsert copies CAT_NOME and plano_conta from, so it stays separate
		/// from CBCategoriaProvider on the same table.
		/// </summary>
		public bradaTor_TB_CATEGORIADataProvider AUX_TB_CATEGORIAProvider;
		public galvorix_VV_MESABERTODataProvider AUX_VV_MESABERTOProvider;
		public galvorix_igrejaDataProvider AUX_igrejaProvider;
		/// <summary>
		/// Combo providers, from here through ComboBox1Provider. GetDataProviderItem, GetItemText,
		/// GetItemValue, GetComboItem and FillCombo recognise them by object reference, not by
		/// name, so replacing one of these instances after construction breaks that matching.
		/// </summary>
		public galvorix_TB_CENTRO_CUSTODataProvider CBCentroCustoProvider;
		public bradaTor_TB_GRUPO_CATEGORIADataProvider GC_IDProvider;
		public bradaTor_TB_CATEGORIADataProvider CBCategoriaProvider;
		public galvorix_TB_CONTADataProvider CBContaProvider;
		public galvorix_TB_CORRENTISTADataProvider CBCorrentistaProvider;
		public galvorix_membrosDataProvider ComboBox1Provider;
	/// <summary>
	/// Month choices with values "1" to "12", in order. Each display text is read from the page's
	/// local resources, keyed GComboBoxItem8 to GComboBoxItem19.
	/// </summary>
	public System.Collections.Generic.List<RadComboBoxDataItem> CBMesItems
	{
		// Builds a fresh list on every read, so the resource lookup runs each time. The cast
		// requires MainProvider to be an ASP.NET Page, because its AppRelativeVirtualPath selects
		// the resource file.
		get
		{
			return new System.Collections.Generic.List<RadComboBoxDataItem>(){
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem8").ToString(), "1"),
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem9").ToString(), "2"),
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem10").ToString(), "3"),
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem11").ToString(), "4"),
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem12").ToString(), "5"),
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem13").ToString(), "6"),
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem14").ToString(), "7"),
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem15").ToString(), "8"),
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem16").ToString(), "9"),
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem17").ToString(), "10"),
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem18").ToString(), "11"),
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem19").ToString(), "12")
									};
		}
	}
	/// <summary>
	/// Two type choices whose stored values are the literal strings "Receita" and "Despesa". Only
	/// the display text comes from resources GComboBoxItem1 and GComboBoxItem2.
	/// </summary>
	public System.Collections.Generic.List<RadComboBoxDataItem> CBTipoItems
	{
		get
		{
			return new System.Collections.Generic.List<RadComboBoxDataItem>(){
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem1").ToString(), "Receita"),
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem2").ToString(), "Despesa")
									};
		}
	}
	/// <summary>
	/// Five payment-form choices with fixed stored values, from pix to Boleto. Their texts come
	/// from resources GComboBoxItem3 to GComboBoxItem7, and the cast again requires MainProvider to
	/// be a Page.
	/// </summary>
	public System.Collections.Generic.List<RadComboBoxDataItem> ComboBox2Items
	{
		get
		{
			return new System.Collections.Generic.List<RadComboBoxDataItem>(){
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem3").ToString(), "pix"),
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem4").ToString(), "debito"),
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem5").ToString(), "credito"),
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem6").ToString(), "dinheiro"),
																						new RadComboBoxDataItem(System.Web.HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem7").ToString(), "Boleto")
									};
		}
	}
	
	/**
	* Construtor da Classe PrvLancamentosPageProvider.
	*/
	public PrvLancamentosPageProvider(IGeneralDataProvider Provider) : base()
	{
		// The page is stored first because every provider built below receives it as its owner.
		MainProvider = Provider;
		// Main provider for TB_LANCAMENTO, keyed by PK_TB_LANCAMENTO. It takes its table and
		// database names from the page instead of literals.
		MainProvider.DataProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_LANCAMENTO", "PrvLancamentos");
		
		// The back-reference lets the main data provider reach this object's overrides.
		MainProvider.DataProvider.PageProvider = this;
		
		// The three AUX providers get no PageProvider or CreatingParameters wiring, unlike the
		// combo providers below. They are only positioned by FillAuxiliarTables.
		AUX_TB_CATEGORIAProvider = new bradaTor_TB_CATEGORIADataProvider(MainProvider, "TB_CATEGORIA", "bradaTor", "PK_TB_CATEGORIA", "AUX_TB_CATEGORIA");
		// The empty key name is passed as given; this provider is only read through SelectItem.
		AUX_VV_MESABERTOProvider = new galvorix_VV_MESABERTODataProvider(MainProvider, "VV_MESABERTO", "galvorix", "", "AUX_VV_MESABERTO");
		AUX_igrejaProvider = new galvorix_igrejaDataProvider(MainProvider, "igreja", "galvorix", "", "AUX_igreja");
		// Each combo provider follows the same three steps: construct with an alias specific to
		// this page, point PageProvider back here, and subscribe the shared
		// GeneralCreatingParameters handler.
		CBCentroCustoProvider = new galvorix_TB_CENTRO_CUSTODataProvider(MainProvider, "TB_CENTRO_CUSTO", "galvorix", "" , "PrvLancamentos_CBCentroCustoProviderAlias");
		
		CBCentroCustoProvider.PageProvider = this;
		
		// Parameters are built through GeneralDataProvider's static handler, the same one every
		// combo provider here subscribes to.
		CBCentroCustoProvider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
		
		GC_IDProvider = new bradaTor_TB_GRUPO_CATEGORIADataProvider(MainProvider, "TB_GRUPO_CATEGORIA", "bradaTor", "", "PrvLancamentos_GC_IDProviderAlias");
		
		GC_IDProvider.PageProvider = this;
		
		GC_IDProvider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
		
		// A second TB_CATEGORIA provider, used for the category combo. FillCombo and GetComboItem
		// filter it by the chosen group.
		CBCategoriaProvider = new bradaTor_TB_CATEGORIADataProvider(MainProvider, "TB_CATEGORIA", "bradaTor", "" , "PrvLancamentos_CBCategoriaProviderAlias");
		
		CBCategoriaProvider.PageProvider = this;
		
		CBCategoriaProvider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
		
		CBContaProvider = new galvorix_TB_CONTADataProvider(MainProvider, "TB_CONTA", "galvorix", "" , "PrvLancamentos_CBContaProviderAlias");
		
		CBContaProvider.PageProvider = this;
		
		CBContaProvider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
		
		CBCorrentistaProvider = new galvorix_TB_CORRENTISTADataProvider(MainProvider, "TB_CORRENTISTA", "galvorix", "" , "PrvLancamentos_CBCorrentistaProviderAlias");
		
		CBCorrentistaProvider.PageProvider = this;
		
		CBCorrentistaProvider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
		
		// Members combo, keyed and ordered by RolMembro.
		ComboBox1Provider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "" , "PrvLancamentos_ComboBox1ProviderAlias");
		
		ComboBox1Provider.PageProvider = this;
		
		ComboBox1Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;
    }

	/**
	* Método que recupera o item do respectivo Provedor.
	*/
	public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
	{
		// The main provider is compared by reference and checked first, so it wins even if its
		// Name matched one of the AUX names below.
		if (Provider == MainProvider.DataProvider)
		{
			return new galvorix_TB_LANCAMENTOItem(MainProvider.DatabaseName);
		}
		else if (Provider.Name == "AUX_TB_CATEGORIA")
		{
			// The AUX providers are matched by their Name string, because this object holds no
			// other handle that identifies them in the comparison.
			return new bradaTor_TB_CATEGORIAItem("bradaTorSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
		}
		else if (Provider.Name == "AUX_VV_MESABERTO")
		{
			return new galvorix_VV_MESABERTOItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
		}
		else if (Provider.Name == "AUX_igreja")
		{
			return new galvorix_igrejaItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
		}
		else if (Provider == CBCentroCustoProvider)
		{
			// Combo items are built with only the two columns that GetItemText and GetItemValue
			// read for that provider.
			return new galvorix_TB_CENTRO_CUSTOItem(Provider.DataBaseName, new [] { "CC_NOME", "CC_ID" });
		}
		else if (Provider == GC_IDProvider)
		{
			return new bradaTor_TB_GRUPO_CATEGORIAItem(Provider.DataBaseName, new [] { "GC_ID", "GC_NOME" });
		}
		else if (Provider == CBCategoriaProvider)
		{
			return new bradaTor_TB_CATEGORIAItem(Provider.DataBaseName, new [] { "CAT_ID", "CAT_NOME" });
		}
		else if (Provider == CBContaProvider)
		{
			return new galvorix_TB_CONTAItem(Provider.DataBaseName, new [] { "CT_NOME", "CT_ID" });
		}
		else if (Provider == CBCorrentistaProvider)
		{
			return new galvorix_TB_CORRENTISTAItem(Provider.DataBaseName, new [] { "COR_NOME", "COR_ID" });
		}
		else if (Provider == ComboBox1Provider)
		{
			return new galvorix_membrosItem(Provider.DataBaseName, new [] { "RolMembro", "Nome" });
		}
		// Any other provider falls back to its current item.
		return Provider.Item;
	}

	/**
	* Método que recupera o texto do item pesquisado no combo do respectivo Provedor.
	*/
	public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
	{
		// Returns the label shown in a combo. Combos keyed by a code join code and name with a
		// hyphen; for example GC_ID 7 and GC_NOME "Oferta" give "7-Oferta". Centro de custo, conta
		// and correntista show the name alone.
		if (Provider == CBCentroCustoProvider)
		{
			if(Item["CC_NOME"].GetValue()  != null)
			{
				return Item["CC_NOME"].GetValue().ToString();
			}
		}
		else if (Provider == GC_IDProvider)
		{
			// Both parts must be non-null; if either is null, control falls through to the
			// empty-string return.
			if(Item["GC_ID"].GetValue()  != null && Item["GC_NOME"].GetValue()  != null)
			{
				return Item["GC_ID"].GetValue().ToString() + "-" + Item["GC_NOME"].GetValue().ToString();
			}
		}
		else if (Provider == CBCategoriaProvider)
		{
			if(Item["CAT_ID"].GetValue()  != null && Item["CAT_NOME"].GetValue()  != null)
			{
				return Item["CAT_ID"].GetValue().ToString() + "-" + Item["CAT_NOME"].GetValue().ToString();
			}
		}
		else if (Provider == CBContaProvider)
		{
			if(Item["CT_NOME"].GetValue()  != null)
			{
				return Item["CT_NOME"].GetValue().ToString();
			}
		}
		else if (Provider == CBCorrentistaProvider)
		{
			if(Item["COR_NOME"].GetValue()  != null)
			{
				return Item["COR_NOME"].GetValue().ToString();
			}
		}
		else if (Provider == ComboBox1Provider)
		{
			if(Item["RolMembro"].GetValue()  != null && Item["Nome"].GetValue()  != null)
			{
				return Item["RolMembro"].GetValue().ToString() + "-" + Item["Nome"].GetValue().ToString();
			}
		}
		// An empty string is returned for an unmatched provider or a null field.
		return "";
	}
	
	/**
	* Método que recupera o valor do item pesquisado no combo do respectivo Provedor.
	*/
	public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
	{
		// Returns the key stored for the chosen combo entry, passed through as the field's own
		// object. A null key becomes "". An unmatched provider returns null, so callers can tell
		// "not a combo provider" from "no key".
		if (Provider == CBCentroCustoProvider)
		{
			if(Item["CC_ID"].GetValue()  != null)
			{
				return Item["CC_ID"].GetValue();
			}
			else
			{
				return "";
			}
		}
		else if (Provider == GC_IDProvider)
		{
			if(Item["GC_ID"].GetValue()  != null)
			{
				return Item["GC_ID"].GetValue();
			}
			else
			{
				return "";
			}
		}
		else if (Provider == CBCategoriaProvider)
		{
			if(Item["CAT_ID"].GetValue()  != null)
			{
				return Item["CAT_ID"].GetValue();
			}
			else
			{
				return "";
			}
		}
		else if (Provider == CBContaProvider)
		{
			if(Item["CT_ID"].GetValue()  != null)
			{
				return Item["CT_ID"].GetValue();
			}
			else
			{
				return "";
			}
		}
		else if (Provider == CBCorrentistaProvider)
		{
			if(Item["COR_ID"].GetValue()  != null)
			{
				return Item["COR_ID"].GetValue();
			}
			else
			{
				return "";
			}
		}
		else if (Provider == ComboBox1Provider)
		{
			// Members are keyed by RolMembro, the same column GetItemText puts before the hyphen.
			if(Item["RolMembro"].GetValue()  != null)
			{
				return Item["RolMembro"].GetValue();
			}
			else
			{
				return "";
			}
		}
		// null here means the provider is none of the six combo providers.
		return null;
	}
	
	/**
	* Método que efetua a carga das tabelas auxiliares, tabelas utilizadas para validação do formulário e obtenção dos valores associados a chave estrangeira.
	*/
	public override void FillAuxiliarTables()
	{
		{
			// Each block copies the page's parameter values into the provider and then positions
			// it on its first row.
			MainProvider.SetParametersValues(AUX_TB_CATEGORIAProvider);
			AUX_TB_CATEGORIAProvider.SelectItem(1, FormPositioningEnum.First, true);
		}
		{
			MainProvider.SetParametersValues(AUX_VV_MESABERTOProvider);
			// These two providers share the main provider's Dao before selecting, so they run
			// through the same data access object as the page. The category provider keeps its own
			// Dao.
			AUX_VV_MESABERTOProvider.Dao = MainProvider.DataProvider.Dao;
			AUX_VV_MESABERTOProvider.SelectItem(1, FormPositioningEnum.First, false);
		}
		{
			MainProvider.SetParametersValues(AUX_igrejaProvider);
			AUX_igrejaProvider.Dao = MainProvider.DataProvider.Dao;
			AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false);
		}
	}

/**
	* Método que recupera o número máximo de processos de lançamento.
	*/
    public override int GetMaxProcessLanc()
    {
        // Returns a fixed count rather than deriving it from the processes built in CreateProcess.
        return 4;
    }

    /**
    * Método que obtém o código do identity da entidade e atribui ao campo chave para ser utilizado em outros processamentos.
    */
    public override void GetTableIdentity()
    {
        // Reads the identity just generated for LANC_ID in the page's table and repositions the
        // main provider on that record by primary key. Later steps can then see the new key, such
        // as the upload helpers, which put LANC_ID into file names, and ProviderFilterExpression.
        MainProvider.DataProvider.FindRecord("PK_TB_LANCAMENTO", false, new string[] { MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "LANC_ID") });
    }

    /**
    * Método que executa os processos que antecedem a inclusão/alteração de um registro.
    */
    public override string CreateProcessBeforeInsert(string FieldName)
    {
    	// Returns a SQL literal that overrides the value saved for FieldName, or "" when this page
    	// supplies none. Branches are tested in order. A field is matched only when its page-state
    	// condition also holds; for example, CriadoPor is set on Insert and ignored on Edit.
    	if (FieldName == "LANC_DATA_HORA_INCLUSAO" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Insert)
		{
			// The inclusion timestamp is written only on Insert and uses the environment's current
			// date and time, formatted with the select command's date format.
			return MainProvider.DataProvider.Dao.ToSql ((new DateField (MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime)).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.Date);
		}
		else if (FieldName == "CAT_NOME")
		{
			// Copied from the auxiliary category row on both Insert and Edit. FillAuxiliarTables
			// must have positioned AUX_TB_CATEGORIAProvider first, or a stale or empty row is
			// used. FixValue converts the raw value to string.
			return MainProvider.DataProvider.Dao.ToSql((new TextField ("", Utility.FixValue<string>(AUX_TB_CATEGORIAProvider.Item["CAT_NOME"].GetValue()))).GetFormattedValue(""), FieldType.String);
		}
		else if (FieldName == "mesReferencia" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Insert)
		{
			// On Insert the reference month and year come from
			// EnvironmentVariable.galvorix.TB_MES_REFERENCIA. On Edit they come from the
			// CBMesField and TxtAnoField form values further down.
			return MainProvider.DataProvider.Dao.ToSql((new LongField ("", Utility.FixValue<double>(EnvironmentVariable.galvorix.TB_MES_REFERENCIA.mesReferencia))).GetFormattedValue(""), FieldType.Long);
		}
		else if (FieldName == "anoReferencia" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Insert)
		{
			return MainProvider.DataProvider.Dao.ToSql((new LongField ("", Utility.FixValue<double>(EnvironmentVariable.galvorix.TB_MES_REFERENCIA.anoReferencia))).GetFormattedValue(""), FieldType.Long);
		}
		else if (FieldName == "LANC_PAGO")
		{
			// LANC_PAGO is forced to the logical value "1" in every state, rendered in the select
			// command's boolean format.
			return MainProvider.DataProvider.Dao.ToSql (new BooleanField(MainProvider.DataProvider.SelectCommand.BoolFormat, (string)"1").GetFormattedValue(MainProvider.DataProvider.SelectCommand.BoolFormat), FieldType.Logic);
		}
		else if (FieldName == "CriadoPor" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Insert)
		{
			// The creator is stamped only on Insert and the updater only on Edit, both from
			// EnvironmentVariable.LoggedNameUser.
			return MainProvider.DataProvider.Dao.ToSql((new TextField ("", EnvironmentVariable.LoggedNameUser)).GetFormattedValue(""), FieldType.String);
		}
		else if (FieldName == "AtualizadoPor" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Edit)
		{
			return MainProvider.DataProvider.Dao.ToSql((new TextField ("", EnvironmentVariable.LoggedNameUser)).GetFormattedValue(""), FieldType.String);
		}
		else if (FieldName == "AtualizadoEm" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Edit)
		{
			return MainProvider.DataProvider.Dao.ToSql ((new DateField (MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime)).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.Date);
		}
		else if (FieldName == "mesReferencia" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Edit)
		{
			// The reference month on Edit is the month combo's value, one of the "1" to "12"
			// strings from CBMesItems, written as a long.
			return MainProvider.DataProvider.Dao.ToSql((new LongField ("", AliasVariables["CBMesField"])).GetFormattedValue(""), FieldType.Long);
		}
		else if (FieldName == "anoReferencia" && ((GeneralDataPage)MainProvider).PageState == FormStateEnum.Edit)
		{
			return MainProvider.DataProvider.Dao.ToSql((new LongField ("", AliasVariables["TxtAnoField"])).GetFormattedValue(""), FieldType.Long);
		}
		else if (FieldName == "DataRecebido")
		{
			// DataRecebido mirrors the form's LANC_DATA value. The cast assumes that value is
			// already a DateTime.
			return MainProvider.DataProvider.Dao.ToSql ((new DateField (MainProvider.DataProvider.SelectCommand.DateFormat, (DateTime)AliasVariables["LANC_DATAField"])).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.Date);
		}
		else if (FieldName == "plano_conta")
		{
			// plano_conta is copied from the same auxiliary category row as CAT_NOME.
			return MainProvider.DataProvider.Dao.ToSql((new TextField ("", Utility.FixValue<string>(AUX_TB_CATEGORIAProvider.Item["plano_conta"].GetValue()))).GetFormattedValue(""), FieldType.String);
		}
		else
		{
			// "" tells the caller this field keeps its normal value.
			return "";
		}
	}
	
	/**
	* Método que executa os processos da rotina de anexar de um registro.
	*/
	public override void CreateProcess(int Pos)
	{
		// Pos is forwarded with AllProcess true. The attachment processes are only built when Pos
		// is 0, so other positions leave Process empty.
		CreateProcess("", true, Pos);
	}

    /**
	* Método que executa os processos da rotina de anexar de um registro.
	*/
	public void ExecuteSingleProcess(string ProcessName)
	{
		// AllProcess false with Pos -1 means only the process whose name equals ProcessName, such
		// as "anexo2_processo", can be built.
		CreateProcess(ProcessName, false);
		
		// Process is a new dictionary after CreateProcess, so it holds only what this call
		// created. Nothing runs when the attachment was not pending.
		List<Process> PR = new List<Process>(this.Process.Values);
		
		// The queued updates are executed through the main provider's Dao.
		if (PR.Count > 0) DataProcessEntry.ExecuteProcess(PR, MainProvider.DataProvider.Dao);
	}

	/**
	* Método que executa os processos da rotina de anexar de um registro.
	*/
	public void CreateProcess(string ProcessName, bool AllProcess)
	{
		CreateProcess(ProcessName, AllProcess, -1);
	}
	
	/**
	* Método que executa os processos da rotina de anexar de um registro.
	*/
	public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
	{
		// Rebuilds Process from scratch. Each of the three blocks below has the same shape, for
		// nota_recibo, anexo2 and anexo3 in turn.
		string FilterExpression = "";
		object Value = "";
		object TempValue = "";
		Process = new Dictionary<string, Process>();
		Process.Clear();

		// Runs only when the main provider reports a PageNumber above zero, and either this
		// process is named or all processes are requested at Pos 0.
		if (MainProvider.DataProvider.PageNumber > 0 && ((ProcessName == "anexo1_processo") || (AllProcess && Pos == 0)))
		{
			// A value starting with "~/" is an app-relative path, taken as an attachment not yet
			// uploaded. Any other value is left alone and no process is added. The string cast
			// requires the field to hold a string.
			if (((string)MainProvider.DataProvider.Item["nota_recibo"].GetValue()).StartsWith("~/"))
			{
				// The upload result replaces the field value, and that new value becomes the SQL
				// literal for the update.
				TempValue = UploadFile();

				MainProvider.DataProvider.Item["nota_recibo"].SetValue(TempValue);

				Value = MainProvider.DataProvider.Dao.ToSql(MainProvider.DataProvider.Item["nota_recibo"].GetFormattedValue(), FieldType.String);

				// The filter is taken after the upload, from the main provider's current record,
				// so the update targets that record.
				FilterExpression = MainProvider.DataProvider.ProviderFilterExpression();

			  		// Describes a single-column update of TB_LANCAMENTO, with both names quoted by
			  		// PoeColAspas, using the filter built above.
			  		Process NewProcess = new Process(MainProvider.DataProvider.Dao.PoeColAspas("TB_LANCAMENTO"), MainProvider.DataProvider.Dao.PoeColAspas("nota_recibo"), Value, FilterExpression, 0, false);

		
		// Fixed dictionary keys; Add would throw on a duplicate key, which cannot happen here
		// because Process was recreated at the start.
		this.Process.Add("anexo1_processo583995", NewProcess);
			}
		}

		if (MainProvider.DataProvider.PageNumber > 0 && ((ProcessName == "anexo2_processo") || (AllProcess && Pos == 0)))
		{
			// Second attachment: same steps, uploaded by UploadFile1.
			if (((string)MainProvider.DataProvider.Item["anexo2"].GetValue()).StartsWith("~/"))
			{
				TempValue = UploadFile1();

				MainProvider.DataProvider.Item["anexo2"].SetValue(TempValue);

				Value = MainProvider.DataProvider.Dao.ToSql(MainProvider.DataProvider.Item["anexo2"].GetFormattedValue(), FieldType.String);

				FilterExpression = MainProvider.DataProvider.ProviderFilterExpression();

			  		Process NewProcess = new Process(MainProvider.DataProvider.Dao.PoeColAspas("TB_LANCAMENTO"), MainProvider.DataProvider.Dao.PoeColAspas("anexo2"), Value, FilterExpression, 0, false);

		
		this.Process.Add("anexo2_processo644541", NewProcess);
			}
		}

		if (MainProvider.DataProvider.PageNumber > 0 && ((ProcessName == "anexo3_processo") || (AllProcess && Pos == 0)))
		{
			// Third attachment: same steps, uploaded by UploadFile2.
			if (((string)MainProvider.DataProvider.Item["anexo3"].GetValue()).StartsWith("~/"))
			{
				TempValue = UploadFile2();

				MainProvider.DataProvider.Item["anexo3"].SetValue(TempValue);

				Value = MainProvider.DataProvider.Dao.ToSql(MainProvider.DataProvider.Item["anexo3"].GetFormattedValue(), FieldType.String);

				FilterExpression = MainProvider.DataProvider.ProviderFilterExpression();

			  		Process NewProcess = new Process(MainProvider.DataProvider.Dao.PoeColAspas("TB_LANCAMENTO"), MainProvider.DataProvider.Dao.PoeColAspas("anexo3"), Value, FilterExpression, 0, false);

		
		this.Process.Add("anexo3_processo644542", NewProcess);
			}
		}
	}

	/**
	* Método que executa os processos reversos da rotina de anexar de um registro quando o registro for deletado.
	*/
	public override void CreateReverseProcess(int Pos, string SituationProcess)
	{
		// Resets ReverseProcess to an empty dictionary; no reverse process is added, so deleting a
		// record queues nothing here.
		string FilterExpression = "";
		object Value = "";
		object TempValue = "";
		ReverseProcess = new Dictionary<string, Process>();
		ReverseProcess.Clear();
		Dictionary<string, Boolean> ControlProcess = new Dictionary<string, Boolean>();
	}

    /**
    * Método que executa os processos de lançamentos em outras tabelas ao efetivar a operação na tabela principal da página.
    */
    public override void CreateEntries(EntryCommand EntryCommand)
    {
		// Entries is reset, and no branch adds an entry for any command.
		Entries = new Dictionary<string, Entry>();
		Entries.Clear();
		
		if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
		{
		}
		else if (EntryCommand == EntryCommand.Delete)
		{
		}
	}


	/**
	* Método que cria os itens do lançamento em outras tabelas.
	*/
	public override void CreateEntriesItems(Entry Entry, int vgNparc)
	{
	    // The entry's items are cleared; the only case matches an empty title and adds nothing.
	    Entry.EntryItems.Clear();
		object plano = "";
		switch (Entry.Title)
		{
			case "":
				break;
		}
	}

	/**
	* Método que recupera um campo específico do provedor de dados correspondente a um item específico do combo. Este método é
	* utilizado para popular/filtrar os demais combos baseado na chave estrangeira do provedor de dados atual.
	*/
	public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
	{
		// Finds the single lookup record whose key equals Value and returns the provider's current
		// item. A null or empty Value, an unmatched provider, or any exception yields null.
		try {
			DataAccessObject Dao = Provider.Dao;
			if (Provider == CBCentroCustoProvider && Value != "" && Value != null)
			{
				try
				{
					// Centro de custo lookups see only rows whose Status is the logical value "1".
					// If building the filter throws, the provider keeps whatever filter it already
					// had.
					Provider.FiltroAtual = Provider.Dao.PoeColAspas("Status") + " = " + Provider.Dao.ToSql("1", FieldType.Logic, true);
				}
				catch
				{
				}				
				Provider.FindRecord(new Dictionary<string, object>{ {"CC_ID", Value}});
				return Provider.Item;
			}
			if (Provider == GC_IDProvider && Value != "" && Value != null)
			{
				Provider.FindRecord(new Dictionary<string, object>{ {"GC_ID", Value}});
				return Provider.Item;
			}
			if (Provider == CBCategoriaProvider && Value != "" && Value != null)
			{
				try
				{
					// The category is looked up within the group chosen in the GC_IDField form
					// value, so a CAT_ID from another group is not found. If that value is
					// missing, the exception is swallowed and the lookup runs without this filter.
					Provider.FiltroAtual = Provider.Dao.PoeColAspas("GC_ID") + " = " + Provider.Dao.ToSql(AliasVariables["GC_IDField"].ToString(), FieldType.Numeric, true);
				}
				catch
				{
				}				
				Provider.FindRecord(new Dictionary<string, object>{ {"CAT_ID", Value}});
				return Provider.Item;
			}
			if (Provider == CBContaProvider && Value != "" && Value != null)
			{
				try
				{
					// Conta lookups use the same Status filter as centro de custo.
					Provider.FiltroAtual = Provider.Dao.PoeColAspas("Status") + " = " + Provider.Dao.ToSql("1", FieldType.Logic, true);
				}
				catch
				{
				}				
				Provider.FindRecord(new Dictionary<string, object>{ {"CT_ID", Value}});
				return Provider.Item;
			}
			// Correntista and member lookups search by key alone, with no extra filter.
			if (Provider == CBCorrentistaProvider && Value != "" && Value != null)
			{
				Provider.FindRecord(new Dictionary<string, object>{ {"COR_ID", Value}});
				return Provider.Item;
			}
			if (Provider == ComboBox1Provider && Value != "" && Value != null)
			{
				Provider.FindRecord(new Dictionary<string, object>{ {"RolMembro", Value}});
				return Provider.Item;
			}
		} catch { }
		return null;
	}
	
	/**
	* Método que efetua o preenchimento do combo do provedor de dados
	*/
	public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
	{
		// Passes null ClientFields. The category combo then cannot read GC_ID, so that branch's
		// exception is swallowed and it lists categories without a group filter.
		return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
	}

	/**
	* Método que efetua o preenchimento do combo do provedor de dados
	*/
	public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
	{
		// Loads up to 100 rows into the combo for the matched provider and reports whether any
		// were found. The incoming NumberOfItems is replaced through the out argument, and any
		// exception returns false.
		try
		{
			DataAccessObject Dao = Provider.Dao;
			if (Provider == CBCentroCustoProvider)
			{
				// Resetting first stops filters and ordering from an earlier call from carrying
				// over, because the provider instances live for the life of this object.
				Provider.ResetParameters();
				if (AllowFilter)
				{
					// Typed text is trimmed only at the end and searched across the fields named
					// in FilterFields.
					Provider.FiltroAtual = TextFilter.TrimEnd();
					Provider.FilterFields = "CC_NOME";
				}
				try
				{
					// StartFilter restricts rows to active ones (Status "1") independently of the
					// typed text, and the list is ordered by name.
					Provider.StartFilter = Provider.Dao.PoeColAspas("Status") + " = " + Provider.Dao.ToSql("1", FieldType.Logic, true);
					Provider.OrderBy = Provider.Dao.PoeColAspas("CC_NOME");
				}
				catch
				{
				}				
				// Fetches rows 0 to 99 and fills the combo with the ID as value and the listed
				// fields as text.
				var Data = Provider.SelectItems(0, 100, out NumberOfItems);
				var Result = Utility.FillComboBoxItems(ComboBox, 100, Data, "CC_ID", " CC_NOME", false);
				return NumberOfItems > 0;
			}
			if (Provider == GC_IDProvider)
			{
				Provider.ResetParameters();
				if (AllowFilter)
				{
					Provider.FiltroAtual = TextFilter.TrimEnd();
					// Groups are searched by code or name and are neither status-filtered nor
					// explicitly ordered.
					Provider.FilterFields = "GC_ID,GC_NOME";
				}
				var Data = Provider.SelectItems(0, 100, out NumberOfItems);
				var Result = Utility.FillComboBoxItems(ComboBox, 100, Data, "GC_ID", " GC_ID#-GC_NOME", false);
				return NumberOfItems > 0;
			}
			if (Provider == CBCategoriaProvider)
			{
				Provider.ResetParameters();
				if (AllowFilter)
				{
					Provider.FiltroAtual = TextFilter.TrimEnd();
					Provider.FilterFields = "CAT_ID,CAT_NOME";
				}
				try
				{
					// Limits categories to the group sent in ClientFields["GC_ID"]. If that entry
					// or ClientFields itself is missing, the exception is swallowed and all
					// categories are listed.
					Provider.StartFilter = Provider.Dao.PoeColAspas("GC_ID") + " = " + Provider.Dao.ToSql(ClientFields["GC_ID"].ToString(), FieldType.Numeric, true);
				}
				catch
				{
				}				
				var Data = Provider.SelectItems(0, 100, out NumberOfItems);
				var Result = Utility.FillComboBoxItems(ComboBox, 100, Data, "CAT_ID", " CAT_ID#-CAT_NOME", false);
				return NumberOfItems > 0;
			}
			if (Provider == CBContaProvider)
			{
				Provider.ResetParameters();
				if (AllowFilter)
				{
					Provider.FiltroAtual = TextFilter.TrimEnd();
					Provider.FilterFields = "CT_NOME";
				}
				try
				{
					// Accounts use the same active-status filter and name ordering as centro de
					// custo.
					Provider.StartFilter = Provider.Dao.PoeColAspas("Status") + " = " + Provider.Dao.ToSql("1", FieldType.Logic, true);
					Provider.OrderBy = Provider.Dao.PoeColAspas("CT_NOME");
				}
				catch
				{
				}				
				var Data = Provider.SelectItems(0, 100, out NumberOfItems);
				var Result = Utility.FillComboBoxItems(ComboBox, 100, Data, "CT_ID", " CT_NOME", false);
				return NumberOfItems > 0;
			}
			if (Provider == CBCorrentistaProvider)
			{
				Provider.ResetParameters();
				if (AllowFilter)
				{
					Provider.FiltroAtual = TextFilter.TrimEnd();
					Provider.FilterFields = "COR_NOME";
				}
				try
				{
					// Correntistas are ordered by name and not status-filtered.
					Provider.OrderBy = Provider.Dao.PoeColAspas("COR_NOME");
				}
				catch
				{
				}				
				var Data = Provider.SelectItems(0, 100, out NumberOfItems);
				var Result = Utility.FillComboBoxItems(ComboBox, 100, Data, "COR_ID", " COR_NOME", false);
				return NumberOfItems > 0;
			}
			if (Provider == ComboBox1Provider)
			{
				Provider.ResetParameters();
				if (AllowFilter)
				{
					Provider.FiltroAtual = TextFilter.TrimEnd();
					Provider.FilterFields = "RolMembro,Nome";
				}
				try
				{
					// Members are searched by RolMembro or Nome and ordered by RolMembro.
					Provider.OrderBy = Provider.Dao.PoeColAspas("RolMembro");
				}
				catch
				{
				}				
				var Data = Provider.SelectItems(0, 100, out NumberOfItems);
				var Result = Utility.FillComboBoxItems(ComboBox, 100, Data, "RolMembro", " RolMembro#-Nome", false);
				return NumberOfItems > 0;
			}
		} catch { }
		return false;
	}

	/**
	* Método que efetua o preenchimento do combo do provedor de dados
	*/
	public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
	{
		// Fills a combo from one of the fixed item lists, capped at 15 entries. With filtering on
		// and non-empty text, it keeps items whose text contains the filter, ignoring case; for
		// example "AB" matches "xaby".
		if (AllowFilter && !String.IsNullOrEmpty(TextFilter))
		{
			return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
		}
		else
		{
			return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
		}
	}

	/**
	* Método que efetua a validação de campos especiais durante a operação de inclusão / alteração do formulário.
	*/
	public override bool Validate(GeneralDataProviderItem ProviderItem)
	{
		// Each required form value is checked on its own, and a check that throws counts as empty.
		// All errors are gathered before returning, so one failure does not hide the next. With an
		// empty type and an empty value, both errors are added and the result is false.
		bool Test = false;
		try
		{
			// The error keys name the form control, and for most checks an associated label after
			// "=". Keep them in step with the page's controls.
			Test = ServerValidation.CheckNotEmpty(AliasVariables["LANC_TIPOField"]);
		}
		catch (Exception)
		{
			Test = false;
		}
		if (!Test)
		{
			ProviderItem.Errors.Add("ServerValidationError:CBTipo=Label22", "O valor não pode ser vazio");
		}
		try
		{
			Test = ServerValidation.CheckNotEmpty(AliasVariables["LANC_DATAField"]);
		}
		catch (Exception)
		{
			Test = false;
		}
		if (!Test)
		{
			ProviderItem.Errors.Add("ServerValidationError:DPData=Label21", "LANC_DATA não pode ser vazio!");
		}
		try
		{
			Test = ServerValidation.CheckNotEmpty(AliasVariables["CC_IDField"]);
		}
		catch (Exception)
		{
			Test = false;
		}
		if (!Test)
		{
			ProviderItem.Errors.Add("ServerValidationError:CBCentroCusto=Label8", "CC_ID não pode ser vazio!");
		}
		try
		{
			Test = ServerValidation.CheckNotEmpty(AliasVariables["GC_IDField"]);
		}
		catch (Exception)
		{
			Test = false;
		}
		if (!Test)
		{
			// Unlike the other keys, the GC_ID key names the control only, with no label.
			ProviderItem.Errors.Add("ServerValidationError:GC_ID", "GC_ID não pode ser vazio!");
		}
		try
		{
			Test = ServerValidation.CheckNotEmpty(AliasVariables["CAT_IDField"]);
		}
		catch (Exception)
		{
			Test = false;
		}
		if (!Test)
		{
			ProviderItem.Errors.Add("ServerValidationError:CBCategoria=Label36,Label10", "CAT_ID não pode ser vazio!");
		}
		try
		{
			Test = ServerValidation.CheckNotEmpty(AliasVariables["CT_IDField"]);
		}
		catch (Exception)
		{
			Test = false;
		}
		if (!Test)
		{
			ProviderItem.Errors.Add("ServerValidationError:CBConta=Label12", "CT_ID não pode ser vazio!");
		}
		try
		{
			Test = ServerValidation.CheckNotEmpty(AliasVariables["LANC_VALORField"]);
		}
		catch (Exception)
		{
			Test = false;
		}
		if (!Test)
		{
			ProviderItem.Errors.Add("ServerValidationError:txtValor=Label23", "O valor não pode ser vazio");
		}
		// True only when ProviderItem.Errors is empty, including any errors added before this
		// call.
		return ProviderItem.Errors.Count == 0;
	}

	/// <summary>
	/// Uploads the nota_recibo file and returns the name S3Helper.UploadFile gives back.
	/// CreateProcess writes that name into the field. The target name is LANC_ID, codIgreja, "nota"
	/// and the source file's extension joined with no separator; LANC_ID 42, codIgreja 7 and
	/// "~/tmp/a.pdf" give "427nota.pdf".
	/// </summary>
	private string UploadFile()
	{
		string PathFile = MainProvider.DataProvider.Item["nota_recibo"].GetFormattedValue();

		// The extension comes from the server-mapped path, so this needs a current HttpContext.
		// LANC_ID must already be set, as after GetTableIdentity.
		string NewFile = MainProvider.DataProvider.Item["LANC_ID"].GetFormattedValue() + MainProvider.DataProvider.Item["codIgreja"].GetFormattedValue() + "nota" + new FileInfo(HttpContext.Current.Server.MapPath(PathFile)).Extension;

		return S3Helper.UploadFile("nota_recibo35219", PathFile, NewFile, "financeiro");
	}

	/// <summary>
	/// Same as UploadFile, for anexo2, with "recibo" as the middle part of the name.
	/// </summary>
	private string UploadFile1()
	{
		string PathFile = MainProvider.DataProvider.Item["anexo2"].GetFormattedValue();

		string NewFile = MainProvider.DataProvider.Item["LANC_ID"].GetFormattedValue() + MainProvider.DataProvider.Item["codIgreja"].GetFormattedValue() + "recibo" + new FileInfo(HttpContext.Current.Server.MapPath(PathFile)).Extension;

		return S3Helper.UploadFile("anexo235219", PathFile, NewFile, "financeiro");
	}

	/// <summary>
	/// Same as UploadFile, for anexo3, with "outros" as the middle part of the name.
	/// </summary>
	private string UploadFile2()
	{
		string PathFile = MainProvider.DataProvider.Item["anexo3"].GetFormattedValue();

		string NewFile = MainProvider.DataProvider.Item["LANC_ID"].GetFormattedValue() + MainProvider.DataProvider.Item["codIgreja"].GetFormattedValue() + "outros" + new FileInfo(HttpContext.Current.Server.MapPath(PathFile)).Extension;

		return S3Helper.UploadFile("anexo335219", PathFile, NewFile, "financeiro");
	}
}
}
