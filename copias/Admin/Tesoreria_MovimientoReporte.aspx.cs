/*
 * Builds a link to a treasury-movement report view from four drop-down selections. On first load
 * the page fills the goal list and preselects the current month. After that, every selection
 * change goes through ReporteBind, which rebuilds the link from the current state of all the
 * controls. ReporteBind decides which period selector is shown and what query string the link
 * carries. The link stays blank until both a report and a goal are chosen.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ELMERIA.Utiles;
public partial class TesoreriaMovimientoReporte : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Called on every request, postbacks included, before the first-load setup below.
        Politicas.Establecer(this);
        if (!IsPostBack)
        {
            // Done only on first load, so postbacks keep the bound list and the goal the user
            // selected.
            ddlMetaBind();
            // Takes the two characters at positions 4 and 5 of the current-date string as the
            // month value; ddlMes needs an item with exactly that value.
            ddlMes.SelectedValue = Funciones.FormatoFechaActual().Substring(4, 2);
            hplMostrarReporte.NavigateUrl = "";
            hplMostrarReporte.Text = "";
        }
    }
    protected void ddlMetaBind()
    {
        ddlMeta.DataSource = new ELMERIA.LogicaNegocio.ProyectoL().SeleccionarLista();
        ddlMeta.DataValueField = "iProyectoId";
        ddlMeta.DataTextField = "vNombre";
        ddlMeta.DataBind();
        // The placeholder sits at index 0 with value "0"; ReporteBind treats index 0 as no goal
        // chosen.
        ddlMeta.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
    }
    /// <summary>
    /// All five selectors share ReporteBind, so visibility and link always reflect every control,
    /// not just the one that changed.
    /// </summary>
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
            string[] ary;
            char c = char.Parse("_");
            // Report values take the form prefix_id: the prefix picks the period type and the id
            // becomes r. For example, "2_7" shows the quarter selector and yields r=7 plus a t
            // value.
            ary = ddlReporte.SelectedValue.Split(c);
            if (ary[0] == "1")
            {
                lblMes.Visible = true;
                ddlMes.Visible = true;
                lblTrimestre.Visible = false;
                ddlTrimestre.Visible = false;
            }
            else if (ary[0] == "2")
            {
                lblTrimestre.Visible = true;
                ddlTrimestre.Visible = true;

                lblMes.Visible = false;
                ddlMes.Visible = false;
            }
            else
            {
                // Any other prefix has no period filter, so both period selectors are hidden.
                lblMes.Visible = false;
                ddlMes.Visible = false;
                lblTrimestre.Visible = false;
                ddlTrimestre.Visible = false;
            }

            // Visibility was already set above, so the period selectors follow the report choice
            // even before a goal enables the link.
            if (ddlMeta.SelectedIndex != 0)
            {
                hplMostrarReporte.Text = "Mostrar reporte";
                if (ary[0] == "1")
                {
                    // Only the goal's display text is URL-encoded; the id, year and month come
                    // straight from list values.
                    hplMostrarReporte.NavigateUrl =
                        "TesoreriaMovimientoReporteVista.aspx?r=" + ary[1] +
                        "&mi=" + ddlMeta.SelectedValue + 
                        "&mn=" + Server.UrlEncode(ddlMeta.SelectedItem.Text) +
                        "&a=" + ddlAnio.SelectedValue + 
                        "&m=" + ddlMes.SelectedValue;
                }
                else if (ary[0] == "2")
                {
                    hplMostrarReporte.NavigateUrl =
                        "TesoreriaMovimientoReporteVista.aspx?r=" + ary[1] +
                        "&mi=" + ddlMeta.SelectedValue +
                        "&mn=" + Server.UrlEncode(ddlMeta.SelectedItem.Text) +
                        "&a=" + ddlAnio.SelectedValue +
                        "&t=" + ddlTrimestre.SelectedValue;
                }
                else
                {
                    // Year-only reports add neither m nor t.
                    hplMostrarReporte.NavigateUrl =
                        "TesoreriaMovimientoReporteVista.aspx?r=" + ary[1] +
                        "&mi=" + ddlMeta.SelectedValue + 
                        "&mn=" + Server.UrlEncode(ddlMeta.SelectedItem.Text) +
                        "&a=" + ddlAnio.SelectedValue;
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
            // No report chosen: the link is cleared and both period selectors are hidden, whatever
            // goal is selected.
            hplMostrarReporte.NavigateUrl = "";
            hplMostrarReporte.Text = "";

            lblMes.Visible = false;
            ddlMes.Visible = false;
            lblTrimestre.Visible = false;
            ddlTrimestre.Visible = false;
        }
    }
}
