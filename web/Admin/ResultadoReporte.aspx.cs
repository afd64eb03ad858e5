/*
 * Builds a link to a report view page from the report, project, year and month or quarter picked
 * in drop-down lists. Page_Load fills the project list and preselects the current month on first
 * load. Every selection change handler calls ReporteBind. ReporteBind shows the month or quarter
 * selector that the chosen report needs and rebuilds the link's query string. It leaves the link
 * empty until both a report and a project are chosen.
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

public partial class Admin_ResultadoReporte : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs before the postback check, so it applies on every request, not only the first.
        Politicas.Establecer(this);

        if (!IsPostBack)
        {
            ddlMetaBind();

            // Characters 4 and 5 of the formatted current date are used as the month value, and
            // they must match a value in ddlMes.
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
        // The placeholder is inserted after DataBind so binding does not remove it, and
        // ReporteBind treats its index 0 as no project chosen.
        ddlMeta.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
    }
    /// <summary>
    /// Each selector's change handler re-runs ReporteBind, so the link reflects every current
    /// selection, not just the one that changed.
    /// </summary>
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

    protected void ReporteBind()
    {       
        if (ddlReporte.SelectedIndex != 0)
        {
            // Report values have the form period_report, for example "1_3": part 0 picks the
            // period selector ("1" month, "2" quarter, anything else none) and part 1 becomes the
            // r parameter.
            string[] Reporte = ddlReporte.SelectedValue.Split(char.Parse("_"));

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

            // Index 0 is the placeholder, so no link is offered until a real project is picked.
            if (ddlMeta.SelectedIndex != 0)
            {
                hplMostrarReporte.Text = "Mostrar reporte";

                // For "1_3" and project 7 named "Obra Norte" this gives
                // ResultadoReporteVista.aspx?r=3&mi=7&mn=Obra+Norte&a= followed by the year and
                // &m= followed by the month. Only the project name is URL-encoded.
                if (Reporte[0] == "1") {hplMostrarReporte.NavigateUrl = "ResultadoReporteVista.aspx?r=" + Reporte[1] + "&mi=" + ddlMeta.SelectedValue + "&mn="+Server.UrlEncode(ddlMeta.SelectedItem.Text)+"&a="+ddlAnio.SelectedValue+"&m="+ddlMes.SelectedValue;}
                else if (Reporte[0] == "2") {hplMostrarReporte.NavigateUrl = "ResultadoReporteVista.aspx?r=" + Reporte[1] + "&mi=" + ddlMeta.SelectedValue + "&mn="+Server.UrlEncode(ddlMeta.SelectedItem.Text)+"&a="+ddlAnio.SelectedValue+"&t="+ddlTrimestre.SelectedValue;}
                else {hplMostrarReporte.NavigateUrl = "ResultadoReporteVista.aspx?r=" + Reporte[1] + "&mi=" + ddlMeta.SelectedValue + "&mn="+Server.UrlEncode(ddlMeta.SelectedItem.Text)+"&a="+ddlAnio.SelectedValue;}
            }
            else
            {
                hplMostrarReporte.NavigateUrl = "";
                hplMostrarReporte.Text = "";
            }
        }
        else
        {
            // With no report chosen, both period selectors are hidden and the link is emptied.
            hplMostrarReporte.NavigateUrl = "";
            hplMostrarReporte.Text = "";

            lblMes.Visible = false;
            ddlMes.Visible = false;
            lblTrimestre.Visible = false;
            ddlTrimestre.Visible = false;
        }
    }
}
