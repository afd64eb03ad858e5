/*
 * Shows a Crystal Reports budget or execution report chosen by the "r" query value. On every
 * request ReporteBind picks a case from "r", fetches a DataSet through ReporteL, loads the
 * matching .rpt file, attaches the data, fills the report parameters and hands the document to the
 * viewer. The ReportDocument field lives for one request: it is created with the page, filled
 * during Page_Load, and closed and disposed in Page_Unload after the viewer has rendered.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using ELMERIA.Utiles;
using ELMERIA.LogicaNegocio;
using CrystalDecisions.CrystalReports.Engine;

public partial class Admin_TesoreriaMovimientoReporteVista : System.Web.UI.Page
{
    /// <summary>
    /// One document per page instance. It has to stay open until the viewer renders, so it is
    /// released in Page_Unload rather than at the end of ReporteBind.
    /// </summary>
    private ReportDocument HR = new ReportDocument();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, so each request queries the data again and
        // reloads the .rpt file.
        ReporteBind();
    }

    /// <summary>
    /// The viewer has rendered the report by now: the document is closed and released.
    /// </summary>
    protected void Page_Unload(object sender, EventArgs e)
    {
        HR.Close();
        HR.Dispose();
    }

    /// <summary>
    /// Every case follows the same order: fetch data, load the file, set the data source, then set
    /// parameters. The parameters belong to the loaded file, so they cannot be set before Load. The
    /// handler only rethrows, so any failure reaches the page unchanged.
    /// </summary>
    private void ReporteBind()
    {
        try
        {
            DataSet ds = new DataSet();

            // An "r" that matches no case loads no file, yet the empty document is still assigned
            // to the viewer below.
            switch (Request.QueryString["r"])
            {
                case "CronogramaPresupuesto":
                    // Both a and mi are parsed before anything is loaded; a missing or non-numeric
                    // value throws here, and no file is opened.
                    ds = new ReporteL().SeleccionarCronogramaPresupuesto(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]));
                    // The file name is built from r itself, so CronogramaPresupuesto reads
                    // Reporte\crCronogramaPresupuesto.rpt under the application base directory;
                    // each case label has to match a .rpt file name exactly.
                    HR.Load(AppDomain.CurrentDomain.BaseDirectory + @"\Reporte\cr" + Request.QueryString["r"] + ".rpt");
                    HR.SetDataSource(ds);

                    // Parameters receive the raw query-string text: mn is passed without parsing,
                    // and Anio gets a as text even though it was parsed to an integer for the
                    // query.
                    HR.SetParameterValue("Meta", Request.QueryString["mn"]);
                    HR.SetParameterValue("Anio", Request.QueryString["a"]);
                    break;

                case "CronogramaPresupuestoPartida":
                    ds = new ReporteL().SeleccionarCronogramaPresupuestoPartida(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]));
                    HR.Load(AppDomain.CurrentDomain.BaseDirectory + @"\Reporte\cr" + Request.QueryString["r"] + ".rpt");
                    HR.SetDataSource(ds);

                    HR.SetParameterValue("Meta", Request.QueryString["mn"]);
                    HR.SetParameterValue("Anio", Request.QueryString["a"]);
                    break;

                case "CronogramaEjecucion":
                    ds = new ReporteL().SeleccionarCronogramaEjecucion(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]));
                    HR.Load(AppDomain.CurrentDomain.BaseDirectory + @"\Reporte\cr" + Request.QueryString["r"] + ".rpt");
                    HR.SetDataSource(ds);

                    HR.SetParameterValue("Meta", Request.QueryString["mn"]);
                    HR.SetParameterValue("Anio", Request.QueryString["a"]);
                    break;

                case "CronogramaEjecucionPartida":
                    ds = new ReporteL().SeleccionarCronogramaEjecucionPartida(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]));
                    HR.Load(AppDomain.CurrentDomain.BaseDirectory + @"\Reporte\cr" + Request.QueryString["r"] + ".rpt");
                    HR.SetDataSource(ds);

                    HR.SetParameterValue("Meta", Request.QueryString["mn"]);
                    HR.SetParameterValue("Anio", Request.QueryString["a"]);
                    break;

                case "EstadoMensual":
                    // The monthly cases add m as a third argument, passed as text without parsing,
                    // so its format is whatever the caller sent.
                    ds = new ReporteL().SeleccionarEstadoMensual(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["m"]);
                    HR.Load(AppDomain.CurrentDomain.BaseDirectory + @"\Reporte\cr" + Request.QueryString["r"] + ".rpt");
                    HR.SetDataSource(ds);

                    HR.SetParameterValue("Meta", Request.QueryString["mn"]);
                    // Joins month and year with a slash, month first: an m of 05 and an a of 7
                    // give "05/7".
                    HR.SetParameterValue("MesAnio", Request.QueryString["m"] + "/" + Request.QueryString["a"]);
                    break;

                case "EstadoMensualPartida":
                    ds = new ReporteL().SeleccionarEstadoMensualPartida(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["m"]);
                    HR.Load(AppDomain.CurrentDomain.BaseDirectory + @"\Reporte\cr" + Request.QueryString["r"] + ".rpt");
                    HR.SetDataSource(ds);

                    HR.SetParameterValue("Meta", Request.QueryString["mn"]);
                    HR.SetParameterValue("MesAnio", Request.QueryString["m"] + "/" + Request.QueryString["a"]);
                    break;

                case "EjecucionMensual":
                    ds = new ReporteL().SeleccionarEjecucionMensual(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["m"]);
                    HR.Load(AppDomain.CurrentDomain.BaseDirectory + @"\Reporte\cr" + Request.QueryString["r"] + ".rpt");
                    HR.SetDataSource(ds);

                    HR.SetParameterValue("Meta", Request.QueryString["mn"]);
                    HR.SetParameterValue("MesAnio", Request.QueryString["m"] + "/" + Request.QueryString["a"]);
                    break;

                case "EstadoTrimestral":
                    // The quarterly cases take t as the third argument and also pass it on
                    // unchanged as the Trimestre parameter, next to Anio.
                    ds = new ReporteL().SeleccionarEstadoTrimestral(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["t"]);
                    HR.Load(AppDomain.CurrentDomain.BaseDirectory + @"\Reporte\cr" + Request.QueryString["r"] + ".rpt");
                    HR.SetDataSource(ds);

                    HR.SetParameterValue("Meta", Request.QueryString["mn"]);
                    HR.SetParameterValue("Anio", Request.QueryString["a"]);
                    HR.SetParameterValue("Trimestre", Request.QueryString["t"]);
                    break;

                case "EstadoTrimestralPartida":
                    ds = new ReporteL().SeleccionarEstadoTrimestralPartida(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["t"]);
                    HR.Load(AppDomain.CurrentDomain.BaseDirectory + @"\Reporte\cr" + Request.QueryString["r"] + ".rpt");
                    HR.SetDataSource(ds);

                    HR.SetParameterValue("Meta", Request.QueryString["mn"]);
                    HR.SetParameterValue("Anio", Request.QueryString["a"]);
                    HR.SetParameterValue("Trimestre", Request.QueryString["t"]);
                    break;

                case "EjecucionTrimestral":
                    ds = new ReporteL().SeleccionarEjecucionTrimestral(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["t"]);
                    HR.Load(AppDomain.CurrentDomain.BaseDirectory + @"\Reporte\cr" + Request.QueryString["r"] + ".rpt");
                    HR.SetDataSource(ds);

                    HR.SetParameterValue("Meta", Request.QueryString["mn"]);
                    HR.SetParameterValue("Anio", Request.QueryString["a"]);
                    HR.SetParameterValue("Trimestre", Request.QueryString["t"]);
                    break;
            }

            // Assigned even when the switch loaded nothing; the viewer then renders from HR, which
            // stays open until Page_Unload.
            crvTesoreriaMovimiento.ReportSource = HR;
        }
        catch
        {
            throw;
        }
    }
}
