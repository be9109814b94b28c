/*
 * Sets up the members page provider: one main data provider for the membros table, plus auxiliary
 * and combo providers that share the same MainProvider. The main provider's PageProvider points
 * back to this object, so the main provider is linked to this class's overrides. The AUX_
 * providers each hold one lookup record. FillAuxiliarTables loads them, and
 * CreateProcessBeforeInsert reads them when columns are filled in. The ComboBox providers feed the
 * database-backed combo boxes. Every override that serves a combo tells them apart by reference.
 * The ComboBoxNItems properties build fixed option lists whose labels come from the page's local
 * resources.
 */
namespace PROJETO.DataProviders
{
	using System;
	using System.Web;

	public partial class PrvMembrosPageProvider : GeneralProvider
	{
		/// <summary>
		/// Loaded by FillAuxiliarTables, but no method here reads its record.
		/// </summary>
		public galvorix_VV_DISTRITODataProvider AUX_VV_DISTRITOProvider;
		/// <summary>
		/// Supplies the Funcao value that CreateProcessBeforeInsert writes.
		/// </summary>
		public galvorix_funcaoDataProvider AUX_funcaoProvider;
		public galvorix_NucleosDataProvider AUX_NucleosProvider;
		/// <summary>
		/// Supplies the "codigo" value that CreateProcessBeforeInsert writes into the Igreja
		/// column.
		/// </summary>
		public galvorix_igrejaDataProvider AUX_igrejaProvider;
		/// <summary>
		/// Reads the same funcao table as AUX_funcaoProvider but is a separate instance. Filtering
		/// or paging this combo therefore doesn't move the auxiliary record used on save.
		/// </summary>
		public galvorix_funcaoDataProvider ComboBox8Provider;
		public galvorix_NucleosDataProvider ComboBox10Provider;
		public galvorix_TB_CENTRO_CUSTODataProvider ComboBox1Provider;
		/// <summary>
		/// MainProvider is assigned first because every provider created below receives it in its
		/// constructor.
		/// </summary>
		public PrvMembrosPageProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
			// The main provider takes its table and database names from MainProvider. Its key
			// PK_membros is the one GetTableIdentity searches by.
			MainProvider.DataProvider = new galvorix_membrosDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_membros", "PrvMembros");
			MainProvider.DataProvider.PageProvider = this;
			// The auxiliary providers use fixed table and database names. The names given last,
			// such as "AUX_VV_DISTRITO", are the ones GetDataProviderItem compares against
			// Provider.Name.
			AUX_VV_DISTRITOProvider = new galvorix_VV_DISTRITODataProvider(MainProvider, "VV_DISTRITO", "galvorix", "", "AUX_VV_DISTRITO");
			AUX_funcaoProvider = new galvorix_funcaoDataProvider(MainProvider, "funcao", "galvorix", "PK_funcao", "AUX_funcao");
			AUX_NucleosProvider = new galvorix_NucleosDataProvider(MainProvider, "Nucleos", "galvorix", "PK_Nucleos", "AUX_Nucleos");
			AUX_igrejaProvider = new galvorix_igrejaDataProvider(MainProvider, "igreja", "galvorix", "", "AUX_igreja");
			// Each combo provider is pointed back to this object and subscribes the shared
			// GeneralDataProvider.GeneralCreatingParameters handler to its CreatingParameters
			// event.
			ComboBox8Provider = new galvorix_funcaoDataProvider(MainProvider, "funcao", "galvorix", "", "PrvMembros_ComboBox8ProviderAlias");
			ComboBox8Provider.PageProvider = this;
			ComboBox8Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
			ComboBox10Provider = new galvorix_NucleosDataProvider(MainProvider, "Nucleos", "galvorix", "", "PrvMembros_ComboBox10ProviderAlias");
			ComboBox10Provider.PageProvider = this;
			ComboBox10Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
			ComboBox1Provider = new galvorix_TB_CENTRO_CUSTODataProvider(MainProvider, "TB_CENTRO_CUSTO", "galvorix", "", "PrvMembros_ComboBox1ProviderAlias");
			ComboBox1Provider.PageProvider = this;
			ComboBox1Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
		}
		/// <summary>
		/// Builds a new list on every read. Labels are looked up in the local resources of the
		/// page's AppRelativeVirtualPath, while the stored values are the fixed strings.
		/// MainProvider must be a System.Web.UI.Page, otherwise the cast throws.
		/// </summary>
		public System.Collections.Generic.List<RadComboBoxDataItem> ComboBox3Items { 
			get { 
				return new System.Collections.Generic.List<RadComboBoxDataItem>
			{
				new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem1").ToString(), "MASCULINO"),
				new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem2").ToString(), "FEMININO"),
			}; 
			}
		}
		/// <summary>
		/// Six options. Their resource keys aren't consecutive: the last option uses
		/// GComboBoxItem18.
		/// </summary>
		public System.Collections.Generic.List<RadComboBoxDataItem> ComboBox4Items { 
			get { 
				return new System.Collections.Generic.List<RadComboBoxDataItem>
			{
				new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem3").ToString(), "SOLTEIRO (A)"),
				new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem4").ToString(), "CASADO (A)"),
				new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem5").ToString(), "VIÚVO (A)"),
				new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem6").ToString(), "DIVORCIADO (A)"),
				new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem7").ToString(), "OUTROS"),
				new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem18").ToString(), "AMASIADO (A)"),
			}; 
			}
		}
		/// <summary>
		/// Three status options, labelled by resource keys GComboBoxItem8 to GComboBoxItem10.
		/// </summary>
		public System.Collections.Generic.List<RadComboBoxDataItem> ComboBox7Items { 
			get { 
				return new System.Collections.Generic.List<RadComboBoxDataItem>
			{
				new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem8").ToString(), "NOVO"),
				new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem9").ToString(), "ATIVO"),
				new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem10").ToString(), "INATIVO"),
			}; 
			}
		}
		/// <summary>
		/// Seven options, labelled by resource keys GComboBoxItem11 to GComboBoxItem17. The stored
		/// values are lower-case words.
		/// </summary>
		public System.Collections.Generic.List<RadComboBoxDataItem> ComboBox9Items { 
			get { 
				return new System.Collections.Generic.List<RadComboBoxDataItem>
			{
				new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem11").ToString(), "membro"),
				new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem12").ToString(), "conjugeministro"),
				new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem13").ToString(), "estagiario"),
				new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem14").ToString(), "ministroauxiliar"),
				new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem15").ToString(), "ministrocooperador"),
				new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem16").ToString(), "ministrolicenciado"),
				new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem17").ToString(), "ministroordenado"),
			}; 
			}
		}
		/// <summary>
		/// Creates an empty item of the right type for a provider. The main provider gets a membros
		/// item. Auxiliary providers are matched by Name. Combo providers are matched by reference
		/// and get an item limited to their text and key columns, the only two that GetItemText and
		/// GetItemValue read. Any other provider gets its existing Item back.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			if (Provider == MainProvider.DataProvider) {
				return new galvorix_membrosItem(MainProvider.DatabaseName);
			}
			else {
				if (Provider.Name == "AUX_VV_DISTRITO") {
					return new galvorix_VV_DISTRITOItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
				}
				else if (Provider.Name == "AUX_funcao") {
					return new galvorix_funcaoItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
				}
				else if (Provider.Name == "AUX_Nucleos") {
					return new galvorix_NucleosItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
				}
				else if (Provider.Name == "AUX_igreja") {
					return new galvorix_igrejaItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
				}
				else if (Provider == ComboBox8Provider) {
					return new galvorix_funcaoItem(Provider.DataBaseName, new string[] { "Funcao", "id" });
				}
				else if (Provider == ComboBox10Provider) {
					return new galvorix_NucleosItem(Provider.DataBaseName, new string[] { "nomeNucleo", "idNucleo" });
				}
				else if (Provider == ComboBox1Provider) {
					return new galvorix_TB_CENTRO_CUSTOItem(Provider.DataBaseName, new string[] { "CC_NOME", "CC_ID" });
				}
				else return Provider.Item;
			}
		}
		/// <summary>
		/// Returns the display column of a combo item. A null value or a provider that isn't one of
		/// the combos gives "".
		/// </summary>
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if (Provider == ComboBox8Provider) {
				if (Item["Funcao"].GetValue() != null) {
					return Convert.ToString(Item["Funcao"].GetValue());
				}
			}
			else if (Provider == ComboBox10Provider) {
				if (Item["nomeNucleo"].GetValue() != null) {
					return Convert.ToString(Item["nomeNucleo"].GetValue());
				}
			}
			else if (Provider == ComboBox1Provider) {
				if (Item["CC_NOME"].GetValue() != null) {
					return Convert.ToString(Item["CC_NOME"].GetValue());
				}
			}
			return "";
		}
		/// <summary>
		/// Returns the key column of a combo item. A null key gives "", while a provider that isn't
		/// one of the combos gives null, so callers can tell the two cases apart.
		/// </summary>
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if (Provider == ComboBox8Provider) {
				if (Item["id"].GetValue() != null) {
					return Item["id"].GetValue();
				}
				else return "";
			}
			else if (Provider == ComboBox10Provider) {
				if (Item["idNucleo"].GetValue() != null) {
					return Item["idNucleo"].GetValue();
				}
				else return "";
			}
			else if (Provider == ComboBox1Provider) {
				if (Item["CC_ID"].GetValue() != null) {
					return Item["CC_ID"].GetValue();
				}
				else return "";
			}
			else return null;
		}
		/// <summary>
		/// Each auxiliary provider takes its parameter values from the main provider and uses the
		/// main provider's DAO, then selects its first record. This must run before
		/// CreateProcessBeforeInsert reads Funcao, nomeNucleo and codigo from these providers.
		/// </summary>
		public override void FillAuxiliarTables()
		{
			MainProvider.SetParametersValues(AUX_VV_DISTRITOProvider);
			AUX_VV_DISTRITOProvider.Dao = MainProvider.DataProvider.Dao;
		    AUX_VV_DISTRITOProvider.SelectItem(1, FormPositioningEnum.First, false);
		    MainProvider.SetParametersValues(AUX_funcaoProvider);
			AUX_funcaoProvider.Dao = MainProvider.DataProvider.Dao;
			AUX_funcaoProvider.SelectItem(1, FormPositioningEnum.First, true);
			MainProvider.SetParametersValues(AUX_NucleosProvider);
			AUX_NucleosProvider.Dao = MainProvider.DataProvider.Dao;
			AUX_NucleosProvider.SelectItem(1, FormPositioningEnum.First, true);
			MainProvider.SetParametersValues(AUX_igrejaProvider);
			AUX_igrejaProvider.Dao = MainProvider.DataProvider.Dao;
		    AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false);
		}
	}
}
