// Stand-in for Telerik.Reporting.Services.WebApi.ReportsControllerBase, written for PROJETO because Telerik cannot be had; it renders nothing,
// it only asks the configured resolver for a report and answers with the report's URI.
using System;
using System.Collections.Generic;
using System.Web.Http;
using Telerik.Reporting.Services;

namespace Telerik.Reporting.Services.WebApi
{
    public abstract class ReportsControllerBase : ApiController
    {
        public ReportServiceConfiguration ReportServiceConfiguration { get; set; }

        // POST api/reports/resolve/{id} with the parameter values as a JSON object:
        // 200 {"uri": ...}, 404 when the resolver finds no report, 401 when it refuses access.
        [HttpPost]
        public IHttpActionResult Resolve(string id, [FromBody] Dictionary<string, object> parameterValues)
        {
            ReportSource source;
            try
            {
                source = ReportServiceConfiguration.ReportSourceResolver.Resolve(
                    id, OperationOrigin.ResolveReportParameters, parameterValues ?? new Dictionary<string, object>());
            }
            catch (UnauthorizedAccessException)
            {
                return Unauthorized();
            }
            if (source == null)
            {
                return NotFound();
            }
            UriReportSource uriSource = source as UriReportSource;
            return Json(new { uri = uriSource != null ? uriSource.Uri : null });
        }
    }
}
