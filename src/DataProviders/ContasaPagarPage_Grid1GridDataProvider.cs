/*
 * Connects a grid to the CONS_CONTASAPAGAR table of the galvorix database through a
 * galvorix_CONS_CONTASAPAGARDataProvider. The constructor builds that provider and makes this
 * object its own MainProvider and the provider's PageProvider. InitializeAlias copies each column
 * of the current item into a typed public field, mirrors the value into AliasVariables, then calls
 * FillAuxiliarTables. CreateProcess empties Process and then runs InitializeAlias on
 * MainProvider.DataProvider.Item, so the fields match the current row only after that call. The
 * reverse-process, entry and entry-item methods only reset their collections to empty.
 */
namespace PROJETO.DataProviders
{
    using System;
    using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Telerik.Web.UI;
    public  class ContasaPagarPage_Grid1GridDataProvider : GeneralGridProvider
    {
		  /// <summary>
		  /// Each field below holds one column of the current item. InitializeAlias fills it and
		  /// also stores it in AliasVariables under the field's own name, for example key
		  /// "CAT_NOMEField".
		  /// </summary>
		  public System.String CAT_NOMEField;
		  public System.String LANC_DESCRICAOField;
		  public System.DateTime LANC_DATAField;
		  public System.String CT_NOMEField;
		  public System.Double LANC_VALORField;
		  public System.String pagamentoField;
		  public System.Int64 LANC_IDField;
		  public System.String LANC_TIPOField;
		  public System.String PAGOField;
		  public System.DateTime LANC_DATA_HORA_INCLUSAOField;
		  public System.Int64 CT_IDField;
		  public System.Int64 COR_IDField;
		  public System.String COR_NOMEField;
		  public System.Int64 CAT_IDField;
		  public System.Int64 CC_IDField;
		  public System.Int64 mesReferenciaField;
		  public System.Int64 anoReferenciaField;
		  public System.Int64 MES_VENCIMENTOField;
		  public System.Int64 ANO_VENCIMENTOField;
		  public System.Int64 DIASEMATRASOField;

		#region Providers used in this provider	
		/// <summary>
		/// This is assigned only through the DataProvider setter, so it holds null whenever a
		/// provider of another type is set.
		/// </summary>
		galvorix_CONS_CONTASAPAGARDataProvider _DataProvider;
		#endregion
		
		/// <summary>
		/// The constructor sets this and RefreshParentProvider replaces it; the cast there leaves
		/// it null if the new parent is not a PrvContasaPagarPageProvider.
		/// </summary>
		public PrvContasaPagarPageProvider ParentPageProvider;
		
		
    /// <summary>
    /// This always returns the fixed value 1.
    /// </summary>
    public override int GetMaxProcessLanc()
    {
		
		return 1;
    }
		/// <summary>
		/// The setter converts with "as", so assigning any other GeneralDataProvider stores null,
		/// and the getter then returns null.
		/// </summary>
		public override GeneralDataProvider DataProvider
		{
			get
			{
				return this._DataProvider;
			}
			set
			{
				this._DataProvider = value as galvorix_CONS_CONTASAPAGARDataProvider;
			}
		}	
		public override string TableName
		{
			get
			{
				return "CONS_CONTASAPAGAR";
			}
		}
		public override string DatabaseName
		{
			get
			{
				return "galvorix";
			}
		}
		public override string FormID
		{
			get
			{
				return "35614";
			}
		}

        public override void SetOldParameters(GeneralDataProviderItem Item)
        {
            
        }
		/// <summary>
		/// An item passes only when its Errors collection is empty; no checks are added here, so
		/// errors must be recorded before this is called.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return (ProviderItem.Errors.Count == 0 );
		}

        /// <summary>
        /// The order of steps matters: DataProvider must be assigned before the last line, which
        /// reads MainProvider.DataProvider to set its PageProvider.
        /// </summary>
        public ContasaPagarPage_Grid1GridDataProvider(PrvContasaPagarPageProvider ParentProvider)
		{
			this.ParentPageProvider = ParentProvider;
			// The last argument is the same literal that GetDataProviderItem compares with
			// Provider.Name, so the two must change together.
			this.DataProvider = new galvorix_CONS_CONTASAPAGARDataProvider(this, this.TableName, this.DatabaseName, "", "ContasaPagarPage_Grid1");
			this.MainProvider = this;
			this.MainProvider.DataProvider.PageProvider = this;
		}
		
		/// <summary>
		/// This returns null when the base call yields null or an item of another type.
		/// </summary>
		public galvorix_CONS_CONTASAPAGARItem GetDataProviderItem()
		{
			return this.GetDataProviderItem(this.MainProvider.DataProvider) as galvorix_CONS_CONTASAPAGARItem;
		}
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Only a provider with this exact name gets a fresh empty item for this database;
			// every other provider gets null.
			if (Provider.Name == "ContasaPagarPage_Grid1")
			{
				return new galvorix_CONS_CONTASAPAGARItem(this.DatabaseName);
			}
			else
				return null;
		}
		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			this.ParentPageProvider = ParentProvider as PrvContasaPagarPageProvider;
		}
		
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {	
			#region Assign Alias Session Table Definitions
			// The dictionary is created once, and later calls overwrite the existing keys in place
			// rather than rebuilding it.
			if (this.AliasVariables == null)
				this.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();

			this.CAT_NOMEField = Convert.ToString(Item["CAT_NOME"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			// The check-then-set-or-add sequence keeps one key per field; every field below
			// repeats it.
			if (this.AliasVariables.ContainsKey("CAT_NOMEField"))
				this.AliasVariables["CAT_NOMEField"] = this.CAT_NOMEField;
			else
				this.AliasVariables.Add("CAT_NOMEField", this.CAT_NOMEField);

			this.LANC_DESCRICAOField = Convert.ToString(Item["LANC_DESCRICAO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("LANC_DESCRICAOField"))
				this.AliasVariables["LANC_DESCRICAOField"] = this.LANC_DESCRICAOField;
			else
				this.AliasVariables.Add("LANC_DESCRICAOField", this.LANC_DESCRICAOField);

			// A string value is parsed with the current culture, so the same text can give
			// different dates on servers with different culture settings.
			this.LANC_DATAField = Convert.ToDateTime(Item["LANC_DATA"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("LANC_DATAField"))
				this.AliasVariables["LANC_DATAField"] = this.LANC_DATAField;
			else
				this.AliasVariables.Add("LANC_DATAField", this.LANC_DATAField);

			this.CT_NOMEField = Convert.ToString(Item["CT_NOME"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("CT_NOMEField"))
				this.AliasVariables["CT_NOMEField"] = this.CT_NOMEField;
			else
				this.AliasVariables.Add("CT_NOMEField", this.CT_NOMEField);

			// The try block covers only the conversion, and the block itself catches every
			// failure. A null value, which throws on ToString, or text that cannot be parsed
			// leaves LANC_VALORField with its previous value, or 0 on the first call. That old
			// value is still written to AliasVariables below.
			try
			{
			// Every "." is turned into "," before parsing with the current culture, so "12.5"
			// becomes "12,5", which reads as 12.5 where the comma is the decimal separator.
			this.LANC_VALORField = Convert.ToDouble(Item["LANC_VALOR"].GetValue().ToString().Replace(".",","), System.Globalization.CultureInfo.CurrentCulture);
			}
			catch (Exception)
			{}
			if (this.AliasVariables.ContainsKey("LANC_VALORField"))
				this.AliasVariables["LANC_VALORField"] = this.LANC_VALORField;
			else
				this.AliasVariables.Add("LANC_VALORField", this.LANC_VALORField);

			this.pagamentoField = Convert.ToString(Item["pagamento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("pagamentoField"))
				this.AliasVariables["pagamentoField"] = this.pagamentoField;
			else
				this.AliasVariables.Add("pagamentoField", this.pagamentoField);

			// Unlike LANC_VALOR, this conversion is not guarded. A value that cannot become Int64
			// throws out of the method, leaving the remaining fields and AliasVariables unchanged
			// and skipping FillAuxiliarTables.
			this.LANC_IDField = Convert.ToInt64(Item["LANC_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("LANC_IDField"))
				this.AliasVariables["LANC_IDField"] = this.LANC_IDField;
			else
				this.AliasVariables.Add("LANC_IDField", this.LANC_IDField);

			this.LANC_TIPOField = Convert.ToString(Item["LANC_TIPO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("LANC_TIPOField"))
				this.AliasVariables["LANC_TIPOField"] = this.LANC_TIPOField;
			else
				this.AliasVariables.Add("LANC_TIPOField", this.LANC_TIPOField);

			this.PAGOField = Convert.ToString(Item["PAGO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("PAGOField"))
				this.AliasVariables["PAGOField"] = this.PAGOField;
			else
				this.AliasVariables.Add("PAGOField", this.PAGOField);

			this.LANC_DATA_HORA_INCLUSAOField = Convert.ToDateTime(Item["LANC_DATA_HORA_INCLUSAO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("LANC_DATA_HORA_INCLUSAOField"))
				this.AliasVariables["LANC_DATA_HORA_INCLUSAOField"] = this.LANC_DATA_HORA_INCLUSAOField;
			else
				this.AliasVariables.Add("LANC_DATA_HORA_INCLUSAOField", this.LANC_DATA_HORA_INCLUSAOField);

			this.CT_IDField = Convert.ToInt64(Item["CT_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("CT_IDField"))
				this.AliasVariables["CT_IDField"] = this.CT_IDField;
			else
				this.AliasVariables.Add("CT_IDField", this.CT_IDField);

			this.COR_IDField = Convert.ToInt64(Item["COR_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("COR_IDField"))
				this.AliasVariables["COR_IDField"] = this.COR_IDField;
			else
				this.AliasVariables.Add("COR_IDField", this.COR_IDField);

			this.COR_NOMEField = Convert.ToString(Item["COR_NOME"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("COR_NOMEField"))
				this.AliasVariables["COR_NOMEField"] = this.COR_NOMEField;
			else
				this.AliasVariables.Add("COR_NOMEField", this.COR_NOMEField);

			this.CAT_IDField = Convert.ToInt64(Item["CAT_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("CAT_IDField"))
				this.AliasVariables["CAT_IDField"] = this.CAT_IDField;
			else
				this.AliasVariables.Add("CAT_IDField", this.CAT_IDField);

			this.CC_IDField = Convert.ToInt64(Item["CC_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("CC_IDField"))
				this.AliasVariables["CC_IDField"] = this.CC_IDField;
			else
				this.AliasVariables.Add("CC_IDField", this.CC_IDField);

			this.mesReferenciaField = Convert.ToInt64(Item["mesReferencia"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("mesReferenciaField"))
				this.AliasVariables["mesReferenciaField"] = this.mesReferenciaField;
			else
				this.AliasVariables.Add("mesReferenciaField", this.mesReferenciaField);

			this.anoReferenciaField = Convert.ToInt64(Item["anoReferencia"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("anoReferenciaField"))
				this.AliasVariables["anoReferenciaField"] = this.anoReferenciaField;
			else
				this.AliasVariables.Add("anoReferenciaField", this.anoReferenciaField);

			this.MES_VENCIMENTOField = Convert.ToInt64(Item["MES_VENCIMENTO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("MES_VENCIMENTOField"))
				this.AliasVariables["MES_VENCIMENTOField"] = this.MES_VENCIMENTOField;
			else
				this.AliasVariables.Add("MES_VENCIMENTOField", this.MES_VENCIMENTOField);

			this.ANO_VENCIMENTOField = Convert.ToInt64(Item["ANO_VENCIMENTO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("ANO_VENCIMENTOField"))
				this.AliasVariables["ANO_VENCIMENTOField"] = this.ANO_VENCIMENTOField;
			else
				this.AliasVariables.Add("ANO_VENCIMENTOField", this.ANO_VENCIMENTOField);

			this.DIASEMATRASOField = Convert.ToInt64(Item["DIASEMATRASO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("DIASEMATRASOField"))
				this.AliasVariables["DIASEMATRASOField"] = this.DIASEMATRASOField;
			else
				this.AliasVariables.Add("DIASEMATRASOField", this.DIASEMATRASOField);


			#endregion
						// This runs last, so it sees every field and alias already set from this
						// item.
						FillAuxiliarTables();
        }

        public override void GetTableIdentity()
        {

        }
        /// <summary>
        /// This returns an empty string for every field name.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            return "";
        }    
        /// <summary>
        /// This passes an empty process name with AllProcess true and forwards the position.
        /// </summary>
        public override void CreateProcess(int Pos)
        {
			CreateProcess("",true,Pos);
        }
        /// <summary>
        /// This overload passes -1 as the position.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess)
		{
		    CreateProcess(ProcessName, AllProcess, -1);
		}
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
				// Each call replaces Process with a new empty dictionary and adds nothing to it,
				// so no processes remain after the call, whatever the arguments.
				this.Process = new System.Collections.Generic.Dictionary<string, PROJETO.DataProviders.Process>();
				this.Process.Clear();
				
				
			  // The fields are refreshed from the main provider's current item, so that item must
			  // be loaded before CreateProcess is called.
			  InitializeAlias(this.MainProvider.DataProvider.Item);
	    }
        public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			CreateReverseProcess("",true,Pos, SituationProcess );
		}
        public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
        {
				// ReverseProcess is replaced with an empty dictionary and nothing is added to it,
				// whatever the arguments.
				this.ReverseProcess = new System.Collections.Generic.Dictionary<string, PROJETO.DataProviders.Process>();
				this.ReverseProcess.Clear();
        }
        public override void CreateEntries(EntryCommand EntryCommand)
        {
                	// Entries is replaced with an empty dictionary for every command.
                	this.Entries = new System.Collections.Generic.Dictionary<string, Entry>();
				    this.Entries.Clear();        
        }
        public override void CreateEntriesItems(Entry Entry,int vgNparc)
        {                
			// Only the given entry's item list is emptied; the entry itself stays in place.
			Entry.EntryItems.Clear();
		}
	}
}
