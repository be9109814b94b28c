/*
 * Supplies the grid of course enrollments shown inside the member enrollment page. It owns a data
 * provider bound to table inscritosCursos in database galvorix and answers the framework's
 * questions about the table, database, form and item type. When a row becomes current,
 * CreateProcess calls InitializeAlias with the main provider's item. InitializeAlias copies each
 * column into a typed public field, mirrors it in AliasVariables under the field's name, and then
 * calls FillAuxiliarTables. The parent page provider is stored at construction and can be swapped
 * through RefreshParentProvider. The process, reverse-process and entry dictionaries are rebuilt
 * empty on each call, so this grid adds no processes or entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Web.UI.HtmlControls;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class InscricaoCursoMembroPage_Grid1GridDataProvider: GeneralGridProvider
        {
        /// <summary>
        /// Typed copies of the current row's columns, filled by InitializeAlias. Each one is also
        /// stored in AliasVariables under its own field name, so after that call both hold the same
        /// value.
        /// </summary>
        public String NomeField;
        public String ContatoField;
        public String StatusField;
        public Int64 idField;
        public Int64 idTurmaField;
        public Int64 codigoCursoField;
        public String CursoField;
        public DateTime DataCursoField;
        public String DocumentoField;
        public Int64 RolMembroField;
        public DateTime NascimentoField;
        public String EmailField;
        public String IgrejaField;
        public String NotaField;
        public String FrequenciaField;
        public String SituacaoField;
        public DateTime CreatedAtField;
        public String CriadoPorField;
        public Double valor_pagoField;
        public DateTime data_pagamentoField;
        public String forma_pagamentoField;
        public String participanteField;
        private galvorix_inscritosCursosDataProvider _DataProvider = null;
        public PrvInscritosTurmaMembroPageProvider ParentPageProvider;
        public override Int32 GetMaxProcessLanc()
            {
            return 6;
            }
        public override GeneralDataProvider DataProvider
            {
            get
                {
                return _DataProvider;
                }
            // This is an as-cast, so a provider of any other type is stored as null instead of
            // throwing, and the getter then returns null.
            set
                {
                _DataProvider = value as galvorix_inscritosCursosDataProvider;
                }
            }
        /// <summary>
        /// TableName and DatabaseName are fixed strings. The constructor passes them to the data
        /// provider, and GetTableIdentity reads the table name back through MainProvider.TableName.
        /// </summary>
        public override String TableName
            {
            get
                {
                return ("inscritosCursos");
                }
            }
        public override String DatabaseName
            {
            get
                {
                return ("galvorix");
                }
            }
        public override String FormID
            {
            get
                {
                return ("35072");
                }
            }
        public override void SetOldParameters(GeneralDataProviderItem Item)
            {
            }
        /// <summary>
        /// Accepts the item only when its Errors collection is empty; this override adds no field
        /// checks of its own.
        /// </summary>
        public override Boolean Validate(GeneralDataProviderItem ProviderItem)
            {
            Boolean R;
            R = (ProviderItem.Errors.Count == 0);
            return R;
            }
        /// <summary>
        /// Order matters here. The data provider is created first, with index PK_inscritosCursos
        /// and the same name that GetDataProviderItem later tests. Then MainProvider is pointed at
        /// this object. Only after that is PageProvider set, because base.MainProvider.DataProvider
        /// resolves through the MainProvider just assigned.
        /// </summary>
        public InscricaoCursoMembroPage_Grid1GridDataProvider(PrvInscritosTurmaMembroPageProvider ParentProvider)
            {
            this.ParentPageProvider = ParentProvider;
            this.DataProvider=new galvorix_inscritosCursosDataProvider(this, this.TableName, this.DatabaseName, "PK_inscritosCursos", "InscricaoCursoMembroPage_Grid1");
            base.MainProvider = this;
            base.MainProvider.DataProvider.PageProvider = this;
            }
        /// <summary>
        /// Typed shortcut over the overload below that passes the main data provider. That provider
        /// was created with the name InscricaoCursoMembroPage_Grid1, so the result is a newly built
        /// item, not the provider's current Item.
        /// </summary>
        public galvorix_inscritosCursosItem GetDataProviderItem()
            {
            galvorix_inscritosCursosItem R;
            R=(galvorix_inscritosCursosItem)this.GetDataProviderItem(base.MainProvider.DataProvider);
            return R;
            }
        /// <summary>
        /// Matches on the provider's Name string, not on the reference. Any provider with that name
        /// gets a new item for this database, and every other provider gets null, which callers
        /// must handle.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
            {
            if (Provider.Name == "InscricaoCursoMembroPage_Grid1")
                {
                return new galvorix_inscritosCursosItem(this.DatabaseName);
                }
            return (null);
            }
        /// <summary>
        /// Replaces the stored parent. The direct cast throws InvalidCastException when the
        /// argument is not a PrvInscritosTurmaMembroPageProvider, and the old parent then stays in
        /// place.
        /// </summary>
        public override void RefreshParentProvider(GeneralProvider ParentProvider)
            {
            this.ParentPageProvider = (PrvInscritosTurmaMembroPageProvider)ParentProvider;
            }
        /// <summary>
        /// Creates the alias dictionary on the first call, then overwrites or adds each entry. The
        /// ContainsKey check before Add matters because Dictionary.Add throws on an existing key,
        /// and this method runs again on every CreateProcess call.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
            {
            if (this.AliasVariables == null)
                {
                this.AliasVariables = new Dictionary<string, Object>();
                }
            // Every column follows the same pattern: read the value, convert it with the current
            // culture, and store it in both the typed field and AliasVariables. If GetValue
            // returns null, Convert yields an empty string, 0 or DateTime.MinValue, depending on
            // the target type.
            this.NomeField = Convert.ToString(Item["Nome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("NomeField"))
                {
                this.AliasVariables["NomeField"] = this.NomeField;
                }
            else
                {
                this.AliasVariables.Add("NomeField", this.NomeField);
                }
            this.ContatoField = Convert.ToString(Item["Contato"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("ContatoField"))
                {
                this.AliasVariables["ContatoField"] = this.ContatoField;
                }
            else
                {
                this.AliasVariables.Add("ContatoField", this.ContatoField);
                }
            this.StatusField = Convert.ToString(Item["Status"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("StatusField"))
                {
                this.AliasVariables["StatusField"] = this.StatusField;
                }
            else
                {
                this.AliasVariables.Add("StatusField", this.StatusField);
                }
            this.idField = Convert.ToInt64(Item["id"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("idField"))
                {
                this.AliasVariables["idField"] = this.idField;
                }
            else
                {
                this.AliasVariables.Add("idField", this.idField);
                }
            this.idTurmaField = Convert.ToInt64(Item["idTurma"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("idTurmaField"))
                {
                this.AliasVariables["idTurmaField"] = this.idTurmaField;
                }
            else
                {
                this.AliasVariables.Add("idTurmaField", this.idTurmaField);
                }
            this.codigoCursoField = Convert.ToInt64(Item["codigoCurso"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("codigoCursoField"))
                {
                this.AliasVariables["codigoCursoField"] = this.codigoCursoField;
                }
            else
                {
                this.AliasVariables.Add("codigoCursoField", this.codigoCursoField);
                }
            this.CursoField = Convert.ToString(Item["Curso"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("CursoField"))
                {
                this.AliasVariables["CursoField"] = this.CursoField;
                }
            else
                {
                this.AliasVariables.Add("CursoField", this.CursoField);
                }
            this.DataCursoField = Convert.ToDateTime(Item["DataCurso"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("DataCursoField"))
                {
                this.AliasVariables["DataCursoField"] = this.DataCursoField;
                }
            else
                {
                this.AliasVariables.Add("DataCursoField", this.DataCursoField);
                }
            this.DocumentoField = Convert.ToString(Item["Documento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("DocumentoField"))
                {
                this.AliasVariables["DocumentoField"] = this.DocumentoField;
                }
            else
                {
                this.AliasVariables.Add("DocumentoField", this.DocumentoField);
                }
            this.RolMembroField = Convert.ToInt64(Item["RolMembro"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("RolMembroField"))
                {
                this.AliasVariables["RolMembroField"] = this.RolMembroField;
                }
            else
                {
                this.AliasVariables.Add("RolMembroField", this.RolMembroField);
                }
            this.NascimentoField = Convert.ToDateTime(Item["Nascimento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("NascimentoField"))
                {
                this.AliasVariables["NascimentoField"] = this.NascimentoField;
                }
            else
                {
                this.AliasVariables.Add("NascimentoField", this.NascimentoField);
                }
            this.EmailField = Convert.ToString(Item["Email"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("EmailField"))
                {
                this.AliasVariables["EmailField"] = this.EmailField;
                }
            else
                {
                this.AliasVariables.Add("EmailField", this.EmailField);
                }
            this.IgrejaField = Convert.ToString(Item["Igreja"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("IgrejaField"))
                {
                this.AliasVariables["IgrejaField"] = this.IgrejaField;
                }
            else
                {
                this.AliasVariables.Add("IgrejaField", this.IgrejaField);
                }
            this.NotaField = Convert.ToString(Item["Nota"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("NotaField"))
                {
                this.AliasVariables["NotaField"] = this.NotaField;
                }
            else
                {
                this.AliasVariables.Add("NotaField", this.NotaField);
                }
            this.FrequenciaField = Convert.ToString(Item["Frequencia"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("FrequenciaField"))
                {
                this.AliasVariables["FrequenciaField"] = this.FrequenciaField;
                }
            else
                {
                this.AliasVariables.Add("FrequenciaField", this.FrequenciaField);
                }
            this.SituacaoField = Convert.ToString(Item["Situacao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("SituacaoField"))
                {
                this.AliasVariables["SituacaoField"] = this.SituacaoField;
                }
            else
                {
                this.AliasVariables.Add("SituacaoField", this.SituacaoField);
                }
            this.CreatedAtField = Convert.ToDateTime(Item["CreatedAt"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("CreatedAtField"))
                {
                this.AliasVariables["CreatedAtField"] = this.CreatedAtField;
                }
            else
                {
                this.AliasVariables.Add("CreatedAtField", this.CreatedAtField);
                }
            this.CriadoPorField = Convert.ToString(Item["CriadoPor"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("CriadoPorField"))
                {
                this.AliasVariables["CriadoPorField"] = this.CriadoPorField;
                }
            else
                {
                this.AliasVariables.Add("CriadoPorField", this.CriadoPorField);
                }
            // Unlike the other columns, this value is turned into text and every period is
            // replaced by a comma before it is parsed with the current culture; for example, 12.50
            // is parsed from the text 12,50. If anything in this chain throws, including ToString
            // on a null value, the exception is caught and dropped. valor_pagoField then keeps its
            // previous value (0.0 on the first call), and that value is still written to
            // AliasVariables below.
            try{this.valor_pagoField = Convert.ToDouble(Item["valor_pago"].GetValue().ToString().Replace(".",","), System.Globalization.CultureInfo.CurrentCulture);
            }    
            catch (Exception)
                {
                }
            if (this.AliasVariables.ContainsKey("valor_pagoField"))
                {
                this.AliasVariables["valor_pagoField"] = this.valor_pagoField;
                }
            else
                {
                this.AliasVariables.Add("valor_pagoField", this.valor_pagoField);
                }
            this.data_pagamentoField = Convert.ToDateTime(Item["data_pagamento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("data_pagamentoField"))
                {
                this.AliasVariables["data_pagamentoField"] = this.data_pagamentoField;
                }
            else
                {
                this.AliasVariables.Add("data_pagamentoField", this.data_pagamentoField);
                }
            this.forma_pagamentoField = Convert.ToString(Item["forma_pagamento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("forma_pagamentoField"))
                {
                this.AliasVariables["forma_pagamentoField"] = this.forma_pagamentoField;
                }
            else
                {
                this.AliasVariables.Add("forma_pagamentoField", this.forma_pagamentoField);
                }
            this.participanteField = Convert.ToString(Item["participante"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("participanteField"))
                {
                this.AliasVariables["participanteField"] = this.participanteField;
                }
            else
                {
                this.AliasVariables.Add("participanteField", this.participanteField);
                }
            // Runs only after every alias has been refreshed, so it has this row's values in both
            // the fields and AliasVariables.
            this.FillAuxiliarTables();
            }
        /// <summary>
        /// Positions the main provider on the row whose id equals the identity value the DAO
        /// reports for inscritosCursos, searching through index NK_inscritosCursos1.
        /// </summary>
        public override void GetTableIdentity()
            {
            base.MainProvider.DataProvider.FindRecord("NK_inscritosCursos1", false, base.MainProvider.DataProvider.Dao.GetIdentity(base.MainProvider.TableName, "id"));
            }
        public override String CreateProcessBeforeInsert(String FieldName)
            {
            return ("");
            }
        /// <summary>
        /// Both short overloads funnel into the three-argument version; when no position is given,
        /// Pos is -1.
        /// </summary>
        public override void CreateProcess(Int32 Pos)
            {
            this.CreateProcess("", true, Pos);
            }
        public void CreateProcess(String ProcessName, Boolean AllProcess)
            {
            this.CreateProcess(ProcessName, AllProcess, -1);
            }
        /// <summary>
        /// Each call replaces Process with a new empty dictionary, so no processes carry over
        /// between calls. It then refreshes the aliases from the main provider's current Item,
        /// which must already be set because InitializeAlias indexes into it.
        /// </summary>
        public void CreateProcess(String ProcessName, Boolean AllProcess, Int32 Pos)
            {
            this.Process = new Dictionary<String, Process>();
            this.Process.Clear();
            this.InitializeAlias(base.MainProvider.DataProvider.Item);
            }
        /// <summary>
        /// Routes to the four-argument overload, which only resets ReverseProcess to an empty
        /// dictionary, whatever its arguments are.
        /// </summary>
        public override void CreateReverseProcess(Int32 Pos, String SituationProcess)
            {
            this.CreateReverseProcess("", true, Pos, SituationProcess);
            }
        public void CreateReverseProcess(String ProcessName, Boolean AllProcess, Int32 Pos, String SituationProcess)
            {
            this.ReverseProcess = new Dictionary<string, Process>();
            this.ReverseProcess.Clear();
            }
        /// <summary>
        /// Entries is recreated empty on each call. The insert/update and delete branches add
        /// nothing, so every command leaves Entries with no items.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
            {
            this.Entries = new Dictionary<String, Entry>();
            this.Entries.Clear();
            if ((EntryCommand == EntryCommand.Insert) || (EntryCommand == EntryCommand.Update))
                {
                }
            else if (EntryCommand == EntryCommand.Delete)
                {
                }
            }
        /// <summary>
        /// Clears the entry's items and adds none back, so any Entry passed in comes out with an
        /// empty EntryItems.
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, Int32 vgNparc)
            {
            Entry.EntryItems.Clear();
            String Title;
            Title = Entry.Title;
            }
        }
}
