/*
 * Serves Telerik reports over Web API with one configuration shared by every controller instance,
 * which caches rendered output on disk under App_Data/ReportsCache. Its resolver turns a report id
 * into a report source on first request: it reads a JSON report configuration from the request
 * parameters, maps each data source to a configured connection string, and rewrites the report
 * definition with those connections. Built sources are cached per report id for later calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using Telerik.Reporting;
using Telerik.Reporting.Services;
using Telerik.Reporting.Services.WebApi;
using System.Net.Http;
using System.Web.Http;
using Telerik.Reporting.Cache;
using Telerik.Reporting.Cache.File;
using PROJETO;
using Newtonsoft.Json;
using COMPONENTS;
using COMPONENTS.Configuration;

public class ReportsController : ReportsControllerBase
{
    private static readonly ReportServiceConfiguration configurationInstance;

    /// <summary>
    /// Runs once, on first use of the type, and reads HttpContext.Current, so that first use must
    /// happen inside a web request.
    /// </summary>
    static ReportsController()
    {
        var configurationInstance = new ReportServiceConfiguration
        {
            HostAppId = "WELVILIX - BRIRIVIK - LOCAL",
            Storage = new FileStorage(HttpContext.Current.Server.MapPath("~/App_Data/ReportsCache")),
            ReportSourceResolver = new GVReportingResolver()
        };
        ReportsController.configurationInstance = configurationInstance;
    }

    public ReportsController()
    {
        // Instances share one configuration, so the resolver and its cache serve all requests.
        this.ReportServiceConfiguration = configurationInstance;
    }

    /// <summary>
    /// Class that resolves the information passed to Telerik Report Designer Editor in order to find the report to update changes in designs.
    /// </summary>
    public class GVReportingResolver : IReportSourceResolver
    {

        private Dictionary<string, ReportSource> reportSources;

        public GVReportingResolver() {
            reportSources = new Dictionary<string, ReportSource>();
        }

        public ReportSource Resolve(string reportId, OperationOrigin operationOrigin, IDictionary<string, object> currentParameterValues)
        {
            // Checked before the cache lookup, so even cached reports require a signed-in user.
            if (!HttpContext.Current.User.Identity.IsAuthenticated) throw new UnauthorizedAccessException();
            // The shared resolver is hit by concurrent requests; the lock makes check-then-add
            // atomic.
            lock (reportSources)
            {
            // Only the first call per id builds a source; later calls ignore their parameter
            // values.
            if (!reportSources.ContainsKey(reportId))
            {
                Dictionary<string, Dictionary<string, string>> connectionsByTrdx = new Dictionary<string, Dictionary<string, string>>();

                var reportConfiguration = JsonConvert.DeserializeObject<ReportConfiguration>(currentParameterValues["GV_REPORT_CONFIGURATION"].ToString());
                var databaseConnections = (COMPONENTS.Databases)HttpContext.Current.Application["Databases"];
                foreach (var datasource in reportConfiguration.DataSources)
                {
                    if (!connectionsByTrdx.ContainsKey(datasource.Value.Trdx))
                    {
                        connectionsByTrdx.Add(datasource.Value.Trdx, new Dictionary<string, string>());
                    }
                    var dataBaseConnection = COMPONENTS.Configuration.Settings.GetConnectionString(databaseConnections[datasource.Value.DatabaseName]);
                    string connectionStringType = dataBaseConnection.Connection;
                    // For example, connection "X" with type "SQL" becomes "X|SQL"; without a type
                    // it stays "X".
                    if (!string.IsNullOrEmpty(datasource.Value.DatabaseType)) connectionStringType += "|"+datasource.Value.DatabaseType;
                    // Dictionary.Add throws if one trdx lists the same data source name twice.
                    connectionsByTrdx[datasource.Value.Trdx].Add(datasource.Value.DatasourceName, connectionStringType);
                }
                var manager = new PROJETO.TelerikReportConnectionStringManager(connectionsByTrdx, reportConfiguration.BaseDirectory);
                // Directory and file name are joined as plain strings, so any separator must
                // already end BaseDirectory.
                var aux = manager.UpdateReportSource(new UriReportSource() { Uri = HttpContext.Current.Server.MapPath(reportConfiguration.BaseDirectory + reportConfiguration.Trdx) });
                reportSources.Add(reportId, aux);
            }
            return reportSources[reportId];
            }
        }
    }
}
