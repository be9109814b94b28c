// Stand-in for Telerik.ReportViewer.Html5.WebForms.ReportViewer and its ReportSource, written for PROJETO because Telerik cannot be had.
// It renders no report. When the page is rendered it sends the report request, as the viewer does from the browser: a POST of its
// report source's parameter values (JSON) to the report service's resolve call (ServiceUrl + "resolve/{Identifier}") with the
// user's cookies; it shows what the service answers, the resolved report source or the service's error, and the parameter values
// it sent, as the viewer passes them to the report (but GV_REPORT_CONFIGURATION, the report's hidden parameter).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.ReportViewer.Html5.WebForms
{
    public class ReportSource
    {
        public string Identifier { get; set; }

        public Dictionary<string, object> Parameters { get; set; }
    }

    public class ReportViewer : WebControl
    {
        public ReportViewer()
            : base(HtmlTextWriterTag.Div)
        {
            ReportSource = new ReportSource { Parameters = new Dictionary<string, object>() };
        }

        public string ServiceUrl { get; set; }

        public ReportSource ReportSource { get; set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write(HttpUtility.HtmlEncode(Resolve()));
            writer.Write("<ul>");
            foreach (KeyValuePair<string, object> parameter in ReportSource.Parameters)
            {
                if (parameter.Key != "GV_REPORT_CONFIGURATION")
                {
                    writer.Write("<li>" + HttpUtility.HtmlEncode(parameter.Key + " = " + Convert.ToString(parameter.Value)) + "</li>");
                }
            }

            writer.Write("</ul>");
        }

        // The service's answer: "200 {...}" or the status and body of its error.
        private string Resolve()
        {
            Uri service = new Uri(Page.Request.Url, ResolveUrl(ServiceUrl) + "resolve/" + Uri.EscapeDataString(ReportSource.Identifier));
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(service);
            request.Method = "POST";
            request.ContentType = "application/json";
            if (Page.Request.Headers["Cookie"] != null)
            {
                request.Headers[HttpRequestHeader.Cookie] = Page.Request.Headers["Cookie"];
            }
            byte[] body = Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(ReportSource.Parameters));
            try
            {
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return Answer(response);
                }
            }
            catch (WebException e)
            {
                HttpWebResponse response = e.Response as HttpWebResponse;
                return response != null ? Answer(response) : e.Message;
            }
        }

        private static string Answer(HttpWebResponse response)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return (int)response.StatusCode + " " + reader.ReadToEnd();
            }
        }
    }
}
