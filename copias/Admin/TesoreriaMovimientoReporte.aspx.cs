/*
 * Lets a user pick a report type, a meta, a year and, depending on the type, a month or quarter.
 * Those choices become a link to TesoreriaMovimientoReporteVista.aspx. Every dropdown change posts
 * back into ReporteBind, which shows or hides the month and quarter controls and rebuilds or
 * clears the link, so the link follows the current selections. Each report value carries both a
 * period kind and a report id.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ELMERIA.LogicaNegocio;
using ELMERIA.EntidadLogica;
using System.Data;

using ELMERIA.Utiles;

public class Admin_TesoreriaMovimientoReporte : System.Web.UI.Page
{
    protected Label Label1;
    protected DropDownList ddlReporte;
    protected Label Label2;
    protected DropDownList ddlMeta;
    protected Label Label3;
    protected DropDownList ddlAnio;
    protected Label lblMes;
    protected Label lblTrimestre;
    protected DropDownList ddlMes;
    protected DropDownList ddlTrimestre;
    protected HyperLink hplMostrarReporte;

    protected void Page_Load(object sender, EventArgs e)
    {
        Politicas.Establecer(this);
        if (!IsPostBack)
        {
            ddlMetaBind();
            // Preselects the month from the two characters at index 4 and 5 of FormatoFechaActual.
            // That text must match one of ddlMes's item values, or setting SelectedValue throws.
            ddlMes.SelectedValue = Funciones.FormatoFechaActual().Substring(4, 2);
            // The link stays blank until both a report and a meta are chosen.
            hplMostrarReporte.NavigateUrl = "";
            hplMostrarReporte.Text = "";
        }
    }

    protected void ddlMetaBind()
    {
        DataTable dt = new ProyectoL().SeleccionarLista();
        ddlMeta.DataSource = dt;
        ddlMeta.DataValueField = "iProyectoId";
        ddlMeta.DataTextField = "vNombre";
        ddlMeta.DataBind();
        // The placeholder sits at index 0 with value 0, and ReporteBind treats index 0 as no meta
        // chosen.
        ddlMeta.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
    }

    protected void ddlReporte_SelectedIndexChanged(object sender, EventArgs e)
    {
        // All five handlers share ReporteBind, so any single change recomputes visibility and the
        // link from every current selection.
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
        // Index 0 of ddlReporte is taken to mean no report chosen, which clears the link and hides
        // both period controls.
        if (ddlReporte.SelectedIndex != 0)
        {
            string strCadena = ddlReporte.SelectedValue;
            string[] arrCadena;
            char delimitadores = char.Parse("_");
            // Report values have the form kind_id. Kind 1 is monthly, kind 2 is quarterly, and any
            // other kind needs only the year. The id is passed on as r. A value without an
            // underscore has no element 1, so indexing it throws.
            arrCadena = strCadena.Split(delimitadores);

            //Verificar si el reporte es Mensual
            if (arrCadena[0] == "1")
            {
                lblMes.Visible = true;
                ddlMes.Visible = true;
                lblTrimestre.Visible = false;
                ddlTrimestre.Visible = false;
            }
            else
            {
                if (arrCadena[0] == "2")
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
            }

            // Without a meta the link is cleared, but the period controls have already been shown
            // or hidden above.
            if (ddlMeta.SelectedIndex != 0)
            {
                hplMostrarReporte.Text = "Mostrar reporte";
                if (arrCadena[0] == "1")
                {
                    // Only the meta name is URL-encoded, since it is free text; the other values
                    // come from dropdown values. For value 1_4, meta 7 named Obras and month 03,
                    // the query becomes r=4&mi=7&mn=Obras&a=(year)&m=03.
                    hplMostrarReporte.NavigateUrl = "TesoreriaMovimientoReporteVista.aspx?r=" + arrCadena[1] + "&mi=" + ddlMeta.SelectedValue + "&mn=" + Server.UrlEncode(ddlMeta.SelectedItem.Text) + "&a=" + ddlAnio.SelectedValue + "&m=" + ddlMes.SelectedValue;
                }
                else
                {
                    if (arrCadena[0] == "2")
                    {
                        // For value 2_5 the period goes as t instead of m, giving
                        // r=5&mi=7&mn=Obras&a=(year)&t=(selected quarter).
                        hplMostrarReporte.NavigateUrl = "TesoreriaMovimientoReporteVista.aspx?r=" + arrCadena[1] + "&mi=" + ddlMeta.SelectedValue + "&mn=" + Server.UrlEncode(ddlMeta.SelectedItem.Text) + "&a=" + ddlAnio.SelectedValue + "&t=" + ddlTrimestre.SelectedValue;
                    }
                    else
                    {
                        hplMostrarReporte.NavigateUrl = "TesoreriaMovimientoReporteVista.aspx?r=" + arrCadena[1] + "&mi=" + ddlMeta.SelectedValue + "&mn=" + Server.UrlEncode(ddlMeta.SelectedItem.Text) + "&a=" + ddlAnio.SelectedValue;    
                    }                    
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
            hplMostrarReporte.NavigateUrl = "";
            hplMostrarReporte.Text = "";
            lblMes.Visible = false;
            ddlMes.Visible = false;
            lblTrimestre.Visible = false;
            ddlTrimestre.Visible = false;
        }
    }
}
