using System.Collections.Generic;
using System.IO;
using Telerik.Reporting;
using Telerik.Reporting.XmlSerialization;

namespace gcmenterprise
{
    /// <summary>
    /// Puts the connections of this installation into report files: report file name -> data source
    /// name -> "connection string|provider name".
    /// </summary>
    public class TelerikReportConnectionStringManager
    {
        private Dictionary<string, Dictionary<string, string>> ConnectionStringsAndTables;

        public TelerikReportConnectionStringManager(Dictionary<string, Dictionary<string, string>> ConnectionStringsAndTables)
        {
            this.ConnectionStringsAndTables = ConnectionStringsAndTables;
        }

        /// <summary>
        /// Reads the report of Source and returns it with the connection and provider of each data source
        /// that the map names for its file; the other data sources stay as they are.
        /// </summary>
        public ReportSource UpdateReportSource(UriReportSource Source)
        {
            Report Report = (Report)new ReportXmlSerializer().Deserialize(Source.Uri);
            Dictionary<string, string> Connections;
            SqlDataSource DataSource = Report.DataSource as SqlDataSource;
            if (DataSource != null && ConnectionStringsAndTables.TryGetValue(Path.GetFileName(Source.Uri), out Connections) && Connections.ContainsKey(DataSource.Name))
            {
                string[] Connection = Connections[DataSource.Name].Split('|');
                DataSource.ConnectionString = Connection[0];
                DataSource.ProviderName = Connection[1];
            }
            InstanceReportSource Result = new InstanceReportSource { ReportDocument = Report };
            Result.Parameters.AddRange(Source.Parameters);
            return Result;
        }
    }
}
