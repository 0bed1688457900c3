// Stand-in for Telerik Reporting and its web viewer: reads the report's SQL data source from the .trdx
// and renders the rows that it returns, its parameters bound from the report parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Linq;

namespace Telerik.Reporting
{
    public class Parameter
    {
        public string Name;
        public object Value;

        public Parameter(string Name, object Value)
        {
            this.Name = Name;
            this.Value = Value;
        }
    }

    public abstract class ReportSource
    {
        public List<Parameter> Parameters = new List<Parameter>();
    }

    public class UriReportSource : ReportSource
    {
        public string Uri { get; set; }
    }

    public class InstanceReportSource : ReportSource
    {
        public object ReportDocument { get; set; }
    }

    /// <summary>
    /// A parameter of a SQL data source; Value is a literal or "= Parameters.NAME.Value".
    /// </summary>
    public class SqlDataSourceParameter
    {
        public string Name;
        public DbType DbType;
        public object Value;
    }

    public class SqlDataSource
    {
        public string Name { get; set; }
        public string ConnectionString { get; set; }
        public string ProviderName { get; set; }
        public string SelectCommand { get; set; }
        public List<SqlDataSourceParameter> Parameters = new List<SqlDataSourceParameter>();
    }

    public class Report
    {
        public string Name { get; set; }
        public object DataSource { get; set; }
    }
}

namespace Telerik.Reporting.XmlSerialization
{
    public class ReportXmlSerializer
    {
        /// <summary>
        /// Reads a .trdx: the report and the SqlDataSource that its DataSourceName names.
        /// </summary>
        public object Deserialize(string InputUri)
        {
            XElement Root = XDocument.Load(InputUri).Root;
            Report Report = new Report { Name = (string)Root.Attribute("Name") };
            // Only the SqlDataSource whose Name matches the root's DataSourceName is read; items,
            // layout and other data sources are dropped, unlike Telerik's serializer, which builds
            // the whole report.
            XElement Source = Root.Descendants(Root.Name.Namespace + "SqlDataSource").FirstOrDefault(Element => (string)Element.Attribute("Name") == (string)Root.Attribute("DataSourceName"));
            if (Source != null)
            {
                Report.DataSource = new SqlDataSource
                {
                    Name = (string)Source.Attribute("Name"),
                    ConnectionString = (string)Source.Attribute("ConnectionString"),
                    ProviderName = (string)Source.Attribute("ProviderName"),
                    SelectCommand = (string)Source.Attribute("SelectCommand"),
                    Parameters = Source.Descendants(Root.Name.Namespace + "SqlDataSourceParameter").Select(Element => new SqlDataSourceParameter
                    {
                        Name = (string)Element.Attribute("Name"),
                        DbType = (DbType)Enum.Parse(typeof(DbType), (string)Element.Attribute("DbType")),
                        Value = Element.Element(Root.Name.Namespace + "Value").Value.Trim()
                    }).ToList()
                };
            }
            return Report;
        }
    }
}

namespace Telerik.ReportViewer.WebForms
{
    using Telerik.Reporting;

    public class ReportViewer : WebControl
    {
        private DataTable Result;
        private string Error;

        public ReportViewer() : base(HtmlTextWriterTag.Div)
        {
        }

        public ReportSource ReportSource { get; set; }

        /// <summary>
        /// Runs the report's SQL data source through DbProviderFactories with the parameters bound.
        /// </summary>
        public void RefreshReport()
        {
            try
            {
                SqlDataSource Source = (SqlDataSource)((Report)((InstanceReportSource)ReportSource).ReportDocument).DataSource;
                DbProviderFactory Factory = DbProviderFactories.GetFactory(Source.ProviderName);
                using (DbConnection Connection = Factory.CreateConnection())
                {
                    Connection.ConnectionString = Source.ConnectionString;
                    DbDataAdapter Adapter = Factory.CreateDataAdapter();
                    Adapter.SelectCommand = Connection.CreateCommand();
                    Adapter.SelectCommand.CommandText = Source.SelectCommand;
                    foreach (SqlDataSourceParameter SourceParameter in Source.Parameters)
                    {
                        DbParameter Parameter = Adapter.SelectCommand.CreateParameter();
                        Parameter.ParameterName = SourceParameter.Name;
                        Parameter.DbType = SourceParameter.DbType;
                        string Expression = SourceParameter.Value.ToString().Replace(" ", "");
                        // Only a value that starts with "=Parameters." once spaces are removed is
                        // bound to a report parameter, named by the text between the first two
                        // dots: "= Parameters.DATAINI.Value" takes DATAINI. Any other value passes
                        // as a literal, where Telerik evaluates any expression.
                        Parameter.Value = Expression.StartsWith("=Parameters.")
                            ? ReportSource.Parameters.First(Item => Item.Name == Expression.Split('.')[1]).Value
                            : SourceParameter.Value;
                        Adapter.SelectCommand.Parameters.Add(Parameter);
                    }
                    Result = new DataTable();
                    Adapter.Fill(Result);
                }
            }
            catch (Exception Ex)
            {
                Error = Ex.Message;
            }
        }

        /// <summary>
        /// Shows only an error or the rows as a plain table, with no report layout or viewer
        /// toolbar as Telerik's viewer has.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter Writer)
        {
            if (Error != null) Writer.Write("<p class=\"error\">" + HttpUtility.HtmlEncode(Error) + "</p>");
            if (Result != null) Stubs.TableWriter.Write(Writer, ((Report)((InstanceReportSource)ReportSource).ReportDocument).Name, Result);
        }
    }
}
