/*
 * Integration tests that drive a running site over HTTP and check its pages against rows the tests
 * write into a MySQL table. xUnit builds a new instance for each test, so the constructor reseeds
 * tb_taloes before every test. Parallel runs are disabled because all tests share that one table.
 * Get and Click fetch pages through one cookie-keeping client, so a sign-in lasts for the rest of
 * a test. Record and Chart pull the record counter and the chart markup out of the returned HTML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using gcmenterprise;
using MySql.Data.MySqlClient;
using Telerik.Reporting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The pages, through the site that the README's test command started (GCM_URL), on slips of their own
/// in the gcm database (GCM_DB).
/// </summary>
public class SiteTests
{
    static readonly string Url = Environment.GetEnvironmentVariable("GCM_URL") ?? "http://localhost:8080/";
    /// <summary>
    /// Both settings fall back to a local site and database when the environment variables are
    /// unset.
    /// </summary>
    static readonly string Db = Environment.GetEnvironmentVariable("GCM_DB") ?? "Server=localhost;Database=gcm;Uid=gcm;Pwd=gcm;SslMode=None";
    const string Charts = "DataPages/Gr_fico_de_Ocorr_ncias.aspx";
    /// <summary>
    /// The cookie container carries the session between requests, which the sign-in test relies on
    /// when it fetches a page again after logging in.
    /// </summary>
    readonly HttpClient Client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Url) };

    public SiteTests()
    {
        // Record 4 has no TAL_DATA.
        using (MySqlConnection Connection = new MySqlConnection(Db))
        {
            Connection.Open();
            // With this data, Centro has 3 slips (1, 2, 4) and Jardim has 1. Only records 1 to 3
            // have dates: one on 2026-03-01 and two on 2026-03-02.
            new MySqlCommand("DELETE FROM tb_taloes; INSERT INTO tb_taloes (ID_TALAO, TAL_NUMERO, TAL_DATA, TAL_BAIRRO, TAL_VIATURA) VALUES"
                + " (1, 101, '2026-03-01 10:00', 'Centro', 7), (2, 102, '2026-03-02 11:00', 'Centro', 7),"
                + " (3, 103, '2026-03-02 23:00', 'Jardim', 8), (4, 104, NULL, 'Centro', 8)", Connection).ExecuteNonQuery();
        }
    }

    string Get(string Page) { return Client.GetStringAsync(Page).Result; }

    // Clicks a LinkButton: posts the form back with it as __EVENTTARGET.
    string Click(string Html, string Link)
    {
        // The pattern only matches hidden inputs whose attributes come in the order type, name,
        // id, value. Values are HTML-decoded because FormUrlEncodedContent encodes them again.
        // ToDictionary throws if two fields share a name.
        Dictionary<string, string> Fields = Regex.Matches(Html, "<input type=\"hidden\" name=\"(\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")
            .Cast<Match>().ToDictionary(Field => Field.Groups[1].Value, Field => WebUtility.HtmlDecode(Field.Groups[2].Value));
        Fields["__EVENTTARGET"] = Link;
        // The post always goes to the charts page, whichever page the HTML came from.
        return Client.PostAsync(Charts, new FormUrlEncodedContent(Fields)).Result.Content.ReadAsStringAsync().Result;
    }

    static string Record(string Html)
    {
        // If a label is missing or empty, its side of the result is empty, giving for example " of
        // 4".
        return Regex.Match(Html, "id=\"Label7\">(\\d*)<").Groups[1].Value + " of " + Regex.Match(Html, "id=\"Label9\">(\\d*)<").Groups[1].Value;
    }

    static string Chart(string Html, string Id)
    {
        // The match stops at the first closing div, and all whitespace is removed. That is why the
        // expected strings read "tableclass".
        return Regex.Replace(Regex.Match(Html, "id=\"" + Id + "\">(.*?)</div>", RegexOptions.Singleline).Groups[1].Value, "\\s", "");
    }

    [Fact]
    public void ChartsPageOpensOnFirstRecordWithCountsFromTheTable()
    {
        string Html = Get(Charts);
        Assert.Equal("1 of 4", Record(Html));
        Assert.Equal("<tableclass=\"BarSeries\"><caption>OCORRENCIAS</caption><tr><th>Centro</th><td>3</td></tr><tr><th>Jardim</th><td>1</td></tr></table>"
            + "<ulclass=\"legend\"><li>OCORRENCIAS</li></ul>", Chart(Html, "Graph1"));
        Assert.Equal("<tableclass=\"PieSeries\"><caption>OCORRENCIAS</caption><tr><th>Centro</th><td>3</td></tr><tr><th>Jardim</th><td>1</td></tr></table>", Chart(Html, "Graph2"));
        // Record 4 has no date, so it is absent from the line series even though the bar and pie
        // series count it.
        Assert.Equal("<tableclass=\"LineSeries\"><caption>OCORRENCIAS</caption><tr><th>2026-03-01</th><td>1</td></tr><tr><th>2026-03-02</th><td>2</td></tr></table>", Chart(Html, "Graph3"));
    }

    [Fact]
    public void NextShowsTheSecondRecord()
    {
        Assert.Equal("2 of 4", Record(Click(Get(Charts), "Link8")));
    }

    [Fact]
    public void NavigationStaysBetweenFirstAndLast()
    {
        string Html = Get(Charts);
        // Link7 on the first record stays on it, Link9 jumps to 4, Link8 on the last record stays
        // there, and Link6 returns to 1.
        Assert.Equal("1 of 4", Record(Html = Click(Html, "Link7")));
        Assert.Equal("4 of 4", Record(Html = Click(Html, "Link9")));
        Assert.Equal("4 of 4", Record(Html = Click(Html, "Link8")));
        Assert.Equal("1 of 4", Record(Click(Html, "Link6")));
    }

    [Fact]
    public void TalaoReportListsTheSlipsOfTheDays()
    {
        string Html = Get("Reports/Relat_rio_Talao.aspx?DATAINI=2026-03-02&DATAFIM=2026-03-02");
        Assert.Contains("DATAINI: 2026-03-02", Html);
        Assert.Contains("DATAFIM: 2026-03-02", Html);
        // Slip 103 at 23:00 is included, so a one-day range covers the whole end day. Slip 101
        // from 2026-03-01 is left out.
        Assert.Equal(new[] { "102", "103" }, Regex.Matches(Html, "<tr><td>(\\d+)</td>").Cast<Match>().Select(Row => Row.Groups[1].Value));
    }

    [Fact]
    public void TalaoReportWithoutDATAFIMShowsZeroAndNoSlips()
    {
        string Html = Get("Reports/Relat_rio_Talao.aspx?DATAINI=2026-03-01");
        Assert.Contains("DATAFIM: 0", Html);
        Assert.DoesNotContain("<td>", Html);
        Assert.DoesNotContain("error", Html);
    }

    [Fact]
    public void GraficoReportCountsPerNeighbourhood()
    {
        Assert.Contains("<tr><td>Centro</td><td>3</td></tr><tr><td>Jardim</td><td>1</td></tr></table>", Get("Reports/Relat_rio_grafico.aspx"));
    }

    [Fact]
    public void GraficoTalaoNeedsSignInThenCountsTheRange()
    {
        HttpResponseMessage Response = Client.GetAsync("Reports/grafico_talao.aspx?DATAINI=2026-03-02&DATAFIM=2026-03-02").Result;
        // The handler follows redirects, so this is the final address: the login page the report
        // redirected to.
        Uri Login = Response.RequestMessage.RequestUri;
        Assert.Equal("/Login.axd", Login.AbsolutePath);
        Func<string, string> SignIn = Password => Client.PostAsync(Login, new FormUrlEncodedContent(new Dictionary<string, string> { { "User", "admin" }, { "Password", Password } }))
            .Result.Content.ReadAsStringAsync().Result;
        Assert.Contains("inválidos", SignIn("errada"));
        // For 2026-03-02 only slips 102 (Centro) and 103 (Jardim) fall in range, giving 1 each.
        Assert.Contains("<tr><td>Centro</td><td>1</td></tr><tr><td>Jardim</td><td>1</td></tr></table>", SignIn("gcm2026"));
        // A DATAINI that is no date is shown as an error, and no count is given for a range it does not have.
        string Html = Get("Reports/grafico_talao.aspx?DATAINI=x&DATAFIM=2026-03-01");
        Assert.Contains("DATAINI inválida.", Html);
        Assert.DoesNotContain("<td>", Html);
    }

    [Fact]
    public void ManagerChangesOnlyTheNamedDataSource()
    {
        // This climbs four directories from the test output folder to reach the report file in the
        // source tree.
        string Trdx = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src/Pages/RELATORIOS/graficos/grafico_talao.trdx"));
        // The manager is keyed by report file name and then data source name. Its value is
        // "connection|provider", split at the bar, as the next assertions show.
        Func<string, SqlDataSource> Update = DataSource => (SqlDataSource)((Report)((InstanceReportSource)new TelerikReportConnectionStringManager(
            new Dictionary<string, Dictionary<string, string>> { { "grafico_talao.trdx", new Dictionary<string, string> { { DataSource, "Server=db|MySql.Data.MySqlClient" } } } })
            .UpdateReportSource(new UriReportSource { Uri = Trdx })).ReportDocument).DataSource;
        SqlDataSource Named = Update("GV_DS_grafico_talao");
        Assert.Equal("Server=db", Named.ConnectionString);
        Assert.Equal("MySql.Data.MySqlClient", Named.ProviderName);
        SqlDataSource Other = Update("OUTRO");
        // A name that is not in the report leaves the data source with the values stored in the
        // file.
        Assert.Equal("(set at run time)", Other.ConnectionString);
        Assert.Equal("System.Data.SqlClient", Other.ProviderName);
    }
}
