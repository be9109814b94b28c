/*
 * Grid data provider for the "membros" table of the "galvorix" database, serving a
 * PrvListaMembrosPageProvider. The constructor builds a galvorix_membrosDataProvider named
 * "listaMembro_Grid1" and registers itself both as MainProvider and as that provider's
 * PageProvider. GetDataProviderItem hands out a fresh galvorix_membrosItem only when asked by a
 * provider of that same name. CreateProcess resets the process table and then calls
 * InitializeAlias on the main provider's current item. InitializeAlias copies every column into a
 * typed public field and into AliasVariables, and finally calls FillAuxiliarTables. The other
 * process and entry hooks only install or clear empty collections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using PROJETO.DataProviders;

namespace PROJETO.DataProviders
{
    #region listaMembro_Grid1GridDataProvider - Class
    public class listaMembro_Grid1GridDataProvider : GeneralGridProvider
    {
        #region VirtualVariables
        //BEGIN _SourceFile[.\DataProviders.vm.ForeachForm]
        //BEGIN _SourceFile[.\DataProviders.ForeachForm.vm]
        //BEGIN _SourceFile[DataProvider.vm]
        public Int64 RolMembroField;
        /// <summary>
        /// This and the other public ...Field members are typed copies of the current row's
        /// columns, filled only by InitializeAlias. Until it first runs they hold defaults: null
        /// for strings, 0 for Int64, DateTime.MinValue for dates. Each one is overwritten on every
        /// refresh.
        /// </summary>
        public String NomeField;
        public DateTime NascimentoField;
        public Int64 CelulaField;
        public String TelCelularField;
        public Int64 idField;
        public String IgrejaField;
        public String fotoField;
        public Int64 DistritoField;
        public Int64 CoordenacaoField;
        public Int64 SupervisaoField;
        public String DiscipuladorField;
        public String TelFixoField;
        public String EmailField;
        public String SexoField;
        public String EstadoCivilField;
        public String NaturalidadeField;
        public String SituacaoField;
        public String MOTIVOField;
        public DateTime ConversaoField;
        public DateTime BatismoField;
        public String CEPField;
        public String LogradouroField;
        public String BairroField;
        public Int64 NumeroField;
        public String ComplementoField;
        public String LocalidadeField;
        public String UFField;
        public String CPFField;
        public String RGField;
        public String FormacaoAcademicaField;
        public String ProfissaoField;
        public String PaiField;
        public String MaeField;
        public DateTime CriadoEmField;
        public DateTime AtualizadoEmField;
        public String AtualizadoPorField;
        public String CriadoPorField;
        public Int64 idFuncaoField;
        public String FuncaoField;
        public String GrauMinisterialField;
        public Int64 idNucleoField;
        public String nomeNucleoField;
        public String senhaField;
        public String conjugeField;
        public DateTime DtApresentacaoCriancaField;
        public String ObsMembroField;
        public Int64 CC_IDField;
        //END _SourceFile[DataProvider.vm]
        #endregion
        private PROJETO.DataProviders.galvorix_membrosDataProvider _DataProvider;
        #region Constructors
        //BEGIN _SourceFile[DataProvider.vm]
        #region DataProvider - Constructors
        public override Int32 GetMaxProcessLanc()
        {
            // Fixed at 1 for this grid, whatever the item or position.
            return 1;
        }
        #region DataProvider - Redefinitions
        /// <summary>
        /// Exposes the private galvorix_membrosDataProvider through the base-class type, so shared
        /// GeneralGridProvider code can reach it without knowing the concrete type.
        /// </summary>
        public override PROJETO.DataProviders.GeneralDataProvider DataProvider
        {
          get
          {
              return this._DataProvider;
          }
          set
          {
              // The `as` cast stores null when the assigned provider is of any other type, so
              // later calls through DataProvider would see null instead of failing at assignment.
              this._DataProvider = value as PROJETO.DataProviders.galvorix_membrosDataProvider;
          }
        }
        public override string TableName
        {
            get
            {
                // Table and database names here match the strings passed to the
                // galvorix_membrosDataProvider constructor below; GetTableIdentity reads TableName
                // through MainProvider.
                return "membros";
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
                return "34961";
            }
        }
        #endregion
        #endregion
        //END _SourceFile[DataProvider.vm]
        //END _SourceFile[.\DataProviders.ForeachForm.vm]
        //BEGIN _SourceFile[.\DataProviders.PagSwitch.ForeachForm.vm]
        //END _SourceFile[.\DataProviders.PagSwitch.ForeachForm.vm]
        //BEGIN _SourceFile[.\DataProviders.ForeachForm.vm]
        //END _SourceFile[.\DataProviders.ForeachForm.vm]
        //BEGIN _SourceFile[.\DataProviders.BeforePagSwitch.ForeachForm.vm]
        //END _SourceFile[.\DataProviders.BeforePagSwitch.ForeachForm.vm]
        //END _SourceFile[.\DataProviders.vm]
        #endregion
        #region OldProcess
        public override void SetOldParameters(GeneralDataProviderItem Item)
        {
        }
        #endregion
        #region Validation
        //BEGIN _SourceFile[DataProvider.vm]
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
          // Passes only when no error has been recorded on the item; this override adds no checks
          // of its own.
          return ProviderItem.Errors.Count == 0;
        }
        //END _SourceFile[DataProvider.vm]
        #endregion

        #region ParentPageProvider
        public PrvListaMembrosPageProvider ParentPageProvider;
        #endregion

        public listaMembro_Grid1GridDataProvider(PrvListaMembrosPageProvider ParentProvider)
        {
          this.ParentPageProvider = ParentProvider;
          // The last argument, "listaMembro_Grid1", becomes the provider name that
          // GetDataProviderItem(Provider) compares against. If the two strings differ, every item
          // request returns null. The setter stores this through the `as` cast above.
          this.DataProvider = new PROJETO.DataProviders.galvorix_membrosDataProvider(this , "membros" , "galvorix" , "PK_membros" , "listaMembro_Grid1");
          MainProvider = this;
          // Points the data provider back at this grid, so the data provider and the grid refer to
          // each other.
          this.MainProvider.DataProvider.PageProvider = this;
        }

        #region GetDataProviderItem
        //BEGIN _SourceFile[DataProvider.vm]
        public new galvorix_membrosItem GetDataProviderItem()
        {
          // Hides the base method with a typed version. It asks the override below for an item for
          // the main data provider and casts the result. It returns null if the provider name does
          // not match.
          return this.GetDataProviderItem(this.MainProvider.DataProvider) as galvorix_membrosItem;
        }
        //END _SourceFile[DataProvider.vm]
        public override PROJETO.DataProviders.GeneralDataProviderItem GetDataProviderItem(PROJETO.DataProviders.GeneralDataProvider Provider)
        {
          // Only the provider built in the constructor gets an item. Any other name yields null,
          // so callers must be prepared for that.
          if (Provider.Name == "listaMembro_Grid1")
          {
            // Each call creates a new, empty item bound to "galvorix"; nothing is cached between
            // calls.
            return new galvorix_membrosItem(this.DatabaseName);
          }
          return null;
        }
        #endregion

        #region RefreshParentProvider

        //BEGIN _SourceFile[DataProvider.vm]
        public override void RefreshParentProvider(PROJETO.DataProviders.GeneralProvider ParentProvider)
        {
          // A hard cast: passing any provider that is not a PrvListaMembrosPageProvider throws
          // InvalidCastException and leaves the previous parent in place.
          this.ParentPageProvider = (PrvListaMembrosPageProvider)ParentProvider;
        }
        //END _SourceFile[DataProvider.vm]

        #endregion
        //BEGIN _SourceFile[.\DataProviders.vm.ForeachForm]
        //BEGIN _SourceFile[.\DataProviders.ForeachForm.vm]
        //BEGIN _SourceFile[DataProvider.vm]
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            // Creates AliasVariables on first use; later calls reuse and update the same
            // dictionary.
            if(this.AliasVariables == null)
            {
              this.AliasVariables = new Dictionary<string, object>();
            }
            //RolMembro - FIELD
            this.RolMembroField = Convert.ToInt64(Item["RolMembro"].GetValue(), CultureInfo.CurrentCulture);
            // Each column is handled the same way: convert the item value with the current
            // culture, store it in the typed field, then update the key if present or add it if
            // not. The update-or-add form lets InitializeAlias run repeatedly on the same
            // dictionary without a duplicate-key exception from Add.
            if(AliasVariables.ContainsKey("RolMembroField")){AliasVariables["RolMembroField"] = this.RolMembroField;} else {AliasVariables.Add("RolMembroField",this.RolMembroField);}
            //Nome - FIELD
            this.NomeField = Convert.ToString(Item["Nome"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("NomeField")){AliasVariables["NomeField"] = this.NomeField;} else {AliasVariables.Add("NomeField",this.NomeField);}
            //Nascimento - FIELD
            this.NascimentoField = Convert.ToDateTime(Item["Nascimento"].GetValue(), CultureInfo.CurrentCulture);
            // Date columns go through Convert.ToDateTime with the current culture. A null value
            // becomes DateTime.MinValue. A text value such as "03/04/2020" reads as 3 April under
            // a day-first culture and as 4 March under a month-first one.
            if(AliasVariables.ContainsKey("NascimentoField")){AliasVariables["NascimentoField"] = this.NascimentoField;} else {AliasVariables.Add("NascimentoField",this.NascimentoField);}
            //Celula - FIELD
            this.CelulaField = Convert.ToInt64(Item["Celula"].GetValue(), CultureInfo.CurrentCulture);
            // Int64 columns turn a null value into 0. A string that is not an integer in the
            // current culture throws FormatException, which stops the refresh partway, leaving
            // earlier fields updated and later ones stale.
            if(AliasVariables.ContainsKey("CelulaField")){AliasVariables["CelulaField"] = this.CelulaField;} else {AliasVariables.Add("CelulaField",this.CelulaField);}
            //TelCelular - FIELD
            this.TelCelularField = Convert.ToString(Item["TelCelular"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("TelCelularField")){AliasVariables["TelCelularField"] = this.TelCelularField;} else {AliasVariables.Add("TelCelularField",this.TelCelularField);}
            //id - FIELD
            this.idField = Convert.ToInt64(Item["id"].GetValue(), CultureInfo.CurrentCulture);
            // Both "id" and "RolMembro" are copied. GetTableIdentity treats RolMembro, not id, as
            // the identity column used to find records.
            if(AliasVariables.ContainsKey("idField")){AliasVariables["idField"] = this.idField;} else {AliasVariables.Add("idField",this.idField);}
            //Igreja - FIELD
            this.IgrejaField = Convert.ToString(Item["Igreja"].GetValue(), CultureInfo.CurrentCulture);
            // String columns use Convert.ToString, which returns an empty string for a null value.
            if(AliasVariables.ContainsKey("IgrejaField")){AliasVariables["IgrejaField"] = this.IgrejaField;} else {AliasVariables.Add("IgrejaField",this.IgrejaField);}
            //foto - FIELD
            this.fotoField = Convert.ToString(Item["foto"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("fotoField")){AliasVariables["fotoField"] = this.fotoField;} else {AliasVariables.Add("fotoField",this.fotoField);}
            //Distrito - FIELD
            this.DistritoField = Convert.ToInt64(Item["Distrito"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("DistritoField")){AliasVariables["DistritoField"] = this.DistritoField;} else {AliasVariables.Add("DistritoField",this.DistritoField);}
            //Coordenacao - FIELD
            this.CoordenacaoField = Convert.ToInt64(Item["Coordenacao"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("CoordenacaoField")){AliasVariables["CoordenacaoField"] = this.CoordenacaoField;} else {AliasVariables.Add("CoordenacaoField",this.CoordenacaoField);}
            //Supervisao - FIELD
            this.SupervisaoField = Convert.ToInt64(Item["Supervisao"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("SupervisaoField")){AliasVariables["SupervisaoField"] = this.SupervisaoField;} else {AliasVariables.Add("SupervisaoField",this.SupervisaoField);}
            //Discipulador - FIELD
            this.DiscipuladorField = Convert.ToString(Item["Discipulador"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("DiscipuladorField")){AliasVariables["DiscipuladorField"] = this.DiscipuladorField;} else {AliasVariables.Add("DiscipuladorField",this.DiscipuladorField);}
            //TelFixo - FIELD
            this.TelFixoField = Convert.ToString(Item["TelFixo"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("TelFixoField")){AliasVariables["TelFixoField"] = this.TelFixoField;} else {AliasVariables.Add("TelFixoField",this.TelFixoField);}
            //Email - FIELD
            this.EmailField = Convert.ToString(Item["Email"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("EmailField")){AliasVariables["EmailField"] = this.EmailField;} else {AliasVariables.Add("EmailField",this.EmailField);}
            //Sexo - FIELD
            this.SexoField = Convert.ToString(Item["Sexo"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("SexoField")){AliasVariables["SexoField"] = this.SexoField;} else {AliasVariables.Add("SexoField",this.SexoField);}
            //EstadoCivil - FIELD
            this.EstadoCivilField = Convert.ToString(Item["EstadoCivil"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("EstadoCivilField")){AliasVariables["EstadoCivilField"] = this.EstadoCivilField;} else {AliasVariables.Add("EstadoCivilField",this.EstadoCivilField);}
            //Naturalidade - FIELD
            this.NaturalidadeField = Convert.ToString(Item["Naturalidade"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("NaturalidadeField")){AliasVariables["NaturalidadeField"] = this.NaturalidadeField;} else {AliasVariables.Add("NaturalidadeField",this.NaturalidadeField);}
            //Situacao - FIELD
            this.SituacaoField = Convert.ToString(Item["Situacao"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("SituacaoField")){AliasVariables["SituacaoField"] = this.SituacaoField;} else {AliasVariables.Add("SituacaoField",this.SituacaoField);}
            //MOTIVO - FIELD
            this.MOTIVOField = Convert.ToString(Item["MOTIVO"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("MOTIVOField")){AliasVariables["MOTIVOField"] = this.MOTIVOField;} else {AliasVariables.Add("MOTIVOField",this.MOTIVOField);}
            //Conversao - FIELD
            this.ConversaoField = Convert.ToDateTime(Item["Conversao"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("ConversaoField")){AliasVariables["ConversaoField"] = this.ConversaoField;} else {AliasVariables.Add("ConversaoField",this.ConversaoField);}
            //Batismo - FIELD
            this.BatismoField = Convert.ToDateTime(Item["Batismo"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("BatismoField")){AliasVariables["BatismoField"] = this.BatismoField;} else {AliasVariables.Add("BatismoField",this.BatismoField);}
            //CEP - FIELD
            this.CEPField = Convert.ToString(Item["CEP"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("CEPField")){AliasVariables["CEPField"] = this.CEPField;} else {AliasVariables.Add("CEPField",this.CEPField);}
            //Logradouro - FIELD
            this.LogradouroField = Convert.ToString(Item["Logradouro"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("LogradouroField")){AliasVariables["LogradouroField"] = this.LogradouroField;} else {AliasVariables.Add("LogradouroField",this.LogradouroField);}
            //Bairro - FIELD
            this.BairroField = Convert.ToString(Item["Bairro"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("BairroField")){AliasVariables["BairroField"] = this.BairroField;} else {AliasVariables.Add("BairroField",this.BairroField);}
            //Numero - FIELD
            this.NumeroField = Convert.ToInt64(Item["Numero"].GetValue(), CultureInfo.CurrentCulture);
            // Although it sits among address columns, Numero is read as Int64, so a value with
            // letters in it fails conversion as described above.
            if(AliasVariables.ContainsKey("NumeroField")){AliasVariables["NumeroField"] = this.NumeroField;} else {AliasVariables.Add("NumeroField",this.NumeroField);}
            //Complemento - FIELD
            this.ComplementoField = Convert.ToString(Item["Complemento"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("ComplementoField")){AliasVariables["ComplementoField"] = this.ComplementoField;} else {AliasVariables.Add("ComplementoField",this.ComplementoField);}
            //Localidade - FIELD
            this.LocalidadeField = Convert.ToString(Item["Localidade"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("LocalidadeField")){AliasVariables["LocalidadeField"] = this.LocalidadeField;} else {AliasVariables.Add("LocalidadeField",this.LocalidadeField);}
            //UF - FIELD
            this.UFField = Convert.ToString(Item["UF"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("UFField")){AliasVariables["UFField"] = this.UFField;} else {AliasVariables.Add("UFField",this.UFField);}
            //CPF - FIELD
            this.CPFField = Convert.ToString(Item["CPF"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("CPFField")){AliasVariables["CPFField"] = this.CPFField;} else {AliasVariables.Add("CPFField",this.CPFField);}
            //RG - FIELD
            this.RGField = Convert.ToString(Item["RG"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("RGField")){AliasVariables["RGField"] = this.RGField;} else {AliasVariables.Add("RGField",this.RGField);}
            //FormacaoAcademica - FIELD
            this.FormacaoAcademicaField = Convert.ToString(Item["FormacaoAcademica"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("FormacaoAcademicaField")){AliasVariables["FormacaoAcademicaField"] = this.FormacaoAcademicaField;} else {AliasVariables.Add("FormacaoAcademicaField",this.FormacaoAcademicaField);}
            //Profissao - FIELD
            this.ProfissaoField = Convert.ToString(Item["Profissao"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("ProfissaoField")){AliasVariables["ProfissaoField"] = this.ProfissaoField;} else {AliasVariables.Add("ProfissaoField",this.ProfissaoField);}
            //Pai - FIELD
            this.PaiField = Convert.ToString(Item["Pai"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("PaiField")){AliasVariables["PaiField"] = this.PaiField;} else {AliasVariables.Add("PaiField",this.PaiField);}
            //Mae - FIELD
            this.MaeField = Convert.ToString(Item["Mae"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("MaeField")){AliasVariables["MaeField"] = this.MaeField;} else {AliasVariables.Add("MaeField",this.MaeField);}
            //CriadoEm - FIELD
            this.CriadoEmField = Convert.ToDateTime(Item["CriadoEm"].GetValue(), CultureInfo.CurrentCulture);
            // Audit dates follow the same date rule, so a row with no value shows
            // DateTime.MinValue rather than null.
            if(AliasVariables.ContainsKey("CriadoEmField")){AliasVariables["CriadoEmField"] = this.CriadoEmField;} else {AliasVariables.Add("CriadoEmField",this.CriadoEmField);}
            //AtualizadoEm - FIELD
            this.AtualizadoEmField = Convert.ToDateTime(Item["AtualizadoEm"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("AtualizadoEmField")){AliasVariables["AtualizadoEmField"] = this.AtualizadoEmField;} else {AliasVariables.Add("AtualizadoEmField",this.AtualizadoEmField);}
            //AtualizadoPor - FIELD
            this.AtualizadoPorField = Convert.ToString(Item["AtualizadoPor"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("AtualizadoPorField")){AliasVariables["AtualizadoPorField"] = this.AtualizadoPorField;} else {AliasVariables.Add("AtualizadoPorField",this.AtualizadoPorField);}
            //CriadoPor - FIELD
            this.CriadoPorField = Convert.ToString(Item["CriadoPor"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("CriadoPorField")){AliasVariables["CriadoPorField"] = this.CriadoPorField;} else {AliasVariables.Add("CriadoPorField",this.CriadoPorField);}
            //idFuncao - FIELD
            this.idFuncaoField = Convert.ToInt64(Item["idFuncao"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("idFuncaoField")){AliasVariables["idFuncaoField"] = this.idFuncaoField;} else {AliasVariables.Add("idFuncaoField",this.idFuncaoField);}
            //Funcao - FIELD
            this.FuncaoField = Convert.ToString(Item["Funcao"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("FuncaoField")){AliasVariables["FuncaoField"] = this.FuncaoField;} else {AliasVariables.Add("FuncaoField",this.FuncaoField);}
            //GrauMinisterial - FIELD
            this.GrauMinisterialField = Convert.ToString(Item["GrauMinisterial"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("GrauMinisterialField")){AliasVariables["GrauMinisterialField"] = this.GrauMinisterialField;} else {AliasVariables.Add("GrauMinisterialField",this.GrauMinisterialField);}
            //idNucleo - FIELD
            this.idNucleoField = Convert.ToInt64(Item["idNucleo"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("idNucleoField")){AliasVariables["idNucleoField"] = this.idNucleoField;} else {AliasVariables.Add("idNucleoField",this.idNucleoField);}
            //nomeNucleo - FIELD
            this.nomeNucleoField = Convert.ToString(Item["nomeNucleo"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("nomeNucleoField")){AliasVariables["nomeNucleoField"] = this.nomeNucleoField;} else {AliasVariables.Add("nomeNucleoField",this.nomeNucleoField);}
            //senha - FIELD
            this.senhaField = Convert.ToString(Item["senha"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("senhaField")){AliasVariables["senhaField"] = this.senhaField;} else {AliasVariables.Add("senhaField",this.senhaField);}
            //conjuge - FIELD
            this.conjugeField = Convert.ToString(Item["conjuge"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("conjugeField")){AliasVariables["conjugeField"] = this.conjugeField;} else {AliasVariables.Add("conjugeField",this.conjugeField);}
            //DtApresentacaoCrianca - FIELD
            this.DtApresentacaoCriancaField = Convert.ToDateTime(Item["DtApresentacaoCrianca"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("DtApresentacaoCriancaField")){AliasVariables["DtApresentacaoCriancaField"] = this.DtApresentacaoCriancaField;} else {AliasVariables.Add("DtApresentacaoCriancaField",this.DtApresentacaoCriancaField);}
            //ObsMembro - FIELD
            this.ObsMembroField = Convert.ToString(Item["ObsMembro"].GetValue(), CultureInfo.CurrentCulture);
            if(AliasVariables.ContainsKey("ObsMembroField")){AliasVariables["ObsMembroField"] = this.ObsMembroField;} else {AliasVariables.Add("ObsMembroField",this.ObsMembroField);}
            //CC_ID - FIELD
            this.CC_IDField = Convert.ToInt64(Item["CC_ID"].GetValue(), CultureInfo.CurrentCulture);
            // The last column copied; AliasVariables now holds one "<column>Field" key per public
            // field, each with the same value as its field.
            if(AliasVariables.ContainsKey("CC_IDField")){AliasVariables["CC_IDField"] = this.CC_IDField;} else {AliasVariables.Add("CC_IDField",this.CC_IDField);}

            // Runs only after every field and alias has been refreshed for this item.
            this.FillAuxiliarTables();
        }
        //END _SourceFile[DataProvider.vm]
        //END _SourceFile[.\DataProviders.ForeachForm.vm]
        //BEGIN _SourceFile[.\DataProviders.PagSwitch.ForeachForm.vm]
        //END _SourceFile[.\DataProviders.PagSwitch.ForeachForm.vm]
        //BEGIN _SourceFile[.\DataProviders.ForeachForm.vm]
        //END _SourceFile[.\DataProviders.ForeachForm.vm]
        //BEGIN _SourceFile[.\DataProviders.BeforePagSwitch.ForeachForm.vm]
        //END _SourceFile[.\DataProviders.BeforePagSwitch.ForeachForm.vm]
        //END _SourceFile[.\DataProviders.vm]

        #region GetTableIdentity

        //BEGINTEMPLATE[.\DataProviders.vm.GetTableIdentity]
        public override void GetTableIdentity()
        {
          // Asks the DAO for the identity value of column "RolMembro" in this table. It then
          // repositions the main data provider onto that record through the "PK_membros" index,
          // passing the value as the single key element.
          this.MainProvider.DataProvider.FindRecord("PK_membros" , false , new object[]{this.MainProvider.DataProvider.Dao.GetIdentity(this.MainProvider.TableName , "RolMembro")});
        }
        //ENDTEMPLATE[.\DataProviders.vm.GetTableIdentity]

        #endregion
        public override String CreateProcessBeforeInsert(String FieldName)
        {
            // Supplies an empty string for every field name, so no field gets extra text before
            // insert.
            return ""; 
        }

        /// <summary>
        /// Uses an empty process name and AllProcess true, keeping the caller's position.
        /// </summary>
        public override void CreateProcess(int Pos)
        {
          // Overload resolution picks the three-argument version below.
          CreateProcess("",true,Pos);
        }

        /// <summary>
        /// Convenience overload that passes -1 as the position.
        /// </summary>
        public void CreateProcess(String ProcessName , Boolean AllProcess)
        {
          // Passes -1 as the position, which the three-argument version below does not use.
          CreateProcess(ProcessName , AllProcess , -1);
        }

        /// <summary>
        /// Whatever name, flag or position is passed, the result is the same: a new, empty process
        /// table, followed by an alias refresh. This is how a create-process call refreshes the
        /// typed fields from the main provider's current item.
        /// </summary>
        public void CreateProcess(String ProcessName , Boolean AllProcess , int Pos)
        {      
            this.Process = new Dictionary<string , Process>();
            this.Process.Clear();
            // Reads MainProvider.DataProvider.Item, so the main provider must already have a
            // current item. Any conversion exception from InitializeAlias surfaces here to the
            // caller.
            this.InitializeAlias(this.MainProvider.DataProvider.Item);
        }

        /// <summary>
        /// Forwards with an empty name and AllProcess true.
        /// </summary>
        public override void CreateReverseProcess(int Pos, String SituationProcess)
        {
          CreateReverseProcess("", true, Pos, SituationProcess);
        }

        /// <summary>
        /// Leaves ReverseProcess as a new, empty dictionary, whatever position or situation is
        /// passed.
        /// </summary>
        public void CreateReverseProcess(String ProcessName, Boolean AllProcess, int Pos, String SituationProcess)
        {
            this.ReverseProcess = new Dictionary<string, Process>();
            this.ReverseProcess.Clear();
        }

        /// <summary>
        /// Replaces Entries with a new, empty dictionary for any command.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            this.Entries = new Dictionary<string, Entry>();
            this.Entries.Clear();
        }

        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            // Empties the given entry's item list in place and adds nothing. The vgNparc count
            // does not change the result. A null Entry throws NullReferenceException.
            Entry.EntryItems.Clear();
        }

    }
    #endregion
}
