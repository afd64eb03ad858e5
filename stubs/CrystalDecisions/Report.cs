// Stand-in for the report renderer (a whole engine, not rebuilt): the members the report views
// call. No .rpt file is read; the viewer shows the report's name, its parameters and the rows of
// the DataSet it was given, as HTML tables.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : System.IDisposable
    {
        public string Name = "";
        public DataSet DataSource;
        public readonly List<KeyValuePair<string, object>> Parameters = new List<KeyValuePair<string, object>>();

        public void Load(string filename)
        {
            // Only the name is kept and no file is read, so a missing .rpt passes here, unlike
            // Crystal Reports, whose Load opens the file and throws if it cannot.
            Name = Path.GetFileNameWithoutExtension(filename.Replace('\\', '/'));
        }

        public void SetDataSource(DataSet dataSet)
        {
            DataSource = dataSet;
        }

        public void SetParameterValue(string name, object val)
        {
            // Appends without checking the name, unlike Crystal Reports, which sets the value of a
            // parameter the report defines.
            Parameters.Add(new KeyValuePair<string, object>(name, val));
        }

        /// <summary>Lets go of the loaded report, its data and its parameters.</summary>
        public void Close()
        {
            Name = "";
            DataSource = null;
            Parameters.Clear();
        }

        public void Dispose()
        {
            Close();
        }
    }
}

namespace CrystalDecisions.Web
{
    public class CrystalReportViewer : WebControl
    {
        public object ReportSource { get; set; }

        protected override void RenderContents(HtmlTextWriter w)
        {
            CrystalReports.Engine.ReportDocument rpt = ReportSource as CrystalReports.Engine.ReportDocument;
            if (rpt == null || rpt.Name == "") return;
            w.Write("<h2 class=\"reporte\">" + HttpUtility.HtmlEncode(rpt.Name) + "</h2><table class=\"parametros\">");
            foreach (KeyValuePair<string, object> p in rpt.Parameters)
                w.Write("<tr><th>" + HttpUtility.HtmlEncode(p.Key) + "</th><td>" + HttpUtility.HtmlEncode(System.Convert.ToString(p.Value)) + "</td></tr>");
            w.Write("</table>");
            if (rpt.DataSource == null) return;
            foreach (DataTable t in rpt.DataSource.Tables)
            {
                w.Write("<table class=\"datos\" id=\"" + HttpUtility.HtmlAttributeEncode(t.TableName) + "\" border=\"1\"><tr>");
                foreach (DataColumn c in t.Columns)
                    w.Write("<th>" + HttpUtility.HtmlEncode(c.ColumnName) + "</th>");
                w.Write("</tr>");
                foreach (DataRow r in t.Rows)
                {
                    w.Write("<tr>");
                    foreach (object v in r.ItemArray)
                        w.Write("<td>" + HttpUtility.HtmlEncode(System.Convert.ToString(v)) + "</td>");
                    w.Write("</tr>");
                }
                w.Write("</table>");
            }
        }
    }
}
