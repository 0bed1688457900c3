// Stand-in for the Microsoft ReportViewer (local processing): reads the data sets that the .rdlc
// declares and renders the parameters and, for each data set, the declared fields of its data source.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Linq;

namespace Microsoft.Reporting.WebForms
{
    public class ReportParameter
    {
        public string Name;
        public string Value;

        public ReportParameter(string Name, string Value)
        {
            this.Name = Name;
            this.Value = Value;
        }
    }

    public class ReportDataSource
    {
        public string Name;
        public DataTable Value;

        public ReportDataSource(string Name, DataTable Value)
        {
            this.Name = Name;
            this.Value = Value;
        }
    }

    public class LocalReport
    {
        /// <summary>
        /// The .rdlc file, relative to the application root.
        /// </summary>
        public string ReportPath { get; set; }
        public bool EnableExternalImages { get; set; }
        public List<ReportDataSource> DataSources = new List<ReportDataSource>();
        /// <summary>
        /// SetParameters here only appends, with no check against the parameters that the .rdlc
        /// declares, unlike ReportViewer, which rejects a name the report does not define.
        /// </summary>
        internal List<ReportParameter> Parameters = new List<ReportParameter>();

        public void SetParameters(IEnumerable<ReportParameter> Parameters)
        {
            this.Parameters.AddRange(Parameters);
        }
    }

    [ParseChildren(true)]
    public class ReportViewer : WebControl
    {
        private LocalReport Report = new LocalReport();

        public ReportViewer() : base(HtmlTextWriterTag.Div)
        {
        }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LocalReport LocalReport { get { return Report; } }

        /// <summary>
        /// Writes the parameters and a plain table of each data set's declared fields instead of
        /// the report's layout, which the real ReportViewer renders.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter Writer)
        {
            foreach (ReportParameter Parameter in Report.Parameters)
                Writer.Write("<p class=\"parameter\">" + HttpUtility.HtmlEncode(Parameter.Name) + ": " + HttpUtility.HtmlEncode(Parameter.Value) + "</p>");
            XDocument Definition = XDocument.Load(HttpContext.Current.Server.MapPath("~/" + Report.ReportPath));
            foreach (XElement DataSet in Definition.Descendants().Where(Element => Element.Name.LocalName == "DataSet"))
            {
                string Name = (string)DataSet.Attribute("Name");
                ReportDataSource Source = Report.DataSources.FirstOrDefault(DataSource => DataSource.Name == Name);
                if (Source == null)
                {
                    Writer.Write("<p class=\"error\">A data source instance has not been supplied for the data source '" + HttpUtility.HtmlEncode(Name) + "'.</p>");
                    continue;
                }
                string[] Fields = DataSet.Descendants().Where(Element => Element.Name.LocalName == "DataField").Select(Element => Element.Value).ToArray();
                Stubs.TableWriter.Write(Writer, Name, Source.Value.DefaultView.ToTable(false, Fields));
            }
        }
    }
}
