/*
 * Builds a link to a movement report view from drop-down selections, with budget-type and
 * execution-type filters added to the report, project, year and period choices. The chosen
 * report's value says which period selector applies (month, quarter or none) and which type
 * selectors apply (budget type, execution type or both). ReporteBind toggles the visibility of
 * these selectors and appends only the matching parameters to the link. Page_Load fills the
 * project list and preselects the current month, and every selector's change handler re-runs
 * ReporteBind.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using ELMERIA.LogicaNegocio;
using ELMERIA.Utiles;

public partial class Admin_TesoreriaMovimientoReporte : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Politicas.Establecer(this);

        if (!IsPostBack)
        {
            ddlMetaBind();

            // Preselects the month from characters 4 and 5 of the formatted current date, and that
            // value must exist in ddlMes.
            ddlMes.SelectedValue = Funciones.FormatoFechaActual().Substring(4, 2);

            hplMostrarReporte.NavigateUrl = "";
            hplMostrarReporte.Text = "";
        }
    }
    protected void ddlMetaBind()
    {
        ddlMeta.DataSource = new ProyectoL().SeleccionarLista();
        ddlMeta.DataValueField = "iProyectoId";
        ddlMeta.DataTextField = "vNombre";
        ddlMeta.DataBind();
        ddlMeta.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
    }
    protected void ddlReporte_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ReporteBind(); 
    }
    protected void ddlMeta_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ReporteBind(); 
    }
    protected void ddlAnio_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ReporteBind(); 
    }
    protected void ddlMes_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ReporteBind(); 
    }
    protected void ddlTrimestre_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ReporteBind(); 
    }
    /// <summary>
    /// The two type selectors also re-run ReporteBind, since their values go into the link.
    /// </summary>
    protected void ddlTipoPresupuesto_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ReporteBind();
    }
    protected void ddlTipoEjecucion_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ReporteBind();
    }

    protected void ReporteBind()
    {       
        if (ddlReporte.SelectedIndex != 0)
        {
            // Values here have three parts, period_types_report, for example "2_1_8": part 0 picks
            // month or quarter, part 1 picks the type selectors and part 2 becomes the r
            // parameter.
            string[] Reporte = ddlReporte.SelectedValue.Split(char.Parse("_"));

            // For part 1, "1" shows only the budget type, "2" shows only the execution type, and
            // any other value shows both.
            if (Reporte[1] == "1") 
            {
                ddlTipoPresupuesto.Visible = true;
                ddlTipoEjecucion.Visible = false;
            }
            else if(Reporte[1]=="2")
            {
                ddlTipoPresupuesto.Visible = false;
                ddlTipoEjecucion.Visible = true;
            }
            else
            {
                ddlTipoPresupuesto.Visible = true;
                ddlTipoEjecucion.Visible = true;
            }

            if (Reporte[0] == "1") 
            {
                lblMes.Visible = true;
                ddlMes.Visible = true;
                lblTrimestre.Visible = false;
                ddlTrimestre.Visible = false;
            }
            else if (Reporte[0] == "2")
            {
                lblTrimestre.Visible = true;
                ddlTrimestre.Visible = true;
                lblMes.Visible = false;
                ddlMes.Visible = false;
            }
            else
            {
                lblMes.Visible = false;
                ddlMes.Visible = false;
                lblTrimestre.Visible = false;
                ddlTrimestre.Visible = false;
            }

            if (ddlMeta.SelectedIndex != 0)
            {
                hplMostrarReporte.Text = "Mostrar reporte";
                // The base URL is built first, then the period parameters and then the type
                // parameters are appended, so the link carries only the filters the report uses.
                hplMostrarReporte.NavigateUrl = "TesoreriaMovimientoReporteVista.aspx?r=" + Reporte[2] + "&mi=" + ddlMeta.SelectedValue + "&mn="+Server.UrlEncode(ddlMeta.SelectedItem.Text)+"&a="+ddlAnio.SelectedValue;
                // A report whose period part is not "1" or "2" gets no month or quarter parameter.
                if (Reporte[0] == "1") {hplMostrarReporte.NavigateUrl += "&m="+ddlMes.SelectedValue;} else if (Reporte[0] == "2") {hplMostrarReporte.NavigateUrl += "&t="+ddlTrimestre.SelectedValue;}
                // For "2_1_8" with project 7 this yields
                // TesoreriaMovimientoReporteVista.aspx?r=8&mi=7&mn=... then &a= with the year, &t=
                // with the quarter, and &tp= with the budget type and &tpn= with its encoded text.
                // A type part other than "1" or "2" appends both the tp/tpn pair and the te/ten
                // pair, matching the selectors shown above.
                if (Reporte[1] == "1"){hplMostrarReporte.NavigateUrl += "&tp=" + ddlTipoPresupuesto.SelectedValue + "&tpn=" + Server.UrlEncode(ddlTipoPresupuesto.SelectedItem.Text);}else if (Reporte[1] == "2") {hplMostrarReporte.NavigateUrl += "&te=" + ddlTipoEjecucion.SelectedValue + "&ten=" + Server.UrlEncode(ddlTipoEjecucion.SelectedItem.Text);}else{hplMostrarReporte.NavigateUrl += "&tp=" + ddlTipoPresupuesto.SelectedValue + "&tpn=" + Server.UrlEncode(ddlTipoPresupuesto.SelectedItem.Text) + "&te=" + ddlTipoEjecucion.SelectedValue + "&ten=" + Server.UrlEncode(ddlTipoEjecucion.SelectedItem.Text);}
            }
            else
            {
                hplMostrarReporte.NavigateUrl = "";
                hplMostrarReporte.Text = "";
            }
        }
        else
        {
            // Only the period selectors are hidden here, and the type selectors keep whatever
            // visibility they last had.
            hplMostrarReporte.NavigateUrl = "";
            hplMostrarReporte.Text = "";

            lblMes.Visible = false;
            ddlMes.Visible = false;
            lblTrimestre.Visible = false;
            ddlTrimestre.Visible = false;
        }
    }
}
