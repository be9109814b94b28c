/*
 * Grid provider for the "turma" table in the "galvorix" database. The constructor makes the grid
 * its own MainProvider, gives it a galvorix_turmaDataProvider named "TurmaPage_Grid1" keyed on
 * "PK_turma", and keeps a reference to the parent PrvTurmaPageProvider. InitializeAlias copies
 * each column of the current row into a typed public field and into AliasVariables under
 * "<column>Field". Rebuilding processes resets Process and then refreshes those aliases from the
 * data provider's current Item. Reverse processes and entries are only reset to empty. Validation
 * adds no checks of its own.
 */
namespace PROJETO.DataProviders
{
    using System;
    using System.Globalization;
    using COMPONENTS.Data;
    using PROJETO;
    using System.Collections.Generic;
    using Telerik.Web.UI;
    
    
    public class TurmaPage_Grid1GridDataProvider: GeneralGridProvider {
        
        /// <summary>
        /// These public fields mirror the turma columns one to one and change only in
        /// InitializeAlias; between calls they hold the last row's values.
        /// </summary>
        public System.String CursoField;
        
        public System.DateTime DataCursoField;

        public System.DateTime inicioDivulgacaoField;

        public System.DateTime fimDivulgacaoField;

        public Double valorField;

        public System.String ProfessorField;

        public Int64 DistritoField;

        public Int64 idTurmaField;

        public Int64 codigoCursoField;

        public System.String imagemCursoField;

        public Boolean PreRequisitoField;

        public Int64 RequisitoField;

        public System.String EmailField;

        public Int64 RolMembroField;

        public System.String StatusField;
        
        /// <summary>
        /// Typed backing store for DataProvider.
        /// </summary>
        private galvorix_turmaDataProvider _DataProvider;
        
        public  PrvTurmaPageProvider ParentPageProvider;
        
        public override int GetMaxProcessLanc()
        {
            return 3;
        }
        
        public override GeneralDataProvider DataProvider
        {
            get
            {
                return _DataProvider;
            }
            set
            {
                // The "as" cast stores null when the assigned provider is not a
                // galvorix_turmaDataProvider, so DataProvider then reads back null.
                _DataProvider = value as galvorix_turmaDataProvider;
            }
        }
        
        public override string TableName
        {
            get
            {
                return "turma";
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
                return "35071";
            }
        }
        
        public override void SetOldParameters(GeneralDataProviderItem Item)
        {
        }
        
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            // Adds no checks, so it passes only when the item carries no errors already.
            return ProviderItem.Errors.Count == 0;
        }
        
        public TurmaPage_Grid1GridDataProvider(PrvTurmaPageProvider ParentProvider)
        {
            ParentPageProvider = ParentProvider;
            // TableName and DatabaseName are constant overrides, so they can be used here before
            // MainProvider is set; the grid passes itself as the base page.
            DataProvider = new galvorix_turmaDataProvider(this, TableName, DatabaseName, "PK_turma", "TurmaPage_Grid1");
            // The grid is its own MainProvider, so MainProvider.DataProvider on the next line is
            // the provider just created.
            MainProvider = this;
            MainProvider.DataProvider.PageProvider = this;
        }
        
        public galvorix_turmaItem GetDataProviderItem()
        {
            // Typed shortcut. The "as" cast gives null if the override below returns anything
            // else, including its null for other providers.
            return GetDataProviderItem(MainProvider.DataProvider) as galvorix_turmaItem;
        }
        
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // Matches by provider Name rather than by reference. Only the provider named
            // "TurmaPage_Grid1" gets a fresh galvorix_turmaItem; every other provider gets null.
            if (Provider.Name == "TurmaPage_Grid1")
            {
                return new galvorix_turmaItem(DatabaseName);
            }
            else return null;
        }
        
        public override void RefreshParentProvider(GeneralProvider ParentProvider)
        {
            // Direct cast, so passing any other GeneralProvider type throws InvalidCastException.
            ParentPageProvider = (PrvTurmaPageProvider) ParentProvider;
        }
        
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            // AliasVariables is created on first use and then reused, so repeated calls overwrite
            // the same keys.
            if (AliasVariables == null)
            {
                AliasVariables = new Dictionary<string, object>();
            }
            // Each column follows the same pattern: convert Item[column].GetValue() with the
            // current culture, keep it in the typed field, then overwrite or add the
            // "<column>Field" alias. Apart from valor these conversions have no try, so a value
            // that cannot be converted throws out of the method, and later fields and aliases keep
            // their previous values.
            CursoField = Convert.ToString(Item["Curso"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("CursoField"))
            {
                AliasVariables["CursoField"] = CursoField;
            }
            else
            {
                AliasVariables.Add("CursoField", CursoField);
            }
            // Convert.ToDateTime of a null object yields DateTime.MinValue rather than throwing.
            DataCursoField = Convert.ToDateTime(Item["DataCurso"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("DataCursoField"))
            {
                AliasVariables["DataCursoField"] = DataCursoField;
            }
            else
            {
                AliasVariables.Add("DataCursoField", DataCursoField);
            }
            inicioDivulgacaoField = Convert.ToDateTime(Item["inicioDivulgacao"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("inicioDivulgacaoField"))
            {
                AliasVariables["inicioDivulgacaoField"] = inicioDivulgacaoField;
            }
            else
            {
                AliasVariables.Add("inicioDivulgacaoField", inicioDivulgacaoField);
            }
            fimDivulgacaoField = Convert.ToDateTime(Item["fimDivulgacao"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("fimDivulgacaoField"))
            {
                AliasVariables["fimDivulgacaoField"] = fimDivulgacaoField;
            }
            else
            {
                AliasVariables.Add("fimDivulgacaoField", fimDivulgacaoField);
            }
            try
            {
                // The value's "." is replaced by "," before parsing with the current culture. For
                // example, "12.5" becomes "12,5", which a culture with a comma decimal separator
                // such as pt-BR reads as 12.5.
                valorField = Convert.ToDouble(Item["valor"].GetValue().ToString().Replace(".",","), CultureInfo.CurrentCulture);
            }
            catch (Exception) { }
            if (AliasVariables.ContainsKey("valorField"))
            {
                AliasVariables["valorField"] = valorField;
            }
            else
            {
                AliasVariables.Add("valorField", valorField);
            }
            ProfessorField = Convert.ToString(Item["Professor"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("ProfessorField"))
            {
                AliasVariables["ProfessorField"] = ProfessorField;
            }
            else
            {
                AliasVariables.Add("ProfessorField", ProfessorField);
            }
            // Convert.ToInt64 of a null object gives 0, so a null Distrito becomes 0 in both the
            // field and its alias.
            DistritoField = Convert.ToInt64(Item["Distrito"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("DistritoField"))
            {
                AliasVariables["DistritoField"] = DistritoField;
            }
            else
            {
                AliasVariables.Add("DistritoField", DistritoField);
            }
            idTurmaField = Convert.ToInt64(Item["idTurma"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("idTurmaField"))
            {
                AliasVariables["idTurmaField"] = idTurmaField;
            }
            else
            {
                AliasVariables.Add("idTurmaField", idTurmaField);
            }
            codigoCursoField = Convert.ToInt64(Item["codigoCurso"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("codigoCursoField"))
            {
                AliasVariables["codigoCursoField"] = codigoCursoField;
            }
            else
            {
                AliasVariables.Add("codigoCursoField", codigoCursoField);
            }
            imagemCursoField = Convert.ToString(Item["imagemCurso"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("imagemCursoField"))
            {
                AliasVariables["imagemCursoField"] = imagemCursoField;
            }
            else
            {
                AliasVariables.Add("imagemCursoField", imagemCursoField);
            }
            // Convert.ToBoolean of a null object gives false.
            PreRequisitoField = Convert.ToBoolean(Item["PreRequisito"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("PreRequisitoField"))
            {
                AliasVariables["PreRequisitoField"] = PreRequisitoField;
            }
            else
            {
                AliasVariables.Add("PreRequisitoField", PreRequisitoField);
            }
            RequisitoField = Convert.ToInt64(Item["Requisito"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("RequisitoField"))
            {
                AliasVariables["RequisitoField"] = RequisitoField;
            }
            else
            {
                AliasVariables.Add("RequisitoField", RequisitoField);
            }
            EmailField = Convert.ToString(Item["Email"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("EmailField"))
            {
                AliasVariables["EmailField"] = EmailField;
            }
            else
            {
                AliasVariables.Add("EmailField", EmailField);
            }
            RolMembroField = Convert.ToInt64(Item["RolMembro"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("RolMembroField"))
            {
                AliasVariables["RolMembroField"] = RolMembroField;
            }
            else
            {
                AliasVariables.Add("RolMembroField", RolMembroField);
            }
            StatusField = Convert.ToString(Item["Status"].GetValue(), CultureInfo.CurrentCulture);
            if (AliasVariables.ContainsKey("StatusField"))
            {
                AliasVariables["StatusField"] = StatusField;
            }
            else
            {
                AliasVariables.Add("StatusField", StatusField);
            }
            // Runs last, once every field and alias holds this row's values.
            FillAuxiliarTables();
        }
        
        public override void GetTableIdentity()
        {
            // After an insert, fetches the identity generated for "idTurma" in "turma" and
            // positions the data provider on that row through "PK_turma".
            MainProvider.DataProvider.FindRecord("PK_turma", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "idTurma"));
        }
        
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            // No field receives a pre-insert value from this grid.
            return "";
        }
        
        public override void CreateProcess(int Pos)
        {
            // Runs the full rebuild with an empty name; Pos is passed on but not read below.
            this.CreateProcess("", true, Pos);
        }
        
        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            // -1 is the Pos used when none is given.
            CreateProcess(ProcessName, AllProcess, -1);
        }
        
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
// Process is reset before the aliases are refreshed; ProcessName, AllProcess and Pos do not change
// what happens.
Process = new Dictionary<string, Process>();
Process.Clear();
                // Refreshes the typed fields and aliases from the data provider's current Item, so
                // that Item must be set before CreateProcess. A null Item would throw on the first
                // column read.
                InitializeAlias(MainProvider.DataProvider.Item);
        }
        
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            // Delegates with an empty name and AllProcess true.
            this.CreateReverseProcess("", true, Pos, SituationProcess);
        }
        
        public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
        {
// ReverseProcess is only reset; unlike CreateProcess, the aliases are not refreshed here.
ReverseProcess = new Dictionary<string, Process>();
ReverseProcess.Clear();
        }
        
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            // Entries is reset to empty regardless of EntryCommand.
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
        }
        
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            // Drops any items already on the entry; vgNparc is not read.
            Entry.EntryItems.Clear();
        }
    }
}
