/*
 * Supplies the PainelPage_Grid1 grid with rows from the CONS_LANCAMENTO_COMPLETOS table of the
 * galvorix database. The constructor creates the typed data provider and makes this object its own
 * MainProvider. It also links the provider back to it, so later lookups through
 * MainProvider.DataProvider reach that one instance. When CreateProcess runs, it empties the
 * process dictionary and calls InitializeAlias on the provider's current item. InitializeAlias
 * converts each column into a typed public field, mirrors it into AliasVariables under the field's
 * name, and then calls FillAuxiliarTables. Reverse processes, entries and entry items are only
 * reset to empty here.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Web.Security;

using Telerik.Web.UI;
using Telerik.Reporting.Services.WebApi;



namespace PROJETO.DataProviders
{
    /// <summary>
    /// Grid-level provider that holds the current row as typed fields and answers the base class's
    /// table, database and form questions with fixed values.
    /// </summary>
    public class PainelPage_Grid1GridDataProvider : GeneralGridProvider
    {
        /// <summary>
        /// Each public field below holds one column of the current row, copied in by
        /// InitializeAlias. Each is also stored in AliasVariables under a key equal to the field's
        /// own name, so the field and the dictionary entry agree after every call.
        /// </summary>
        public string NomeField;
        public string COR_NOMEField;
        public string LANC_DESCRICAOField;
        public string CAT_NOMEField;
        public DateTime LANC_DATAField;
        /// <summary>
        /// Keeps its previous value when the conversion in InitializeAlias fails, unlike the other
        /// fields, which are always overwritten or make the call throw.
        /// </summary>
        public double LANC_VALORField;
        public string LANC_TIPOField;
        public long LANC_IDField;
        public Boolean LANC_PAGOField;
        public long COR_IDField;
        public DateTime LANC_DATA_HORA_INCLUSAOField;
        public long CAT_IDField;
        public long CT_IDField;
        public long CC_IDField;
        public string nota_reciboField;
        public long id_membroField;
        public Boolean tipo_ofertanteField;
        public string plano_contaField;
        public string forma_pagamentoField;
        public long mesReferenciaField;
        public long anoReferenciaField;
        public long GC_IDField;
        public string CT_NOMEField;
        public string VALOR_EXTENSOField;
        public string COR_NUM_DOCField;
        public string COR_ENDERECOField;
        public string COR_BAIRROField;
        public string COR_CIDADEField;
        public string COR_TELEFONEField;
        public string CPFField;
        public string RGField;
        public string LogradouroField;
        public string BairroField;
        public string LocalidadeField;
        public string UFField;
        public string IgrejaField;
        public string cnpjField;
        public long mesRecebidoField;
        public string anexo2Field;
        public string anexo3Field;

        /// <summary>
        /// Typed backing store for DataProvider; the constructor fills it and every item lookup
        /// goes through it.
        /// </summary>
        private galvorix_CONS_LANCAMENTO_COMPLETOSDataProvider _DataProvider;

        /// <summary>
        /// Set by the constructor and replaced by RefreshParentProvider.
        /// </summary>
        public ProvPainelPageProvider ParentPageProvider;
        /// <summary>
        /// Returns the same constant for every instance and item; nothing in this class reads it.
        /// </summary>
        public override int GetMaxProcessLanc()
        {
            return 4;
        }
        public override GeneralDataProvider DataProvider
        {
            get
            {
                return this._DataProvider;
            }
            // The `as` cast stores null when the value is not a
            // galvorix_CONS_LANCAMENTO_COMPLETOSDataProvider, and the getter then returns null.
            set
            {
                this._DataProvider = value as galvorix_CONS_LANCAMENTO_COMPLETOSDataProvider;
            }
        }
        /// <summary>
        /// The constructor passes this table name, together with DatabaseName, to the data
        /// provider. DatabaseName is also handed to every item that GetDataProviderItem creates.
        /// </summary>
        public override string TableName
        {
            get
            {
                return "CONS_LANCAMENTO_COMPLETOS";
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
                return "33243";
            }
        }
        /// <summary>
        /// Intentionally empty override, so no previous values are recorded before an item changes.
        /// </summary>
        public override void SetOldParameters(GeneralDataProviderItem Item)
        {
        }
        /// <summary>
        /// Passes only when the item carries no errors; this method adds no checks of its own and
        /// relies on errors gathered before the call.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return ProviderItem.Errors.Count == 0;
        }
        /// <summary>
        /// Order matters: DataProvider must be assigned before MainProvider.DataProvider is
        /// dereferenced in the last step, otherwise that line would hit a null provider.
        /// </summary>
        public PainelPage_Grid1GridDataProvider(ProvPainelPageProvider ParentProvider)
        {
            this.ParentPageProvider = ParentProvider;
            // The last argument, "PainelPage_Grid1", is the same string that GetDataProviderItem
            // switches on.
            this.DataProvider = new galvorix_CONS_LANCAMENTO_COMPLETOSDataProvider(this, this.TableName, this.DatabaseName, "", "PainelPage_Grid1");
            // Pointing MainProvider at this object makes MainProvider.DataProvider resolve to the
            // provider created just above.
            this.MainProvider = this;
            // Gives the provider a back reference to this grid provider as its page provider.
            this.MainProvider.DataProvider.PageProvider = this;
        }

        /// <summary>
        /// Typed shortcut that returns null when the base overload returns null or an item of
        /// another type.
        /// </summary>
        public galvorix_CONS_LANCAMENTO_COMPLETOSItem GetDataProviderItem()
        {
            return this.GetDataProviderItem(MainProvider.DataProvider) as galvorix_CONS_LANCAMENTO_COMPLETOSItem;
        }

        /// <summary>
        /// Creates a fresh, empty item for the provider named "PainelPage_Grid1". Any other
        /// provider name yields null, so callers must check the result.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            switch (Provider.Name)
            {
                case "PainelPage_Grid1":
                    return new galvorix_CONS_LANCAMENTO_COMPLETOSItem(this.DatabaseName);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when the argument is not a
        /// ProvPainelPageProvider, leaving the old parent in place.
        /// </summary>
        public override void RefreshParentProvider(GeneralProvider ParentProvider)
        {
            this.ParentPageProvider = (ProvPainelPageProvider)ParentProvider;
        }
        /// <summary>
        /// Creates AliasVariables on first use, then converts each column of Item in turn with the
        /// current culture. Each converted value goes into its field and into the dictionary, where
        /// the existing key is updated or a new one added. Calling this again for another row
        /// therefore overwrites the values and never throws on duplicate keys.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            if (AliasVariables == null)
            {
                AliasVariables = new Dictionary<string, object>();
            }


            this.NomeField = Convert.ToString(Item["Nome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("NomeField"))
            {
                AliasVariables["NomeField"] = NomeField;
            }
            else
            {
                AliasVariables.Add("NomeField", NomeField);
            }
            this.COR_NOMEField = Convert.ToString(Item["COR_NOME"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("COR_NOMEField"))
            {
                AliasVariables["COR_NOMEField"] = COR_NOMEField;
            }
            else
            {
                AliasVariables.Add("COR_NOMEField", COR_NOMEField);
            }
            this.LANC_DESCRICAOField = Convert.ToString(Item["LANC_DESCRICAO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("LANC_DESCRICAOField"))
            {
                AliasVariables["LANC_DESCRICAOField"] = LANC_DESCRICAOField;
            }
            else
            {
                AliasVariables.Add("LANC_DESCRICAOField", LANC_DESCRICAOField);
            }
            this.CAT_NOMEField = Convert.ToString(Item["CAT_NOME"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("CAT_NOMEField"))
            {
                AliasVariables["CAT_NOMEField"] = CAT_NOMEField;
            }
            else
            {
                AliasVariables.Add("CAT_NOMEField", CAT_NOMEField);
            }
            // Date and numeric conversions read text according to CurrentCulture, so the same
            // stored string can convert differently on machines with other regional settings.
            this.LANC_DATAField = Convert.ToDateTime(Item["LANC_DATA"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("LANC_DATAField"))
            {
                AliasVariables["LANC_DATAField"] = LANC_DATAField;
            }
            else
            {
                AliasVariables.Add("LANC_DATAField", LANC_DATAField);
            }
            // The value is turned to text and every "." becomes ",", then parsed with the current
            // culture. For example, "1234.56" becomes "1234,56", which reads as 1234.56 where the
            // comma is the decimal separator. A null value or unparsable text throws inside the
            // try and is swallowed, so the field keeps its earlier value (0 on a new instance) and
            // the alias gets that value.
            try { this.LANC_VALORField = Convert.ToDouble(Item["LANC_VALOR"].GetValue().ToString().Replace(".", ","), System.Globalization.CultureInfo.CurrentCulture); } catch (Exception) { }
            if (AliasVariables.ContainsKey("LANC_VALORField"))
            {
                AliasVariables["LANC_VALORField"] = LANC_VALORField;
            }
            else
            {
                AliasVariables.Add("LANC_VALORField", LANC_VALORField);
            }
            this.LANC_TIPOField = Convert.ToString(Item["LANC_TIPO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("LANC_TIPOField"))
            {
                AliasVariables["LANC_TIPOField"] = LANC_TIPOField;
            }
            else
            {
                AliasVariables.Add("LANC_TIPOField", LANC_TIPOField);
            }
            // This and the other integer and boolean conversions are not wrapped in try. A value
            // that cannot convert throws out of InitializeAlias, so the fields after it keep the
            // previous row's values and FillAuxiliarTables does not run.
            this.LANC_IDField = Convert.ToInt64(Item["LANC_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("LANC_IDField"))
            {
                AliasVariables["LANC_IDField"] = LANC_IDField;
            }
            else
            {
                AliasVariables.Add("LANC_IDField", LANC_IDField);
            }
            // Convert.ToBoolean on text accepts only "True" or "False" in any letter case; other
            // text throws.
            this.LANC_PAGOField = Convert.ToBoolean(Item["LANC_PAGO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("LANC_PAGOField"))
            {
                AliasVariables["LANC_PAGOField"] = LANC_PAGOField;
            }
            else
            {
                AliasVariables.Add("LANC_PAGOField", LANC_PAGOField);
            }
            this.COR_IDField = Convert.ToInt64(Item["COR_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("COR_IDField"))
            {
                AliasVariables["COR_IDField"] = COR_IDField;
            }
            else
            {
                AliasVariables.Add("COR_IDField", COR_IDField);
            }
            this.LANC_DATA_HORA_INCLUSAOField = Convert.ToDateTime(Item["LANC_DATA_HORA_INCLUSAO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("LANC_DATA_HORA_INCLUSAOField"))
            {
                AliasVariables["LANC_DATA_HORA_INCLUSAOField"] = LANC_DATA_HORA_INCLUSAOField;
            }
            else
            {
                AliasVariables.Add("LANC_DATA_HORA_INCLUSAOField", LANC_DATA_HORA_INCLUSAOField);
            }
            this.CAT_IDField = Convert.ToInt64(Item["CAT_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("CAT_IDField"))
            {
                AliasVariables["CAT_IDField"] = CAT_IDField;
            }
            else
            {
                AliasVariables.Add("CAT_IDField", CAT_IDField);
            }
            this.CT_IDField = Convert.ToInt64(Item["CT_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("CT_IDField"))
            {
                AliasVariables["CT_IDField"] = CT_IDField;
            }
            else
            {
                AliasVariables.Add("CT_IDField", CT_IDField);
            }
            this.CC_IDField = Convert.ToInt64(Item["CC_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("CC_IDField"))
            {
                AliasVariables["CC_IDField"] = CC_IDField;
            }
            else
            {
                AliasVariables.Add("CC_IDField", CC_IDField);
            }
            this.nota_reciboField = Convert.ToString(Item["nota_recibo"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("nota_reciboField"))
            {
                AliasVariables["nota_reciboField"] = nota_reciboField;
            }
            else
            {
                AliasVariables.Add("nota_reciboField", nota_reciboField);
            }
            this.id_membroField = Convert.ToInt64(Item["id_membro"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("id_membroField"))
            {
                AliasVariables["id_membroField"] = id_membroField;
            }
            else
            {
                AliasVariables.Add("id_membroField", id_membroField);
            }
            this.tipo_ofertanteField = Convert.ToBoolean(Item["tipo_ofertante"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("tipo_ofertanteField"))
            {
                AliasVariables["tipo_ofertanteField"] = tipo_ofertanteField;
            }
            else
            {
                AliasVariables.Add("tipo_ofertanteField", tipo_ofertanteField);
            }
            this.plano_contaField = Convert.ToString(Item["plano_conta"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("plano_contaField"))
            {
                AliasVariables["plano_contaField"] = plano_contaField;
            }
            else
            {
                AliasVariables.Add("plano_contaField", plano_contaField);
            }
            this.forma_pagamentoField = Convert.ToString(Item["forma_pagamento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("forma_pagamentoField"))
            {
                AliasVariables["forma_pagamentoField"] = forma_pagamentoField;
            }
            else
            {
                AliasVariables.Add("forma_pagamentoField", forma_pagamentoField);
            }
            this.mesReferenciaField = Convert.ToInt64(Item["mesReferencia"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("mesReferenciaField"))
            {
                AliasVariables["mesReferenciaField"] = mesReferenciaField;
            }
            else
            {
                AliasVariables.Add("mesReferenciaField", mesReferenciaField);
            }
            this.anoReferenciaField = Convert.ToInt64(Item["anoReferencia"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("anoReferenciaField"))
            {
                AliasVariables["anoReferenciaField"] = anoReferenciaField;
            }
            else
            {
                AliasVariables.Add("anoReferenciaField", anoReferenciaField);
            }
            this.GC_IDField = Convert.ToInt64(Item["GC_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("GC_IDField"))
            {
                AliasVariables["GC_IDField"] = GC_IDField;
            }
            else
            {
                AliasVariables.Add("GC_IDField", GC_IDField);
            }
            this.CT_NOMEField = Convert.ToString(Item["CT_NOME"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("CT_NOMEField"))
            {
                AliasVariables["CT_NOMEField"] = CT_NOMEField;
            }
            else
            {
                AliasVariables.Add("CT_NOMEField", CT_NOMEField);
            }
            this.VALOR_EXTENSOField = Convert.ToString(Item["VALOR_EXTENSO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("VALOR_EXTENSOField"))
            {
                AliasVariables["VALOR_EXTENSOField"] = VALOR_EXTENSOField;
            }
            else
            {
                AliasVariables.Add("VALOR_EXTENSOField", VALOR_EXTENSOField);
            }
            this.COR_NUM_DOCField = Convert.ToString(Item["COR_NUM_DOC"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("COR_NUM_DOCField"))
            {
                AliasVariables["COR_NUM_DOCField"] = COR_NUM_DOCField;
            }
            else
            {
                AliasVariables.Add("COR_NUM_DOCField", COR_NUM_DOCField);
            }
            this.COR_ENDERECOField = Convert.ToString(Item["COR_ENDERECO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("COR_ENDERECOField"))
            {
                AliasVariables["COR_ENDERECOField"] = COR_ENDERECOField;
            }
            else
            {
                AliasVariables.Add("COR_ENDERECOField", COR_ENDERECOField);
            }
            this.COR_BAIRROField = Convert.ToString(Item["COR_BAIRRO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("COR_BAIRROField"))
            {
                AliasVariables["COR_BAIRROField"] = COR_BAIRROField;
            }
            else
            {
                AliasVariables.Add("COR_BAIRROField", COR_BAIRROField);
            }
            this.COR_CIDADEField = Convert.ToString(Item["COR_CIDADE"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("COR_CIDADEField"))
            {
                AliasVariables["COR_CIDADEField"] = COR_CIDADEField;
            }
            else
            {
                AliasVariables.Add("COR_CIDADEField", COR_CIDADEField);
            }
            this.COR_TELEFONEField = Convert.ToString(Item["COR_TELEFONE"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("COR_TELEFONEField"))
            {
                AliasVariables["COR_TELEFONEField"] = COR_TELEFONEField;
            }
            else
            {
                AliasVariables.Add("COR_TELEFONEField", COR_TELEFONEField);
            }
            this.CPFField = Convert.ToString(Item["CPF"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("CPFField"))
            {
                AliasVariables["CPFField"] = CPFField;
            }
            else
            {
                AliasVariables.Add("CPFField", CPFField);
            }
            this.RGField = Convert.ToString(Item["RG"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("RGField"))
            {
                AliasVariables["RGField"] = RGField;
            }
            else
            {
                AliasVariables.Add("RGField", RGField);
            }
            this.LogradouroField = Convert.ToString(Item["Logradouro"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("LogradouroField"))
            {
                AliasVariables["LogradouroField"] = LogradouroField;
            }
            else
            {
                AliasVariables.Add("LogradouroField", LogradouroField);
            }
            this.BairroField = Convert.ToString(Item["Bairro"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("BairroField"))
            {
                AliasVariables["BairroField"] = BairroField;
            }
            else
            {
                AliasVariables.Add("BairroField", BairroField);
            }
            this.LocalidadeField = Convert.ToString(Item["Localidade"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("LocalidadeField"))
            {
                AliasVariables["LocalidadeField"] = LocalidadeField;
            }
            else
            {
                AliasVariables.Add("LocalidadeField", LocalidadeField);
            }
            this.UFField = Convert.ToString(Item["UF"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("UFField"))
            {
                AliasVariables["UFField"] = UFField;
            }
            else
            {
                AliasVariables.Add("UFField", UFField);
            }
            this.IgrejaField = Convert.ToString(Item["Igreja"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("IgrejaField"))
            {
                AliasVariables["IgrejaField"] = IgrejaField;
            }
            else
            {
                AliasVariables.Add("IgrejaField", IgrejaField);
            }
            this.cnpjField = Convert.ToString(Item["cnpj"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("cnpjField"))
            {
                AliasVariables["cnpjField"] = cnpjField;
            }
            else
            {
                AliasVariables.Add("cnpjField", cnpjField);
            }
            this.mesRecebidoField = Convert.ToInt64(Item["mesRecebido"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("mesRecebidoField"))
            {
                AliasVariables["mesRecebidoField"] = mesRecebidoField;
            }
            else
            {
                AliasVariables.Add("mesRecebidoField", mesRecebidoField);
            }
            this.anexo2Field = Convert.ToString(Item["anexo2"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("anexo2Field"))
            {
                AliasVariables["anexo2Field"] = anexo2Field;
            }
            else
            {
                AliasVariables.Add("anexo2Field", anexo2Field);
            }
            this.anexo3Field = Convert.ToString(Item["anexo3"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("anexo3Field"))
            {
                AliasVariables["anexo3Field"] = anexo3Field;
            }
            else
            {
                AliasVariables.Add("anexo3Field", anexo3Field);
            }
        // Called only after every field and alias has been refreshed for the current item.
        FillAuxiliarTables();
        }
        /// <summary>
        /// Empty override; no identity value is fetched for this table.
        /// </summary>
        public override void GetTableIdentity()
        {
        }
        /// <summary>
        /// Returns an empty string for every field name, so no process step is prepared before an
        /// insert.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            return "";
        }

        /// <summary>
        /// The three CreateProcess overloads all end in the three-argument version. This one uses
        /// an empty name and AllProcess true, and the two-argument overload passes -1 as Pos.
        /// </summary>
        public override void CreateProcess(int Pos)
        {
            this.CreateProcess("", true, Pos);
        }
        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            this.CreateProcess(ProcessName, AllProcess, -1);

        }
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            // Replaces Process with a new empty dictionary on each call, so nothing from an
            // earlier call survives; no process is added here.
            this.Process = new Dictionary<string, Process>(); this.Process.Clear();


            // Refreshes the typed fields and aliases from the provider's current item, so
            // CreateProcess must be called after that item holds the row to read.
            this.InitializeAlias(this.MainProvider.DataProvider.Item);
        }
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            this.CreateReverseProcess("", true, Pos, SituationProcess);
        }
        /// <summary>
        /// Only resets ReverseProcess to an empty dictionary; no reverse process is built.
        /// </summary>
        public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
        {
            this.ReverseProcess = new Dictionary<string, Process>(); this.ReverseProcess.Clear();
        }
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            // Entries is replaced by an empty dictionary for every command, and no entry is added
            // afterwards.
            this.Entries = new Dictionary<string, Entry>(); this.Entries.Clear();

            if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
            {


            }
            else if (EntryCommand == EntryCommand.Delete)
            {


            }

        }
        /// <summary>
        /// Empties the given entry's item list and adds nothing back.
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            Entry.EntryItems.Clear();
        }
    }
}
