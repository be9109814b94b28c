/*
 * Backs the InscricaoCursoPage_Grid1 grid over the inscritosCursos table of the galvorix database
 * by turning the current record into typed fields and an alias dictionary. The constructor links
 * the grid to its parent page provider. It also creates a galvorix_inscritosCursosDataProvider
 * whose Name, "InscricaoCursoPage_Grid1", is the string GetDataProviderItem matches when it builds
 * empty items. CreateProcess clears the process table and then calls InitializeAlias on the main
 * provider's current item, which fills every typed field, mirrors it into AliasVariables and
 * finally calls FillAuxiliarTables. Reverse processes, entries and validation add nothing of their
 * own: they reset their collections or report the errors already on the item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Resources;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace PROJETO.DataProviders
{
	/// <summary>
	/// Grid-level provider that acts as its own MainProvider. The page provider subscribes to its
	/// SetRelationFields event and, in that handler, replaces AliasVariables with values from the
	/// form's main item.
	/// </summary>
	public class InscricaoCursoPage_Grid1GridDataProvider : GeneralGridProvider
	{										
		#region AliasFields
		/// <summary>
		/// Typed copies of the current row's columns, written by InitializeAlias; each one has an
		/// entry of the same name in AliasVariables.
		/// </summary>
		public string NomeField;		
		public string ContatoField;
		public string StatusField;
		public long idField;		
		public long idTurmaField;		
		public long codigoCursoField;
		public string CursoField;
		public DateTime DataCursoField;
		public string DocumentoField;			
		public long RolMembroField;
		public DateTime NascimentoField;
		public string EmailField;
    	public string IgrejaField;	    	
    	public string NotaField;		
		public string FrequenciaField;
		public string SituacaoField;		
		public DateTime CreatedAtField;
		public string CriadoPorField;		
	    /// <summary>
	    /// Starts at 0. Because conversion failures are swallowed, it keeps the last value that
	    /// parsed when a later row's valor_pago cannot be converted.
	    /// </summary>
	    public double valor_pagoField = default(double);
		public DateTime data_pagamentoField;
		public string forma_pagamentoField;		
		public string participanteField;				
		
		#endregion
		/// <summary>
		/// Typed backing store for DataProvider; the setter's as-cast stores null when it is given
		/// a provider of any other type.
		/// </summary>
		private galvorix_inscritosCursosDataProvider _DataProvider;	
		public PrvInscritoCursoOutroPageProvider ParentPageProvider;

		public override int GetMaxProcessLanc()
		{
			// Fixed at 3; the page provider returns the same number.
			return 3;
		}

		public override GeneralDataProvider DataProvider
		{
			get { return _DataProvider; }
			set { _DataProvider = value as galvorix_inscritosCursosDataProvider; }
		}

		public override string TableName
		{
            get { return "inscritosCursos"; }
		}
		
		public override string DatabaseName
		{
			get { return "galvorix"; }
		}
		
		public override string FormID
		{
            get { return "35192"; }
		}
		
		public override void SetOldParameters(GeneralDataProviderItem Item)
		{
		}
		
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            // Adds no checks of its own and passes only when no errors are already recorded on the
            // item: 0 errors gives true, 1 or more gives false.
            return ProviderItem.Errors.Count == 0;
        }
		
		/// <summary>
		/// The order matters. DataProvider must exist before MainProvider is set, because the last
		/// line reaches the data provider through MainProvider to point its PageProvider back at
		/// this grid. The fifth argument is the provider name that GetDataProviderItem later tests.
		/// </summary>
		public InscricaoCursoPage_Grid1GridDataProvider(PrvInscritoCursoOutroPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			DataProvider = new galvorix_inscritosCursosDataProvider(this, this.TableName, this.DatabaseName, "PK_inscritosCursos", "InscricaoCursoPage_Grid1");						
			base.MainProvider = this;
			base.MainProvider.DataProvider.PageProvider = this;
		}
		
		#region DataProferItem
		public galvorix_inscritosCursosItem GetDataProviderItem()
		{
			// Typed shortcut that returns null when the main data provider's Name is anything
			// other than the grid name, since the overload below recognises only that one name.
			return GetDataProviderItem(MainProvider.DataProvider) as galvorix_inscritosCursosItem;
		}
		
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			#region DataProviderItem
			// Matches by Name string, not by reference, so this string must stay equal to the one
			// passed in the constructor; any other provider gets null.
			if (Provider.Name == "InscricaoCursoPage_Grid1")
			{
				return new galvorix_inscritosCursosItem(this.DatabaseName);
			}
			#endregion
			return null;
		}
		#endregion

		/// <summary>
		/// The cast throws InvalidCastException if it is handed a non-null GeneralProvider of any
		/// other type.
		/// </summary>
		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			ParentPageProvider = (PrvInscritoCursoOutroPageProvider)ParentProvider;
		}

		public override void InitializeAlias(GeneralDataProviderItem Item)
		{					
            // AliasVariables may be null on first use or already filled by the page provider's
            // handler. Existing keys are overwritten, new ones are added, and keys this method
            // does not handle are left in place.
            if (AliasVariables == null)
			{
			    AliasVariables = new Dictionary<string, object>();
			}					
		
           	// Convert.ToString returns an empty string for a null value, so an absent text column
           	// becomes "" rather than null.
           	NomeField = Convert.ToString(Item["Nome"].GetValue(), CultureInfo.CurrentCulture);
           	if (AliasVariables.ContainsKey("NomeField"))
           	{					
            	AliasVariables["NomeField"] = NomeField;
            }
            else
           	{
            	AliasVariables.Add("NomeField", NomeField);
            }
		
           	ContatoField = Convert.ToString(Item["Contato"].GetValue(), CultureInfo.CurrentCulture);
           	if (AliasVariables.ContainsKey("ContatoField"))
           	{					
            	AliasVariables["ContatoField"] = ContatoField;
            }
            else
           	{
            	AliasVariables.Add("ContatoField", ContatoField);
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
		
           	// The integer and date conversions are not guarded. A null value gives 0 or
           	// DateTime.MinValue, but a value that cannot be converted throws out of
           	// InitializeAlias before the remaining aliases and FillAuxiliarTables run.
           	idField = Convert.ToInt64(Item["id"].GetValue(), CultureInfo.CurrentCulture);
           	if (AliasVariables.ContainsKey("idField"))
           	{					
            	AliasVariables["idField"] = idField;
            }
            else
           	{
            	AliasVariables.Add("idField", idField);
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
		
           	CursoField = Convert.ToString(Item["Curso"].GetValue(), CultureInfo.CurrentCulture);
           	if (AliasVariables.ContainsKey("CursoField"))
           	{					
            	AliasVariables["CursoField"] = CursoField;
            }
            else
           	{
            	AliasVariables.Add("CursoField", CursoField);
            }
		
           	DataCursoField = Convert.ToDateTime(Item["DataCurso"].GetValue(), CultureInfo.CurrentCulture);
           	if (AliasVariables.ContainsKey("DataCursoField"))
           	{					
            	AliasVariables["DataCursoField"] = DataCursoField;
            }
            else
           	{
            	AliasVariables.Add("DataCursoField", DataCursoField);
            }
		
           	DocumentoField = Convert.ToString(Item["Documento"].GetValue(), CultureInfo.CurrentCulture);
           	if (AliasVariables.ContainsKey("DocumentoField"))
           	{					
            	AliasVariables["DocumentoField"] = DocumentoField;
            }
            else
           	{
            	AliasVariables.Add("DocumentoField", DocumentoField);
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
		
           	NascimentoField = Convert.ToDateTime(Item["Nascimento"].GetValue(), CultureInfo.CurrentCulture);
           	if (AliasVariables.ContainsKey("NascimentoField"))
           	{					
            	AliasVariables["NascimentoField"] = NascimentoField;
            }
            else
           	{
            	AliasVariables.Add("NascimentoField", NascimentoField);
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
		
           	IgrejaField = Convert.ToString(Item["Igreja"].GetValue(), CultureInfo.CurrentCulture);
           	if (AliasVariables.ContainsKey("IgrejaField"))
           	{					
            	AliasVariables["IgrejaField"] = IgrejaField;
            }
            else
           	{
            	AliasVariables.Add("IgrejaField", IgrejaField);
            }
		
           	NotaField = Convert.ToString(Item["Nota"].GetValue(), CultureInfo.CurrentCulture);
           	if (AliasVariables.ContainsKey("NotaField"))
           	{					
            	AliasVariables["NotaField"] = NotaField;
            }
            else
           	{
            	AliasVariables.Add("NotaField", NotaField);
            }
		
           	FrequenciaField = Convert.ToString(Item["Frequencia"].GetValue(), CultureInfo.CurrentCulture);
           	if (AliasVariables.ContainsKey("FrequenciaField"))
           	{					
            	AliasVariables["FrequenciaField"] = FrequenciaField;
            }
            else
           	{
            	AliasVariables.Add("FrequenciaField", FrequenciaField);
            }
		
           	SituacaoField = Convert.ToString(Item["Situacao"].GetValue(), CultureInfo.CurrentCulture);
           	if (AliasVariables.ContainsKey("SituacaoField"))
           	{					
            	AliasVariables["SituacaoField"] = SituacaoField;
            }
            else
           	{
            	AliasVariables.Add("SituacaoField", SituacaoField);
            }
		
           	CreatedAtField = Convert.ToDateTime(Item["CreatedAt"].GetValue(), CultureInfo.CurrentCulture);
           	if (AliasVariables.ContainsKey("CreatedAtField"))
           	{					
            	AliasVariables["CreatedAtField"] = CreatedAtField;
            }
            else
           	{
            	AliasVariables.Add("CreatedAtField", CreatedAtField);
            }
		
           	CriadoPorField = Convert.ToString(Item["CriadoPor"].GetValue(), CultureInfo.CurrentCulture);
           	if (AliasVariables.ContainsKey("CriadoPorField"))
           	{					
            	AliasVariables["CriadoPorField"] = CriadoPorField;
            }
            else
           	{
            	AliasVariables.Add("CriadoPorField", CriadoPorField);
            }
		
			try
			{
           		// Dots are replaced with commas before parsing under the current culture. With a
           		// culture whose decimal separator is a comma, "12.50" becomes "12,50" and parses
           		// as 12.5. A null value or a failed parse is swallowed, and the previous
           		// valor_pagoField is still written to the alias below.
           		valor_pagoField = Convert.ToDouble(Item["valor_pago"].GetValue().ToString().Replace(".", ","), CultureInfo.CurrentCulture);
           	}
           	catch (Exception){}
            if (AliasVariables.ContainsKey("valor_pagoField"))
           	{					
            	AliasVariables["valor_pagoField"] = valor_pagoField;
            }
            else
           	{
            	AliasVariables.Add("valor_pagoField", valor_pagoField);
            }
		
           	data_pagamentoField = Convert.ToDateTime(Item["data_pagamento"].GetValue(), CultureInfo.CurrentCulture);
           	if (AliasVariables.ContainsKey("data_pagamentoField"))
           	{					
            	AliasVariables["data_pagamentoField"] = data_pagamentoField;
            }
            else
           	{
            	AliasVariables.Add("data_pagamentoField", data_pagamentoField);
            }
		
           	forma_pagamentoField = Convert.ToString(Item["forma_pagamento"].GetValue(), CultureInfo.CurrentCulture);
           	if (AliasVariables.ContainsKey("forma_pagamentoField"))
           	{					
            	AliasVariables["forma_pagamentoField"] = forma_pagamentoField;
            }
            else
           	{
            	AliasVariables.Add("forma_pagamentoField", forma_pagamentoField);
            }
		
           	participanteField = Convert.ToString(Item["participante"].GetValue(), CultureInfo.CurrentCulture);
           	if (AliasVariables.ContainsKey("participanteField"))
           	{					
            	AliasVariables["participanteField"] = participanteField;
            }
            else
           	{
            	AliasVariables.Add("participanteField", participanteField);
            }
		
			
			#region LabelProperties
            #endregion
			// Reached only after every alias above has been stored, and only if none of the
			// unguarded conversions threw.
			FillAuxiliarTables();	
		}				
		
		public override void GetTableIdentity()
		{						
			// Asks the DAO for the last identity generated for the id column of inscritosCursos,
			// then positions the data provider on that record through the NK_inscritosCursos1 key.
			MainProvider.DataProvider.FindRecord("NK_inscritosCursos1", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id"));
		}		
		
		public override string CreateProcessBeforeInsert(string FieldName)
		{						
			#region CreateProcessBeforeInsert					
			#endregion
			// The grid supplies no pre-insert value for any field; every field name yields an
			// empty string.
			return "";
		}				
		
		public override void CreateProcess(int Pos)
		{
			// Both shorter overloads funnel into the three-argument form; the two-argument one
			// passes -1 as Pos.
			CreateProcess("", true, Pos);
		}
		
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}				
		
		/// <summary>
		/// Each call replaces Process with an empty table and refreshes every alias from the main
		/// provider's current Item, so that Item must be loaded before this is called.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			#region CreateProcess
			Process = new Dictionary<string, Process>();			
			Process.Clear();
			InitializeAlias(MainProvider.DataProvider.Item);					
			#endregion
			
		}		
		
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{			
			CreateReverseProcess("", true,Pos, SituationProcess);			
		}
		
		public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
		{
			#region CreateReverseProcess	
			// Replaces ReverseProcess with an empty table; this grid registers no reverse
			// processes.
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();			
			#endregion			
		}
		
		public override void CreateEntries(EntryCommand EntryCommand)
		{
						
			#region CreateEntries
			#region RelatedInitialize
			#endregion																

			// Each call starts from a fresh, empty Entries table; neither the insert/update branch
			// nor the delete branch adds any entries.
			Entries = new Dictionary<string, Entry>();															
			Entries.Clear();			
					
			if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
			{				
			}
			else if (EntryCommand == EntryCommand.Delete)
			{
        	}
        	#endregion
		}
		
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{						
			// Empties the given entry's items and adds none back.
			Entry.EntryItems.Clear();			
			#region CreateEntriesItems		
			#endregion				
		}		
	}
}
