/*
 * Hosts a report viewer for one graph report. During OnInit it registers that report's data
 * provider, routes errors to ReportError and sets a single ProjectPath parameter, which holds the
 * site root as a file URI.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace gcmenterprise.Reports
{
  [Serializable()]
  public partial class Relat_rio_grafico : GeneralReportPage
  {
    public override string PageName { get { return "Relat_rio_grafico.aspx"; } }
    public override string ProjectID { get { return "1E7059CF"; } }

    private List<Microsoft.Reporting.WebForms.ReportParameter> Parameters = new List<Microsoft.Reporting.WebForms.ReportParameter>();

    protected override void OnInit(EventArgs e)
    {
      // Include Projects Report Data Providers
      ReportProviders = new List<GeneralReportDataProvider>
      {
        new Relat_rio_Grafico_TEsteReportDataProvider()
      };

      // Inform ReportViewer Control
      ReportViewerControl = ReportViewer1;
      ErrorLabel = ReportError;

      // Inform Report Path
      ReportViewer1.LocalReport.EnableExternalImages = true;

      Parameters.Add(new Microsoft.Reporting.WebForms.ReportParameter("ProjectPath", "file://" + Server.MapPath("~").Replace("\\", "/")));
      ReportViewer1.LocalReport.SetParameters(Parameters);
    }
  }
}
