/*
 * Renders the Crystal report named by the query value r. Every request runs ReporteBind. It
 * fetches a DataSet from ReporteL using the year a and the meta id mi, adding the month m or the
 * quarter t for periodic reports. It then loads Reporte\cr<r>.rpt, binds the data, sets the header
 * parameters and hands the document to the viewer. The document field is shared with Page_Unload,
 * which releases it after rendering.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using ELMERIA.LogicaNegocio;

public partial class Admin_TesoreriaMovimientoReporteVista : System.Web.UI.Page
{
    /// <summary>
    /// One document per page instance: it is created with the page and released in Page_Unload.
    /// </summary>
    private CrystalDecisions.CrystalReports.Engine.ReportDocument _reportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Not guarded by IsPostBack, so viewer postbacks such as paging rebuild the report from
        // the query string each time.
        ReporteBind();
    }

    /// <summary>
    /// The viewer has rendered the report by now: the document is closed and released.
    /// </summary>
    protected void Page_Unload(object sender, EventArgs e)
    {
        _reportDocument.Close();
        _reportDocument.Dispose();
    }
    private void ReporteBind()
    {
        try
        {
            // Each case replaces this empty DataSet with the one it fetches.
            DataSet _dsData = new DataSet();
            
            // A missing or unlisted r matches no case, so no .rpt is loaded and no data is bound,
            // but the document is still given to the viewer.
            switch (Request.QueryString["r"]) 
            {
                case "CronogramaPresupuesto":
                    // Year comes first, then meta id, both parsed with int.Parse. A missing or
                    // non-numeric value throws.
                    _dsData = new ReporteL().SeleccionarCronogramaPresupuesto(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]));
                    // The file name is "cr" plus r under the application base folder, so
                    // r=CronogramaPresupuesto loads Reporte\crCronogramaPresupuesto.rpt. Only the
                    // names listed in these cases reach this line.
                    _reportDocument.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                    // Data is bound before the parameters are set. Parameter names such as Meta
                    // and Anio must match those defined in the .rpt file.
                    _reportDocument.SetDataSource(_dsData);
                    // Meta receives the display name carried in mn rather than the id.
                    _reportDocument.SetParameterValue("Meta", Request.QueryString["mn"]);
                    _reportDocument.SetParameterValue("Anio", Request.QueryString["a"]);
                    break;

                case "CronogramaPresupuestoPartida":
                    _dsData = new ReporteL().SeleccionarCronogramaPresupuestoPartida(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]));
                    _reportDocument.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                    _reportDocument.SetDataSource(_dsData);
                    _reportDocument.SetParameterValue("Meta", Request.QueryString["mn"]);
                    _reportDocument.SetParameterValue("Anio", Request.QueryString["a"]);
                    break;
                case "CronogramaEjecucion":
                    _dsData = new ReporteL().SeleccionarCronogramaEjecucion(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]));
                    _reportDocument.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                    _reportDocument.SetDataSource(_dsData);
                    _reportDocument.SetParameterValue("Meta", Request.QueryString["mn"]);
                    _reportDocument.SetParameterValue("Anio", Request.QueryString["a"]);
                    break;

                case "CronogramaEjecucionPartida":
                    _dsData = new ReporteL().SeleccionarCronogramaEjecucionPartida(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]));
                    _reportDocument.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                    _reportDocument.SetDataSource(_dsData);
                    _reportDocument.SetParameterValue("Meta", Request.QueryString["mn"]);
                    _reportDocument.SetParameterValue("Anio", Request.QueryString["a"]);
                    break;

                case "EstadoMensual":
                    // The month is passed through as the raw m string, not parsed.
                    _dsData = new ReporteL().SeleccionarEstadoMensual(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["m"]);
                    _reportDocument.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                    _reportDocument.SetDataSource(_dsData);
                    _reportDocument.SetParameterValue("Meta", Request.QueryString["mn"]);
                    // Monthly reports get one combined MesAnio parameter, formed as the month, a
                    // slash, then the year.
                    _reportDocument.SetParameterValue("MesAnio", Request.QueryString["m"] + "/" + Request.QueryString["a"]);
                    break;

                case "EstadoMensualPartida":
                    _dsData = new ReporteL().SeleccionarEstadoMensualPartida(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["m"]);
                    _reportDocument.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                    _reportDocument.SetDataSource(_dsData);
                    _reportDocument.SetParameterValue("Meta", Request.QueryString["mn"]);
                    _reportDocument.SetParameterValue("MesAnio", Request.QueryString["m"] + "/" + Request.QueryString["a"]);
                    break;

                case "EjecucionMensual":
                    _dsData = new ReporteL().SeleccionarEjecucionMensual(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["m"]);
                    _reportDocument.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                    _reportDocument.SetDataSource(_dsData);
                    _reportDocument.SetParameterValue("Meta", Request.QueryString["mn"]);
                    _reportDocument.SetParameterValue("MesAnio", Request.QueryString["m"] + "/" + Request.QueryString["a"]);
                    break;

                case "EstadoTrimestral":
                    // The quarter is passed as the raw t string. Unlike the monthly reports, Anio
                    // and Trimestre are set as separate parameters.
                    _dsData = new ReporteL().SeleccionarEstadoTrimestral(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]) , Request.QueryString["t"]);
                    _reportDocument.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                    _reportDocument.SetDataSource(_dsData);
                    _reportDocument.SetParameterValue("Meta", Request.QueryString["mn"]);
                    _reportDocument.SetParameterValue("Anio", Request.QueryString["a"]);
                    _reportDocument.SetParameterValue("Trimestre", Request.QueryString["t"]);
                    break;

                case "EstadoTrimestralPartida":
                    _dsData = new ReporteL().SeleccionarEstadoTrimestralPartida(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["t"]);
                    _reportDocument.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                    _reportDocument.SetDataSource(_dsData);
                    _reportDocument.SetParameterValue("Meta", Request.QueryString["mn"]);
                    _reportDocument.SetParameterValue("Anio", Request.QueryString["a"]);
                    _reportDocument.SetParameterValue("Trimestre", Request.QueryString["t"]);
                    break;

                case "EjecucionTrimestral":
                    _dsData = new ReporteL().SeleccionarEjecucionTrimestral(int.Parse(Request.QueryString["a"]), int.Parse(Request.QueryString["mi"]), Request.QueryString["t"]);
                    _reportDocument.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Reporte\\cr" + Request.QueryString["r"] + ".rpt");
                    _reportDocument.SetDataSource(_dsData);
                    _reportDocument.SetParameterValue("Meta", Request.QueryString["mn"]);
                    _reportDocument.SetParameterValue("Anio", Request.QueryString["a"]);
                    _reportDocument.SetParameterValue("Trimestre", Request.QueryString["t"]);
                    break;

            }

            // Set after the switch, so the viewer receives the document whether or not a case ran.
            crvTesoreriaMovimiento.ReportSource = _reportDocument;
        }
        catch 
        {
            // Rethrows with the original stack, so any failure reaches the page's normal error
            // handling.
            throw;
        }
      
    }
}
