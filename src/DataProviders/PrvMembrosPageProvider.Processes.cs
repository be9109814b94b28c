/*
 * Backs the members page with the processing steps that run around a save.
 * CreateProcessBeforeInsert supplies SQL literals for columns the server fills in, such as the
 * audit stamps and lookup values copied from the auxiliary providers. After a save, the
 * CreateProcess overloads may queue an update that uploads the member photo and writes the new
 * path back into the foto column. The same class looks up and fills the three database-backed
 * combo boxes and one list-backed one, and validates the name. Each CreateProcess call replaces
 * the inherited Process dictionary, so ExecuteSingleProcess builds the dictionary first and then
 * runs its values through the DAO.
 */
namespace PROJETO.DataProviders
{
	using System;
	using System.Collections.Generic;

	public partial class PrvMembrosPageProvider : GeneralProvider
	{
		/// <summary>
		/// Returns a fixed value of 5 to the base class, whatever the page state.
		/// </summary>
		public override int GetMaxProcessLanc() { return 5; }
		public override void GetTableIdentity()
		{
			// RolMembro is the column whose generated identity is read back, and the record is
			// then found through the PK_membros key. This leaves the main provider on the row that
			// was just inserted.
			MainProvider.DataProvider.FindRecord("PK_membros", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "RolMembro"));
		}
		/// <summary>
		/// Returns a ready SQL literal for a column the server sets itself, or "" when FieldName
		/// isn't handled. CriadoEm and CriadoPor are produced only in Insert state, and
		/// AtualizadoEm and AtualizadoPor only in Edit state. In any other state those names also
		/// fall through to "". Funcao, nomeNucleo and Igreja are produced in every state from the
		/// current record of an auxiliary provider, so FillAuxiliarTables must have positioned
		/// those providers before this runs.
		/// </summary>
		public override string CreateProcessBeforeInsert(string FieldName)
		{
			if ((FieldName == "CriadoEm") && (((PROJETO.DataPages.GeneralDataPage)MainProvider).PageState == PROJETO.DataPages.FormStateEnum.Insert)) {
				// The time is first formatted with the select command's DateFormat and then quoted
				// by ToSql as a Date. This keeps the literal in the same format the command uses
				// when it reads the column. Insert uses EnvironmentVariable.ActualTime.
				return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.DateField(MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualTime).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), COMPONENTS.Data.FieldType.Date);
			}
			else if ((FieldName == "CriadoPor") && (((PROJETO.DataPages.GeneralDataPage)MainProvider).PageState == PROJETO.DataPages.FormStateEnum.Insert)) {
				// Stamps the logged-in login as a Char literal. The empty format string means no
				// mask is applied.
				return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.TextField("", EnvironmentVariable.LoggedLoginUser).GetFormattedValue(""), COMPONENTS.Data.FieldType.Char);
			}
			else if ((FieldName == "AtualizadoEm") && (((PROJETO.DataPages.GeneralDataPage)MainProvider).PageState == PROJETO.DataPages.FormStateEnum.Edit)) {
				// Edit uses EnvironmentVariable.ActualDateTime, formatted and quoted the same way
				// as CriadoEm.
				return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.DateField(MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), COMPONENTS.Data.FieldType.Date);
			}
			else if ((FieldName == "AtualizadoPor") && (((PROJETO.DataPages.GeneralDataPage)MainProvider).PageState == PROJETO.DataPages.FormStateEnum.Edit)) {
				return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.TextField("", EnvironmentVariable.LoggedLoginUser).GetFormattedValue(""), COMPONENTS.Data.FieldType.Char);
			}
			else if ((FieldName == "Funcao")) {
				// The value comes from the current AUX_funcao record after
				// Utility.FixValue<string>. It is not taken from what the user typed into the main
				// record.
				return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.TextField("", Utility.FixValue<string>(AUX_funcaoProvider.Item["Funcao"].GetValue())).GetFormattedValue(""), COMPONENTS.Data.FieldType.Char);
			}
			else if ((FieldName == "nomeNucleo")) {
				return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.TextField("", Utility.FixValue<string>(AUX_NucleosProvider.Item["nomeNucleo"].GetValue())).GetFormattedValue(""), COMPONENTS.Data.FieldType.Char);
			}
			else if ((FieldName == "Igreja")) {
				// The Igreja column takes the "codigo" field of the auxiliary igreja record, not a
				// field named Igreja.
				return MainProvider.DataProvider.Dao.ToSql(new COMPONENTS.Data.TextField("", Utility.FixValue<string>(AUX_igrejaProvider.Item["codigo"].GetValue())).GetFormattedValue(""), COMPONENTS.Data.FieldType.Char);
			}
			else
				return "";
		}
		/// <summary>
		/// Runs the all-process path for one position. Only Pos 0 can queue the photo step.
		/// </summary>
		public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}
		/// <summary>
		/// Builds only the process named ProcessName (AllProcess false, Pos -1) and copies the
		/// queued values into a list. Execution is skipped when nothing qualified, for example when
		/// the photo value doesn't start with "~/".
		/// </summary>
		public void ExecuteSingleProcess(string ProcessName)
		{
			CreateProcess(ProcessName, false);
			List<Process> ExecProc = new List<Process>(Process.Values);
			if (ExecProc.Count > 0)
				DataProcessEntry.ExecuteProcess(ExecProc, MainProvider.DataProvider.Dao);
		}
		/// <summary>
		/// Name-only overload. It passes Pos -1, so this call can queue the photo step only by its
		/// name.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}
		/// <summary>
		/// Every CreateProcess overload ends here. Process is always replaced by a new dictionary,
		/// so steps queued by an earlier call never carry over.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			string strWhere = "";
			object ValSql = "";
			object fotoVal = "";
			Process = new Dictionary<string, Process>();
			Process.Clear();
			// Nothing is queued unless the main provider's PageNumber is positive.
			if (MainProvider.DataProvider.PageNumber > 0) {
				// There are two ways in: by the name "foto_processo", or through the all-process
				// path at Pos 0. For example, CreateProcess(0) can queue the upload, while
				// CreateProcess(3) queues nothing.
				if ((ProcessName == "foto_processo") || (AllProcess && Pos == 0)) {
					// Only an app-relative path starting with "~/" is uploaded. Convert.ToString
					// turns a null value into "", which fails this test and leaves Process empty.
					if (Convert.ToString(MainProvider.DataProvider.Item["foto"].GetValue()).StartsWith("~/")) {
						fotoVal = UploadFile();
						// The returned path is written into the item before it is formatted, so
						// ValSql carries the uploaded location and not the "~/" path.
						MainProvider.DataProvider.Item["foto"].SetValue(fotoVal);
						ValSql = MainProvider.DataProvider.Dao.ToSql(MainProvider.DataProvider.Item["foto"].GetFormattedValue(), COMPONENTS.Data.FieldType.Char);
						// The provider's current filter becomes the WHERE clause, so the update is
						// limited to the record that filter selects.
						strWhere = MainProvider.DataProvider.ProviderFilterExpression();
						// Queues an update of column foto in table membros to ValSql, with both
						// names quoted by PoeColAspas.
						Process Proc = new Process(MainProvider.DataProvider.Dao.PoeColAspas("membros")
							, MainProvider.DataProvider.Dao.PoeColAspas("foto"), ValSql, strWhere, 0, false);
						Process.Add("foto_processo583863", Proc);
					}
				}
			}
		}
		/// <summary>
		/// ReverseProcess is always left as a new empty dictionary, so this page defines no reverse
		/// steps for any position or situation.
		/// </summary>
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			string strWhere = "";
			object ValSql = "";
			object fotoVal = "";
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
			Dictionary<string, bool> AccountingProcesses = new Dictionary<string, bool>()
			;
		}
		/// <summary>
		/// Entries is reset to an empty dictionary on every call. No branch adds an entry for
		/// Insert, Update or Delete.
		/// </summary>
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
			if ((EntryCommand == EntryCommand.Insert) || (EntryCommand == EntryCommand.Update)) {
			}
			else if (EntryCommand == EntryCommand.Delete) {
			}
		}
		/// <summary>
		/// EntryItems is always cleared, and no items are added, even when the entry title is
		/// PK_membros.
		/// </summary>
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			Entry.EntryItems.Clear();
			object ValSql = "";
			if (Entry.Title == "PK_membros") {
			}
		}
		/// <summary>
		/// Finds the record behind a stored combo value. The provider is matched by reference to
		/// one of the three combo providers, and its key column is searched (id, idNucleo or CC_ID)
		/// before Provider.Item is returned. An empty or null Value, any other provider, or an
		/// exception while searching gives null.
		/// </summary>
		public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
		{
			try {
				// Dao is assigned but not read by any branch of this method.
				COMPONENTS.Data.DataAccessObject Dao = Provider.Dao;
				if (Provider == ComboBox8Provider && !string.IsNullOrEmpty(Value)) {
					Provider.FindRecord(new Dictionary<string, object>{{"id", Value}});
					return Provider.Item;
				}
				else if (Provider == ComboBox10Provider && !string.IsNullOrEmpty(Value)) {
					Provider.FindRecord(new Dictionary<string, object>{{"idNucleo", Value}});
					return Provider.Item;
				}
				else if (Provider == ComboBox1Provider && !string.IsNullOrEmpty(Value)) {
					Provider.FindRecord(new Dictionary<string, object>{{"CC_ID", Value}});
					return Provider.Item;
				}
			} catch {}
			return null;
		}
		/// <summary>
		/// Convenience overload that passes null for ClientFields.
		/// </summary>
		public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
		    return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
		}
		/// <summary>
		/// For each combo provider, the parameters are reset, an optional text filter is applied to
		/// the display column, and the query result is loaded into the RadComboBox with value and
		/// text columns. Returns true only when the query reported rows. An unknown provider or any
		/// exception gives false.
		/// </summary>
		public bool FillCombo(GeneralDataProvider Provider, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
		{
			try {
				COMPONENTS.Data.DataAccessObject Dao = Provider.Dao;
				int rows;
				System.Data.DataTable vGeneralTable;
				if (Provider == ComboBox8Provider) {
					Provider.ResetParameters();
					if (AllowFilter) {
						// Only trailing spaces are trimmed, so "ana  " filters as "ana" but " ana"
						// keeps its leading space. A null TextFilter with AllowFilter true throws
						// here and the method returns false.
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "Funcao";
					}
					// The query is called with arguments 0 and 100, and the total count comes back
					// through rows. NumberOfItems is not used here.
					vGeneralTable = Provider.SelectItems(0, 100, out rows);
					Utility.FillComboBoxItems(ComboBox, 100, vGeneralTable, "id", " Funcao", false);
					return rows > 0;
				}
				else if (Provider == ComboBox10Provider) {
					Provider.ResetParameters();
					if (AllowFilter) {
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "nomeNucleo";
					}
					vGeneralTable = Provider.SelectItems(0, 100, out rows);
					Utility.FillComboBoxItems(ComboBox, 100, vGeneralTable, "idNucleo", " nomeNucleo", false);
					return rows > 0;
				}
				else if (Provider == ComboBox1Provider) {
					Provider.ResetParameters();
					if (AllowFilter) {
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "CC_NOME";
					}
					vGeneralTable = Provider.SelectItems(0, 100, out rows);
					Utility.FillComboBoxItems(ComboBox, 100, vGeneralTable, "CC_ID", " CC_NOME", false);
					return rows > 0;
				}
			} catch {}
			return false;
		}
		/// <summary>
		/// Filters a fixed option list by Text, which is the localized label, not the stored value.
		/// The match is a case-insensitive substring test, so "cas" keeps an item labelled "CASADO
		/// (A)". An empty filter or AllowFilter false loads every item. Both paths pass 15 to
		/// Utility.FillComboBoxItems.
		/// </summary>
		public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, Telerik.Web.UI.RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
		{
			if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
			else
				return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
		}
		/// <summary>
		/// The name passes only when CheckNotEmpty succeeds on the NomeField alias. A missing alias
		/// key or any other exception counts as a failure.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			bool ret = false;
			try {
				ret = ServerValidation.CheckNotEmpty(AliasVariables["NomeField"]);
			}
			catch(Exception) {
				ret = false;
			}
			if (!ret) {
				// The error is recorded under the key of the RadTextBox5 control.
				ProviderItem.Errors.Add("ServerValidationError:RadTextBox5", "Nome não pode ser vazio!");
			}
			// The result also reflects errors already on the item, so a valid name can still
			// return false.
			return ProviderItem.Errors.Count == 0;
		}
		
		/// <summary>
		/// Uploads the local photo and returns whatever path S3Image.UploadFile gives back. The
		/// destination name joins the formatted RolMembro and Igreja values with the extension of
		/// the mapped file. For example, RolMembro "12", Igreja "A1" and "~/tmp/x.jpg" give
		/// "12A1.jpg". MapPath needs HttpContext.Current, so this only works inside a web request.
		/// </summary>
		private string UploadFile() {
			string imageUrl = MainProvider.DataProvider.Item["foto"].GetFormattedValue();
			var fileDestinationName = 
				MainProvider.DataProvider.Item["RolMembro"].GetFormattedValue()
				+ MainProvider.DataProvider.Item["Igreja"].GetFormattedValue()
				+ new System.IO.FileInfo(System.Web.HttpContext.Current.Server.MapPath(imageUrl)).Extension;
			var imageServerPath = S3Image.UploadFile(
				"foto34963", 
				imageUrl, 
				fileDestinationName,
				"secretaria",
				300, 
				300, 
				true
			);
			return imageServerPath;
		}
	}
}
