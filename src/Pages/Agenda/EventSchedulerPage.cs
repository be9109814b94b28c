/*
 * Connects a Telerik scheduler and a plain month view on the same page to the eventos table of the
 * page provider. Reflection finds the scheduler provider by control ID. Events reads a date range
 * through its data provider, while Insert, Update and Delete go through the same provider after
 * checking the user's rights on the agenda form. LoadItemFromSchedulerControl turns an appointment
 * into an eventos item, laying it over the stored record when the appointment has an ID. The web
 * form follows page order: OnInit builds the editing controls, OnLoad handles a posted delete and
 * the save button's click inserts or updates. OnPreRender lists the month last, so the table shows
 * those changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using COMPONENTS.Data;
using PROJETO.DataPages;
using PROJETO.DataProviders;
using Telerik.Web.UI;

namespace PROJETO.Pages
{
	/// <summary>A page with an events scheduler (a GeneralSchedulerProvider of the page provider, on the eventos table):
	/// the events of a period, and an event inserted, updated or deleted from the scheduler's appointment
	/// (ID = id, Subject = Evento, Start = Data with Horario "HH:mm", Mes and Ano, Description = Objetivo; eventos has no
	/// end, so End is read back as Start). Editing the agenda from a scheduler takes the user's rights on the agenda
	/// page (35182 AgendaPage), whatever the host page offers.</summary>
	public abstract class EventSchedulerPage : GeneralDataPage
	{
		public const string AgendaFormID = "35182";

		/// <summary>The scheduler provider of the page provider for a scheduler control ("Scheduler1").</summary>
		public GeneralSchedulerProvider Scheduler(string SchedulerId)
		{
			// Start is called while the page provider is still missing, so the reflection below
			// has an instance to read.
			if (PageProvider == null) Start();
			// Matches the first public field whose type is a GeneralSchedulerProvider and whose
			// name ends with the suffix; for Scheduler1 that suffix is
			// _Scheduler1SchedulerProvider.
			var Field = PageProvider.GetType().GetFields().FirstOrDefault(F => typeof(GeneralSchedulerProvider).IsAssignableFrom(F.FieldType) && F.Name.EndsWith("_" + SchedulerId + "SchedulerProvider"));
			if (Field == null) throw new ArgumentException("Agenda desconhecida: " + SchedulerId);
			return (GeneralSchedulerProvider)Field.GetValue(PageProvider);
		}

		/// <summary>The events whose Data falls in [From, To), in date order, as the scheduler's appointments.</summary>
		public List<Appointment> Events(string SchedulerId, DateTime From, DateTime To)
		{
			GeneralDataProvider Provider = Scheduler(SchedulerId).DataProvider;
			DataAccessObject Dao = Provider.Dao;
			// Parameters are reset before filtering because the same data provider also serves the
			// insert, update and delete calls below.
			Provider.ResetParameters();
			// The range is half-open: with From on the first of a month and To one month later, an
			// event at midnight on the next month's first day falls outside it.
			Provider.FiltroAtual = Dao.PoeColAspas("Data") + " >= " + Dao.ToSql(From.ToString("yyyy-MM-dd HH:mm:ss"), FieldType.Date) + " AND " + Dao.PoeColAspas("Data") + " < " + Dao.ToSql(To.ToString("yyyy-MM-dd HH:mm:ss"), FieldType.Date);
			Provider.OrderBy = Dao.PoeColAspas("Data") + ", " + Dao.PoeColAspas("id");
			int Total;
			// Total is filled by the call but not used here.
			DataTable Rows = Provider.SelectItems(0, 1000, out Total);
			// Filter and order are cleared so later reads through this provider are not limited to
			// this range.
			Provider.FiltroAtual = "";
			Provider.OrderBy = "";
			// eventos stores no end time, so End is set to Start and each appointment is a single
			// instant.
			return Rows.Rows.Cast<DataRow>().Select(R => new Appointment
			{
				ID = Convert.ToInt32(R["id"]),
				Subject = R["Evento"] as string,
				Start = (DateTime)R["Data"],
				End = (DateTime)R["Data"],
				Description = R["Objetivo"] as string
			}).ToList();
		}

		/// <summary>Inserts the appointment as an event; its ID becomes the new id. False with PageErrors when refused.</summary>
		public bool InsertEvent(string SchedulerId, Appointment Appointment)
		{
			// The right is checked before any provider work, so a refusal throws
			// UnauthorizedAccessException and leaves the table untouched.
			Demand("$ALLOW_INSERT$");
			GeneralSchedulerProvider Provider = Scheduler(SchedulerId);
			// Clearing old errors keeps a failure from an earlier call from being read as this
			// call's failure.
			Provider.PageErrors = null;
			Provider.InsertItem(this, SchedulerId, Appointment);
			if (!Succeeded(Provider)) return false;
			Provider.GetTableIdentity();
			// The new id is read from the data provider's item after GetTableIdentity, and
			// Appointment.ID then holds it for the caller.
			Appointment.ID = Provider.DataProvider.Item["id"].GetValue();
			return true;
		}

		/// <summary>
		/// Updates the stored event whose id is the appointment's ID with the appointment's values.
		/// It returns false, with the errors copied to PageErrors, when the provider reports any.
		/// </summary>
		public bool UpdateEvent(string SchedulerId, Appointment Appointment)
		{
			Demand("$ALLOW_UPDATE$");
			GeneralSchedulerProvider Provider = Scheduler(SchedulerId);
			Provider.PageErrors = null;
			Provider.UpdateItem(this, SchedulerId, Appointment, new Hashtable { { "id", Appointment.ID } });
			return Succeeded(Provider);
		}

		/// <summary>Deletes the appointment's event; true when it is gone.</summary>
		public bool DeleteEvent(string SchedulerId, Appointment Appointment)
		{
			Demand("$ALLOW_DELETE$");
			GeneralSchedulerProvider Provider = Scheduler(SchedulerId);
			// Success is not read from the provider here; the row count below decides it.
			Provider.DeleteItem(this, SchedulerId, Appointment, new Hashtable { { "id", Appointment.ID } });
			DataAccessObject Dao = Provider.DataProvider.Dao;
			// Counts the rows that still hold the ID. Zero means the event is gone, which is also
			// the result when no such row existed.
			return Convert.ToInt64(Dao.GetScalar("SELECT COUNT(*) FROM " + Dao.PoeColAspas("eventos") + " WHERE " + Dao.PoeColAspas("id") + " = " + Dao.ToSql(Convert.ToString(Appointment.ID), FieldType.Integer))) == 0;
		}

		/// <summary>
		/// Throws UnauthorizedAccessException when the user lacks Right on form 35182; the web
		/// form's handlers catch it and show its message in PageErrors.
		/// </summary>
		private void Demand(string Right)
		{
			if (!Security.HasRight(AgendaFormID, Right)) throw new UnauthorizedAccessException("Sem permissão na agenda: " + Right);
		}

		/// <summary>
		/// Null or empty provider errors count as success; otherwise they are appended to the
		/// page's own PageErrors so the page shows them.
		/// </summary>
		private bool Succeeded(GeneralSchedulerProvider Provider)
		{
			if (Provider.PageErrors == null || Provider.PageErrors.Count == 0) return true;
			PageErrors.Add(Provider.PageErrors);
			return false;
		}

		/// <summary>The event of the scheduler's appointment: the stored record (when it has an ID) with the appointment's values over it.</summary>
		public override GeneralDataProviderItem LoadItemFromSchedulerControl(bool EnableValidation, string SchedulerId)
		{
			GeneralSchedulerProvider Provider = Scheduler(SchedulerId);
			Appointment Appointment = Provider.SchedulerData;
			// Reuses the item the provider already holds for this data provider, else starts a new
			// one.
			GeneralDataProviderItem Item = Provider.GetDataProviderItem(Provider.DataProvider) ?? Provider.DataProvider.NewItem();
			// Convert.ToString turns a null ID into an empty string, so a new appointment skips
			// the lookup.
			string Id = Convert.ToString(Appointment.ID);
			if (Id != "")
			{
				Provider.DataProvider.FindRecord(new Dictionary<string, object> { { "id", Convert.ToInt32(Id) } });
				// A PageNumber above zero is taken as a found record, and its values are copied
				// field by field onto the item.
				if (Provider.DataProvider.PageNumber > 0)
					foreach (var Field in Item.Fields) Field.Value.SetValue(Provider.DataProvider.Item[Field.Key].GetValue());
				Item["id"].SetValue(Id);
			}
			// Without validation, an existing event is returned as stored, with none of the
			// appointment's values applied.
			if (!EnableValidation && Id != "") return Item;
			Item["Evento"].SetValue(Appointment.Subject);
			Item["Data"].SetValue(Appointment.Start);
			// Data, Horario, Mes and Ano all come from Start. A start at 9:30 in March gives
			// Horario "09:30", Mes 3 and Ano the start's year.
			Item["Horario"].SetValue(Appointment.Start.ToString("HH:mm"));
			Item["Mes"].SetValue(Appointment.Start.Month);
			Item["Ano"].SetValue(Appointment.Start.Year);
			// A null description leaves any stored Objetivo in place instead of clearing it.
			if (Appointment.Description != null) Item["Objetivo"].SetValue(Appointment.Description);
			if (EnableValidation)
			{
				if (!ServerValidation.CheckNotEmpty(Appointment.Subject)) Item.Errors.Add("Scheduler", "Evento não pode ser vazio!");
				// DateTime.MinValue is the default of an unset Start, so it is treated as a
				// missing date.
				if (Appointment.Start == DateTime.MinValue) Item.Errors.Add("Scheduler", "Data não pode ser vazio!");
				Provider.Validate(Item);
			}
			return Item;
		}

		// ---- the web form: the month's events of Scheduler1 (?mes=yyyy-MM), with an event's insert/update and delete ----

		private const string WebScheduler = "Scheduler1";
		/// <summary>
		/// These are created in OnInit only when the page has a form; otherwise they stay null and
		/// the web form is skipped.
		/// </summary>
		private TextBox EventId, EventSubject, EventStart, EventDescription;
		private Literal EventList;

		/// <summary>The month shown: ?mes=yyyy-MM, else the current one.</summary>
		private DateTime Month
		{
			get
			{
				DateTime M;
				// A missing or badly formed mes falls back to the first day of the current month,
				// and a well-formed yyyy-MM value parses to the first day of that month.
				return DateTime.TryParseExact(Request.QueryString["mes"] ?? "", "yyyy-MM", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out M)
					? M : new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			}
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// Without a server form there is nowhere to add the controls, so the web form is left
			// out.
			if (Form == null) return;
			EventId = new TextBox { ID = "S_id" };
			EventSubject = new TextBox { ID = "S_Evento" };
			EventStart = new TextBox { ID = "S_Data" };
			EventDescription = new TextBox { ID = "S_Objetivo" };
			EventList = new Literal();
			Form.Controls.Add(new LiteralControl("<h2>Agenda</h2>"));
			Form.Controls.Add(EventList);
			Form.Controls.Add(new LiteralControl("<table><tr><td>id (alterar)</td><td>"));
			Form.Controls.Add(EventId);
			Form.Controls.Add(new LiteralControl("</td></tr><tr><td>Evento</td><td>"));
			Form.Controls.Add(EventSubject);
			Form.Controls.Add(new LiteralControl("</td></tr><tr><td>Data (dd/mm/aaaa hh:mm)</td><td>"));
			Form.Controls.Add(EventStart);
			Form.Controls.Add(new LiteralControl("</td></tr><tr><td>Objetivo</td><td>"));
			Form.Controls.Add(EventDescription);
			Form.Controls.Add(new LiteralControl("</td></tr></table>"));
			// CausesValidation is false, so a click saves without running the page's validators;
			// SaveWebEvent makes its own checks.
			var Save = new Button { ID = "S_Gravar", Text = "Gravar evento", CausesValidation = false };
			Save.Click += (s, a) => SaveWebEvent();
			Form.Controls.Add(Save);
		}

		private void SaveWebEvent()
		{
			DateTime Start;
			// Any exception while reading the typed date stops the save with a Data inválida
			// error.
			try { Start = (DateTime)new DateField("", EventStart.Text).GetValue(); }
			catch (Exception) { PageErrors.Add("Scheduler", "Data inválida"); return; }
			// A blank id box means a new event to insert; any other text is taken as the ID of an
			// event to update.
			var Appointment = new Appointment { ID = EventId.Text.Trim() == "" ? null : EventId.Text.Trim(), Subject = EventSubject.Text, Start = Start, End = Start, Description = EventDescription.Text };
			// The boxes are cleared only when the save succeeds, so a refused entry stays on
			// screen beside its errors.
			try { if (Appointment.ID == null ? InsertEvent(WebScheduler, Appointment) : UpdateEvent(WebScheduler, Appointment)) EventId.Text = EventSubject.Text = EventStart.Text = EventDescription.Text = ""; }
			catch (UnauthorizedAccessException Ex) { PageErrors.Add("Scheduler", Ex.Message); }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Each delete button is a submit named SD_ plus the event ID, and a form posts only
			// the submit that was pressed, so its key names the event; Substring(3) strips the SD_
			// prefix.
			string Delete = Request.Form.AllKeys.FirstOrDefault(K => K != null && K.StartsWith("SD_"));
			if (Delete != null)
				try { DeleteEvent(WebScheduler, new Appointment { ID = Delete.Substring(3) }); }
				catch (UnauthorizedAccessException Ex) { PageErrors.Add("Scheduler", Ex.Message); }
		}

		protected override void OnPreRender(EventArgs e)
		{
			// EventList is null when OnInit found no form, and then no list is built.
			if (EventList != null)
			{
				DateTime From = Month;
				// AddMonths rolls over the year, so from January the previous-month link points at
				// December of the year before.
				var Html = new System.Text.StringBuilder("<p><a href=\"?mes=" + From.AddMonths(-1).ToString("yyyy-MM") + "\">&lt;</a> " + From.ToString("MM/yyyy")
					+ " <a href=\"?mes=" + From.AddMonths(1).ToString("yyyy-MM") + "\">&gt;</a></p><table border=\"1\" class=\"agenda\"><tr><th>id</th><th>Data</th><th>Evento</th><th>Objetivo</th></tr>");
				// The range runs from the first day of the shown month up to, but not including,
				// the first day of the next.
				foreach (Appointment A in Events(WebScheduler, From, From.AddMonths(1)))
					Html.Append("<tr><td>" + A.ID + "</td><td>" + A.Start.ToString("dd/MM/yyyy HH:mm") + "</td><td>" + HttpUtility.HtmlEncode(A.Subject) + "</td><td>" + HttpUtility.HtmlEncode(A.Description)
						+ "</td><td><input type=\"submit\" name=\"SD_" + A.ID + "\" value=\"Excluir\"/></td></tr>");
				EventList.Text = Html + "</table>";
			}
			base.OnPreRender(e);
		}
	}
}
