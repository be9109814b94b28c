/*
 * Backs the grid on the course-list page with rows from the cursos table of the galvorix database.
 * The constructor creates a typed data provider and makes this object both its main provider and
 * page provider. InitializeAlias copies the current item's columns into public fields and
 * AliasVariables. CreateProcess refreshes those aliases from the main data provider's item after
 * resetting Process. GetTableIdentity finds a row by its codigoCurso primary key rather than a
 * database-generated identity.
 */
namespace PROJETO.DataProviders
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using System.Web;
	using Telerik.Web.UI;
	using Telerik.Reporting;
	using COMPONENTS.Data;

	/// <summary>
	/// Summary description for ListaCursoPageProvider_ListaCursoPage_Grid1GridDataProvider.
	/// </summary>    
	public class ListaCursoPage_Grid1GridDataProvider : GeneralGridProvider
	{
		/// <summary>
		/// Each alias field holds one column of the last item given to InitializeAlias.
		/// </summary>
		public long codigoCursoField;
		
		public System.String CursoField;
		
		public System.Boolean PreRequisitoField;
		
		public long RequisitoField;
		
		public System.String imagemCursoField;
		
		public System.Boolean inscricaoField;
		
		public System.String codIgrejaField;
		/// <summary>
		/// The 'as' cast in the DataProvider setter leaves this null for any provider that is not a
		/// galvorix_cursosDataProvider.
		/// </summary>
		private galvorix_cursosDataProvider _DataProvider;
		/// <summary>
		/// Parent page provider given to the constructor; RefreshParentProvider replaces it.
		/// </summary>
		public PrvListadeCursosPageProvider ParentPageProvider;

		

		public override int GetMaxProcessLanc()
		{
			return 1;
		}

		public override GeneralDataProvider DataProvider
		{
			get
			{
				return this._DataProvider;
			}
			set
			{
				this._DataProvider =
					value as galvorix_cursosDataProvider;
			}
		}
		/// <summary>
		/// Table name.
		/// </summary>
		public override string TableName
		{
			get
			{
				return "cursos";
			}
		}
		/// <summary>
		/// Database name.
		/// </summary>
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
				return "35070";
			}
		}


		
		public override void SetOldParameters(GeneralDataProviderItem Item)
		{
		}

		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			// An item passes only when no errors were recorded on it.
			return ProviderItem.Errors.Count == 0;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="ParentProvider">Parent provider.</param>
		public ListaCursoPage_Grid1GridDataProvider(PrvListadeCursosPageProvider ParentProvider) : base()
		{
			ParentPageProvider = ParentProvider;

			// Create data provider.
			DataProvider = new galvorix_cursosDataProvider(this, TableName, DatabaseName, "PK_cursos", "ListaCursoPage_Grid1");

			// Define provider's main data provider.
			this.MainProvider = this;
			// Points the new data provider back at this grid provider, not at the page provider.
			this.MainProvider.DataProvider.PageProvider = this;
		}

		/// <summary>
		/// Returns the current provider item.
		/// </summary>
		/// <returns>The item.</returns>
		public galvorix_cursosItem GetDataProviderItem()
		{
			// The main data provider was named ListaCursoPage_Grid1 in the constructor, so this
			// returns a new, empty course item.
			return GetDataProviderItem(this.MainProvider.DataProvider) as galvorix_cursosItem;
		}

		/// <summary>
		/// Returns the current provider item for the specified data provider.
		/// </summary>
		/// <param name="Provider">The data provider.</param>
		/// <returns>The current provider item.</returns>
		public override GeneralDataProviderItem GetDataProviderItem(
			GeneralDataProvider Provider)
		{
			// Matches by name only; any other provider gets null.
			if (Provider.Name == "ListaCursoPage_Grid1")
				return new galvorix_cursosItem(DatabaseName);
			return null;
		}

		/// <summary>
		/// Refresh the parent provider of the providers based on the new parent.
		/// </summary>
		/// <param name="ParentProvider">The new parent provider.</param>
		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			// Direct cast, so a parent of another type throws InvalidCastException.
			this.ParentPageProvider = (PrvListadeCursosPageProvider) ParentProvider;
		}

		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// Record variables.
			if (this.AliasVariables == null)
			{
				// Created only when missing; later calls update the same dictionary.
				this.AliasVariables = new Dictionary<string, object>();
			}
			// Every column follows the same pattern: convert with the current culture, set the
			// field, then add or update the AliasVariables entry. Updating avoids the
			// duplicate-key exception from Dictionary.Add on repeated calls.
			this.codigoCursoField = Convert.ToInt64(Item["codigoCurso"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("codigoCursoField"))
			{
				AliasVariables["codigoCursoField"] = this.codigoCursoField;
			}
			else
			{
				AliasVariables.Add("codigoCursoField", this.codigoCursoField);
			}
			this.CursoField = Convert.ToString(Item["Curso"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CursoField"))
			{
				AliasVariables["CursoField"] = this.CursoField;
			}
			else
			{
				AliasVariables.Add("CursoField", this.CursoField);
			}
			// Convert.ToBoolean accepts true/false text or numbers, where any non-zero number is
			// true. Null gives false, and any other text throws FormatException.
			this.PreRequisitoField = Convert.ToBoolean(Item["PreRequisito"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("PreRequisitoField"))
			{
				AliasVariables["PreRequisitoField"] = this.PreRequisitoField;
			}
			else
			{
				AliasVariables.Add("PreRequisitoField", this.PreRequisitoField);
			}
			// A null Requisito becomes 0; DBNull or non-numeric text throws an exception.
			this.RequisitoField = Convert.ToInt64(Item["Requisito"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("RequisitoField"))
			{
				AliasVariables["RequisitoField"] = this.RequisitoField;
			}
			else
			{
				AliasVariables.Add("RequisitoField", this.RequisitoField);
			}
			this.imagemCursoField = Convert.ToString(Item["imagemCurso"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("imagemCursoField"))
			{
				AliasVariables["imagemCursoField"] = this.imagemCursoField;
			}
			else
			{
				AliasVariables.Add("imagemCursoField", this.imagemCursoField);
			}
			this.inscricaoField = Convert.ToBoolean(Item["inscricao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("inscricaoField"))
			{
				AliasVariables["inscricaoField"] = this.inscricaoField;
			}
			else
			{
				AliasVariables.Add("inscricaoField", this.inscricaoField);
			}
			// A null codIgreja becomes an empty string.
			this.codIgrejaField = Convert.ToString(Item["codIgreja"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("codIgrejaField"))
			{
				AliasVariables["codIgrejaField"] = this.codIgrejaField;
			}
			else
			{
				AliasVariables.Add("codIgrejaField", this.codIgrejaField);
			}

			// Called once every field and alias holds the current item's values.
			FillAuxiliarTables();
		}

		public override void GetTableIdentity()
		{
			// Finds the row by the PK_cursos key using the current item's formatted codigoCurso,
			// so the item must already hold that code. No database identity is queried.
			this.MainProvider.DataProvider.FindRecord("PK_cursos", false, new object[] { this.MainProvider.DataProvider.Item["codigoCurso"].GetFormattedValue() });
		}

		public override string CreateProcessBeforeInsert(string FieldName)
		{
			string ProcessSQL = "";
			return ProcessSQL;
		}

		
		
		public override void CreateProcess(int Pos)
		{
			// Requests all processes with no process name.
			CreateProcess("", true, Pos);
		}

		/// <summary>
		/// Create process class.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}

		/// <summary>
		/// Create process class.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			string ProcessCode = "";
			object Idr_Datasource = "";
			object Idr_DatasourceL = "";

			// A new dictionary replaces earlier processes. Aliases are then refreshed from the
			// main data provider's current Item, which must not be null.
			this.Process = new Dictionary<string, Process>();
			this.Process.Clear();

						// Define fields aliases.
			this.InitializeAlias(this.MainProvider.DataProvider.Item);

					
			GeneralDataProviderItem UaaPositionItem;
			
		}

		/// <summary>
		/// Create reverse process.
		/// </summary>
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			CreateReverseProcess("", true, Pos, SituationProcess);
		}

		public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
		{	
			string ProcessCode = "";
			object Idr_Datasource = "";
			object Idr_DatasourceL = "";
			
			// Replaced on every call, so reverse processes from earlier calls are dropped.
			this.ReverseProcess = new Dictionary<string, Process>();
			this.ReverseProcess.Clear();
			Dictionary<string, bool> ReverseProcessAdded = new Dictionary<string, bool>();
			
		}

		/// <summary>
		/// Creates entries.
		/// </summary>
		/// <param name="EntryCommand">Entry command.</param>
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// Create entries.
			this.Entries = new Dictionary<string, Entry>();
			// Entries starts empty on every call, whatever the command.
			this.Entries.Clear();

			if (EntryCommand == EntryCommand.Insert ||
				EntryCommand == EntryCommand.Update)
			{
			}
			else if(EntryCommand == EntryCommand.Delete)
			{
			}
		}

		/// <summary>
		/// Creates the entries items.
		/// </summary>
		/// <param name="Entry">Entry.</param>
		/// <param name="vgNparc">Parcel count.</param>
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{			
			// Clears the items of the given entry before its title is read.
			Entry.EntryItems.Clear();
			
			string SampleTitle;
			SampleTitle = "";
			SampleTitle = Entry.Title;
		}
	}
}
