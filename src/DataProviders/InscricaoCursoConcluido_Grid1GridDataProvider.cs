/*
 * Serves the InscricaoCursoConcluido_Grid1 grid for the cursosConcluidos table of the galvorix
 * database, working under a cursosConcluidosPageProvider. The constructor builds a
 * galvorix_cursosConcluidosDataProvider named InscricaoCursoConcluido_Grid1 and makes this object
 * both its main provider and its page provider, so item creation and identity lookups come back
 * here. Each CreateProcess call resets the Process dictionary and runs InitializeAlias on the data
 * provider's current item. InitializeAlias copies ten columns into typed public fields and into
 * AliasVariables under matching keys, then runs FillAuxiliarTables. The parent page's
 * SetRelationFields handler may already have put three of those keys into AliasVariables, so each
 * key is updated when it is present.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Globalization;
using COMPONENTS.Data;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
    public class InscricaoCursoConcluido_Grid1GridDataProvider : GeneralGridProvider
    {
        /// <summary>
        /// Typed copies of the current row's columns, overwritten by every InitializeAlias call;
        /// their AliasVariables entries use these same names as keys.
        /// </summary>
        public string CursoField;
        public DateTime DataField;
        public long codigoCursoField;
        public long RolMembroField;
        public string NomeField;
        public long idField;
        public long idTurmaField;
        public long FrequenciaField;
        public long NotaField;
        public string StatusField;

        /// <summary>
        /// The DataProvider setter casts with as, so assigning a provider of any other type leaves
        /// this null and the getter returns null.
        /// </summary>
        private galvorix_cursosConcluidosDataProvider _DataProvider;
        public cursosConcluidosPageProvider ParentPageProvider;
        public override int GetMaxProcessLanc()
        {
            return 3;
        }
        public override GeneralDataProvider DataProvider
        {
            get
            {  return _DataProvider;}
            set { _DataProvider = value as galvorix_cursosConcluidosDataProvider;}
        }
        public override string TableName
        {
            get { return "cursosConcluidos";}
        }
        public override string DatabaseName
        {
            get { return "galvorix";}
        }
        public override string FormID
        {
            get { return "35087";}
        }

        public override void SetOldParameters(GeneralDataProviderItem Item)
        {
        }
        /// <summary>
        /// Runs no checks of its own: the item is valid only when its Errors collection is already
        /// empty.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            return (ProviderItem.Errors.Count == 0);
        }

        public InscricaoCursoConcluido_Grid1GridDataProvider(cursosConcluidosPageProvider ParentProvider)
        {
            ParentPageProvider = ParentProvider;
            // GetDataProviderItem matches the name passed last when it hands out
            // galvorix_cursosConcluidosItem instances.
            DataProvider = new galvorix_cursosConcluidosDataProvider(this, TableName, DatabaseName, "PK_cursosConcluidos", "InscricaoCursoConcluido_Grid1");
            // MainProvider must point at this before the next statement, which reaches the new
            // data provider through MainProvider.DataProvider and registers this object as its
            // page provider.
            MainProvider = this;
            MainProvider.DataProvider.PageProvider = this;
        }

        /// <summary>
        /// Asks the override below for an item for the main data provider. That provider was
        /// created with the name InscricaoCursoConcluido_Grid1, so the result is a fresh
        /// galvorix_cursosConcluidosItem, and the as cast yields null for anything else.
        /// </summary>
        public galvorix_cursosConcluidosItem GetDataProviderItem()
        {
            return GetDataProviderItem(MainProvider.DataProvider) as galvorix_cursosConcluidosItem; 
        }

        /// <remarks>
        /// Este método é utilizado para permitir que o DataProvider retorne uma instância do GeneralDataProviderItem
        /// para ser utilizado com o mecanismo de Binding. Crie neste método, condições para identificar qual DataProvider
        /// deseja-se Bindar e retorne a instância apropriada.
        /// </remarks>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // Matched by name rather than by reference, so any provider carrying this name gets a
            // new item for this database, and every other provider gets null.
            if ((Provider.Name == "InscricaoCursoConcluido_Grid1"))
            {
                return new galvorix_cursosConcluidosItem(DatabaseName);
            }
            return null;
        }

        public override void RefreshParentProvider(GeneralProvider ParentProvider)
        {
            // Direct cast: passing any other GeneralProvider type throws InvalidCastException
            // instead of storing null.
            ParentPageProvider = (cursosConcluidosPageProvider)ParentProvider;
        }

        /// <summary>
        /// Each column is read with GetValue, converted using CurrentCulture, and written both to
        /// its field and to AliasVariables. For example, a Nota value of "7" becomes NotaField = 7
        /// and AliasVariables["NotaField"] = 7L. A value the Convert method cannot parse throws,
        /// and the remaining columns are not copied.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            // Created only when missing. An existing dictionary, such as the one the parent page
            // fills in its SetRelationFields handler, is kept and its entries are updated.
            if (this.AliasVariables == null)
            {
                this.AliasVariables = new Dictionary<string, Object>();
            }
            // Curso
            CursoField = Convert.ToString(Item["Curso"].GetValue(), CultureInfo.CurrentCulture);
            // A key that is already present is overwritten rather than added, because
            // Dictionary.Add throws ArgumentException on a duplicate key; the same pattern repeats
            // for every column below.
            if (this.AliasVariables.ContainsKey("CursoField"))
            {
                this.AliasVariables["CursoField"] = CursoField;
            }
            else
            {
                this.AliasVariables.Add("CursoField", CursoField);
            }
            // Data
            DataField = Convert.ToDateTime(Item["Data"].GetValue(), CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("DataField"))
            {
                this.AliasVariables["DataField"] = DataField;
            }
            else
            {
                this.AliasVariables.Add("DataField", DataField);
            }
            // codigoCurso
            codigoCursoField = Convert.ToInt64(Item["codigoCurso"].GetValue(), CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("codigoCursoField"))
            {
                this.AliasVariables["codigoCursoField"] = codigoCursoField;
            }
            else
            {
                this.AliasVariables.Add("codigoCursoField", codigoCursoField);
            }
            // RolMembro
            RolMembroField = Convert.ToInt64(Item["RolMembro"].GetValue(), CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("RolMembroField"))
            {
                this.AliasVariables["RolMembroField"] = RolMembroField;
            }
            else
            {
                this.AliasVariables.Add("RolMembroField", RolMembroField);
            }
            // Nome
            NomeField = Convert.ToString(Item["Nome"].GetValue(), CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("NomeField"))
            {
                this.AliasVariables["NomeField"] = NomeField;
            }
            else
            {
                this.AliasVariables.Add("NomeField", NomeField);
            }
            // id
            idField = Convert.ToInt64(Item["id"].GetValue(), CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("idField"))
            {
                this.AliasVariables["idField"] = idField;
            }
            else
            {
                this.AliasVariables.Add("idField", idField);
            }
            // idTurma
            idTurmaField = Convert.ToInt64(Item["idTurma"].GetValue(), CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("idTurmaField"))
            {
                this.AliasVariables["idTurmaField"] = idTurmaField;
            }
            else
            {
                this.AliasVariables.Add("idTurmaField", idTurmaField);
            }
            // Frequencia
            FrequenciaField = Convert.ToInt64(Item["Frequencia"].GetValue(), CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("FrequenciaField"))
            {
                this.AliasVariables["FrequenciaField"] = FrequenciaField;
            }
            else
            {
                this.AliasVariables.Add("FrequenciaField", FrequenciaField);
            }
            // Nota
            NotaField = Convert.ToInt64(Item["Nota"].GetValue(), CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("NotaField"))
            {
                this.AliasVariables["NotaField"] = NotaField;
            }
            else
            {
                this.AliasVariables.Add("NotaField", NotaField);
            }
            // Status
            StatusField = Convert.ToString(Item["Status"].GetValue(), CultureInfo.CurrentCulture);
            if (this.AliasVariables.ContainsKey("StatusField"))
            {
                this.AliasVariables["StatusField"] = StatusField;
            }
            else
            {
                this.AliasVariables.Add("StatusField", StatusField);
            }

            // Runs only after all ten fields and alias entries hold this item's values.
            FillAuxiliarTables();
        }

        public override void GetTableIdentity()
        {
            // Reads the last identity value generated for column id of cursosConcluidos from the
            // DAO, then positions the data provider on that record through the PK_cursosConcluidos
            // index.
            MainProvider.DataProvider.FindRecord("PK_cursosConcluidos", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id"));
        }

        public override string CreateProcessBeforeInsert(string FieldName)
        {
            // Returns an empty string for every field name, so this grid adds no pre-insert value
            // of its own.
            return "";
        }

        public override void CreateProcess(int Pos)
        {
            // Runs the full overload with no process name, all processes and the given position.
            this.CreateProcess("", true, Pos);
        }

        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            this.CreateProcess(ProcessName, AllProcess, -1);
        }

        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            string CurrentTag = "";
            Object oAuxiliar = "";
            Object oAuxiliar2 = "";
            // A new empty dictionary replaces any processes from a previous call before the
            // aliases are refreshed. A null current item makes InitializeAlias throw when it
            // indexes the first column.
            Process = new Dictionary<string, Process>();

            Process.Clear();

            InitializeAlias(MainProvider.DataProvider.Item);
        }

        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            this.CreateReverseProcess("", true, Pos, SituationProcess);
        }

        public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
        {
            string CurrentTag = "";
            Object oAuxiliar = "";
            Object oAuxiliar2 = "";
            // ReverseProcess is replaced by a new empty dictionary on each call.
            ReverseProcess = new Dictionary<string, Process>();

            ReverseProcess.Clear();
            Dictionary<string, bool> FreeItemsKeys = new Dictionary<string, bool>();
        }

        public override void CreateEntries(EntryCommand EntryCommand)
        {
            // Entries is rebuilt empty for every command, and both the Insert/Update and Delete
            // branches leave it empty.
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();

            if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
            {
            } // Insert
            else if (EntryCommand == EntryCommand.Delete)
            {
            }
        }

        public override void CreateEntriesItems(Entry Entry,
                                                int vgNparc)
        {
            // Clears the given entry's items in place, so the Entry object the caller passed in is
            // changed.
            Entry.EntryItems.Clear();
            string CurrentTag = "";
            string auxTitle = Entry.Title;
        }
    }
}
