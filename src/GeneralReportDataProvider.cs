using System;
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;
using gcmenterprise.Reports;

namespace gcmenterprise
{
    /// <summary>
    /// Gives a local report the DataTable of the data set named DataSetName, read from the gcm database.
    /// </summary>
    public abstract class GeneralReportDataProvider
    {
        public abstract string DataSetName { get; }
        public abstract DataTable GetData(GeneralReportPage Page);

        protected DataTable Select(string Sql, params MySqlParameter[] Parameters)
        {
            DataTable Result = new DataTable(DataSetName);
            using (MySqlDataAdapter Adapter = new MySqlDataAdapter(Sql, ConfigurationManager.ConnectionStrings["gcm"].ConnectionString))
            {
                Adapter.SelectCommand.Parameters.AddRange(Parameters);
                Adapter.Fill(Result);
            }
            return Result;
        }
    }

    /// <summary>
    /// The slips whose TAL_DATA day lies in [DATAINI, DATAFIM] of the page.
    /// </summary>
    public class Relat_rio_TalaoReportDataProvider : GeneralReportDataProvider
    {
        public override string DataSetName { get { return "Relat_rio_Talao"; } }

        public override DataTable GetData(GeneralReportPage Page)
        {
            Relat_rio_Talao Report = (Relat_rio_Talao)Page;
            return Select("SELECT TAL_NUMERO, TAL_DATA, TAL_VIATURA, TAL_BAIRRO, TAL_NAT_INICIO, TAL_RADIO_OPERADOR FROM tb_taloes"
                + " WHERE DATE(TAL_DATA) BETWEEN @DATAINI AND @DATAFIM ORDER BY TAL_DATA, TAL_NUMERO",
                new MySqlParameter("@DATAINI", Report.DATAINI), new MySqlParameter("@DATAFIM", Report.DATAFIM));
        }
    }

    /// <summary>
    /// The count of slips per neighbourhood.
    /// </summary>
    public class Relat_rio_Grafico_TEsteReportDataProvider : GeneralReportDataProvider
    {
        public override string DataSetName { get { return "Relat_rio_Grafico_TEste"; } }

        public override DataTable GetData(GeneralReportPage Page)
        {
            return Select("SELECT TAL_BAIRRO AS BAIRRO, COUNT(*) AS OCORRENCIAS FROM tb_taloes GROUP BY TAL_BAIRRO ORDER BY TAL_BAIRRO");
        }
    }
}
