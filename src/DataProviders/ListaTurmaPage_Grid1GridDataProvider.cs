/*
 * Serves the list page's grid for the "turma" table in the "galvorix" database. The constructor
 * creates a galvorix_turmaDataProvider and makes this object its own main provider, so later calls
 * read and write rows through that one data provider. CreateProcess starts an empty process set
 * and then calls InitializeAlias on the current row. InitializeAlias converts each column into a
 * typed public field and stores it in AliasVariables under that field's name. Reverse processes
 * and entries are always left empty, and Validate passes only when the item has no errors.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;

using System.Globalization;
using PROJETO.DataProviders;

namespace PROJETO.DataProviders
{
	/// <summary>
	/// Class that provides all information and methods to handle
	/// the data provider turmaDataProvider
	/// </summary>
	public class ListaTurmaPage_Grid1GridDataProvider : GeneralGridProvider
	{

		public override int GetMaxProcessLanc()
		{
			return 1;
		}

		/// <summary>
		/// Typed copies of the current row's columns, set by InitializeAlias and mirrored into
		/// AliasVariables under the same names; they hold the last row processed until the next
		/// call.
		/// </summary>
		public string CursoField;
		public DateTime DataCursoField;
		public DateTime inicioDivulgacaoField;
		public DateTime fimDivulgacaoField;
		/// <summary>
		/// Unlike the other fields, a failed conversion leaves this value unchanged, because
		/// InitializeAlias swallows the error.
		/// </summary>
		public double valorField;
		public string ProfessorField;
		public Int64 DistritoField;
		public Int64 idTurmaField;
		public Int64 codigoCursoField;
		public string imagemCursoField;
		public bool PreRequisitoField;
		public Int64 RequisitoField;
		public string EmailField;
		public Int64 RolMembroField;
		public string StatusField;

		/// <summary>
		/// The setter casts with "as", so assigning any provider that is not a
		/// galvorix_turmaDataProvider stores null.
		/// </summary>
		private galvorix_turmaDataProvider _DataProvider;
		public PrvListaTurmaPageProvider ParentPageProvider;
		
        public override GeneralDataProvider DataProvider
        {
            get
            {
                return _DataProvider;
            }
            set 
            {
                _DataProvider = value as galvorix_turmaDataProvider; 
            }
        }

		/// <summary>
		/// Name of the table that belongs to this dataprovider
		/// </summary>
		public override string TableName
		{
			get
			{
				return "turma";
			}
		}

		/// <summary>
		/// Name of the database where the table, queries or stored procedures that belong to
		/// this dataprovider are located.
		/// </summary>
		public override string DatabaseName
		{
			get
			{
				return "galvorix";
			}
		}

		/// <summary>
		/// ID used in the log to identify the master form where this dataprovider was created.
		/// </summary>
		public override string FormID
		{
			get
			{
				return "35236";
			}
		}

		/// <summary>
		/// This is the method where parameters are initialized.
		/// It is run right before the event SetNewParameters
		/// </summary>
		public override void SetOldParameters(GeneralDataProviderItem Item)
		{

		}

        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            // Any error collected on the item makes validation fail; no further checks are made
            // here.
            return (ProviderItem.Errors.Count == 0);
        }

        /// <summary>
        /// Order matters: DataProvider must exist before MainProvider is set, and both before the
        /// data provider is linked back to this page provider. The name "ListaTurmaPage_Grid1" is
        /// the same string GetDataProviderItem checks.
        /// </summary>
        public ListaTurmaPage_Grid1GridDataProvider(PrvListaTurmaPageProvider ParentProvider)
            : base()
        {
            ParentPageProvider = ParentProvider;
            DataProvider = new galvorix_turmaDataProvider(this, TableName, DatabaseName, "PK_turma", "ListaTurmaPage_Grid1");
            MainProvider = this;
            MainProvider.DataProvider.PageProvider = this;
        }

        public galvorix_turmaItem GetDataProviderItem()
        {
            // Typed shortcut over the override below; it yields null when that override returns
            // null.
            return GetDataProviderItem(MainProvider.DataProvider) as galvorix_turmaItem;
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // Only a provider carrying this grid's name gets a fresh turma item; every other
            // provider gets null.
            if (Provider.Name == "ListaTurmaPage_Grid1")
            {
                return new galvorix_turmaItem(DatabaseName);
            }
            else
                return null;
        }

        public override void RefreshParentProvider(GeneralProvider ParentProvider)
        {
            // The cast throws if the parent is not a PrvListaTurmaPageProvider.
            ParentPageProvider = (PrvListaTurmaPageProvider)ParentProvider;
        }


        /// <summary>
        /// Reads every column of the item in a fixed order and refreshes the auxiliary tables last.
        /// An exception from any conversion except "valor" stops the method, leaving later fields
        /// and aliases from the previous row.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            // The dictionary is created once and reused, so each call overwrites the same keys
            // instead of adding duplicates.
            if ( AliasVariables == null )
            {
                AliasVariables = new Dictionary<string, object>();
            }

			// These variables are used in the judge fields and issues if needed.
			CursoField = Convert.ToString(Item["Curso"].GetValue(), CultureInfo.CurrentCulture);
			// Inserts the key on the first call and overwrites it on later calls, so
			// AliasVariables always reflects the latest row.
			if ( AliasVariables.ContainsKey("CursoField") )
			{
				AliasVariables["CursoField"] = CursoField;
			}
			else
			{
				AliasVariables.Add("CursoField", CursoField);
			}
			// A null value becomes DateTime.MinValue; a value that cannot convert throws.
			DataCursoField = Convert.ToDateTime(Item["DataCurso"].GetValue(), CultureInfo.CurrentCulture);
			if ( AliasVariables.ContainsKey("DataCursoField") )
			{
				AliasVariables["DataCursoField"] = DataCursoField;
			}
			else
			{
				AliasVariables.Add("DataCursoField", DataCursoField);
			}
			inicioDivulgacaoField = Convert.ToDateTime(Item["inicioDivulgacao"].GetValue(), CultureInfo.CurrentCulture);
			if ( AliasVariables.ContainsKey("inicioDivulgacaoField") )
			{
				AliasVariables["inicioDivulgacaoField"] = inicioDivulgacaoField;
			}
			else
			{
				AliasVariables.Add("inicioDivulgacaoField", inicioDivulgacaoField);
			}
			fimDivulgacaoField = Convert.ToDateTime(Item["fimDivulgacao"].GetValue(), CultureInfo.CurrentCulture);
			if ( AliasVariables.ContainsKey("fimDivulgacaoField") )
			{
				AliasVariables["fimDivulgacaoField"] = fimDivulgacaoField;
			}
			else
			{
				AliasVariables.Add("fimDivulgacaoField", fimDivulgacaoField);
			}
            // Any failure, including a null value whose ToString throws, is ignored; valorField
            // keeps its earlier value (0 on the first call) and is still written to
            // AliasVariables.
            try
            {
			    // Dots are turned into commas before parsing with the current culture, so "12.5"
			    // becomes "12,5", which reads as 12.5 where the comma is the decimal separator.
			    valorField = Convert.ToDouble(Item["valor"].GetValue().ToString().Replace(".", ","), CultureInfo.CurrentCulture);
            }
            catch(Exception)
            {
            }
			if ( AliasVariables.ContainsKey("valorField") )
			{
				AliasVariables["valorField"] = valorField;
			}
			else
			{
				AliasVariables.Add("valorField", valorField);
			}
			// Convert.ToString turns a null value into an empty string rather than null.
			ProfessorField = Convert.ToString(Item["Professor"].GetValue(), CultureInfo.CurrentCulture);
			if ( AliasVariables.ContainsKey("ProfessorField") )
			{
				AliasVariables["ProfessorField"] = ProfessorField;
			}
			else
			{
				AliasVariables.Add("ProfessorField", ProfessorField);
			}
			// A null value becomes 0; text that is not an integer throws.
			DistritoField = Convert.ToInt64(Item["Distrito"].GetValue(), CultureInfo.CurrentCulture);
			if ( AliasVariables.ContainsKey("DistritoField") )
			{
				AliasVariables["DistritoField"] = DistritoField;
			}
			else
			{
				AliasVariables.Add("DistritoField", DistritoField);
			}
			idTurmaField = Convert.ToInt64(Item["idTurma"].GetValue(), CultureInfo.CurrentCulture);
			if ( AliasVariables.ContainsKey("idTurmaField") )
			{
				AliasVariables["idTurmaField"] = idTurmaField;
			}
			else
			{
				AliasVariables.Add("idTurmaField", idTurmaField);
			}
			codigoCursoField = Convert.ToInt64(Item["codigoCurso"].GetValue(), CultureInfo.CurrentCulture);
			if ( AliasVariables.ContainsKey("codigoCursoField") )
			{
				AliasVariables["codigoCursoField"] = codigoCursoField;
			}
			else
			{
				AliasVariables.Add("codigoCursoField", codigoCursoField);
			}
			imagemCursoField = Convert.ToString(Item["imagemCurso"].GetValue(), CultureInfo.CurrentCulture);
			if ( AliasVariables.ContainsKey("imagemCursoField") )
			{
				AliasVariables["imagemCursoField"] = imagemCursoField;
			}
			else
			{
				AliasVariables.Add("imagemCursoField", imagemCursoField);
			}
			// Accepts booleans, numbers (non-zero is true) and the strings "True"/"False"; null
			// becomes false.
			PreRequisitoField = Convert.ToBoolean(Item["PreRequisito"].GetValue(), CultureInfo.CurrentCulture);
			if ( AliasVariables.ContainsKey("PreRequisitoField") )
			{
				AliasVariables["PreRequisitoField"] = PreRequisitoField;
			}
			else
			{
				AliasVariables.Add("PreRequisitoField", PreRequisitoField);
			}
			RequisitoField = Convert.ToInt64(Item["Requisito"].GetValue(), CultureInfo.CurrentCulture);
			if ( AliasVariables.ContainsKey("RequisitoField") )
			{
				AliasVariables["RequisitoField"] = RequisitoField;
			}
			else
			{
				AliasVariables.Add("RequisitoField", RequisitoField);
			}
			EmailField = Convert.ToString(Item["Email"].GetValue(), CultureInfo.CurrentCulture);
			if ( AliasVariables.ContainsKey("EmailField") )
			{
				AliasVariables["EmailField"] = EmailField;
			}
			else
			{
				AliasVariables.Add("EmailField", EmailField);
			}
			RolMembroField = Convert.ToInt64(Item["RolMembro"].GetValue(), CultureInfo.CurrentCulture);
			if ( AliasVariables.ContainsKey("RolMembroField") )
			{
				AliasVariables["RolMembroField"] = RolMembroField;
			}
			else
			{
				AliasVariables.Add("RolMembroField", RolMembroField);
			}
			StatusField = Convert.ToString(Item["Status"].GetValue(), CultureInfo.CurrentCulture);
			if ( AliasVariables.ContainsKey("StatusField") )
			{
				AliasVariables["StatusField"] = StatusField;
			}
			else
			{
				AliasVariables.Add("StatusField", StatusField);
			}

			// fill the provider tables with new information.
			FillAuxiliarTables();
		}


		public override void GetTableIdentity()
		{
			// Reloads the turma row whose PK_turma key equals the identity the DAO reports for
			// idTurma, positioning the main provider on it.
			MainProvider.DataProvider.FindRecord("PK_turma", false, new object[] {  MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "idTurma") });
		}

		public override string CreateProcessBeforeInsert(string FieldName)
		{
			// No field needs a process before insert, so an empty string is returned for every
			// field name.
			return "";
		}

		public override void CreateProcess(int Pos)
		{
			// Builds processes with no specific name, all processes selected, at the given
			// position.
			CreateProcess("", true, Pos);
		}

		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			// A position of -1 is passed when the caller gives none.
			CreateProcess(ProcessName, AllProcess, -1);
		}

		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			// Each call replaces any earlier process set with an empty one.
			Process = new Dictionary<string, Process>();
			Process.Clear();
			// Refreshes the aliases from the main provider's current item; if that item is null,
			// the first column lookup throws.
			InitializeAlias(MainProvider.DataProvider.Item);
		}

		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			CreateReverseProcess("", true, Pos, SituationProcess);
		}

		public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
		{
        	// Reverse processes are always an empty set here, whatever position or situation is
        	// given.
        	ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
		}


		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// Entries are rebuilt on every call, and no branch adds any, so every command ends
			// with no entries.
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
			if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
			{
			}
			else if (EntryCommand == EntryCommand.Delete)
			{
			}
		}

		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			// The entry's items are cleared and none are added; only its title is read.
			Entry.EntryItems.Clear();

			string vgEntryTitle = "";

			vgEntryTitle = Entry.Title;
		}
	}

}
