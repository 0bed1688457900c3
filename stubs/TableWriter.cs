// Part of the stand-ins: writes a DataTable as a plain HTML table.
using System.Data;
using System.Web;
using System.Web.UI;

namespace Stubs
{
    internal static class TableWriter
    {
        public static void Write(HtmlTextWriter Writer, string Caption, DataTable Table)
        {
            Writer.Write("<table><caption>" + HttpUtility.HtmlEncode(Caption) + "</caption><tr>");
            foreach (DataColumn Column in Table.Columns) Writer.Write("<th>" + HttpUtility.HtmlEncode(Column.ColumnName) + "</th>");
            Writer.Write("</tr>");
            foreach (DataRow Row in Table.Rows)
            {
                Writer.Write("<tr>");
                foreach (object Value in Row.ItemArray) Writer.Write("<td>" + HttpUtility.HtmlEncode(Value) + "</td>");
                Writer.Write("</tr>");
            }
            Writer.Write("</table>");
        }
    }
}
