/*
 * Supplies one grid of the leadership registration page with rows from VV_LIDERANCA in the
 * galvorix database, whose data provider is given an empty key name. The constructor wires a typed
 * data provider, named to match the check in GetDataProviderItem, back to this object as main and
 * page provider. CreateProcess empties Process and then copies the current row into typed public
 * fields and AliasVariables through InitializeAlias, after which FillAuxiliarTables runs. Identity
 * lookup, old parameters, reverse processes and entries do no work here beyond clearing their
 * collections.
 */
namespace PROJETO.DataProviders
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;
	using System.Web.UI.HtmlControls;

	/// <summary>
	/// Grid provider owned by a PrvPageCadastrarLiderancaPageProvider, which RefreshParentProvider
	/// can later replace.
	/// </summary>
	public class PageCadastrarLideranca_Grid1GridDataProvider : GeneralGridProvider
	{
		/// <summary>
		/// Public copies of the current row's columns; InitializeAlias overwrites each of them on
		/// every call and mirrors each under its own member name in AliasVariables.
		/// </summary>
		public string NomeField;
		public string FuncaoField;
		public string Distrito_NomeField;
		public string Coordenacao_NomeField;
		public string Supervisao_NomeField;
		public string CelulaNomeField;
		public System.DateTime NascimentoField;
		public long RolMembroField;
		public string EmailField;
		/// <summary>
		/// Celula, Distrito, Coordenacao and Supervisao hold whole numbers, while CelulaNome and
		/// the fields ending in _NomeField hold text read from separate columns.
		/// </summary>
		public long CelulaField;
		public System.DateTime CriadoEmField;
		public string CriadoPorField;
		public System.DateTime AtualizadoEmField;
		public string AtualizadoPorField;
		public string SexoField;
		public long DistritoField;
		public long CoordenacaoField;
		public long SupervisaoField;
		public long idField;
		public string fotoField;
		public string IgrejaField;
		public long NucleoField;
		public long idTurmaField;

		/// <summary>
		/// Backing store for DataProvider; it can only hold a galvorix_VV_LIDERANCADataProvider or
		/// null.
		/// </summary>
		private galvorix_VV_LIDERANCADataProvider _DataProvider;
		public PrvPageCadastrarLiderancaPageProvider ParentPageProvider;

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
				
				// The as cast gives null instead of throwing when value has another type, so
				// DataProvider then reads back as null.
				_DataProvider = value as galvorix_VV_LIDERANCADataProvider;
			}
		}
			
		public override string TableName
		{
			get{
				return "VV_LIDERANCA";
			}
		}
		
		public override string DatabaseName
		{
			get{
				return "galvorix";
			}
		}
		
		public override string FormID
		{
			get{
				return "35058";
			}
		}
		
		/// <summary>
		/// Nothing is saved from the item before a change.
		/// </summary>
		public override void SetOldParameters(GeneralDataProviderItem Item)
		{
		}
		
		/// <summary>
		/// Passes only when no error has been recorded on the item; no field checks are added here.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return (ProviderItem.Errors.Count == 0);
		}
		
		public PageCadastrarLideranca_Grid1GridDataProvider(PrvPageCadastrarLiderancaPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			// The last argument names the provider and must match the string tested in
			// GetDataProviderItem; the key name is empty, unlike the inscritosEventosGeral grid.
			DataProvider = new galvorix_VV_LIDERANCADataProvider(this, TableName, DatabaseName, "", "PageCadastrarLideranca_Grid1");
			// MainProvider has to be set first, because the next line reaches the data provider
			// through it.
			MainProvider = this;
			MainProvider.DataProvider.PageProvider = this;
		}
		
		public galvorix_VV_LIDERANCAItem GetDataProviderItem()
		{
			// Casts with as, so the result is null whenever the base overload returns null or an
			// item of another type.
			return GetDataProviderItem(MainProvider.DataProvider) as galvorix_VV_LIDERANCAItem;
		}
		
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Only this grid's provider, matched by name, gets a fresh empty item bound to the
			// galvorix database; any other provider gets null.
			if (Provider.Name ==  "PageCadastrarLideranca_Grid1") {
				return new galvorix_VV_LIDERANCAItem(DatabaseName);
			}
			
			return null;
		}
		public override void RefreshParentProvider(GeneralProvider ParentProvider)
			{ 
			// Direct cast: any provider that is not a PrvPageCadastrarLiderancaPageProvider throws
			// InvalidCastException.
			ParentPageProvider = (PrvPageCadastrarLiderancaPageProvider) ParentProvider;
		}
		
		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// Check if dictionary has not been initialized
			if (AliasVariables == null) {
				AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
			}
			
			// Each column is read from the item, converted with the current culture, kept in its
			// public field and written to AliasVariables under that field's name, replacing any
			// value from an earlier row. There is no try block here, so the first value that
			// cannot be converted throws and ends the method: later fields keep the earlier row's
			// values and FillAuxiliarTables does not run.
			NomeField = System.Convert.ToString(Item["Nome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("NomeField")) {
				AliasVariables["NomeField"] = NomeField;
			} else {
				AliasVariables.Add("NomeField", NomeField);
			}
			
			FuncaoField = System.Convert.ToString(Item["Funcao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("FuncaoField")) {
				AliasVariables["FuncaoField"] = FuncaoField;
			} else {
				AliasVariables.Add("FuncaoField", FuncaoField);
			}
			
			Distrito_NomeField = System.Convert.ToString(Item["Distrito_Nome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("Distrito_NomeField")) {
				AliasVariables["Distrito_NomeField"] = Distrito_NomeField;
			} else {
				AliasVariables.Add("Distrito_NomeField", Distrito_NomeField);
			}
			
			Coordenacao_NomeField = System.Convert.ToString(Item["Coordenacao_Nome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("Coordenacao_NomeField")) {
				AliasVariables["Coordenacao_NomeField"] = Coordenacao_NomeField;
			} else {
				AliasVariables.Add("Coordenacao_NomeField", Coordenacao_NomeField);
			}
			
			Supervisao_NomeField = System.Convert.ToString(Item["Supervisao_Nome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("Supervisao_NomeField")) {
				AliasVariables["Supervisao_NomeField"] = Supervisao_NomeField;
			} else {
				AliasVariables.Add("Supervisao_NomeField", Supervisao_NomeField);
			}
			
			CelulaNomeField = System.Convert.ToString(Item["CelulaNome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CelulaNomeField")) {
				AliasVariables["CelulaNomeField"] = CelulaNomeField;
			} else {
				AliasVariables.Add("CelulaNomeField", CelulaNomeField);
			}
			
			// Nascimento, CriadoEm and AtualizadoEm are read in the current culture's date format
			// when stored as text; a null value becomes DateTime.MinValue.
			NascimentoField = System.Convert.ToDateTime(Item["Nascimento"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("NascimentoField")) {
				AliasVariables["NascimentoField"] = NascimentoField;
			} else {
				AliasVariables.Add("NascimentoField", NascimentoField);
			}
			
			// This and the other long fields take text such as 12 as 12 and a null value as 0; a
			// value outside the range of long throws OverflowException.
			RolMembroField = System.Convert.ToInt64(Item["RolMembro"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("RolMembroField")) {
				AliasVariables["RolMembroField"] = RolMembroField;
			} else {
				AliasVariables.Add("RolMembroField", RolMembroField);
			}
			
			EmailField = System.Convert.ToString(Item["Email"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("EmailField")) {
				AliasVariables["EmailField"] = EmailField;
			} else {
				AliasVariables.Add("EmailField", EmailField);
			}
			
			CelulaField = System.Convert.ToInt64(Item["Celula"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CelulaField")) {
				AliasVariables["CelulaField"] = CelulaField;
			} else {
				AliasVariables.Add("CelulaField", CelulaField);
			}
			
			CriadoEmField = System.Convert.ToDateTime(Item["CriadoEm"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CriadoEmField")) {
				AliasVariables["CriadoEmField"] = CriadoEmField;
			} else {
				AliasVariables.Add("CriadoEmField", CriadoEmField);
			}
			
			CriadoPorField = System.Convert.ToString(Item["CriadoPor"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CriadoPorField")) {
				AliasVariables["CriadoPorField"] = CriadoPorField;
			} else {
				AliasVariables.Add("CriadoPorField", CriadoPorField);
			}
			
			AtualizadoEmField = System.Convert.ToDateTime(Item["AtualizadoEm"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("AtualizadoEmField")) {
				AliasVariables["AtualizadoEmField"] = AtualizadoEmField;
			} else {
				AliasVariables.Add("AtualizadoEmField", AtualizadoEmField);
			}
			
			AtualizadoPorField = System.Convert.ToString(Item["AtualizadoPor"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("AtualizadoPorField")) {
				AliasVariables["AtualizadoPorField"] = AtualizadoPorField;
			} else {
				AliasVariables.Add("AtualizadoPorField", AtualizadoPorField);
			}
			
			SexoField = System.Convert.ToString(Item["Sexo"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("SexoField")) {
				AliasVariables["SexoField"] = SexoField;
			} else {
				AliasVariables.Add("SexoField", SexoField);
			}
			
			DistritoField = System.Convert.ToInt64(Item["Distrito"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("DistritoField")) {
				AliasVariables["DistritoField"] = DistritoField;
			} else {
				AliasVariables.Add("DistritoField", DistritoField);
			}
			
			CoordenacaoField = System.Convert.ToInt64(Item["Coordenacao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CoordenacaoField")) {
				AliasVariables["CoordenacaoField"] = CoordenacaoField;
			} else {
				AliasVariables.Add("CoordenacaoField", CoordenacaoField);
			}
			
			SupervisaoField = System.Convert.ToInt64(Item["Supervisao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("SupervisaoField")) {
				AliasVariables["SupervisaoField"] = SupervisaoField;
			} else {
				AliasVariables.Add("SupervisaoField", SupervisaoField);
			}
			
			idField = System.Convert.ToInt64(Item["id"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("idField")) {
				AliasVariables["idField"] = idField;
			} else {
				AliasVariables.Add("idField", idField);
			}
			
			fotoField = System.Convert.ToString(Item["foto"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("fotoField")) {
				AliasVariables["fotoField"] = fotoField;
			} else {
				AliasVariables.Add("fotoField", fotoField);
			}
			
			IgrejaField = System.Convert.ToString(Item["Igreja"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("IgrejaField")) {
				AliasVariables["IgrejaField"] = IgrejaField;
			} else {
				AliasVariables.Add("IgrejaField", IgrejaField);
			}
			
			NucleoField = System.Convert.ToInt64(Item["Nucleo"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("NucleoField")) {
				AliasVariables["NucleoField"] = NucleoField;
			} else {
				AliasVariables.Add("NucleoField", NucleoField);
			}
			
			idTurmaField = System.Convert.ToInt64(Item["idTurma"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("idTurmaField")) {
				AliasVariables["idTurmaField"] = idTurmaField;
			} else {
				AliasVariables.Add("idTurmaField", idTurmaField);
			}
			
			// Runs only after all aliases for the row are stored.
			FillAuxiliarTables();
		}
		
		/// <summary>
		/// No record is looked up by identity here, unlike the inscritosEventosGeral grid.
		/// </summary>
		public override void GetTableIdentity()
		{
		}
		
		public override string CreateProcessBeforeInsert(string FieldName)
		{
			// Every field name gets an empty string.
			return "";
		}
		
		public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}
		
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			// Pos becomes -1 when the caller gives none.
			CreateProcess(ProcessName, AllProcess, -1);
		}
		
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			string sqlEntrySource = "";
			object parentSource = "";
			object parentReverseSource = "";
			// Process is replaced by a new empty dictionary on each call, dropping anything built
			// before.
			Process = new System.Collections.Generic.Dictionary<string, Process>();
			Process.Clear();
			// Reads from the item the main data provider holds now; a null item makes the first
			// indexer call throw NullReferenceException.
			InitializeAlias(MainProvider.DataProvider.Item);
		}
		
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			CreateReverseProcess("", true, Pos, SituationProcess);
		}
		
		public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
		{
			string sqlEntrySource = "";
			object parentSource = "";
			object parentReverseSource = "";
			// ReverseProcess is reset to an empty dictionary and nothing is added to it.
			ReverseProcess = new System.Collections.Generic.Dictionary<string, Process>();
			ReverseProcess.Clear();
			System.Collections.Generic.Dictionary<string, bool> LogicalEntryDictionary = new System.Collections.Generic.Dictionary<string, bool>();
			
		}
		
		// Carrega a lista de atribuicoes
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// Entries is rebuilt empty, and each command in the switch leaves it empty.
			Entries = new System.Collections.Generic.Dictionary<string, Entry>();
			Entries.Clear();
			switch (EntryCommand) {
				case EntryCommand.Insert:
					break;
				case EntryCommand.Update:
					break;
				case EntryCommand.Delete:
					break;
			}
		}
		
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			// Removes any items already on the entry; none are added back.
			Entry.EntryItems.Clear();
			string sqlEntrySource = "";
			string entryTitle = Entry.Title;
		}
	}
}
