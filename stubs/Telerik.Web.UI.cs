// Stand-in for the Telerik.Web.UI controls that the pages use: plain HTML, no client side.
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadLabel : Label
    {
    }

    public class RadAjaxLoadingPanel : Panel
    {
    }

    /// <summary>
    /// A panel whose ResponseScripts run in the browser after the response.
    /// </summary>
    public class RadAjaxPanel : Panel
    {
        public List<string> ResponseScripts = new List<string>();
        public string LoadingPanelID { get; set; }

        /// <summary>
        /// Writes each script inline after the panel on every render. Telerik runs ResponseScripts
        /// in the browser after an AJAX update, and this panel makes no AJAX requests.
        /// </summary>
        protected override void Render(HtmlTextWriter Writer)
        {
            base.Render(Writer);
            foreach (string Script in ResponseScripts) Writer.Write("<script>" + Script + "</script>");
        }
    }

    public class ChartTitle
    {
        public string Text { get; set; }
    }

    public class LegendAppearance
    {
        public bool Visible { get; set; } = true;
    }

    public class Legend
    {
        public LegendAppearance Appearance = new LegendAppearance();
    }

    public class AxisItem
    {
        public string LabelText { get; set; }

        public AxisItem(string LabelText)
        {
            this.LabelText = LabelText;
        }
    }

    public class AxisX
    {
        public List<AxisItem> Items = new List<AxisItem>();
    }

    public class CategorySeriesItem
    {
        public decimal? Y { get; set; }
    }

    public class PieSeriesItem : CategorySeriesItem
    {
        public string Name { get; set; }
    }

    public abstract class SeriesBase
    {
        public string Name { get; set; }
    }

    public class CategorySeriesBase : SeriesBase
    {
        public List<CategorySeriesItem> SeriesItems = new List<CategorySeriesItem>();
    }

    public class BarSeries : CategorySeriesBase
    {
    }

    public class LineSeries : CategorySeriesBase
    {
    }

    public class PieSeries : SeriesBase
    {
        public List<PieSeriesItem> SeriesItems = new List<PieSeriesItem>();
    }

    public class PlotArea
    {
        public List<SeriesBase> Series = new List<SeriesBase>();
        public AxisX XAxis = new AxisX();
    }

    /// <summary>
    /// Renders each series as a table of label and value, with the legend as a list of the series names.
    /// </summary>
    public class RadHtmlChart : WebControl
    {
        public ChartTitle ChartTitle = new ChartTitle();
        public Legend Legend = new Legend();
        public PlotArea PlotArea = new PlotArea();

        public RadHtmlChart() : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>
        /// Writes tables of the values instead of drawing the chart in the browser as Telerik's
        /// control does.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter Writer)
        {
            if (!string.IsNullOrEmpty(ChartTitle.Text)) Writer.Write("<h3>" + HttpUtility.HtmlEncode(ChartTitle.Text) + "</h3>");
            foreach (SeriesBase Series in PlotArea.Series)
            {
                Writer.Write("<table class=\"" + Series.GetType().Name + "\"><caption>" + HttpUtility.HtmlEncode(Series.Name) + "</caption>");
                List<CategorySeriesItem> Items = Series is PieSeries ? new List<CategorySeriesItem>(((PieSeries)Series).SeriesItems) : ((CategorySeriesBase)Series).SeriesItems;
                for (int i = 0; i < Items.Count; i++)
                {
                    string Label = Series is PieSeries ? ((PieSeriesItem)Items[i]).Name : PlotArea.XAxis.Items[i].LabelText;
                    Writer.Write("<tr><th>" + HttpUtility.HtmlEncode(Label) + "</th><td>" + Items[i].Y + "</td></tr>");
                }
                Writer.Write("</table>");
            }
            if (Legend.Appearance.Visible)
            {
                Writer.Write("<ul class=\"legend\">");
                foreach (SeriesBase Series in PlotArea.Series) Writer.Write("<li>" + HttpUtility.HtmlEncode(Series.Name) + "</li>");
                Writer.Write("</ul>");
            }
        }
    }
}
