/*
 * Backs the "ListadeMembrosINATIVOGrid" grid for a PrvListadeMembrosPageProvider. The grid
 * provider creates a galvorix_membrosDataProvider for table "membros" in database "galvorix" and
 * registers itself both as its own MainProvider and as that provider's page provider. On each
 * CreateProcess it copies every column of the current item into typed public fields and into the
 * AliasVariables dictionary. Processes, reverse processes and entries are always left empty, so no
 * command adds entries. The file also declares an item and a data provider for
 * belravel.CONS_ENVIAR_ZENVATOR: they build their columns from a fixed list of eight typed fields
 * and filter with no key fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    /// <summary>
    /// Classe que realiza controle dos dados da tabela Membros.
    /// </summary>

    public class ListadeMembrosINATIVOGridGridDataProvider : GeneralGridProvider
    {
        
        /// <summary>
        /// Each public ...Field member holds one column of the current membros row. InitializeAlias
        /// copies it from the column whose name is the member name without the "Field" suffix, for
        /// example RolMembroField from "RolMembro", and also stores it in AliasVariables with the
        /// member name as key.
        /// </summary>
        public System.Int64 RolMembroField;
        
        public String NomeField;
        
        /// <summary>
        /// DateTime members such as this one receive DateTime.MinValue when the column value is
        /// null, because Convert.ToDateTime returns that for a null object.
        /// </summary>
        public DateTime NascimentoField;
        
        /// <summary>
        /// Int64 members such as this one receive 0 when the column value is null, and string
        /// members receive an empty string, since Convert returns those for a null object.
        /// </summary>
        public System.Int64 CelulaField;
        
        public String TelCelularField;
        
        public System.Int64 idField;
        
        public String IgrejaField;
        
        public String fotoField;
        
        public System.Int64 DistritoField;
        
        public System.Int64 CoordenacaoField;
        
        public System.Int64 SupervisaoField;
        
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
        
        public System.Int64 NumeroField;
        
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
        
        public System.Int64 idFuncaoField;
        
        public String FuncaoField;
        
        public String GrauMinisterialField;
        
        public System.Int64 idNucleoField;
        
        public String nomeNucleoField;
        
        public String senhaField;
        
        public String conjugeField;
        
        public DateTime DtApresentacaoCriancaField;
        
        public String ObsMembroField;
        
        public System.Int64 CC_IDField;
        
        /// <summary>
        /// Typed backing store for DataProvider. It is null until the constructor assigns a
        /// provider, and it becomes null again if a provider of another type is assigned later.
        /// </summary>
        private galvorix_membrosDataProvider _DataProvider = null;
        
        /// <summary>
        /// Owning page provider, set by the constructor and replaced whenever RefreshParentProvider
        /// is called.
        /// </summary>
        public PrvListadeMembrosPageProvider ParentPageProvider;
                
        /// <summary>
        /// Returns a fixed 1, whatever the current row or page.
        /// </summary>
        public override int GetMaxProcessLanc()
        {
            return 1;
        }
                        
        public override GeneralDataProvider DataProvider
        {
            get
            {
                return _DataProvider;
            }
            set
            {
                // The as conversion stores null instead of throwing when value is not a
                // galvorix_membrosDataProvider, so a wrong assignment shows up later as a null
                // DataProvider rather than as an exception here.
                _DataProvider = value as galvorix_membrosDataProvider;
            }
        }
        
        /// <summary>
        /// Constant table name. The constructor passes it to the new data provider, and
        /// GetTableIdentity reads it through MainProvider to look up the identity value.
        /// </summary>
        public override String TableName
        {
            get
            {
                return "membros";
            }
        }
        
        /// <summary>
        /// Constant database name, passed to the data provider in the constructor and to each new
        /// galvorix_membrosItem in GetDataProviderItem.
        /// </summary>
        public override String DatabaseName
        {
            get
            {
                return "galvorix";
            }
        }
        
        /// <summary>
        /// Returns a fixed form identifier string that does not depend on the parent page or the
        /// data.
        /// </summary>
        public override String FormID
        {
            get
            {
                return "35065";
            }
        }
        
        /// <summary>
        /// Left empty: nothing is copied from Item.
        /// </summary>
        public override void SetOldParameters(GeneralDataProviderItem Item)
        {
        }
        
        /// <summary>
        /// Adds no checks of its own. The item passes exactly when its Errors collection is empty,
        /// so a single error already put there by earlier steps is enough to fail it.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return ProviderItem.Errors.Count == 0;
        }
        
        /// <summary>
        /// Wires the grid to its data. It stores the parent page, builds the membros provider on
        /// the "PK_membros" index under the name "ListadeMembrosINATIVOGrid", and makes this object
        /// both MainProvider and the provider's PageProvider.
        /// </summary>
        public ListadeMembrosINATIVOGridGridDataProvider(PrvListadeMembrosPageProvider ParentProvider)
        {
            ParentPageProvider = ParentProvider;
            // TableName and DatabaseName are constant overrides, so they can be used here before
            // any other state is set. The name passed last must match the one GetDataProviderItem
            // tests, or no item would be created for this provider.
            DataProvider = new galvorix_membrosDataProvider(this, TableName, DatabaseName, "PK_membros", "ListadeMembrosINATIVOGrid");
            // The next line reaches the data provider through MainProvider, so this assignment has
            // to come first.
            MainProvider = this;
            MainProvider.DataProvider.PageProvider = this;
        }
        
        /// <summary>
        /// Typed shortcut: asks the override below for an item for the main data provider and casts
        /// it with as. The result is null if that provider's Name differs from
        /// "ListadeMembrosINATIVOGrid".
        /// </summary>
        public galvorix_membrosItem GetDataProviderItem()
        {
            return GetDataProviderItem(MainProvider.DataProvider) as galvorix_membrosItem;
        }
        
        /// <summary>
        /// Item factory. Each call returns a fresh galvorix_membrosItem bound to DatabaseName for
        /// the provider named "ListadeMembrosINATIVOGrid", and null for a provider with any other
        /// name. A null Provider throws NullReferenceException when Name is read.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider.Name == "ListadeMembrosINATIVOGrid")
                return new galvorix_membrosItem(DatabaseName);
            return null;
        }
        
        public override void RefreshParentProvider(GeneralProvider ParentProvider)
        {
            // The direct cast throws InvalidCastException if ParentProvider is not a
            // PrvListadeMembrosPageProvider, and in that case ParentPageProvider keeps its old
            // value. A null ParentProvider casts to null and is stored.
            ParentPageProvider = (PrvListadeMembrosPageProvider)ParentProvider;
        }
        
        /// <summary>
        /// Copies every column of Item into its typed field and into AliasVariables, then calls
        /// FillAuxiliarTables. Each step reads the column with GetValue and converts it with the
        /// current culture. A value that cannot be converted throws FormatException,
        /// InvalidCastException or OverflowException and stops the copy part way, leaving earlier
        /// fields updated and later ones still holding the previous row.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            // The dictionary is created lazily on the first call and kept afterwards, so later
            // calls overwrite its entries instead of starting from an empty one.
            if (AliasVariables == null)
            {
                AliasVariables = new Dictionary<string, object>();
            }
            RolMembroField = Convert.ToInt64(Item["RolMembro"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            // Update-or-add. On the first call the key is added; on later calls it already exists
            // and Add would throw ArgumentException, so the value is replaced through the indexer
            // instead. Every column below follows the same pattern.
            if (AliasVariables.ContainsKey("RolMembroField"))
            {
                AliasVariables["RolMembroField"] = RolMembroField;
            }
            else
            {
                AliasVariables.Add("RolMembroField", RolMembroField);
            }
            NomeField = Convert.ToString(Item["Nome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("NomeField"))
            {
                AliasVariables["NomeField"] = NomeField;
            }
            else
            {
                AliasVariables.Add("NomeField", NomeField);
            }
            // For Nascimento and the other DateTime columns, a text value is read with the current
            // thread culture's date pattern. The same string can therefore map to different days,
            // with day and month swapped, under different cultures.
            NascimentoField = Convert.ToDateTime(Item["Nascimento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("NascimentoField"))
            {
                AliasVariables["NascimentoField"] = NascimentoField;
            }
            else
            {
                AliasVariables.Add("NascimentoField", NascimentoField);
            }
            CelulaField = Convert.ToInt64(Item["Celula"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("CelulaField"))
            {
                AliasVariables["CelulaField"] = CelulaField;
            }
            else
            {
                AliasVariables.Add("CelulaField", CelulaField);
            }
            TelCelularField = Convert.ToString(Item["TelCelular"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("TelCelularField"))
            {
                AliasVariables["TelCelularField"] = TelCelularField;
            }
            else
            {
                AliasVariables.Add("TelCelularField", TelCelularField);
            }
            idField = Convert.ToInt64(Item["id"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("idField"))
            {
                AliasVariables["idField"] = idField;
            }
            else
            {
                AliasVariables.Add("idField", idField);
            }
            IgrejaField = Convert.ToString(Item["Igreja"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("IgrejaField"))
            {
                AliasVariables["IgrejaField"] = IgrejaField;
            }
            else
            {
                AliasVariables.Add("IgrejaField", IgrejaField);
            }
            fotoField = Convert.ToString(Item["foto"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("fotoField"))
            {
                AliasVariables["fotoField"] = fotoField;
            }
            else
            {
                AliasVariables.Add("fotoField", fotoField);
            }
            DistritoField = Convert.ToInt64(Item["Distrito"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("DistritoField"))
            {
                AliasVariables["DistritoField"] = DistritoField;
            }
            else
            {
                AliasVariables.Add("DistritoField", DistritoField);
            }
            CoordenacaoField = Convert.ToInt64(Item["Coordenacao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("CoordenacaoField"))
            {
                AliasVariables["CoordenacaoField"] = CoordenacaoField;
            }
            else
            {
                AliasVariables.Add("CoordenacaoField", CoordenacaoField);
            }
            SupervisaoField = Convert.ToInt64(Item["Supervisao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("SupervisaoField"))
            {
                AliasVariables["SupervisaoField"] = SupervisaoField;
            }
            else
            {
                AliasVariables.Add("SupervisaoField", SupervisaoField);
            }
            DiscipuladorField = Convert.ToString(Item["Discipulador"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("DiscipuladorField"))
            {
                AliasVariables["DiscipuladorField"] = DiscipuladorField;
            }
            else
            {
                AliasVariables.Add("DiscipuladorField", DiscipuladorField);
            }
            TelFixoField = Convert.ToString(Item["TelFixo"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("TelFixoField"))
            {
                AliasVariables["TelFixoField"] = TelFixoField;
            }
            else
            {
                AliasVariables.Add("TelFixoField", TelFixoField);
            }
            EmailField = Convert.ToString(Item["Email"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("EmailField"))
            {
                AliasVariables["EmailField"] = EmailField;
            }
            else
            {
                AliasVariables.Add("EmailField", EmailField);
            }
            SexoField = Convert.ToString(Item["Sexo"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("SexoField"))
            {
                AliasVariables["SexoField"] = SexoField;
            }
            else
            {
                AliasVariables.Add("SexoField", SexoField);
            }
            EstadoCivilField = Convert.ToString(Item["EstadoCivil"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("EstadoCivilField"))
            {
                AliasVariables["EstadoCivilField"] = EstadoCivilField;
            }
            else
            {
                AliasVariables.Add("EstadoCivilField", EstadoCivilField);
            }
            NaturalidadeField = Convert.ToString(Item["Naturalidade"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("NaturalidadeField"))
            {
                AliasVariables["NaturalidadeField"] = NaturalidadeField;
            }
            else
            {
                AliasVariables.Add("NaturalidadeField", NaturalidadeField);
            }
            SituacaoField = Convert.ToString(Item["Situacao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("SituacaoField"))
            {
                AliasVariables["SituacaoField"] = SituacaoField;
            }
            else
            {
                AliasVariables.Add("SituacaoField", SituacaoField);
            }
            MOTIVOField = Convert.ToString(Item["MOTIVO"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("MOTIVOField"))
            {
                AliasVariables["MOTIVOField"] = MOTIVOField;
            }
            else
            {
                AliasVariables.Add("MOTIVOField", MOTIVOField);
            }
            ConversaoField = Convert.ToDateTime(Item["Conversao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("ConversaoField"))
            {
                AliasVariables["ConversaoField"] = ConversaoField;
            }
            else
            {
                AliasVariables.Add("ConversaoField", ConversaoField);
            }
            BatismoField = Convert.ToDateTime(Item["Batismo"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("BatismoField"))
            {
                AliasVariables["BatismoField"] = BatismoField;
            }
            else
            {
                AliasVariables.Add("BatismoField", BatismoField);
            }
            CEPField = Convert.ToString(Item["CEP"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("CEPField"))
            {
                AliasVariables["CEPField"] = CEPField;
            }
            else
            {
                AliasVariables.Add("CEPField", CEPField);
            }
            LogradouroField = Convert.ToString(Item["Logradouro"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("LogradouroField"))
            {
                AliasVariables["LogradouroField"] = LogradouroField;
            }
            else
            {
                AliasVariables.Add("LogradouroField", LogradouroField);
            }
            BairroField = Convert.ToString(Item["Bairro"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("BairroField"))
            {
                AliasVariables["BairroField"] = BairroField;
            }
            else
            {
                AliasVariables.Add("BairroField", BairroField);
            }
            // Numero is converted to Int64 like the id columns. If the value arrives as text,
            // anything other than optional whitespace, an optional sign and digits (for example
            // "12A") throws FormatException here.
            NumeroField = Convert.ToInt64(Item["Numero"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("NumeroField"))
            {
                AliasVariables["NumeroField"] = NumeroField;
            }
            else
            {
                AliasVariables.Add("NumeroField", NumeroField);
            }
            ComplementoField = Convert.ToString(Item["Complemento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("ComplementoField"))
            {
                AliasVariables["ComplementoField"] = ComplementoField;
            }
            else
            {
                AliasVariables.Add("ComplementoField", ComplementoField);
            }
            LocalidadeField = Convert.ToString(Item["Localidade"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("LocalidadeField"))
            {
                AliasVariables["LocalidadeField"] = LocalidadeField;
            }
            else
            {
                AliasVariables.Add("LocalidadeField", LocalidadeField);
            }
            UFField = Convert.ToString(Item["UF"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("UFField"))
            {
                AliasVariables["UFField"] = UFField;
            }
            else
            {
                AliasVariables.Add("UFField", UFField);
            }
            CPFField = Convert.ToString(Item["CPF"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("CPFField"))
            {
                AliasVariables["CPFField"] = CPFField;
            }
            else
            {
                AliasVariables.Add("CPFField", CPFField);
            }
            RGField = Convert.ToString(Item["RG"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("RGField"))
            {
                AliasVariables["RGField"] = RGField;
            }
            else
            {
                AliasVariables.Add("RGField", RGField);
            }
            FormacaoAcademicaField = Convert.ToString(Item["FormacaoAcademica"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("FormacaoAcademicaField"))
            {
                AliasVariables["FormacaoAcademicaField"] = FormacaoAcademicaField;
            }
            else
            {
                AliasVariables.Add("FormacaoAcademicaField", FormacaoAcademicaField);
            }
            ProfissaoField = Convert.ToString(Item["Profissao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("ProfissaoField"))
            {
                AliasVariables["ProfissaoField"] = ProfissaoField;
            }
            else
            {
                AliasVariables.Add("ProfissaoField", ProfissaoField);
            }
            PaiField = Convert.ToString(Item["Pai"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("PaiField"))
            {
                AliasVariables["PaiField"] = PaiField;
            }
            else
            {
                AliasVariables.Add("PaiField", PaiField);
            }
            MaeField = Convert.ToString(Item["Mae"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("MaeField"))
            {
                AliasVariables["MaeField"] = MaeField;
            }
            else
            {
                AliasVariables.Add("MaeField", MaeField);
            }
            CriadoEmField = Convert.ToDateTime(Item["CriadoEm"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("CriadoEmField"))
            {
                AliasVariables["CriadoEmField"] = CriadoEmField;
            }
            else
            {
                AliasVariables.Add("CriadoEmField", CriadoEmField);
            }
            AtualizadoEmField = Convert.ToDateTime(Item["AtualizadoEm"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("AtualizadoEmField"))
            {
                AliasVariables["AtualizadoEmField"] = AtualizadoEmField;
            }
            else
            {
                AliasVariables.Add("AtualizadoEmField", AtualizadoEmField);
            }
            AtualizadoPorField = Convert.ToString(Item["AtualizadoPor"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("AtualizadoPorField"))
            {
                AliasVariables["AtualizadoPorField"] = AtualizadoPorField;
            }
            else
            {
                AliasVariables.Add("AtualizadoPorField", AtualizadoPorField);
            }
            CriadoPorField = Convert.ToString(Item["CriadoPor"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("CriadoPorField"))
            {
                AliasVariables["CriadoPorField"] = CriadoPorField;
            }
            else
            {
                AliasVariables.Add("CriadoPorField", CriadoPorField);
            }
            idFuncaoField = Convert.ToInt64(Item["idFuncao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("idFuncaoField"))
            {
                AliasVariables["idFuncaoField"] = idFuncaoField;
            }
            else
            {
                AliasVariables.Add("idFuncaoField", idFuncaoField);
            }
            FuncaoField = Convert.ToString(Item["Funcao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("FuncaoField"))
            {
                AliasVariables["FuncaoField"] = FuncaoField;
            }
            else
            {
                AliasVariables.Add("FuncaoField", FuncaoField);
            }
            GrauMinisterialField = Convert.ToString(Item["GrauMinisterial"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("GrauMinisterialField"))
            {
                AliasVariables["GrauMinisterialField"] = GrauMinisterialField;
            }
            else
            {
                AliasVariables.Add("GrauMinisterialField", GrauMinisterialField);
            }
            idNucleoField = Convert.ToInt64(Item["idNucleo"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("idNucleoField"))
            {
                AliasVariables["idNucleoField"] = idNucleoField;
            }
            else
            {
                AliasVariables.Add("idNucleoField", idNucleoField);
            }
            nomeNucleoField = Convert.ToString(Item["nomeNucleo"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("nomeNucleoField"))
            {
                AliasVariables["nomeNucleoField"] = nomeNucleoField;
            }
            else
            {
                AliasVariables.Add("nomeNucleoField", nomeNucleoField);
            }
            senhaField = Convert.ToString(Item["senha"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("senhaField"))
            {
                AliasVariables["senhaField"] = senhaField;
            }
            else
            {
                AliasVariables.Add("senhaField", senhaField);
            }
            conjugeField = Convert.ToString(Item["conjuge"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("conjugeField"))
            {
                AliasVariables["conjugeField"] = conjugeField;
            }
            else
            {
                AliasVariables.Add("conjugeField", conjugeField);
            }
            DtApresentacaoCriancaField = Convert.ToDateTime(Item["DtApresentacaoCrianca"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("DtApresentacaoCriancaField"))
            {
                AliasVariables["DtApresentacaoCriancaField"] = DtApresentacaoCriancaField;
            }
            else
            {
                AliasVariables.Add("DtApresentacaoCriancaField", DtApresentacaoCriancaField);
            }
            ObsMembroField = Convert.ToString(Item["ObsMembro"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("ObsMembroField"))
            {
                AliasVariables["ObsMembroField"] = ObsMembroField;
            }
            else
            {
                AliasVariables.Add("ObsMembroField", ObsMembroField);
            }
            // CC_ID is the last column copied. A column added to the item is visible through a
            // typed field and through AliasVariables only if it also gets both here.
            CC_IDField = Convert.ToInt64(Item["CC_ID"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("CC_IDField"))
            {
                AliasVariables["CC_IDField"] = CC_IDField;
            }
            else
            {
                AliasVariables.Add("CC_IDField", CC_IDField);
            }
            // Runs only after every field and alias has been set from this Item.
            FillAuxiliarTables();
        }
        
        /// <summary>
        /// Moves the main data provider to the record whose PK_membros key equals the identity
        /// value the DAO reports for the RolMembro column of TableName.
        /// </summary>
        public override void GetTableIdentity()
        {
            MainProvider.DataProvider.FindRecord("PK_membros", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "RolMembro"));
        }
        
        /// <summary>
        /// No field gets a value generated before insert: the empty string is returned for any
        /// FieldName.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            return "";
        }
        
        /// <summary>
        /// Base entry point: forwards with an empty process name, AllProcess true and the given
        /// position.
        /// </summary>
        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }
        
        /// <summary>
        /// Position -1 is passed when the caller supplies none.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }
        
        /// <summary>
        /// ProcessName, AllProcess and Pos do not change the outcome. Process always ends up as an
        /// empty dictionary, and the aliases are refreshed from the main provider's current Item,
        /// so each call re-reads that row.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            Process = new Dictionary<string, Process>();
            Process.Clear();
            // MainProvider.DataProvider.Item must be set here, because InitializeAlias reads every
            // column of it.
            InitializeAlias(MainProvider.DataProvider.Item);
        }
        
        /// <summary>
        /// Forwards with an empty process name and AllProcess true, passing SituationProcess on
        /// unchanged.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            CreateReverseProcess("", true, Pos, SituationProcess);
        }
        
        /// <summary>
        /// Only resets ReverseProcess to an empty dictionary, whatever the arguments.
        /// </summary>
        public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
        {
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
        }
        
        /// <summary>
        /// Entries is replaced with an empty dictionary on every call. Insert, Update and Delete
        /// each take a branch that adds nothing, and any other command skips both branches, so
        /// Entries is always empty afterwards.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
            if (EntryCommand == PROJETO.DataProviders.EntryCommand.Insert || EntryCommand == PROJETO.DataProviders.EntryCommand.Update)
            {
            }
            else if (EntryCommand == PROJETO.DataProviders.EntryCommand.Delete)
            {
            }
        }
        
        /// <summary>
        /// Clears the items of Entry, so Entry must not be null. vgNparc does not affect the
        /// result, and nothing is added back.
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            Entry.EntryItems.Clear();
            string TitleEntry = "";
            TitleEntry = Entry.Title;
        }
    }
    
    /// <summary>
    /// Interface de acesso aos dados da tabela belravel.CONS_ENVIAR_ZENVATOR.
    /// </summary>
    public class belravel_CONS_ENVIAR_ZENVATORItem : GeneralDataProviderItem
    {
        
        /// <summary>
        /// Database name given to the constructor; it is used only to obtain the DAO on first
        /// access.
        /// </summary>
        private String DataBaseName;
        
        private COMPONENTS.Data.DataAccessObject _Dao;
        
        /// <summary>
        /// Fetched lazily: Utility.GetDAO runs on the first read and its result is cached in _Dao,
        /// so later reads return the same object. If GetDAO returned null, it would be called again
        /// on the next read.
        /// </summary>
        public COMPONENTS.Data.DataAccessObject Dao
        {
            get
            {
                if (_Dao == null)
                    _Dao = Utility.GetDAO(DataBaseName);
                return _Dao;
            }
        }
        
        /// <summary>
        /// Item holding all eight CONS_ENVIAR_ZENVATOR columns.
        /// </summary>
        public belravel_CONS_ENVIAR_ZENVATORItem(string DataBaseName) : 
                this(DataBaseName, true, new string[0])
        {
        }
        
        /// <summary>
        /// Item holding only the named columns. Each name must be one of the eight known columns
        /// and appear only once, or CreateItemFields throws.
        /// </summary>
        public belravel_CONS_ENVIAR_ZENVATORItem(string DataBaseName, params string[] FieldNames) : 
                this(DataBaseName, false, FieldNames)
        {
        }
        
        /// <summary>
        /// Both public constructors end here, and Fields is set once from CreateItemFields.
        /// </summary>
        private belravel_CONS_ENVIAR_ZENVATORItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            Fields = CreateItemFields(AllFields, FieldNames);
        }
        
        /// <summary>
        /// With AllFields true it returns all eight fields: LongField for CAT_ID, GC_ID,
        /// mesReferencia and anoReferencia; TextField for the two names; DecimalField for the two
        /// totals. Otherwise it returns only the fields listed in FieldNames; for example, (false,
        /// "GC_NOME", "TotalReceita") yields a dictionary with exactly those two keys.
        /// </summary>
        public static Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, COMPONENTS.Data.FieldBase> Fields  = new Dictionary<string, COMPONENTS.Data.FieldBase>();
            // Each field is created only when it is needed; the base Contains decides whether a
            // name is among FieldNames.
            if ((AllFields || Contains(FieldNames, "CAT_ID")))
                Fields.Add("CAT_ID", new COMPONENTS.Data.LongField("CAT_ID", "", null, true));
            if ((AllFields || Contains(FieldNames, "CAT_NOME")))
                Fields.Add("CAT_NOME", new COMPONENTS.Data.TextField("CAT_NOME", "", null, true));
            if ((AllFields || Contains(FieldNames, "GC_ID")))
                Fields.Add("GC_ID", new COMPONENTS.Data.LongField("GC_ID", "", null, true));
            if ((AllFields || Contains(FieldNames, "GC_NOME")))
                Fields.Add("GC_NOME", new COMPONENTS.Data.TextField("GC_NOME", "", null, true));
            if ((AllFields || Contains(FieldNames, "mesReferencia")))
                Fields.Add("mesReferencia", new COMPONENTS.Data.LongField("mesReferencia", "", null, true));
            if ((AllFields || Contains(FieldNames, "anoReferencia")))
                Fields.Add("anoReferencia", new COMPONENTS.Data.LongField("anoReferencia", "", null, true));
            if ((AllFields || Contains(FieldNames, "TotalReceita")))
                Fields.Add("TotalReceita", new COMPONENTS.Data.DecimalField("TotalReceita", "", null, true));
            if ((AllFields || Contains(FieldNames, "TotalDespesa")))
                Fields.Add("TotalDespesa", new COMPONENTS.Data.DecimalField("TotalDespesa", "", null, true));
            // When a subset is requested, the dictionary is rebuilt by walking FieldNames. A name
            // not created above throws KeyNotFoundException, a name given twice throws
            // ArgumentException from Add, and an empty FieldNames yields an empty dictionary.
            if ((AllFields == false))
            {
                Dictionary<string, COMPONENTS.Data.FieldBase> NewFields = new Dictionary<string, FieldBase>();
                foreach (string FieldName in FieldNames)
                {
                    NewFields.Add(FieldName, Fields[FieldName]);
                }
                Fields = NewFields;
            }
            return Fields;
        }
        

        /// <summary>
        /// Adds no item-level checks.
        /// </summary>
        public override void Validate(GeneralDataProvider provider)
        {
        }
    }
    
    /// <summary>
    /// Classe que realiza controle dos dados da tabela belravel.CONS_ENVIAR_ZENVATOR.
    /// </summary>

    public class belravel_CONS_ENVIAR_ZENVATORDataProvider : GeneralDataProvider
    {
        
        /// <summary>
        /// Hides the base indexer with new, so only calls made through this type land here. It
        /// reads the named column of the current Item.
        /// </summary>
        public new COMPONENTS.Data.FieldBase this[string ColumnName]
        {
            get
            {
                return Item[ColumnName];
            }
        }
        
        /// <summary>
        /// The provider's own field set always holds all eight columns.
        /// </summary>
        public override Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields()
        {
            return belravel_CONS_ENVIAR_ZENVATORItem.CreateItemFields(true, new string[0]);
        }
        
        /// <summary>
        /// Passes the arguments through to the base constructor and fixes its two remaining
        /// parameters to "" and false.
        /// </summary>
        public belravel_CONS_ENVIAR_ZENVATORDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : 
                base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }
        
        public override string ProviderFilterExpression()
        {
            // GetUniqueKeyFields returns null, so the ?? turns it into an empty array and
            // CreateItemFields(false, ...) yields an empty dictionary. The filter is therefore
            // built from no key fields.
            return GetFilterExpression(belravel_CONS_ENVIAR_ZENVATORItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
        }
        
        /// <summary>
        /// No unique key columns are defined for this table.
        /// </summary>
        public override string[] GetUniqueKeyFields()
        {
            return null;
        }
    }
}
