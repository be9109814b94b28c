// Stand-in for Telerik.Reporting.ReportSource and Telerik.Reporting.UriReportSource, written for PROJETO because Telerik cannot be had; it does only what the project calls.
using System.Collections.Generic;

namespace Telerik.Reporting
{
    public abstract class ReportSource
    {
        private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();

        public Dictionary<string, object> Parameters
        {
            get { return _parameters; }
        }
    }

    public class UriReportSource : ReportSource
    {
        public string Uri { get; set; }
    }
}
