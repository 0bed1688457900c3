/*
 * Renders the grafico_talao.trdx report in a report viewer for a date range given in the query
 * string. The page checks authentication in both OnInit and OnLoad. OnInit parses the two dates,
 * points the report's data source at the gcm connection with a MySQL provider suffix, adds the
 * dates as report parameters and refreshes the viewer.
 */
#region Using Directives

using System;
using System.Configuration;
using System.Web;
using System.Web.SessionState;

using Telerik.Reporting;
using Telerik.ReportViewer.WebForms;
using System.Web.UI;
using System.Collections.Generic;

#endregion

namespace gcmenterprise.Reports
{
    public partial class grafico_talao : System.Web.UI.Page
    {

        #region Methods

        protected override void OnLoad(EventArgs e)
        {
            Utility.CheckAuthentication(this, true);
        }

        /// <summary>
        /// A failed date parse ends this method early, so the viewer never receives a report
        /// source.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            Utility.CheckAuthentication(this, true);

            // Get Parameter values
            try { DATAINI = Convert.ToDateTime(System.Web.HttpContext.Current.Request.QueryString["DATAINI"]); } catch { ReportError.Text = "DATAINI inválida."; return; };
            // A missing date gives DateTime.MinValue; an unparsable one is shown as an error and
            // the report is not run.
            try { DATAFIM = Convert.ToDateTime(System.Web.HttpContext.Current.Request.QueryString["DATAFIM"]); } catch { ReportError.Text = "DATAFIM inválida."; return; };

            // Report parameters
            Dictionary<string, Dictionary<string, string>> ConnectionStringsAndTables = new Dictionary<string, Dictionary<string, string>>();
            // The outer key is the report file name. The inner map links the report's data source
            // name to the text "connection string|provider".
            ConnectionStringsAndTables.Add("grafico_talao.trdx", new Dictionary<string, string>());
            // The connection string is looked up through the "Databases" application object, using
            // the "gcm" entry.
            ConnectionStringsAndTables["grafico_talao.trdx"].Add("GV_DS_grafico_talao", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)System.Web.HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
            // The manager rewrites the URI report source, so its data source uses the connection
            // given above.
            TelerikReportConnectionStringManager crc = new TelerikReportConnectionStringManager(ConnectionStringsAndTables);
            UriReportSource urs = new UriReportSource { Uri = Server.MapPath("~/Pages/RELATORIOS/graficos/grafico_talao.trdx") };
            ReportSource myReport = crc.UpdateReportSource(urs);
            myReport.Parameters.Add(new Parameter("GV_PARAM_DATAINI", DATAINI));
            myReport.Parameters.Add(new Parameter("GV_PARAM_DATAFIM", DATAFIM));

            // RefreshReport runs after ReportSource is assigned, so the viewer renders with the
            // new dates.
            TelerikReportViewer1.ReportSource = myReport;
            TelerikReportViewer1.RefreshReport();
        }
        #endregion
        public DateTime DATAINI;
        public DateTime DATAFIM;
    }
}
