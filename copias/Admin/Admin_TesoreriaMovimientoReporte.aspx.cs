/*
 * Lets the user choose a report, a meta, a year and a month or quarter, and builds a link to
 * TesoreriaMovimientoReporteVista.aspx carrying those choices. Every dropdown change runs
 * ReporteBind, which shows the month or quarter selector that the report kind needs. It then sets
 * the link, or clears it while the report or the meta is still unselected. Report values take the
 * form kind_name: the kind picks the period and the name is passed on as r.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using ELMERIA.Utiles;
using ELMERIA.LogicaNegocio;
using ELMERIA.EntidadLogica;


public partial class Admin_TesoreriaMovimientoReporte : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Politicas.Establecer(this);
        if (!IsPostBack)
        {
            ddlMetaBind();
            // Uses the two characters at positions 4–5 of Funciones.FormatoFechaActual as the
            // month value. SelectedValue throws if no item has that value.
            ddlMes.SelectedValue = Funciones.FormatoFechaActual().Substring(4, 2);
            // The link stays empty until ReporteBind has both a report and a meta.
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
        // The placeholder sits at index 0 with value "0", and ReporteBind treats index 0 as
        // nothing chosen.
        ddlMeta.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
    }

    protected void ddlReporte_SelectedIndexChanged(object sender, EventArgs e)
    {
        ReporteBind();
    }

    protected void ddlMeta_SelectedIndexChanged(object sender, EventArgs e)
    {
        ReporteBind();
    }

    protected void ddlAnio_SelectedIndexChanged(object sender, EventArgs e)
    {
        ReporteBind();
    }

    protected void ddlMes_SelectedIndexChanged(object sender, EventArgs e)
    {
        ReporteBind();
    }

    protected void ddlTrimestre_SelectedIndexChanged(object sender, EventArgs e)
    {
        ReporteBind();
    }

    protected void ReporteBind()
    {
        if (ddlReporte.SelectedIndex != 0)
        {
            // Part 0 picks the period ("1" monthly, "2" quarterly, anything else annual), and part
            // 1 becomes r. For example, "1_EstadoMensual" shows the month selector and yields
            // r=EstadoMensual&…&m=<month>.
            string[] _parametros = ddlReporte.SelectedValue.Split(char.Parse("_"));
            if (_parametros[0] == "1")
            {
                lblMes.Visible = true;
                ddlMes.Visible = true;
                lblTrimestre.Visible = false;
                ddlTrimestre.Visible = false;
            }
            else if (_parametros[0] == "2")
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

            // A link is built only once a meta is chosen, and only then is part 1 read.
            if (ddlMeta.SelectedIndex != 0)
            {
                hplMostrarReporte.Text = "Mostrar reporte";
                if (_parametros[0] == "1")
                {
                    // Only the meta name is URL-encoded because it is display text. The other
                    // values are dropdown values and are appended raw.
                    hplMostrarReporte.NavigateUrl = "TesoreriaMovimientoReporteVista.aspx?r=" + _parametros[1] + "&mi=" + ddlMeta.SelectedValue + "&mn=" + Server.UrlEncode(ddlMeta.SelectedItem.Text) + "&a=" + ddlAnio.SelectedValue + "&m=" + ddlMes.SelectedValue;
                }
                else if (_parametros[0] == "2")
                {
                    hplMostrarReporte.NavigateUrl = "TesoreriaMovimientoReporteVista.aspx?r=" + _parametros[1] + "&mi=" + ddlMeta.SelectedValue + "&mn=" + Server.UrlEncode(ddlMeta.SelectedItem.Text) + "&a=" + ddlAnio.SelectedValue + "&t=" + ddlTrimestre.SelectedValue;
                }
                else
                {
                    hplMostrarReporte.NavigateUrl = "TesoreriaMovimientoReporteVista.aspx?r=" + _parametros[1] + "&mi=" + ddlMeta.SelectedValue + "&mn=" + Server.UrlEncode(ddlMeta.SelectedItem.Text) + "&a=" + ddlAnio.SelectedValue;
                }
            }
            else 
            {
                hplMostrarReporte.NavigateUrl = "";
                hplMostrarReporte.Text = "";
            }
        }
        else
        {
            // With no report chosen, both period selectors are hidden and the link is cleared.
            hplMostrarReporte.NavigateUrl = "";
            hplMostrarReporte.Text = "";
            lblMes.Visible = false;
            ddlMes.Visible = false;
            lblTrimestre.Visible = false;
            ddlTrimestre.Visible = false;
        }
    }
}
