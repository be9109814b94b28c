using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using COMPONENTS.Data;
using System.Data;
using System.Globalization;

namespace PROJETO.DataProviders
{
	#region ListaTransf_Grid1GridDataProvider

/// <summary>
/// Summary description for ListaTransf_Grid1GridDataProvider
/// </summary>
	public class ListaTransf_Grid1GridDataProvider : GeneralGridProvider
	{
		/// <summary>
		/// These fields hold the values of the row last passed to InitializeAlias. Each one is also
		/// stored in AliasVariables under its own field name, for example "TF_IDField".
		/// </summary>
		public string TF_DESCRICAOField;

		public DateTime TF_DATAField;

		public string FANCONTAORIGEMField;

		public string FANCONTADESTINOField;

		public double TF_VALORField;

		public long TF_IDField;

		public long TF_CT_ORIGEMField;

		public long TF_CT_DESTINOField;

		public long CAT_IDField;

		public DateTime TF_DATA_HORA_INCLUSAOField;

		public string CAT_NOMEField;

		public long mesReferenciaField;

		public long anoReferenciaField;

		public long TF_CC_ORIGEMField;

		public long TF_CC_DESTINOField;


		/// <summary>
		/// Always 1 for this grid.
		/// </summary>
		public override int GetMaxProcessLanc()
		{
			return 1;
		}


		#region DataProvider Declaration
		private galvorix_CONS_TRANFERENCIADataProvider _DataProvider;

		public ProvListaTransferenciaPageProvider ParentPageProvider;

		/// <summary>
		/// Define o DataProvider do Provider
		/// </summary>
		public override GeneralDataProvider DataProvider
		{
			get
			{
				return _DataProvider;
			}
			set
			{
				// The "as" cast turns a provider of any other type into null without throwing, so
				// the getter then returns null.
				_DataProvider = value as galvorix_CONS_TRANFERENCIADataProvider;
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Define o nome da tabela principal do Provider
		/// </summary>
		public override string TableName
		{
			get
			{
				return "CONS_TRANFERENCIA";
			}
		}

		/// <summary>
		/// Define o nome do Banco de dados principal do Provider
		/// </summary>
		public override string DatabaseName
		{
			get
			{
				return "galvorix";
			}
		}
		/// <summary>
		/// Define o ID da pagina principal do Provider
		/// </summary>
		public override string FormID
		{
			get
			{
				return "33271";
			}
		}
		#endregion

		# region Old Value Functions
		public override void SetOldParameters(GeneralDataProviderItem Item)
		{
		}
		#endregion

		#region Validate
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}
		#endregion

		#region Contructor
		public ListaTransf_Grid1GridDataProvider(ProvListaTransferenciaPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			// The name "ListaTransf_Grid1" must match the check in GetDataProviderItem, otherwise
			// no item is created for this provider.
			DataProvider = new galvorix_CONS_TRANFERENCIADataProvider(this, TableName, DatabaseName, "","ListaTransf_Grid1");
			// MainProvider is this grid itself, so reads through MainProvider.DataProvider below
			// reach the CONS_TRANFERENCIA provider just created.
			MainProvider = this;
			MainProvider.DataProvider.PageProvider = this;
		}
		#endregion

		#region Public Functions

		/// <summary>
		/// Returns the current Dataprovider Item
		/// </summary>
		public galvorix_CONS_TRANFERENCIAItem GetDataProviderItem()
		{
			return GetDataProviderItem(MainProvider.DataProvider) as galvorix_CONS_TRANFERENCIAItem;
		}

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Only the provider built in the constructor gets a fresh item; any other provider
			// gets null.
			if (Provider.Name == "ListaTransf_Grid1")
			{
				return new galvorix_CONS_TRANFERENCIAItem(DatabaseName);
			}
			else
			{
				return null;
			}
		}

		

		#endregion

		/// <summary>
		/// Refresh the Parent Provider
		/// </summary>
		/// <param name="ParentProvider"> ParentProvider</param>
		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			// The direct cast throws InvalidCastException if the parent is not a
			// ProvListaTransferenciaPageProvider.
			this.ParentPageProvider = (ProvListaTransferenciaPageProvider)ParentProvider;
		}


		// Initialize all tables fields that have a relationship.
		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// The dictionary is created once and then reused, so entries from earlier calls stay
			// in it and are overwritten here.
			if (this.AliasVariables == null)
			{
				this.AliasVariables = new Dictionary<string, object>();

			}

			// Initialize all alias tables variables that have a relationship.
		TF_DESCRICAOField = Convert.ToString(Item["TF_DESCRICAO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

			// When the key already exists the entry is updated in place, so a repeated call does
			// not throw on a duplicate key in Add.
			if (this.AliasVariables.ContainsKey("TF_DESCRICAOField"))
			{
				this.AliasVariables["TF_DESCRICAOField"] = TF_DESCRICAOField;
			}
			else
			{
				this.AliasVariables.Add("TF_DESCRICAOField", TF_DESCRICAOField);
			}
			// Initialize all alias tables variables that have a relationship.
		TF_DATAField = Convert.ToDateTime(Item["TF_DATA"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

			if (this.AliasVariables.ContainsKey("TF_DATAField"))
			{
				this.AliasVariables["TF_DATAField"] = TF_DATAField;
			}
			else
			{
				this.AliasVariables.Add("TF_DATAField", TF_DATAField);
			}
			// Initialize all alias tables variables that have a relationship.
		FANCONTAORIGEMField = Convert.ToString(Item["FANCONTAORIGEM"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

			if (this.AliasVariables.ContainsKey("FANCONTAORIGEMField"))
			{
				this.AliasVariables["FANCONTAORIGEMField"] = FANCONTAORIGEMField;
			}
			else
			{
				this.AliasVariables.Add("FANCONTAORIGEMField", FANCONTAORIGEMField);
			}
			// Initialize all alias tables variables that have a relationship.
		FANCONTADESTINOField = Convert.ToString(Item["FANCONTADESTINO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

			if (this.AliasVariables.ContainsKey("FANCONTADESTINOField"))
			{
				this.AliasVariables["FANCONTADESTINOField"] = FANCONTADESTINOField;
			}
			else
			{
				this.AliasVariables.Add("FANCONTADESTINOField", FANCONTADESTINOField);
			}
			// Initialize all alias tables variables that have a relationship.
		try {
			// The dot is turned into a comma before parsing with the current culture. Under a
			// culture with a comma decimal separator, "12.5" becomes "12,5" and parses to 12.5. If
			// the conversion throws, the field keeps the value it held before, and that value is
			// still written to AliasVariables.
			TF_VALORField = Convert.ToDouble(Item["TF_VALOR"].GetValue().ToString().Replace(".",","), System.Globalization.CultureInfo.CurrentCulture);
		} catch (Exception) { }
		
			if (this.AliasVariables.ContainsKey("TF_VALORField"))
			{
				this.AliasVariables["TF_VALORField"] = TF_VALORField;
			}
			else
			{
				this.AliasVariables.Add("TF_VALORField", TF_VALORField);
			}
			// Initialize all alias tables variables that have a relationship.
		TF_IDField = Convert.ToInt64(Item["TF_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

			if (this.AliasVariables.ContainsKey("TF_IDField"))
			{
				this.AliasVariables["TF_IDField"] = TF_IDField;
			}
			else
			{
				this.AliasVariables.Add("TF_IDField", TF_IDField);
			}
			// Initialize all alias tables variables that have a relationship.
		TF_CT_ORIGEMField = Convert.ToInt64(Item["TF_CT_ORIGEM"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

			if (this.AliasVariables.ContainsKey("TF_CT_ORIGEMField"))
			{
				this.AliasVariables["TF_CT_ORIGEMField"] = TF_CT_ORIGEMField;
			}
			else
			{
				this.AliasVariables.Add("TF_CT_ORIGEMField", TF_CT_ORIGEMField);
			}
			// Initialize all alias tables variables that have a relationship.
		TF_CT_DESTINOField = Convert.ToInt64(Item["TF_CT_DESTINO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

			if (this.AliasVariables.ContainsKey("TF_CT_DESTINOField"))
			{
				this.AliasVariables["TF_CT_DESTINOField"] = TF_CT_DESTINOField;
			}
			else
			{
				this.AliasVariables.Add("TF_CT_DESTINOField", TF_CT_DESTINOField);
			}
			// Initialize all alias tables variables that have a relationship.
		CAT_IDField = Convert.ToInt64(Item["CAT_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

			if (this.AliasVariables.ContainsKey("CAT_IDField"))
			{
				this.AliasVariables["CAT_IDField"] = CAT_IDField;
			}
			else
			{
				this.AliasVariables.Add("CAT_IDField", CAT_IDField);
			}
			// Initialize all alias tables variables that have a relationship.
		TF_DATA_HORA_INCLUSAOField = Convert.ToDateTime(Item["TF_DATA_HORA_INCLUSAO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

			if (this.AliasVariables.ContainsKey("TF_DATA_HORA_INCLUSAOField"))
			{
				this.AliasVariables["TF_DATA_HORA_INCLUSAOField"] = TF_DATA_HORA_INCLUSAOField;
			}
			else
			{
				this.AliasVariables.Add("TF_DATA_HORA_INCLUSAOField", TF_DATA_HORA_INCLUSAOField);
			}
		CAT_NOMEField = Convert.ToString(Item["CAT_NOME"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

			if (this.AliasVariables.ContainsKey("CAT_NOMEField"))
			{
				this.AliasVariables["CAT_NOMEField"] = CAT_NOMEField;
			}
			else
			{
				this.AliasVariables.Add("CAT_NOMEField", CAT_NOMEField);
			}
			// Initialize all alias tables variables that have a relationship.
		mesReferenciaField = Convert.ToInt64(Item["mesReferencia"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

			if (this.AliasVariables.ContainsKey("mesReferenciaField"))
			{
				this.AliasVariables["mesReferenciaField"] = mesReferenciaField;
			}
			else
			{
				this.AliasVariables.Add("mesReferenciaField", mesReferenciaField);
			}
			// Initialize all alias tables variables that have a relationship.
		anoReferenciaField = Convert.ToInt64(Item["anoReferencia"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

			if (this.AliasVariables.ContainsKey("anoReferenciaField"))
			{
				this.AliasVariables["anoReferenciaField"] = anoReferenciaField;
			}
			else
			{
				this.AliasVariables.Add("anoReferenciaField", anoReferenciaField);
			}
			// Initialize all alias tables variables that have a relationship.
		TF_CC_ORIGEMField = Convert.ToInt64(Item["TF_CC_ORIGEM"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

			if (this.AliasVariables.ContainsKey("TF_CC_ORIGEMField"))
			{
				this.AliasVariables["TF_CC_ORIGEMField"] = TF_CC_ORIGEMField;
			}
			else
			{
				this.AliasVariables.Add("TF_CC_ORIGEMField", TF_CC_ORIGEMField);
			}
			// Initialize all alias tables variables that have a relationship.
		TF_CC_DESTINOField = Convert.ToInt64(Item["TF_CC_DESTINO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

			if (this.AliasVariables.ContainsKey("TF_CC_DESTINOField"))
			{
				this.AliasVariables["TF_CC_DESTINOField"] = TF_CC_DESTINOField;
			}
			else
			{
				this.AliasVariables.Add("TF_CC_DESTINOField", TF_CC_DESTINOField);
			}
			

			//fill the auxiliar tables with all related tables for this current main provider
			FillAuxiliarTables();
		}

		
		
		public override void GetTableIdentity()
		{
		}


		public override string CreateProcessBeforeInsert(string FieldName)
		{
			
			return "";
		}

		#region CreateProcess Functions

		public override void CreateProcess(int Pos)
		{
			// The empty process name with AllProcess true means all processes; Pos is passed
			// through.
			CreateProcess(String.Empty, true,Pos);
		}

		/// <summary>
		/// Responsible for create process
		/// </summary>
		/// <param name="ProcessName"> Process name that will be created</param>
		/// <param name="AllProcess"> if all process or just some process</param>
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			// Pos -1 is used when no position is given.
			CreateProcess(ProcessName, AllProcess, -1);
		}

		/// <summary>
		/// Process always ends up empty here. The real effect of the call is refreshing the alias
		/// fields from the grid's current item.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			//create all process
			this.Process = new Dictionary<string, Process>();

			this.Process.Clear();

			// MainProvider is this grid, so this reads the grid's current CONS_TRANFERENCIA item.
			InitializeAlias(MainProvider.DataProvider.Item);
		}

		#endregion

		

		#region CreateReverseProcess Functions
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			CreateReverseProcess(String.Empty, true,Pos,SituationProcess);
		}
		/// <summary>
		/// Responsible for create reverse process
		/// </summary>
		/// <param name="ProcessName"> Process name that will be created</param>
		/// <param name="AllProcess"> if all process or just some process</param>
		public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
		{
			//create all reverse process
			
			ReverseProcess = new Dictionary<string, Process>();

			// ReverseProcess is always left as a new empty dictionary.
			ReverseProcess.Clear();
		}
		#endregion

		#region CreateEntries Functions

		public override void CreateEntries(EntryCommand EntryCommand)
		{

			//create all process
			Entries = new Dictionary<string, Entry>();

			// Entries is always left as a new empty dictionary.
			Entries.Clear();
		}

		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			Entry.EntryItems.Clear();
		}
		#endregion

	}

	#endregion

}
