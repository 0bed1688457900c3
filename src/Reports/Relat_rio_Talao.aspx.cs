/*
 * Hosts a report viewer for a date-range report. It takes DATAINI and DATAFIM from the query
 * string and falls back to the session when either is empty. It then registers one report data
 * provider, passes the two dates and the site's root path as report parameters, and sets them on
 * the viewer during OnInit.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace gcmenterprise.Reports
{
    [Serializable()]
    public partial class Relat_rio_Talao : GeneralReportPage
    {
         // Special parameters
         public string DATAINI = "";
         public string DATAFIM = "";

        public override string PageName { get { return "Relat_rio_Talao.aspx"; } }
        public override string ProjectID { get { return "1E7059CF"; } }

        private List<Microsoft.Reporting.WebForms.ReportParameter> Parameters = new List<Microsoft.Reporting.WebForms.ReportParameter>();

        protected override void OnInit(EventArgs e)
        {
            // Get Parameter values
            DATAINI = Context.Request.QueryString["DATAINI"];
            // A missing session key throws when ToString is called, and the empty catch swallows
            // it, so DATAINI can stay null or empty.
            try { if (string.IsNullOrEmpty(DATAINI)) DATAINI = Context.Session["DATAINI"].ToString(); } catch { };
            DATAFIM = Context.Request.QueryString["DATAFIM"];
            try { if (string.IsNullOrEmpty(DATAFIM)) DATAFIM = Context.Session["DATAFIM"].ToString(); } catch { };
            // Only DATAFIM gets a fallback: "0" when neither the query string nor the session
            // supplies it.
            if(DATAFIM == null || DATAFIM == "") DATAFIM = "0";

            // Include Projects Report Data Providers
            ReportProviders = new List<GeneralReportDataProvider>()
            {
              new Relat_rio_TalaoReportDataProvider()
            };

            // Inform ReportViewer Control
            ReportViewerControl = ReportViewer1;
            ErrorLabel = ReportError;

            // Link Parameters
            Parameters.Add(new Microsoft.Reporting.WebForms.ReportParameter("DATAINI", DATAINI));
            Parameters.Add(new Microsoft.Reporting.WebForms.ReportParameter("DATAFIM", DATAFIM));

            // Inform Report Path
            ReportViewer1.LocalReport.EnableExternalImages = true;

            Parameters.Add(new Microsoft.Reporting.WebForms.ReportParameter("ProjectPath", "file://" + Server.MapPath("~").Replace("\\", "/")));
            ReportViewer1.LocalReport.SetParameters(Parameters);
        }
    }
}
