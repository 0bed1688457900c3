using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Reporting.WebForms;

namespace gcmenterprise
{
    /// <summary>
    /// Base of the local report pages: on load, each provider fills the data set of the report that it
    /// serves.
    /// </summary>
    public abstract class GeneralReportPage : Page
    {
        public abstract string PageName { get; }
        public abstract string ProjectID { get; }
        public List<GeneralReportDataProvider> ReportProviders = new List<GeneralReportDataProvider>();
        public ReportViewer ReportViewerControl;
        public Label ErrorLabel;

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                foreach (GeneralReportDataProvider Provider in ReportProviders)
                    ReportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(Provider.DataSetName, Provider.GetData(this)));
            }
            catch (Exception Ex)
            {
                ErrorLabel.Text = Ex.Message;
            }
            base.OnLoad(e);
        }
    }
}
