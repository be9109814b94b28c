/*
 * Supplies a grid with rows from the VV_LANCAMENTO_MEMBROS view of the galvorix database, and
 * exposes the current row's columns as typed public fields and as entries in AliasVariables. The
 * constructor builds the underlying data provider, named GridLancamentoMissao, and makes this
 * object its MainProvider; GetDataProviderItem creates items only for a provider with that name.
 * CreateProcess clears the Process dictionary and then calls InitializeAlias on the main
 * provider's current item. InitializeAlias converts each column with the current culture, stores
 * it in both places, and finally calls FillAuxiliarTables. The reverse-process, entry and
 * before-insert hooks only build empty collections or return empty values, and Validate checks
 * nothing but the item's error list.
 */
using COMPONENTS.Data;
using PROJETO;
using PROJETO.DataProviders;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;

namespace PROJETO.DataProviders
{
    /// <summary>
    /// Summary description for GridLancamentoMissaoGridDataProvider
    /// </summary>
    public class GridLancamentoMissaoGridDataProvider : GeneralGridProvider
    {
        /// <summary>
        /// NomeAlias
        /// </summary>
        public string NomeField;
        /// <summary>
        /// CAT_NOMEAlias
        /// </summary>
        public string CAT_NOMEField;
        /// <summary>
        /// LANC_VALORAlias
        /// </summary>
        public double LANC_VALORField;
        /// <summary>
        /// forma_pagamentoAlias
        /// </summary>
        public string forma_pagamentoField;
        /// <summary>
        /// LANC_IDAlias
        /// </summary>
        public long LANC_IDField;
        /// <summary>
        /// LANC_DESCRICAOAlias
        /// </summary>
        public string LANC_DESCRICAOField;
        /// <summary>
        /// LANC_DATAAlias
        /// </summary>
        public DateTime LANC_DATAField;
        /// <summary>
        /// LANC_TIPOAlias
        /// </summary>
        public string LANC_TIPOField;
        /// <summary>
        /// LANC_PAGOAlias
        /// </summary>
        public bool LANC_PAGOField;
        /// <summary>
        /// LANC_DATA_HORA_INCLUSAOAlias
        /// </summary>
        public DateTime LANC_DATA_HORA_INCLUSAOField;
        /// <summary>
        /// COR_IDAlias
        /// </summary>
        public long COR_IDField;
        /// <summary>
        /// CAT_IDAlias
        /// </summary>
        public long CAT_IDField;
        /// <summary>
        /// CT_IDAlias
        /// </summary>
        public long CT_IDField;
        /// <summary>
        /// CC_IDAlias
        /// </summary>
        public long CC_IDField;
        /// <summary>
        /// nota_reciboAlias
        /// </summary>
        public string nota_reciboField;
        /// <summary>
        /// id_membroAlias
        /// </summary>
        public long id_membroField;
        /// <summary>
        /// tipo_ofertanteAlias
        /// </summary>
        public bool tipo_ofertanteField;
        /// <summary>
        /// plano_contaAlias
        /// </summary>
        public string plano_contaField;
        /// <summary>
        /// mesReferenciaAlias
        /// </summary>
        public long mesReferenciaField;
        /// <summary>
        /// anoReferenciaAlias
        /// </summary>
        public long anoReferenciaField;
        /// <summary>
        /// GC_IDAlias
        /// </summary>
        public long GC_IDField;
        /// <summary>
        /// DistritoAlias
        /// </summary>
        public long DistritoField;
        /// <summary>
        /// Distrito_NomeAlias
        /// </summary>
        public string Distrito_NomeField;
        /// <summary>
        /// CoordenacaoAlias
        /// </summary>
        public long CoordenacaoField;
        /// <summary>
        /// Coordenacao_NomeAlias
        /// </summary>
        public string Coordenacao_NomeField;
        /// <summary>
        /// SupervisaoAlias
        /// </summary>
        public long SupervisaoField;
        /// <summary>
        /// Supervisao_NomeAlias
        /// </summary>
        public string Supervisao_NomeField;
        /// <summary>
        /// CelulaAlias
        /// </summary>
        public long CelulaField;
        /// <summary>
        /// CelulaNomeAlias
        /// </summary>
        public string CelulaNomeField;
        /// <summary>
        /// SituacaoAlias
        /// </summary>
        public string SituacaoField;
        /// <summary>
        /// CT_NOMEAlias
        /// </summary>
        public string CT_NOMEField;

        /// <summary>
        /// The DataProvider property
        /// </summary>
        private galvorix_VV_LANCAMENTO_MEMBROSDataProvider _DataProvider;

        /// <summary>
        /// Reference to the Parent PageProvider - prvofertamissionariaPageProvider
        /// </summary>
        public prvofertamissionariaPageProvider ParentPageProvider;

        /// <summary>
        /// Reports a maximum of 2; the value is fixed by the assignment inside the editable
        /// section, so changing the count means changing that line.
        /// </summary>
        public override int GetMaxProcessLanc()
        {
            int MaxProcess = 0;


            //Begin Code Section - GetMaxProcessLanc - GetMaxProcessLanc - Begin
            //User could modify only the following variable(s), or use some of than:
            // MaxProcess - Integer Variable
            MaxProcess = 2;


            //End Code Section - GetMaxProcessLanc - GetMaxProcessLanc - End	
            return MaxProcess;
        }

        /// <summary>
        /// The setter casts with 'as', so assigning a provider of any other type stores null
        /// instead of throwing, and later uses of DataProvider would then see null.
        /// </summary>
        public override GeneralDataProvider DataProvider
        {
            get { return _DataProvider; }
            set { _DataProvider = value as galvorix_VV_LANCAMENTO_MEMBROSDataProvider; }
        }

        /// <summary>
        /// Table and database names are handed to the data provider by the constructor, so they
        /// decide which view the grid reads.
        /// </summary>
        public override string TableName
        {
            get { return "VV_LANCAMENTO_MEMBROS"; }
        }

        public override string DatabaseName
        {
            get { return "galvorix"; }
        }

        /// <summary>
        /// Form identifier, returned to the base class as a string constant.
        /// </summary>
        public override string FormID
        {
            get { return "35695"; }
        }

        /// <summary>
        /// Does nothing, so no old parameter values are recorded for an item of this grid.
        /// </summary>
        public override void SetOldParameters(GeneralDataProviderItem Item)
        {
        }

        /// <summary>
        /// An item passes when its Errors collection is empty; no field checks are added here, so
        /// errors have to be placed on the item before this is called.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return ProviderItem.Errors.Count == 0;
        }
        #region :: Constructor

        /// <summary>
        /// Order matters: DataProvider is assigned before MainProvider is set to this, because the
        /// last line reaches through MainProvider.DataProvider to link the data provider back to
        /// this page provider.
        /// </summary>
        public GridLancamentoMissaoGridDataProvider(prvofertamissionariaPageProvider ParentProvider)
        {
            this.ParentPageProvider = ParentProvider;
            // The last argument is the name GridLancamentoMissao, the same literal that
            // GetDataProviderItem compares Provider.Name against.
            this.DataProvider = new galvorix_VV_LANCAMENTO_MEMBROSDataProvider(this, this.TableName, this.DatabaseName, "", "GridLancamentoMissao");
            this.MainProvider = this;
            this.MainProvider.DataProvider.PageProvider = this;
        }
        #endregion
        /// <summary>
        /// Typed wrapper that asks the override below for a new, empty item for the main data
        /// provider, not for its current Item; the 'as' cast yields null if the override returns
        /// null.
        /// </summary>
        public galvorix_VV_LANCAMENTO_MEMBROSItem GetDataProviderItem()
        {
            return this.GetDataProviderItem(this.MainProvider.DataProvider) as galvorix_VV_LANCAMENTO_MEMBROSItem;
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {

            // Any provider with a different Name gets null, so the typed wrapper returns null for
            // it as well.
            if (Provider.Name == "GridLancamentoMissao")
                return new galvorix_VV_LANCAMENTO_MEMBROSItem(this.DatabaseName);
            else
                return null;

        }

        /// <summary>
        /// Replaces the stored parent; the direct cast throws InvalidCastException if the argument
        /// is not a prvofertamissionariaPageProvider.
        /// </summary>
        public override void RefreshParentProvider(GeneralProvider ParentProvider)
        {
            //Begin Code Section - RefreshParentProvider - RefreshParentProvider - Begin
            //User could modify only the following variable(s), or use some of than:
            // ParentProvider - prvofertamissionariaPageProvider

            this.ParentPageProvider = (prvofertamissionariaPageProvider)ParentProvider;


            //End Code Section - RefreshParentProvider - RefreshParentProvider - End	
        }

        /// <summary>
        /// Each block below has the same shape: read the column with GetValue, convert it with
        /// CultureInfo.CurrentCulture, store it in the public field, then write it to
        /// AliasVariables under the column name plus "Field".
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            //Begin Code Section - InitializeAlias - InitializeAlias - Begin
            //User could modify only the following variable(s), or use some of than:
            // Item - GeneralDataProviderItem
            // this.MainProvider.DataProvider.Item - DataProviderItem

            if (this.AliasVariables == null)
            {
                // Created on the first call and reused afterwards, so values from later rows
                // overwrite earlier ones rather than piling up.
                this.AliasVariables = new Dictionary<string, object>();
            }

            // Convert.ToString returns an empty string for null, so text columns end up empty
            // rather than null.
            NomeField = Convert.ToString(Item["Nome"].GetValue(), CultureInfo.CurrentCulture);

            // The existing key is overwritten or a new one is added; a plain Dictionary.Add would
            // throw ArgumentException on the second call, when the key is already present.
            if (this.AliasVariables.ContainsKey("NomeField"))
            {
                this.AliasVariables["NomeField"] = NomeField;
            }
            else
            {
                this.AliasVariables.Add("NomeField", NomeField);
            }

            CAT_NOMEField = Convert.ToString(Item["CAT_NOME"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("CAT_NOMEField"))
            {
                this.AliasVariables["CAT_NOMEField"] = CAT_NOMEField;
            }
            else
            {
                this.AliasVariables.Add("CAT_NOMEField", CAT_NOMEField);
            }


            // The amount is the only column guarded by a try. Any failure is swallowed, and
            // LANC_VALORField keeps the value it already had: 0 on a fresh object, otherwise the
            // amount from the previous call.
            try
            {
                // The value is turned into text and every '.' is replaced by ',' before parsing in
                // the current culture. For example, text "12.50" becomes "12,50", which a culture
                // using ',' as its decimal separator reads as 12.5. A null from GetValue makes
                // ToString throw, and the catch absorbs that too.
                LANC_VALORField = Convert.ToDouble(Item["LANC_VALOR"].GetValue().ToString().Replace(".", ","), CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
            }
            // Runs even when the conversion above failed, so the dictionary then receives the
            // field's earlier value.
            if (this.AliasVariables.ContainsKey("LANC_VALORField"))
            {
                this.AliasVariables["LANC_VALORField"] = LANC_VALORField;
            }
            else
            {
                this.AliasVariables.Add("LANC_VALORField", LANC_VALORField);
            }

            // Text column: a null value becomes an empty string, as for Nome.
            forma_pagamentoField = Convert.ToString(Item["forma_pagamento"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("forma_pagamentoField"))
            {
                this.AliasVariables["forma_pagamentoField"] = forma_pagamentoField;
            }
            else
            {
                this.AliasVariables.Add("forma_pagamentoField", forma_pagamentoField);
            }

            // Convert.ToInt64 gives 0 for null but throws for text that is not an integer. No try
            // guards it, so an exception here leaves the method with the remaining columns
            // unassigned and FillAuxiliarTables not called.
            LANC_IDField = Convert.ToInt64(Item["LANC_ID"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("LANC_IDField"))
            {
                this.AliasVariables["LANC_IDField"] = LANC_IDField;
            }
            else
            {
                this.AliasVariables.Add("LANC_IDField", LANC_IDField);
            }

            LANC_DESCRICAOField = Convert.ToString(Item["LANC_DESCRICAO"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("LANC_DESCRICAOField"))
            {
                this.AliasVariables["LANC_DESCRICAOField"] = LANC_DESCRICAOField;
            }
            else
            {
                this.AliasVariables.Add("LANC_DESCRICAOField", LANC_DESCRICAOField);
            }

            // Convert.ToDateTime gives DateTime.MinValue for null and parses strings with the
            // current culture's date format.
            LANC_DATAField = Convert.ToDateTime(Item["LANC_DATA"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("LANC_DATAField"))
            {
                this.AliasVariables["LANC_DATAField"] = LANC_DATAField;
            }
            else
            {
                this.AliasVariables.Add("LANC_DATAField", LANC_DATAField);
            }

            LANC_TIPOField = Convert.ToString(Item["LANC_TIPO"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("LANC_TIPOField"))
            {
                this.AliasVariables["LANC_TIPOField"] = LANC_TIPOField;
            }
            else
            {
                this.AliasVariables.Add("LANC_TIPOField", LANC_TIPOField);
            }

            // Convert.ToBoolean gives false for null, treats any nonzero number as true, and
            // accepts only "True" or "False" (in any letter case) as text; any other string
            // throws.
            LANC_PAGOField = Convert.ToBoolean(Item["LANC_PAGO"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("LANC_PAGOField"))
            {
                this.AliasVariables["LANC_PAGOField"] = LANC_PAGOField;
            }
            else
            {
                this.AliasVariables.Add("LANC_PAGOField", LANC_PAGOField);
            }

            // Same date rules as LANC_DATA.
            LANC_DATA_HORA_INCLUSAOField = Convert.ToDateTime(Item["LANC_DATA_HORA_INCLUSAO"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("LANC_DATA_HORA_INCLUSAOField"))
            {
                this.AliasVariables["LANC_DATA_HORA_INCLUSAOField"] = LANC_DATA_HORA_INCLUSAOField;
            }
            else
            {
                this.AliasVariables.Add("LANC_DATA_HORA_INCLUSAOField", LANC_DATA_HORA_INCLUSAOField);
            }

            // COR_ID, CAT_ID, CT_ID and CC_ID follow the same Int64 rules as LANC_ID.
            COR_IDField = Convert.ToInt64(Item["COR_ID"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("COR_IDField"))
            {
                this.AliasVariables["COR_IDField"] = COR_IDField;
            }
            else
            {
                this.AliasVariables.Add("COR_IDField", COR_IDField);
            }

            CAT_IDField = Convert.ToInt64(Item["CAT_ID"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("CAT_IDField"))
            {
                this.AliasVariables["CAT_IDField"] = CAT_IDField;
            }
            else
            {
                this.AliasVariables.Add("CAT_IDField", CAT_IDField);
            }

            CT_IDField = Convert.ToInt64(Item["CT_ID"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("CT_IDField"))
            {
                this.AliasVariables["CT_IDField"] = CT_IDField;
            }
            else
            {
                this.AliasVariables.Add("CT_IDField", CT_IDField);
            }

            CC_IDField = Convert.ToInt64(Item["CC_ID"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("CC_IDField"))
            {
                this.AliasVariables["CC_IDField"] = CC_IDField;
            }
            else
            {
                this.AliasVariables.Add("CC_IDField", CC_IDField);
            }

            // Text column; null becomes an empty string.
            nota_reciboField = Convert.ToString(Item["nota_recibo"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("nota_reciboField"))
            {
                this.AliasVariables["nota_reciboField"] = nota_reciboField;
            }
            else
            {
                this.AliasVariables.Add("nota_reciboField", nota_reciboField);
            }

            // Same Int64 conversion as the other id columns.
            id_membroField = Convert.ToInt64(Item["id_membro"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("id_membroField"))
            {
                this.AliasVariables["id_membroField"] = id_membroField;
            }
            else
            {
                this.AliasVariables.Add("id_membroField", id_membroField);
            }

            // Stored as bool, so the same conversion rules as for LANC_PAGO apply.
            tipo_ofertanteField = Convert.ToBoolean(Item["tipo_ofertante"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("tipo_ofertanteField"))
            {
                this.AliasVariables["tipo_ofertanteField"] = tipo_ofertanteField;
            }
            else
            {
                this.AliasVariables.Add("tipo_ofertanteField", tipo_ofertanteField);
            }

            plano_contaField = Convert.ToString(Item["plano_conta"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("plano_contaField"))
            {
                this.AliasVariables["plano_contaField"] = plano_contaField;
            }
            else
            {
                this.AliasVariables.Add("plano_contaField", plano_contaField);
            }

            // Month and year of reference are stored as longs, with no range check here.
            mesReferenciaField = Convert.ToInt64(Item["mesReferencia"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("mesReferenciaField"))
            {
                this.AliasVariables["mesReferenciaField"] = mesReferenciaField;
            }
            else
            {
                this.AliasVariables.Add("mesReferenciaField", mesReferenciaField);
            }

            anoReferenciaField = Convert.ToInt64(Item["anoReferencia"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("anoReferenciaField"))
            {
                this.AliasVariables["anoReferenciaField"] = anoReferenciaField;
            }
            else
            {
                this.AliasVariables.Add("anoReferenciaField", anoReferenciaField);
            }

            // Same Int64 rules as the other id columns.
            GC_IDField = Convert.ToInt64(Item["GC_ID"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("GC_IDField"))
            {
                this.AliasVariables["GC_IDField"] = GC_IDField;
            }
            else
            {
                this.AliasVariables.Add("GC_IDField", GC_IDField);
            }

            // Distrito, Coordenacao, Supervisao and Celula each come as an id column followed by a
            // name column, and the two are copied independently of each other.
            DistritoField = Convert.ToInt64(Item["Distrito"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("DistritoField"))
            {
                this.AliasVariables["DistritoField"] = DistritoField;
            }
            else
            {
                this.AliasVariables.Add("DistritoField", DistritoField);
            }

            Distrito_NomeField = Convert.ToString(Item["Distrito_Nome"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("Distrito_NomeField"))
            {
                this.AliasVariables["Distrito_NomeField"] = Distrito_NomeField;
            }
            else
            {
                this.AliasVariables.Add("Distrito_NomeField", Distrito_NomeField);
            }

            CoordenacaoField = Convert.ToInt64(Item["Coordenacao"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("CoordenacaoField"))
            {
                this.AliasVariables["CoordenacaoField"] = CoordenacaoField;
            }
            else
            {
                this.AliasVariables.Add("CoordenacaoField", CoordenacaoField);
            }

            Coordenacao_NomeField = Convert.ToString(Item["Coordenacao_Nome"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("Coordenacao_NomeField"))
            {
                this.AliasVariables["Coordenacao_NomeField"] = Coordenacao_NomeField;
            }
            else
            {
                this.AliasVariables.Add("Coordenacao_NomeField", Coordenacao_NomeField);
            }

            SupervisaoField = Convert.ToInt64(Item["Supervisao"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("SupervisaoField"))
            {
                this.AliasVariables["SupervisaoField"] = SupervisaoField;
            }
            else
            {
                this.AliasVariables.Add("SupervisaoField", SupervisaoField);
            }

            Supervisao_NomeField = Convert.ToString(Item["Supervisao_Nome"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("Supervisao_NomeField"))
            {
                this.AliasVariables["Supervisao_NomeField"] = Supervisao_NomeField;
            }
            else
            {
                this.AliasVariables.Add("Supervisao_NomeField", Supervisao_NomeField);
            }

            CelulaField = Convert.ToInt64(Item["Celula"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("CelulaField"))
            {
                this.AliasVariables["CelulaField"] = CelulaField;
            }
            else
            {
                this.AliasVariables.Add("CelulaField", CelulaField);
            }

            CelulaNomeField = Convert.ToString(Item["CelulaNome"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("CelulaNomeField"))
            {
                this.AliasVariables["CelulaNomeField"] = CelulaNomeField;
            }
            else
            {
                this.AliasVariables.Add("CelulaNomeField", CelulaNomeField);
            }

            // Text column, converted like the other names.
            SituacaoField = Convert.ToString(Item["Situacao"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("SituacaoField"))
            {
                this.AliasVariables["SituacaoField"] = SituacaoField;
            }
            else
            {
                this.AliasVariables.Add("SituacaoField", SituacaoField);
            }

            // CT_NOME is the last column read; a column added to the item needs its own field and
            // a block like these before it appears in AliasVariables.
            CT_NOMEField = Convert.ToString(Item["CT_NOME"].GetValue(), CultureInfo.CurrentCulture);

            if (this.AliasVariables.ContainsKey("CT_NOMEField"))
            {
                this.AliasVariables["CT_NOMEField"] = CT_NOMEField;
            }
            else
            {
                this.AliasVariables.Add("CT_NOMEField", CT_NOMEField);
            }

            // Called last, once every field and AliasVariables entry holds the current row; it is
            // not reached if any unguarded conversion above throws.
            FillAuxiliarTables();


            //End Code Section - InitializeAlias - InitializeAlias - End	
        }

        /// <summary>
        /// Empty hook: nothing here reads back a key for an inserted row.
        /// </summary>
        public override void GetTableIdentity()
        {
            //Begin Code Section - GetTableIdentity - GetTableIdentity - Begin
            //User could modify only the following variable(s), or use some of than:

            //End Code Section - GetTableIdentity - GetTableIdentity - End	
        }

        #region :: CreateProcessBeforeInsert

        /// <summary>
        /// Returns an empty string whatever FieldName is given.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            //Begin Code Section - CreateProcessBeforeInsert - CreateProcessBeforeInsert - Begin
            //User could modify only the following variable(s), or use some of than:

            string ProviderValue = "";


            return ProviderValue;

            //End Code Section - CreateProcessBeforeInsert - CreateProcessBeforeInsert - End	
        }
        #endregion
        /// <summary>
        /// Creates the process.
        /// </summary>
        /// <param name="Pos">The pos.</param>
        public override void CreateProcess(int Pos)
        {
            // Forwards Pos unchanged, with an empty process name and AllProcess set to true.
            CreateProcess("", true, Pos);
        }

        /// <summary>
        /// Creates the process.
        /// </summary>
        /// <param name="ProcessName">Name of the process.</param>
        /// <param name="AllProcess">if set to <c>true</c> [all process].</param>
        public void CreateProcess(String ProcessName, bool AllProcess)
        {
            // Uses -1 as the position when none is given.
            CreateProcess(ProcessName, AllProcess, -1);
        }

        /// <summary>
        /// Creates the process.
        /// </summary>
        /// <param name="ProcessName">Name of the process.</param>
        /// <param name="AllProcess">if set to <c>true</c> [all process].</param>
        /// <param name="Pos">The pos.</param>
        public void CreateProcess(String ProcessName, bool AllProcess, int Pos)
        {
            string TypeProcess = "";
            Object CurrentValue = "";
            Object[] tmpDefaultValue = new Object[1] { "" };


            // Each call starts from a new, empty Process dictionary, discarding anything built by
            // a previous call.
            this.Process = new Dictionary<string, Process>();
            this.Process.Clear();

            // Refreshes the fields and AliasVariables from the main provider's current item; if
            // InitializeAlias throws, CreateProcess stops with Process left empty.
            this.InitializeAlias(MainProvider.DataProvider.Item);
            //Execute the before for this form
            GeneralDataProviderItem TmpItem;

            //Begin Code Section - CreateProcess - CreateProcess - Begin
            //User could modify only the following variable(s), or use some of than:
            // TypeProcess - String Variable
            // tmpDefaultValue - Array Of Objects
            // TmpItem - DataProviderItensCollection
            // MainProvider.DataProvider.Item - DataProviderItem
            // CurrentValue - Object Variable
            // this.Entrys - A Dictionary<string,Entry> with the Entries in the form. String is the Field.Alias

            //End Code Section - CreateProcess - CreateProcess - End	
        }
        #region :: CreateReverseProcess

        /// <summary>
        /// Forwards with an empty name and AllProcess set to true; unlike CreateProcess, this path
        /// does not call InitializeAlias.
        /// </summary>
        public override void CreateReverseProcess(Int32 Pos, String SituationProcess)
        {
            CreateReverseProcess("", true, Pos, SituationProcess);
        }

        public void CreateReverseProcess(String ProcessName, bool AllProcess, Int32 Pos, String SituationProcess)
        {
            string TypeProcess = "";
            Object CurrentValue = "";
            Object[] tmpDefaultValue = new Object[1] { "" };


            // ReverseProcess is likewise replaced by an empty dictionary on every call.
            this.ReverseProcess = new Dictionary<string, Process>();
            this.ReverseProcess.Clear();

            Dictionary<string, bool> AlreadyProcessed = new Dictionary<string, bool>();
            //Begin Code Section - CreateReverseProcess - CreateReverseProcess - Begin
            //User could modify only the following variable(s), or use some of than:
            // TypeProcess - String Variable
            // tmpDefaultValue - Array Of Objects
            // CurrentValue - Object Variable
            // this.Entrys - A Dictionary<string,Entry> with the Entries in the form. String is the Field.Alias

            //End Code Section - CreateReverseProcess - CreateReverseProcess - End	
        }
        #endregion
        /// <summary>
        /// Creates the entries.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            // Entries is replaced by a new dictionary for every command; none of the Insert,
            // Update or Delete branches adds anything, so Entries stays empty whatever the
            // command.
            this.Entries = new Dictionary<string, Entry>();
            this.Entries.Clear();

            if ((EntryCommand == EntryCommand.Insert) || (EntryCommand == EntryCommand.Update))
            {

            }
            else if (EntryCommand == EntryCommand.Delete)
            {

            }
        }

        /// <summary>
        /// Clears the given entry's items and adds none, whatever vgNparc is; a null Entry throws
        /// NullReferenceException at the first line.
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {

            Entry.EntryItems.Clear();
            string ProviderValue = "";

            String EntryItemField = Entry.Title;

        }
    }
}
