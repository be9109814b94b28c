using System;
using System.Collections.Generic;
using System.Linq;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>Base of the finance pages: the checks and values that their process buttons share.</summary>
	public abstract class FinanceiroPage : GeneralDataPage
	{
		/// <summary>The page's own check of what the user entered (the provider's Validate, as on a save); a refused
		/// form stops the process with the provider's messages.</summary>
		protected void CheckForm()
		{
			// Only Errors is read. Every message of every key is joined with spaces, so the user
			// sees all refusals at once and the process never starts.
			GeneralDataProviderItem Item = LoadItemFromControl(true);
			if (Item.Errors.Count > 0)
				throw new InvalidOperationException(string.Join(" ", Item.Errors.AllKeys.SelectMany(K => Item.Errors.GetValues(K))));
		}

		/// <summary>Deletear_Lancamento: deletes the entry LANC_ID of the page.</summary>
		protected void DeleteEntry()
		{
			RunPreDefinedProcess(new Processo_Excluir_LancamentoProcessProvider(this), new Dictionary<string, object> { { "ParamLancID", Value("LANC_ID") } });
		}

		/// <summary>Excluir_Transferencia: deletes the transfer TF_ID of the page.</summary>
		protected void DeleteTransfer()
		{
			RunPreDefinedProcess(new Processo_Excluir_TransferenciaProcessProvider(this), new Dictionary<string, object> { { "ParamTF_ID", Value("TF_ID") } });
		}

		/// <summary>"column = the logged user's cost centre" (LoggedObsUser; no row for a user without one), the filter of the cost-centre pages.</summary>
		protected static string CostCentre(GeneralDataProvider Provider, string Column)
		{
			// The user id goes through ToSql as a Long, so the condition compares against a
			// numeric literal. A user whose id matches no cost centre gets no rows.
			return Provider.Dao.PoeColAspas(Column) + " = " + Provider.Dao.ToSql(EnvironmentVariable.LoggedObsUser, COMPONENTS.Data.FieldType.Long);
		}

		/// <summary>A list grid: its key parameter (the row key of the generated grid) is not related to the page's
		/// record, so the grid lists all its rows (within its filter).</summary>
		protected static void ListAll(GeneralGridProvider Grid, string Key)
		{
			// The handler runs each time the grid sets its relation fields. Clearing the key's
			// alias, for example "TF_ID" to "TF_IDField" = null, keeps the grid from following the
			// page's record.
			Grid.SetRelationFields += (Sender, Item) =>
			{
				// AliasVariables can still be null when the first relation is set, so it is
				// created on demand.
				if (Grid.AliasVariables == null) Grid.AliasVariables = new Dictionary<string, object>();
				Grid.AliasVariables[Key + "Field"] = null;
			};
		}

		/// <summary>Filters a grid by the page's filter inputs: "column" = the value of the input, for the inputs that hold one.</summary>
		protected void FilterGrid(GeneralDataProvider Grid, string BaseFilter, params string[] ColumnAndInput)
		{
			var Parts = new List<string>();
			if (!string.IsNullOrEmpty(BaseFilter)) Parts.Add(BaseFilter);
			// ColumnAndInput is read in pairs (column, input). An odd trailing entry is ignored:
			// ("CC_ID", "CB1", "CT_ID") filters on CC_ID only.
			for (int i = 0; i + 1 < ColumnAndInput.Length; i += 2)
			{
				string Text = Convert.ToString(Value(ColumnAndInput[i + 1]));
				// Blank or whitespace-only inputs add no condition. With no base filter and all
				// inputs blank, StartFilter is empty and the grid lists everything.
				if (!string.IsNullOrWhiteSpace(Text)) Parts.Add(Grid.Dao.PoeColAspas(ColumnAndInput[i]) + " = " + Grid.Dao.ToSql(Text));
			}
			Grid.StartFilter = string.Join(" AND ", Parts);
		}

		/// <summary>Session key of the last report request of a pick page.</summary>
		public const string ReportRequestKey = "GV_REPORT_REQUEST";

		/// <summary>The report request of a pick page: the parameter values that the report viewer sends to the report
		/// service: GV_REPORT_CONFIGURATION (the ReportConfiguration of the report's "$NAME$.trdx" under ~/Reports with
		/// its data sources, as JSON, read by GVReportingResolver) and the page's filters. Kept in the session for the viewer.</summary>
		public Dictionary<string, object> ReportRequest { get; private set; }
		private string ReportName;

		protected void RequestReport(string ReportFormID, Dictionary<string, object> Filters)
		{
			// The report file is the FormID's $NAME$ plus ".trdx", looked up under ~/Reports.
			string Name = ProjectControlPermissions.Permissions[ReportFormID]["$NAME$"];
			var Configuration = new ReportConfiguration(Name + ".trdx", "~/Reports");
			// Both databases are registered so the report's data sources can read from either one.
			Configuration.RegisterDataSource(Name + ".trdx", "galvorix", "galvorix");
			Configuration.RegisterDataSource(Name + ".trdx", "bradaTor", "bradaTor");
			// Filters is copied before GV_REPORT_CONFIGURATION is added, so the caller's
			// dictionary is left unchanged. A filter already named GV_REPORT_CONFIGURATION would
			// make Add throw.
			ReportRequest = new Dictionary<string, object>(Filters) { { "GV_REPORT_CONFIGURATION", Newtonsoft.Json.JsonConvert.SerializeObject(Configuration) } };
			// The session keeps the request for the viewer's later calls. Each report button
			// overwrites the previous request.
			System.Web.HttpContext.Current.Session[ReportRequestKey] = ReportRequest;
			ReportName = Name;
		}

		/// <summary>The lists follow the filter the combos show on every request ("Filtrar"); after a report button, the report
		/// viewer sends the request to the report service (api/reports) and shows its answer.</summary>
		protected override void OnPreRender(EventArgs e)
		{
			Action Filter;
			// Filtrar runs before base.OnPreRender so the grid's StartFilter is in place before
			// the grids render. Pages without a "Filtrar" process skip this.
			if (Processes.TryGetValue("Filtrar", out Filter)) Filter();
			base.OnPreRender(e);
			// ReportRequest is set only on the request where a report button ran. The viewer is
			// added after base.OnPreRender.
			if (ReportRequest != null)
				Form.Controls.Add(new Telerik.ReportViewer.Html5.WebForms.ReportViewer { ID = "ReportViewer1", ServiceUrl = "~/api/reports/",
					ReportSource = new Telerik.ReportViewer.Html5.WebForms.ReportSource { Identifier = ReportName, Parameters = ReportRequest } });
		}

		/// <summary>A report button per report FormID: "$TITLE$" requests that report with the page's filters.</summary>
		protected Dictionary<string, Action> ReportButtons(Func<Dictionary<string, object>> Filters, params string[] ReportFormIDs)
		{
			// Titles become the dictionary keys, so two FormIDs with the same title make
			// ToDictionary throw. Filters() is called on click, not here.
			return ReportFormIDs.ToDictionary(Id => Title(Id), Id => (Action)(() => RequestReport(Id, Filters())));
		}

		/// <summary>A page value as a date (null when empty).</summary>
		protected object Date(string Field)
		{
			object V = Value(Field);
			// Null, empty and whitespace-only values all give null. Anything else goes through
			// FixValue<DateTime>.
			return V == null || Convert.ToString(V).Trim() == "" ? null : (object)Utility.FixValue<DateTime>(V);
		}
	}
}
