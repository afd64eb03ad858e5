/*
 * Shows one treasury report through a Crystal Reports viewer, chosen by the query string that the
 * report selection page builds. On every request ReporteBind matches "r" to a report, asks
 * ReporteL for its DataSet using the year, project and filter values from the query string, loads
 * the .rpt file named after "r" into the rpt field, fills it with that data and its parameters,
 * and hands it to the viewer. Page_Unload then closes and disposes the same rpt instance, so the
 * document lives for one request only.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CrystalDecisions.CrystalReports.Engine;
using ELMERIA.LogicaNegocio;

public partial class Admin_TesoreriaMovimientoReporteVista : System.Web.UI.Page
{
    /// <summary>
    /// Shared by ReporteBind, which loads and fills it, and Page_Unload, which releases it; a new
    /// page instance, and so a new document, is created on each request.
    /// </summary>
    private ReportDocument rpt = new ReportDocument();

    protected void Page_Load(object sender, EventArgs e)
    {
        // No IsPostBack check, so the data is fetched and the report loaded again on every
        // request, including postbacks raised by the viewer.
        ReporteBind();
    }

    /// <summary>
    /// The viewer has rendered the report by now: the document is closed and released.
    /// </summary>
    protected void Page_Unload(object sender, EventArgs e)
    {
        rpt.Close();
        rpt.Dispose();
    }
    
    private void ReporteBind()
    {
        try
        {
            // Each case replaces this empty set; when "r" matches no case it stays unused and rpt
            // is never loaded.
            DataSet dts = new DataSet();

            // The match is on the exact, case-sensitive text that the selection page takes from
            // part 2 of the report list value; a missing or unknown "r" falls through every case.
            switch (Request.QueryString["r"])
            {
                case "CronogramaPresupuesto":
                    {
                        // "a" and "mi" go through int.Parse, so a missing or non-numeric value
                        // throws here; "tp" is passed as text and is null when absent. Budget
                        // schedules read only "tp", matching the selection page's budget-only type
                        // filter.
                        dts = new ReporteL().SeleccionarCronogramaPresupuesto(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["tp"]);
                        // Load must come before SetDataSource and SetParameterValue, which act on
                        // the loaded report. Example: r=CronogramaPresupuesto loads
                        // crCronogramaPresupuesto.rpt from the Reporte folder under the
                        // application base directory.
                        rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                        rpt.SetDataSource(dts);
                        // The names "Meta" and "Anio" must match parameters defined in the .rpt
                        // file. "mn" arrives already decoded by Request.QueryString, undoing the
                        // UrlEncode on the selection page.
                        rpt.SetParameterValue("Meta", Request.QueryString["mn"]);
                        rpt.SetParameterValue("Anio", Request.QueryString["a"]);
                    }
                    break;
                case "CronogramaPresupuestoPartida":
                    {
                        dts = new ReporteL().SeleccionarCronogramaPresupuestoPartida(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["tp"]);
                        rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                        rpt.SetDataSource(dts);
                        rpt.SetParameterValue("Meta", Request.QueryString["mn"]);
                        rpt.SetParameterValue("Anio", Request.QueryString["a"]);
                    }
                    break;
                case "CronogramaEjecucion":
                    {
                        // Execution schedules read "te" instead of "tp", matching the selection
                        // page's execution-only type filter.
                        dts = new ReporteL().SeleccionarCronogramaEjecucion(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["te"]);
                        rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                        rpt.SetDataSource(dts);
                        rpt.SetParameterValue("Meta", Request.QueryString["mn"]);
                        rpt.SetParameterValue("Anio", Request.QueryString["a"]);
                    }
                    break;
                case "CronogramaEjecucionPartida":
                    {
                        dts = new ReporteL().SeleccionarCronogramaEjecucionPartida(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["te"]);
                        rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                        rpt.SetDataSource(dts);
                        rpt.SetParameterValue("Meta", Request.QueryString["mn"]);
                        rpt.SetParameterValue("Anio", Request.QueryString["a"]);
                    }
                    break;
                case "EstadoMensual":
                    {
                        // Monthly reports pass "m" together with both "tp" and "te"; the selection
                        // page sends only the type lists it shows, so an unsent one arrives here
                        // as null.
                        dts = new ReporteL().SeleccionarEstadoMensual(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["m"], Request.QueryString["tp"], Request.QueryString["te"]);
                        rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                        rpt.SetDataSource(dts);
                        rpt.SetParameterValue("Meta", Request.QueryString["mn"]);
                        // Month and year are joined as text: m=07 with a year value in "a" gives
                        // "07/" followed by that year.
                        rpt.SetParameterValue("MesAnio", Request.QueryString["m"] + "/" + Request.QueryString["a"]);
                    }
                    break;
                case "EstadoMensualPartida":
                    {
                        dts = new ReporteL().SeleccionarEstadoMensualPartida(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["m"], Request.QueryString["tp"], Request.QueryString["te"]);
                        rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                        rpt.SetDataSource(dts);
                        rpt.SetParameterValue("Meta", Request.QueryString["mn"]);
                        rpt.SetParameterValue("MesAnio", Request.QueryString["m"] + "/" + Request.QueryString["a"]);
                    }
                    break;
                case "EjecucionMensual":
                    {
                        dts = new ReporteL().SeleccionarEjecucionMensual(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["m"], Request.QueryString["tp"], Request.QueryString["te"]);
                        rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                        rpt.SetDataSource(dts);
                        rpt.SetParameterValue("Meta", Request.QueryString["mn"]);
                        rpt.SetParameterValue("MesAnio", Request.QueryString["m"] + "/" + Request.QueryString["a"]);
                    }
                    break;
                case "EstadoTrimestral":
                    {
                         // Quarterly reports pass "t" in place of "m", again with both type
                         // filters.
                         dts = new ReporteL().SeleccionarEstadoTrimestral(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["t"], Request.QueryString["tp"], Request.QueryString["te"]);
                        rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                        rpt.SetDataSource(dts);
                        rpt.SetParameterValue("Meta", Request.QueryString["mn"]);
                        rpt.SetParameterValue("Anio", Request.QueryString["a"]);
                        // Quarterly reports take three parameters, Meta, Anio and Trimestre, where
                        // monthly ones take the combined MesAnio.
                        rpt.SetParameterValue("Trimestre", Request.QueryString["t"]);
                    }
                    break;
                case "EstadoTrimestralPartida":
                    {
                        dts = new ReporteL().SeleccionarEstadoTrimestralPartida(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["t"], Request.QueryString["tp"], Request.QueryString["te"]);
                        rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                        rpt.SetDataSource(dts);
                        rpt.SetParameterValue("Meta", Request.QueryString["mn"]);
                        rpt.SetParameterValue("Anio", Request.QueryString["a"]);
                        rpt.SetParameterValue("Trimestre", Request.QueryString["t"]);
                    }
                    break;
                case "EjecucionTrimestral":
                    {
                        dts = new ReporteL().SeleccionarEjecucionTrimestral(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["t"], Request.QueryString["tp"], Request.QueryString["te"]);
                        rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                        rpt.SetDataSource(dts);
                        rpt.SetParameterValue("Meta", Request.QueryString["mn"]);
                        rpt.SetParameterValue("Anio", Request.QueryString["a"]);
                        rpt.SetParameterValue("Trimestre", Request.QueryString["t"]);
                    }
                    break;
            }
            // Assigned after the switch in every case, so when no case matched the viewer receives
            // a document with nothing loaded.
            crvTesoreriaMovimiento.ReportSource = rpt;
        }
        catch
        {
            // A bare throw rethrows the same exception with its original stack trace.
            throw;
        }
    }
}
