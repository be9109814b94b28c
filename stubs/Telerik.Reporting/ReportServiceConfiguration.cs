// Stand-in for Telerik.Reporting.Services.IReportSourceResolver, OperationOrigin and ReportServiceConfiguration, written for PROJETO because Telerik cannot be had; it does only what the project calls.
using System.Collections.Generic;

namespace Telerik.Reporting.Services
{
    public interface IReportSourceResolver
    {
        ReportSource Resolve(string reportId, OperationOrigin operationOrigin, IDictionary<string, object> currentParameterValues);
    }

    public enum OperationOrigin
    {
        GenerateReportDocument,
        ResolveReportParameters
    }

    public class ReportServiceConfiguration
    {
        public string HostAppId { get; set; }

        public object Storage { get; set; }

        public IReportSourceResolver ReportSourceResolver { get; set; }
    }
}
