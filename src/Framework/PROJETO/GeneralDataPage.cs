using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using COMPONENTS.Data;
using PROJETO.DataProviders;
using Telerik.Web.UI;

namespace PROJETO.DataPages
{
	public enum FormStateEnum { View, Insert, Edit }

	/// <summary>Base of the site's data pages. A page class states its table, database, FormID, page provider, the field
	/// each combo fills and the processes its buttons run; this class runs the provider: rights, navigation, new, save and
	/// delete in one transaction with the provider's processes and entries, combos, grids and process buttons.
	/// The actions are public methods (Start, Navigate, New, Save, Delete, RunProcess, FillCombo, ...) that the page's
	/// controls call on postback; FieldValues holds the values of the record shown on the page, by field alias.</summary>
	public abstract class GeneralDataPage : Page, IGeneralDataProvider
	{
		private static readonly gResourceManager Labels = new gResourceManager("PROJETO.Labels", typeof(GeneralDataPage).Assembly);

		public FormStateEnum PageState { get; set; }
		public GeneralDataProvider DataProvider { get; set; }
		public GeneralProvider PageProvider { get; private set; }
		public abstract string TableName { get; }
		public abstract string DatabaseName { get; }
		public abstract string FormID { get; }
		protected abstract GeneralProvider CreatePageProvider();

		/// <summary>Combo name (its provider is the page provider's "&lt;name&gt;Provider", or its list "&lt;name&gt;Items") and the field it fills.</summary>
		protected virtual Dictionary<string, string> ComboFields { get { return new Dictionary<string, string>(); } }

		/// <summary>AUX provider parameters that take a page field of another name ("AUX_funcao.id" = "idFuncao").</summary>
		protected virtual Dictionary<string, string> AuxParameters { get { return new Dictionary<string, string>(); } }

		/// <summary>Inputs of the form that are not columns of its table (a form that feeds a process, as the instalment
		/// generator's GER_DESC): shown like the fields, kept in FieldValues, given to the provider as "&lt;name&gt;Field".</summary>
		protected virtual string[] FormFields { get { return new string[0]; } }

		/// <summary>Controls that the provider reads by their own name, and the field they show ("TxtAno" = "anoReferencia" gives
		/// "TxtAnoField"); cascading combos get their values too (ClientFields), so a change of such an input posts the form.</summary>
		protected virtual Dictionary<string, string> ControlFields { get { return new Dictionary<string, string>(); } }

		/// <summary>Process buttons: text and what it runs (a page process through RunPageProcess, or a pre-defined process).</summary>
		protected virtual Dictionary<string, Action> Processes { get { return new Dictionary<string, Action>(); } }

		/// <summary>File fields: the field and the session key under which its page process reads the chosen file ("foto" = "foto34963").</summary>
		protected virtual Dictionary<string, string> FileFields { get { return new Dictionary<string, string>(); } }

		/// <summary>The file fields that hold an image, shown by ImageHelper.PrepareImage (the chosen one, the stored one or the placeholder).</summary>
		protected virtual string[] ImageFields { get { return new string[0]; } }

		/// <summary>Auxiliary providers of the page provider whose row the page shows (a dashboard's "AUX_VV_SEMANA_ATUALProvider").</summary>
		protected virtual string[] AuxiliarRows { get { return new string[0]; } }

		public Dictionary<string, object> FieldValues = new Dictionary<string, object>();
		public NameValueCollection PageErrors = new NameValueCollection();
		public int PageNumber;
		/// <summary>The key values of the record the page showed (its index's, else its unique key's), which find it again on a postback.</summary>
		public object[] RecordKeys;

		private HtmlForm Form1;
		private readonly Dictionary<string, WebControl> Inputs = new Dictionary<string, WebControl>();
		private readonly Dictionary<string, Literal> FileTexts = new Dictionary<string, Literal>();
		private readonly Dictionary<string, Image> Images = new Dictionary<string, Image>();
		private Literal Messages;

		public bool AllowView { get { return HasRight("$ALLOW_VIEW$"); } }
		public virtual bool AllowInsert { get { return HasRight("$ALLOW_INSERT$"); } }
		public virtual bool AllowUpdate { get { return HasRight("$ALLOW_UPDATE$"); } }
		public virtual bool AllowDelete { get { return HasRight("$ALLOW_DELETE$"); } }

		/// <summary>A right that the page offers (ProjectControlPermissions; a page that lists none may only be viewed)
		/// and that the user's group holds.</summary>
		private bool HasRight(string Right)
		{
			Dictionary<string, string> Rights;
			// If the form lists any $ALLOW_ right, only the listed rights are offered. A form that
			// lists none offers only $ALLOW_VIEW$.
			bool Offered = ProjectControlPermissions.Permissions.TryGetValue(FormID, out Rights) && Rights.Keys.Any(K => K.StartsWith("$ALLOW_"))
				? Rights.ContainsKey(Right) : Right == "$ALLOW_VIEW$";
			return Offered && PROJETO.Pages.Security.HasRight(FormID, Right);
		}

		public static string Title(string Id)
		{
			Dictionary<string, string> Rights;
			// An entry without $TITLE$ throws KeyNotFoundException.
			return ProjectControlPermissions.Permissions.TryGetValue(Id, out Rights) ? Rights["$TITLE$"] : Id;
		}

		// ---- actions ----

		/// <summary>Creates the page provider, loads its auxiliary tables and shows the record of RecordKeys, else the record at
		/// PageNumber (the first one when none).</summary>
		public void Start()
		{
			if (!AllowView) throw new UnauthorizedAccessException("Sem permissão de visualização: " + FormID);
			if (PageProvider == null) PageProvider = CreatePageProvider();
			// In Insert state there is no record to load; only the auxiliary tables are filled.
			if (PageState == FormStateEnum.Insert) { PageProvider.FillAuxiliarTables(); return; }
			if (RecordKeys == null) { Select(PageNumber > 0 ? PageNumber : 1, FormPositioningEnum.Current); return; }
			FieldValues.Clear();
			// If the record is no longer found, DataProvider.PageNumber becomes 0, which is what
			// Gone checks.
			DataProvider.FindRecord(DataProvider.IndexName, true, RecordKeys);
			PageNumber = DataProvider.PageNumber;
		}

		public void Navigate(FormPositioningEnum Positioning)
		{
			PageState = FormStateEnum.View;
			Select(PageNumber, Positioning);
		}

		/// <summary>Shows the record at a position; the form's own fields (FormFields) keep what the user chose.</summary>
		private void Select(int Number, FormPositioningEnum Positioning)
		{
			// Only the record's values are dropped; FormFields inputs survive navigation.
			foreach (string Key in FieldValues.Keys.Except(FormFields).ToList()) FieldValues.Remove(Key);
			DataProvider.SelectItem(true, Number, Positioning);
			PageNumber = DataProvider.PageNumber;
			// PageNumber 0 means no record was found; the aliases and auxiliary tables are still
			// refreshed.
			if (PageNumber == 0) OnSelectedItem(DataProvider, DataProvider.Item, false);
		}

		public void New()
		{
			if (!AllowInsert) throw new UnauthorizedAccessException("Sem permissão de inclusão: " + FormID);
			PageState = FormStateEnum.Insert;
			FieldValues.Clear();
			// With no current item, Value finds no stored values, so the form starts empty.
			DataProvider.Item = null;
			PageProvider.FillAuxiliarTables();
		}

		/// <summary>Validates and inserts or updates the record with its processes and entries in one transaction;
		/// false with PageErrors when the provider refuses it or the database fails.</summary>
		public bool Save()
		{
			bool Insert = PageState == FormStateEnum.Insert;
			if (!(Insert ? AllowInsert : AllowUpdate)) throw new UnauthorizedAccessException("Sem permissão de gravação: " + FormID);
			if (!Insert && Gone()) return false;
			if (!Insert) PageState = FormStateEnum.Edit;
			// The stored item is kept to restore it on failure and to give UpdateItem the old key
			// values.
			GeneralDataProviderItem Stored = DataProvider.Item;
			GeneralDataProviderItem Item = LoadItemFromControl(true);
			if (Item.Errors.Count > 0) { PageErrors.Add(Item.Errors); return false; }
			// The keys are taken before the save, because UpdateItem clears and recreates the
			// provider's parameters.
			string[] Keys = KeyFields();
			if (!RunInTransaction(() =>
			{
				DataProvider.Item = Item;
				if (Insert) DataProvider.InsertItem(Item); else UpdateItem(Item, Stored);
				// The identity is read right after the INSERT and before the processes run, all
				// inside the same transaction.
				if (Insert) PageProvider.GetTableIdentity();
				RunProcessesAndEntries(Insert ? EntryCommand.Insert : EntryCommand.Update);
			})) { DataProvider.Item = Stored; return false; }
			PageState = FormStateEnum.View;
			// After an update the record is found again by its new key values, since a key column
			// may have changed.
			if (!Insert) DataProvider.FindRecord(DataProvider.IndexName, false, Keys.Select(K => Item.Fields.ContainsKey(K) ? Item[K].GetValue() : null).ToArray());
			Select(DataProvider.PageNumber > 0 ? DataProvider.PageNumber : PageNumber, FormPositioningEnum.Current);
			return true;
		}

		/// <summary>The key fields of the page's record: the parameters of its index, else its unique key.</summary>
		private string[] KeyFields()
		{
			return DataProvider.Parameters.Count > 0 ? DataProvider.Parameters.Keys.ToArray() : DataProvider.GetUniqueKeyFields() ?? new string[0];
		}

		/// <summary>The UPDATE of the edited record: the key parameters (of its index, else of its unique key) hold its stored
		/// ("old") key values, which find it, so that a key column changed on the page is saved too.</summary>
		private void UpdateItem(GeneralDataProviderItem Item, GeneralDataProviderItem Stored)
		{
			// Without index parameters, temporary ones are made on the unique key. The finally
			// restores the normal parameters even when the UPDATE throws.
			if (DataProvider.Parameters.Count == 0) DataProvider.CreateParameter(KeyFields());
			foreach (var P in DataProvider.Parameters) P.Value.Parameter.SetValue(Stored != null && Stored.Fields.ContainsKey(P.Key) ? Stored[P.Key].GetValue() : null);
			try { DataProvider.UpdateItem(Item); }
			finally { DataProvider.Parameters.Clear(); DataProvider.CreateParameters(); }
		}

		public bool Delete()
		{
			if (!AllowDelete) throw new UnauthorizedAccessException("Sem permissão de exclusão: " + FormID);
			GeneralDataProviderItem Item = DataProvider.Item;
			// PageNumber 0 or a null item means no record is shown, so there is nothing to delete.
			if (Gone() || Item == null || DataProvider.PageNumber == 0) return false;
			if (!RunInTransaction(() =>
			{
				// Processes and entries run before the DELETE, in the same transaction, so a
				// failure in either undoes both.
				RunProcessesAndEntries(EntryCommand.Delete);
				DataProvider.DeleteItem(Item);
			})) return false;
			// Shows the previous position, never below 1.
			Select(Math.Max(PageNumber - 1, 1), FormPositioningEnum.Current);
			return true;
		}

		/// <summary>The record the page showed (RecordKeys) is no longer found: another user deleted it meanwhile.</summary>
		private bool Gone()
		{
			// A null RecordKeys means no stored record was shown, as on the first load or in
			// Insert state, so there is nothing to check.
			if (RecordKeys == null || DataProvider.PageNumber > 0) return false;
			PageErrors.Add("Record", "O registro não existe mais.");
			return true;
		}

		/// <summary>A page process of the provider ("foto_processo"): its ExecuteSingleProcess on the current record as the user
		/// left it (the file chosen in a file field included).</summary>
		public bool RunPageProcess(string ProcessName)
		{
			GeneralDataProviderItem Item = LoadItemFromControl(false);
			return RunInTransaction(() =>
			{
				DataProvider.Item = Item;
				// If the provider has no such method, the resulting exception rolls the
				// transaction back and ends up in PageErrors.
				PageProvider.GetType().GetMethod("ExecuteSingleProcess", new[] { typeof(string) }).Invoke(PageProvider, new object[] { ProcessName });
			});
		}

		/// <summary>Runs a process button by its text; its errors go to PageErrors.</summary>
		public bool RunProcess(string Text)
		{
			// An unknown text throws KeyNotFoundException, which becomes a page error.
			try { Processes[Text](); }
			catch (Exception Ex) { PageErrors.Add("Process", Inner(Ex).Message); return false; }
			if (DataProvider.PageNumber > 0) Select(PageNumber, FormPositioningEnum.Current);
			return true;
		}

		/// <summary>Runs a pre-defined process (its ExecutePreDefinedProcess, in its own transaction) with the page's parameters.</summary>
		public void RunPreDefinedProcess(GeneralProvider Process, Dictionary<string, object> AliasVariables)
		{
			Process.AliasVariables = AliasVariables;
			// The reflection wrapper is removed so the caller sees the process's own exception.
			try { Process.GetType().GetMethod("ExecutePreDefinedProcess", Type.EmptyTypes).Invoke(Process, null); }
			catch (TargetInvocationException Ex) { throw Inner(Ex); }
		}

		private void RunProcessesAndEntries(EntryCommand Command)
		{
			// Each process position runs on the page Dao, so it belongs to the caller's
			// transaction.
			for (int Pos = 0; Pos < PageProvider.GetMaxProcessLanc(); Pos++)
			{
				PageProvider.CreateProcess(Pos);
				if (PageProvider.Process != null && PageProvider.Process.Count > 0)
					DataProcessEntry.ExecuteProcess(PageProvider.Process.Values.ToList(), DataProvider.Dao);
			}
			PageProvider.CreateEntries(Command);
			if (PageProvider.Entries == null) return;
			foreach (Entry Entry in PageProvider.Entries.Values)
				for (int Number = 1; Number <= Entry.NumberEntries; Number++)
				{
					PageProvider.CreateEntriesItems(Entry, Number);
					DataProcessEntry.ExecuteInsertEntry(Entry.EntryItems, DataProvider.Dao);
				}
		}

		private bool RunInTransaction(Action Work)
		{
			DataAccessObject Dao = DataProvider.Dao;
			try
			{
				Dao.BeginTrans();
				Work();
				Dao.CommitTrans();
				return true;
			}
			catch (Exception Ex)
			{
				// Any failure in Work rolls back and is reported in PageErrors, never rethrown.
				Dao.RollBack();
				PageErrors.Add("Database", Inner(Ex).Message);
				return false;
			}
		}

		private static Exception Inner(Exception Ex)
		{
			return Ex is TargetInvocationException && Ex.InnerException != null ? Ex.InnerException : Ex;
		}

		/// <summary>Fills a combo from its database provider (through the page provider's FillCombo, with the typed
		/// text filter and the other combos' values) or from its static list.</summary>
		public bool FillCombo(string ComboName, RadComboBox ComboBox, string TextFilter)
		{
			Type T = PageProvider.GetType();
			object Provider = Member(PageProvider, ComboName + "Provider");
			if (Provider is GeneralDataProvider)
			{
				// A null value is sent as an empty string. A name present in both ComboFields and
				// ControlFields makes ToDictionary throw.
				var ClientFields = ComboFields.Concat(ControlFields).ToDictionary(C => C.Key, C => Value(C.Value) ?? (object)"");
				return (bool)T.GetMethod("FillCombo", new[] { typeof(GeneralDataProvider), typeof(RadComboBox), typeof(int), typeof(string), typeof(bool), typeof(Dictionary<string, object>) })
					.Invoke(PageProvider, new object[] { Provider, ComboBox, 100, TextFilter ?? "", !string.IsNullOrEmpty(TextFilter), ClientFields });
			}
			var Items = (List<RadComboBoxDataItem>)Member(PageProvider, ComboName + "Items");
			// A combo with neither a provider nor a list passes null as its items.
			return (bool)T.GetMethod("FillCombo", new[] { typeof(List<RadComboBoxDataItem>), typeof(RadComboBox), typeof(int), typeof(string), typeof(bool) })
				.Invoke(PageProvider, new object[] { Items, ComboBox, 15, TextFilter ?? "", !string.IsNullOrEmpty(TextFilter) });
		}

		private static object Member(object Owner, string Name)
		{
			// Only public members are found; a field wins over a property of the same name.
			FieldInfo Field = Owner.GetType().GetField(Name);
			if (Field != null) return Field.GetValue(Owner);
			PropertyInfo Property = Owner.GetType().GetProperty(Name);
			return Property != null ? Property.GetValue(Owner, null) : null;
		}

		/// <summary>The grid and list providers of the page provider.</summary>
		public IEnumerable<GeneralListControlProvider> Grids
		{
			// The grid numbers in button names are positions in this sequence, so the order must
			// be the same on render and on postback.
			get { return PageProvider.GetType().GetFields().Where(F => typeof(GeneralListControlProvider).IsAssignableFrom(F.FieldType)).Select(F => (GeneralListControlProvider)F.GetValue(PageProvider)).Where(G => G != null); }
		}

		/// <summary>The rows of a grid that belong to the current record: the relation fields that the page provider gives it
		/// (SetRelationFields), else, for the relation parameters the page adds, the page's values of the same name.</summary>
		public DataTable GridRows(GeneralListControlProvider Grid)
		{
			var Related = Grid as GeneralGridProvider;
			if (Related != null) Related.RaiseSetRelationFields(this, DataProvider.Item);
			GeneralDataProvider Provider = Grid.DataProvider;
			// The parameters are rebuilt on every call so that no value from an earlier call
			// remains.
			Provider.Parameters.Clear();
			Provider.CreateParameters();
			foreach (var P in Provider.Parameters)
			{
				object V;
				// An alias value takes precedence. Otherwise a relation parameter takes the page's
				// value, and any other parameter takes null.
				if (!(Grid.AliasVariables != null && Grid.AliasVariables.TryGetValue(P.Key + "Field", out V)))
					V = P.Value.Relation ? Value(P.Key) : null;
				// Values that CheckNotEmpty rejects are sent as null.
				P.Value.Parameter.SetValue(ServerValidation.CheckNotEmpty(V) ? V : null);
			}
			int Total;
			return Provider.SelectItems(0, int.MaxValue, out Total);
		}

		public bool DeleteGridRow(GeneralListControlProvider Grid, DataRow Row)
		{
			if (!AllowDelete) throw new UnauthorizedAccessException("Sem permissão de exclusão: " + FormID);
			// The row's columns become the item's fields, and the delete uses those values.
			GeneralDataProviderItem Item = Grid.DataProvider.NewItem();
			foreach (FieldBase Field in Item.Fields.Values)
				if (Row.Table.Columns.Contains(Field.Name)) Field.SetValue(Row[Field.Name]);
			try { Grid.DataProvider.DeleteItem(Item, true); return true; }
			catch (Exception Ex) { PageErrors.Add("Database", Ex.Message); return false; }
		}

		/// <summary>Inserts (Row null) or updates a grid row with the typed values by column; a new row takes the grid's
		/// relation fields (SetRelationFields) in the columns left empty.</summary>
		public bool SaveGridRow(GeneralListControlProvider Grid, DataRow Row, Dictionary<string, object> Values)
		{
			if (!(Row == null ? AllowInsert : AllowUpdate)) throw new UnauthorizedAccessException("Sem permissão de gravação: " + FormID);
			GeneralDataProviderItem Item = Grid.DataProvider.NewItem();
			var Related = Grid as GeneralGridProvider;
			if (Related != null) Related.RaiseSetRelationFields(this, DataProvider.Item);
			foreach (var Field in Item.Fields)
			{
				object V;
				if (Row != null && Row.Table.Columns.Contains(Field.Value.Name)) Field.Value.SetValue(Row[Field.Value.Name]);
				// An existing row takes its stored values, then every typed value, even an empty
				// one. A new row skips empty inputs, which are filled by the relation alias
				// instead.
				if (Values.TryGetValue(Field.Value.Name, out V) && (Row != null || !"".Equals(V))) Field.Value.SetValue(V);
				else if (Row == null && Grid.AliasVariables != null && Grid.AliasVariables.TryGetValue(Field.Key + "Field", out V)) Field.Value.SetValue(V);
			}
			try
			{
				if (Row == null) Grid.DataProvider.InsertItem(Item); else Grid.DataProvider.UpdateItem(Item);
				return true;
			}
			catch (Exception Ex) { PageErrors.Add("Database", Inner(Ex).Message); return false; }
		}

		/// <summary>The page's value of a field: what the user typed, else the current record's.</summary>
		public object Value(string FieldName)
		{
			object V;
			// A typed value wins over the stored one, even when it is empty.
			if (FieldValues.TryGetValue(FieldName, out V)) return V;
			if (DataProvider.Item != null && DataProvider.Item.Fields.ContainsKey(FieldName)) return DataProvider.Item[FieldName].GetValue();
			return null;
		}

		/// <summary>A file chosen in a file field: MediaHandlerHelper puts its bytes (base64) and name in the session under the
		/// field's key, and the field takes the "~/" path the file had, which tells the page process to upload it.</summary>
		public void ChooseFile(string FieldName, string FileName, byte[] Content)
		{
			// A GUID name with a lower-cased extension: "Foto.JPG" becomes "<guid>.jpg". The file
			// exists only while PrepareMediaHandler runs, and the field gets the path only if
			// preparing succeeds.
			string Value = "~/App_Data/Uploads/" + Guid.NewGuid().ToString("N") + System.IO.Path.GetExtension(FileName).ToLowerInvariant();
			string FilePath = HttpContext.Current.Server.MapPath(Value);
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(FilePath));
			System.IO.File.WriteAllBytes(FilePath, Content);
			try { MediaHandlerHelper.PrepareMediaHandler(Value, FileFields[FieldName], true, false); }
			finally { System.IO.File.Delete(FilePath); }
			FieldValues[FieldName] = Value;
		}

		// ---- IGeneralDataProvider ----

		/// <summary>The record as the user left it: the current record's values with the typed ones over them; with
		/// EnableValidation, the item's and the page provider's rules run and their messages stay in Errors.</summary>
		public GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
		{
			GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(DataProvider) ?? DataProvider.NewItem();
			foreach (var Field in Item.Fields)
			{
				// In Insert state the item starts empty; otherwise it starts from the stored
				// record.
				if (PageState != FormStateEnum.Insert && DataProvider.Item != null && DataProvider.Item.Fields.ContainsKey(Field.Key))
					Field.Value.SetValue(DataProvider.Item[Field.Key].GetValue());
				object V;
				if (FieldValues.TryGetValue(Field.Key, out V))
					try { Field.Value.SetValue(V); }
					catch (FormatException) { Item.Errors.Add(Field.Key, Field.Key + ": valor inválido"); }
				// A file field is never left null; it becomes empty text.
				if (FileFields.ContainsKey(Field.Key) && Field.Value.GetValue() == null) Field.Value.SetValue("");
			}
			InitializeAlias(Item);
			if (EnableValidation)
			{
				// The auxiliary tables are filled first so that the rules can read them.
				PageProvider.FillAuxiliarTables();
				Item.Validate(DataProvider);
				PageProvider.Validate(Item);
			}
			return Item;
		}

		/// <summary>The provider's aliases: "&lt;field&gt;Field" and "&lt;combo&gt;Field" hold the page's values.</summary>
		private void InitializeAlias(GeneralDataProviderItem Item)
		{
			if (PageProvider.AliasVariables == null) PageProvider.AliasVariables = new Dictionary<string, object>();
			if (Item != null)
				foreach (var Field in Item.Fields) PageProvider.AliasVariables[Field.Key + "Field"] = Field.Value.GetValue();
			foreach (string Name in FormFields) PageProvider.AliasVariables[Name + "Field"] = Value(Name);
			// A combo takes the item's value when its field is a column of the item, and the
			// page's value otherwise.
			foreach (var Combo in ComboFields.Concat(ControlFields)) PageProvider.AliasVariables[Combo.Key + "Field"] = Item != null && Item.Fields.ContainsKey(Combo.Value) ? Item[Combo.Value].GetValue() : Value(Combo.Value);
		}

		public virtual GeneralDataProviderItem LoadItemFromSchedulerControl(bool EnableValidation, string Scheduler)
		{
			return null;
		}

		public GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return PageProvider == null ? null : PageProvider.GetDataProviderItem(Provider);
		}

		/// <summary>An auxiliary provider's parameters take the page's values of the fields of the same name (or as AuxParameters maps them); an empty input clears one.</summary>
		public void SetParametersValues(GeneralDataProvider Provider)
		{
			foreach (var P in Provider.Parameters)
			{
				string Source;
				if (!AuxParameters.TryGetValue(Provider.Name + "." + P.Key, out Source)) Source = P.Key;
				object V = Value(Source);
				// Blank text clears the parameter, while a null value leaves it as it was.
				if (V is string && ((string)V).Trim() == "") P.Value.Parameter.SetValue(null);
				else if (V != null) P.Value.Parameter.SetValue(V);
			}
		}

		public void GetParameters(bool KeepCurrentRecord, GeneralDataProvider Provider)
		{
			Provider.Parameters.Clear();
			Provider.CreateParameters();
			if (KeepCurrentRecord) SetParametersValues(Provider);
		}

		public void OnSelectedItem(GeneralDataProvider Provider, GeneralDataProviderItem Item, bool UpdateFromUI)
		{
			// Only the page's own provider refreshes the aliases.
			if (Provider != DataProvider) return;
			InitializeAlias(Item);
			PageProvider.FillAuxiliarTables();
		}

		public void ShowErrors()
		{
			if (Messages != null)
				Messages.Text = string.Join("", PageErrors.AllKeys.SelectMany(K => PageErrors.GetValues(K)).Select(M => "<li>" + HttpUtility.HtmlEncode(M) + "</li>"));
		}

		// ---- the web form ----

		protected override void OnPreInit(EventArgs e)
		{
			AppRelativeVirtualPath = Request.Path;
			base.OnPreInit(e);
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			if (!PROJETO.Pages.Security.RequireLogin(this)) return;
			// Response.End stops the request here, so no form is built.
			if (!AllowView) { Response.StatusCode = 403; Response.Write("Sem permissão"); Response.End(); return; }
			PageProvider = CreatePageProvider();
			Controls.Add(new LiteralControl("<!DOCTYPE html><html><head><meta charset=\"utf-8\"/><title>" + HttpUtility.HtmlEncode(Title(FormID)) + "</title></head><body><p><a href=\"Default.aspx\">Menu</a> | <a href=\"Logout.aspx\">Sair</a></p><h1>" + HttpUtility.HtmlEncode(Title(FormID)) + "</h1>"));
			Form1 = new HtmlForm { ID = "Form1" };
			Controls.Add(Form1);
			Controls.Add(new LiteralControl("</body></html>"));
			Messages = new Literal();
			Form1.Controls.Add(new LiteralControl("<ul class=\"errors\">"));
			Form1.Controls.Add(Messages);
			Form1.Controls.Add(new LiteralControl("</ul><table>"));
			GeneralDataProviderItem Shape = DataProvider.NewItem();
			var ComboOf = ComboFields.ToDictionary(C => C.Value, C => C.Key);
			foreach (var Field in Shape.Fields.Concat(FormFields.Select(F => new KeyValuePair<string, FieldBase>(F, new TextField(F, null)))))
			{
				WebControl Input;
				// The combo's ID is its combo name, which FillCombo receives back as Combo.ID.
				if (ComboOf.ContainsKey(Field.Key)) Input = new RadComboBox { ID = ComboOf[Field.Key], AutoPostBack = true };
				else if (Field.Value is BooleanField) Input = new CheckBox { ID = "F_" + Field.Key };
				else if (FileFields.ContainsKey(Field.Key)) { Input = new FileUpload { ID = "F_" + Field.Key }; Form1.Enctype = "multipart/form-data"; }
				else Input = new TextBox { ID = "F_" + Field.Key, TextMode = Field.Value is MemoField ? TextBoxMode.MultiLine : TextBoxMode.SingleLine, AutoPostBack = ControlFields.ContainsValue(Field.Key) };
				Inputs[Field.Key] = Input;
				Form1.Controls.Add(new LiteralControl("<tr><td>" + HttpUtility.HtmlEncode(Labels.GetString(Field.Key)) + "</td><td>"));
				if (Input is FileUpload && ImageFields.Contains(Field.Key)) Form1.Controls.Add(Images[Field.Key] = new Image { Width = 150 });
				if (Input is FileUpload) Form1.Controls.Add(FileTexts[Field.Key] = new Literal { Mode = LiteralMode.Encode });
				Form1.Controls.Add(Input);
				Form1.Controls.Add(new LiteralControl("</td></tr>"));
			}
			Form1.Controls.Add(new LiteralControl("</table><p>"));
			AddButton("Primeiro", () => Navigate(FormPositioningEnum.First));
			AddButton("Anterior", () => Navigate(FormPositioningEnum.Previous));
			AddButton("Proximo", () => Navigate(FormPositioningEnum.Next));
			AddButton("Ultimo", () => Navigate(FormPositioningEnum.Last));
			if (AllowInsert) AddButton("Novo", New);
			if (AllowInsert || AllowUpdate) AddButton("Salvar", () => Save());
			if (AllowDelete) AddButton("Excluir", () => Delete());
			foreach (string Text in Processes.Keys) AddButton(Text, () => RunProcess(Text));
			Form1.Controls.Add(new LiteralControl("</p>"));
		}

		private void AddButton(string Text, Action Click)
		{
			// IDs come from the control count, so the buttons must be added in the same order on
			// every request for their clicks to be matched.
			var Button = new Button { ID = "B_" + Form1.Controls.Count, Text = Labels.GetString(Text), CausesValidation = false };
			Button.Click += (s, e) => Click();
			Form1.Controls.Add(Button);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (IsPostBack)
			{
				// The state is restored before Start so that the same record is shown again.
				PageNumber = Convert.ToInt32(ViewState["PageNumber"] ?? 0);
				RecordKeys = (object[])ViewState["RecordKeys"];
				PageState = (FormStateEnum)(ViewState["PageState"] ?? FormStateEnum.View);
			}
			// Start runs before ReadInputs so the stored values exist when the typed date text is
			// compared with them.
			Start();
			if (IsPostBack) ReadInputs();
			// grid buttons: D_<grid>_<row> deletes a row, GU_<grid>_<row> saves it, GI_<grid> inserts the new row (inputs G_<grid>_<row|new>_<column>)
			string Button = Request.Form.AllKeys.FirstOrDefault(K => K != null && (K.StartsWith("D_") || K.StartsWith("GU_") || K.StartsWith("GI_")));
			if (Button == null) return;
			string[] Position = Button.Split('_');
			GeneralListControlProvider Grid = Grids.ElementAt(int.Parse(Position[1]));
			DataRow Row = null;
			if (Position.Length > 2)
			{
				DataTable Rows = GridRows(Grid);
				// The row is found by the key saved at render, not by its index. A row deleted or
				// reordered meanwhile is detected, or found at its new position.
				int Found = Array.IndexOf(RowKeys(Grid, Rows), ((string[])ViewState["Grid" + Position[1]])[int.Parse(Position[2])]);
				if (Found < 0) { PageErrors.Add("Grid", "A linha não existe mais."); return; }
				Row = Rows.Rows[Found];
			}
			if (Position[0] == "D") { DeleteGridRow(Grid, Row); return; }
			string Prefix = "G_" + Position[1] + "_" + (Row == null ? "new" : Position[2]) + "_";
			SaveGridRow(Grid, Row, Request.Form.AllKeys.Where(K => K != null && K.StartsWith(Prefix)).ToDictionary(K => K.Substring(Prefix.Length), K => (object)Request.Form[K]));
		}

		private void ReadInputs()
		{
			foreach (var Input in Inputs)
			{
				if (Input.Value is FileUpload) { if (((FileUpload)Input.Value).HasFile) ChooseFile(Input.Key, ((FileUpload)Input.Value).FileName, ((FileUpload)Input.Value).FileBytes); }
				else if (Input.Value is TextBox)
				{
					object Stored = Value(Input.Key);
					// An unchanged date-time keeps its stored value. For example, 14:30:45 shows
					// as "14:30", and posting it back unchanged keeps the :45 seconds.
					if (!(Stored is DateTime && Text(Stored) == ((TextBox)Input.Value).Text)) FieldValues[Input.Key] = ((TextBox)Input.Value).Text;
				}
				else if (Input.Value is CheckBox) FieldValues[Input.Key] = ((CheckBox)Input.Value).Checked;
				else FieldValues[Input.Key] = ((RadComboBox)Input.Value).SelectedValue;
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			ViewState["PageNumber"] = PageNumber;
			ViewState["PageState"] = PageState;
			string[] Keys = KeyFields();
			// In Insert state there are no keys. Otherwise the keys are the current record's, and
			// they are null if any key field is missing.
			ViewState["RecordKeys"] = PageState == FormStateEnum.Insert ? null : DataProvider.PageNumber == 0 ? RecordKeys // a record gone stays gone
				: Keys.Length > 0 && Keys.All(DataProvider.Item.Fields.ContainsKey) ? Keys.Select(K => DataProvider.Item[K].GetValue()).ToArray() : null;
			foreach (var Input in Inputs)
			{
				object V = Value(Input.Key);
				string Text = GeneralDataPage.Text(V);
				if (Input.Value is TextBox) ((TextBox)Input.Value).Text = Text;
				else if (Input.Value is FileUpload)
				{
					FileTexts[Input.Key].Text = Text + " ";
					if (Images.ContainsKey(Input.Key)) ImageHelper.PrepareImage(FileFields[Input.Key], Text, Images[Input.Key]);
				}
				else if (Input.Value is CheckBox) ((CheckBox)Input.Value).Checked = V is bool && (bool)V;
				else
				{
					var Combo = (RadComboBox)Input.Value;
					// The combo is filled before SelectedValue is set, so the value exists among
					// its items.
					FillCombo(Combo.ID, Combo, "");
					Combo.SelectedValue = Text;
				}
			}
			foreach (string Name in AuxiliarRows) RenderAuxiliarRow((GeneralDataProvider)Member(PageProvider, Name));
			int Number = 0;
			// Number matches the position in Grids that the button names use.
			foreach (GeneralListControlProvider Grid in Grids) RenderGrid(Grid, Number++);
			ShowErrors();
		}

		/// <summary>A value as its input shows it (a date-time to the minute; a date-time left so keeps its stored value).</summary>
		private static string Text(object V)
		{
			return V == null ? "" : V is DateTime ? ((DateTime)V).ToString("dd/MM/yyyy HH:mm") : Convert.ToString(V);
		}

		/// <summary>The row that an auxiliary provider loaded, a column a line.</summary>
		private void RenderAuxiliarRow(GeneralDataProvider Provider)
		{
			var Html = new System.Text.StringBuilder("<h2>" + HttpUtility.HtmlEncode(Provider.Name) + "</h2><table border=\"1\">");
			if (Provider.PageNumber > 0)
				foreach (FieldBase Field in Provider.Item.Fields.Values)
					Html.Append("<tr><th>" + HttpUtility.HtmlEncode(Labels.GetString(Field.Name)) + "</th><td>" + HttpUtility.HtmlEncode(Convert.ToString(Field.GetValue())) + "</td></tr>");
			Form1.Controls.Add(new LiteralControl(Html + "</table>"));
		}

		/// <summary>A grid as a table of its rows, each with a delete button when the page allows deleting.</summary>
		private void RenderGrid(GeneralListControlProvider Grid, int Number)
		{
			DataTable Rows;
			try { Rows = GridRows(Grid); }
			catch (Exception Ex) { PageErrors.Add("Grid", Ex.Message); return; }
			// These keys let the next postback find the row a button names.
			ViewState["Grid" + Number] = RowKeys(Grid, Rows);
			var Html = new System.Text.StringBuilder("<h2>" + HttpUtility.HtmlEncode(Grid.GetType().Name) + "</h2><table border=\"1\"><tr>");
			foreach (DataColumn Column in Rows.Columns) Html.Append("<th>" + HttpUtility.HtmlEncode(Labels.GetString(Column.ColumnName)) + "</th>");
			Html.Append("</tr>");
			bool Editable = Grid is GeneralGridProvider;
			for (int i = 0; i < Rows.Rows.Count; i++)
				Html.Append("<tr>" + GridCells(Rows, Number + "_" + i, Editable && AllowUpdate, Rows.Rows[i])
					+ (Editable && AllowUpdate ? GridButton("GU_" + Number + "_" + i, "Salvar") : "")
					+ (Editable && AllowDelete ? GridButton("D_" + Number + "_" + i, "Excluir") : "") + "</tr>");
			if (Editable && AllowInsert) Html.Append("<tr>" + GridCells(Rows, Number + "_new", true, null) + GridButton("GI_" + Number, "Novo") + "</tr>");
			Form1.Controls.Add(new LiteralControl(Html + "</table>"));
		}

		/// <summary>Each row's key (its provider's unique key columns, else all its columns), which finds the row a grid button
		/// names again on the next postback.</summary>
		private static string[] RowKeys(GeneralListControlProvider Grid, DataTable Rows)
		{
			var Fields = Grid.DataProvider.NewItem().Fields;
			var Columns = (Grid.DataProvider.GetUniqueKeyFields() ?? new string[0]).Select(K => Fields.ContainsKey(K) ? Fields[K].Name : K).Where(Rows.Columns.Contains).ToList();
			if (Columns.Count == 0) Columns = Rows.Columns.Cast<DataColumn>().Select(C => C.ColumnName).ToList();
			// The columns are joined with tabs. Rows with the same key text cannot be told apart;
			// IndexOf takes the first.
			return Rows.Rows.Cast<DataRow>().Select(R => string.Join("\t", Columns.Select(C => Convert.ToString(R[C])))).ToArray();
		}

		private static string GridCells(DataTable Rows, string Name, bool Inputs, DataRow Row)
		{
			return string.Join("", Rows.Columns.Cast<DataColumn>().Select(C =>
			{
				string Text = HttpUtility.HtmlEncode(Row == null ? "" : Convert.ToString(Row[C]));
				return "<td>" + (Inputs ? "<input name=\"G_" + Name + "_" + HttpUtility.HtmlAttributeEncode(C.ColumnName) + "\" value=\"" + Text + "\"/>" : Text) + "</td>";
			}));
		}

		private static string GridButton(string Name, string Text)
		{
			return "<td><input type=\"submit\" name=\"" + Name + "\" value=\"" + Labels.GetString(Text) + "\"/></td>";
		}
	}
}
