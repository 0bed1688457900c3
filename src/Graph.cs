/*
 * Turns a query result into a Telerik chart. A table with BAIRRO and OCORRENCIAS, labelled by
 * BAIRRO, gives one series named OCORRENCIAS with one item per neighbourhood.
 */
using System;
using System.Data;
using Telerik.Web.UI;

namespace gcmenterprise
{
    public static class Graph
    {
        public enum GraphType { Bar, Pie, Line }

        /// <summary>
        /// Fills Chart from Table: LabelColumn gives the category of each row, and every other column
        /// becomes one series of Type with one item per row.
        /// </summary>
        public static void SetGraphFixed(RadHtmlChart Chart, GraphType Type, string Title, DataTable Table, string LabelColumn, bool ShowLegend)
        {
            Chart.ChartTitle.Text = Title;
            Chart.Legend.Appearance.Visible = ShowLegend;
            // Axis items are added once for all series, so item i of a bar or line series lines up
            // with row i's label. Nothing is cleared first, so a second call appends again.
            foreach (DataRow Row in Table.Rows) Chart.PlotArea.XAxis.Items.Add(new AxisItem(Convert.ToString(Row[LabelColumn])));
            foreach (DataColumn Column in Table.Columns)
            {
                if (Column.ColumnName == LabelColumn) continue;
                if (Type == GraphType.Pie)
                {
                    PieSeries Pie = new PieSeries { Name = Column.ColumnName };
                    // Convert.ToDecimal throws InvalidCastException on a DBNull cell and
                    // FormatException on text that is not a number.
                    foreach (DataRow Row in Table.Rows) Pie.SeriesItems.Add(new PieSeriesItem { Y = Convert.ToDecimal(Row[Column]), Name = Convert.ToString(Row[LabelColumn]) });
                    Chart.PlotArea.Series.Add(Pie);
                    continue;
                }
                CategorySeriesBase Series = Type == GraphType.Bar ? (CategorySeriesBase)new BarSeries() : new LineSeries();
                Series.Name = Column.ColumnName;
                foreach (DataRow Row in Table.Rows) Series.SeriesItems.Add(new CategorySeriesItem { Y = Convert.ToDecimal(Row[Column]) });
                Chart.PlotArea.Series.Add(Series);
            }
        }
    }
}
