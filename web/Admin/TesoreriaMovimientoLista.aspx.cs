/*
 * Lists treasury movements in a paged, sortable DataGrid with search filters, per-row state
 * changes and a year/month edit. Filter controls are copied into hidden fields only when the
 * search button is clicked, and every rebind reads those hidden fields. As a result, paging,
 * sorting and row actions keep the last search even if the controls have changed since. Sort
 * column, previous column and direction also live in hidden fields. The Meta, Componente and
 * Actividad lists cascade into one another and into Partida; they only narrow the choices and
 * change no results until the next search.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ELMERIA.Utiles;
using ELMERIA.LogicaNegocio;
using ELMERIA.EntidadLogica;

public partial class Admin_TesoreriaMovimientoLista : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Politicas.Establecer(this);
        // Dropdowns, default sort and the first grid load happen only on the first request; on
        // postbacks the event handlers rebind what they need.
        if (!IsPostBack)
        {
            ddlMetaBind();
            ddlPartidaBind();
            ddlPlantillaMemoBind();
            // The initial sort is iMovimientoId with direction "Desc", which DataView reads as
            // descending, so the highest ids come first.
            hdnSortCA.Value = "iMovimientoId";
            hdnSortCP.Value = "iMovimientoId";
            hdnSortTO.Value = "Desc";
            dtgMovimientoBind();
        }
    }

    protected void ddlMetaBind()
    {
        ddlMeta.DataSource = new ProyectoL().SeleccionarLista();
        ddlMeta.DataValueField = "iProyectoId";
        ddlMeta.DataTextField = "vAbreviatura";
        ddlMeta.DataBind();
        ddlMeta.Items.Insert(0, new ListItem("-- Todos --", "0"));
    }

    protected void ddlComponenteBind()
    {
        ddlComponente.DataSource = new ComponenteL().SeleccionarLista(ddlMeta.SelectedValue);
        ddlComponente.DataValueField = "iComponenteId";
        ddlComponente.DataTextField = "vNombre";
        ddlComponente.DataBind();
        ddlComponente.Items.Insert(0, new ListItem("-- Todos --", "0"));
    }

    protected void ddlActividadBind()
    {
        ddlActividad.DataSource = new ActividadL().SeleccionarLista(ddlComponente.SelectedValue);
        ddlActividad.DataValueField = "iActividadId";
        ddlActividad.DataTextField = "vNombre";
        ddlActividad.DataBind();
        ddlActividad.Items.Insert(0, new ListItem("-- Todos --", "0"));
    }

    protected void ddlPartidaBind()
    {
        ddlPartida.DataSource = new PartidaL().SeleccionarLista(ddlAnio.SelectedValue, ddlActividad.SelectedValue);
        ddlPartida.DataValueField = "vPartidaId";
        ddlPartida.DataTextField = "vNombre";
        ddlPartida.DataBind();
        ddlPartida.Items.Insert(0, new ListItem("-- Todos --", "0"));
    }

    protected void ddlPlantillaMemoBind()
    {
        ddlPlantillaMemo.DataSource = new PlantillaMemoL().SeleccionarLista(ddlTipoMovimiento.SelectedValue);
        ddlPlantillaMemo.DataValueField = "iPlantillaMemoId";
        ddlPlantillaMemo.DataTextField = "vAsunto";
        ddlPlantillaMemo.DataBind();
        ddlPlantillaMemo.Items.Insert(0, new ListItem("-- Todos --", "0"));
    }

    protected void ddlTipoMovimiento_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlTipoMovimiento.SelectedValue != "0")
        {
            ddlPlantillaMemoBind();
        }
        else
        {
            ddlPlantillaMemo.Items.Clear();
            ddlPlantillaMemo.Items.Insert(0, new ListItem("-- Todos --", "0"));
        }
    }

    protected void ddlMeta_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Choosing a goal reloads components and resets activities and budget lines, since the old
        // activities belonged to another component.
        if (ddlMeta.SelectedValue != "0")
        {
            ddlComponenteBind();
            ddlActividad.Items.Clear();
            ddlActividad.Items.Insert(0, new ListItem("-- Todos --", "0"));

            ddlPartidaBind();
        }
        else
        {
            ddlComponente.Items.Clear();
            ddlComponente.Items.Insert(0, new ListItem("-- Todos --", "0"));

            ddlActividad.Items.Clear();
            ddlActividad.Items.Insert(0, new ListItem("-- Todos --", "0"));

            ddlPartidaBind();
        }
    }

    protected void ddlComponente_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Activities are rebuilt before Partida because ddlPartidaBind reads the activity list's
        // selected value.
        if (ddlComponente.SelectedValue != "0")
        {
            ddlActividadBind();

            ddlPartidaBind();
        }
        else
        {
            ddlActividad.Items.Clear();
            ddlActividad.Items.Insert(0, new ListItem("-- Todos --", "0"));

            ddlPartidaBind();
        }
    }

    protected void ddlActividad_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Either choice, including 0, rebuilds Partida from the current year and activity.
        if (ddlActividad.SelectedValue != "0")
        {
            ddlPartidaBind();
        }
        else
        {
            ddlPartidaBind();
        }
    }

    private void dtgMovimientoBind()
    {
        try
        {
            MovimientoL bin = new MovimientoL();
            // Reads only hidden fields, never the visible filter controls; two arguments are fixed
            // at "0".
            DataTable dataTable = bin.SeleccionarLista(hdnMovimientoId.Value.Trim(), hdnTipo.Value, hdnAnio.Value, hdnMes.Value, "0", "0", hdnMeta.Value, hdnComponente.Value, hdnActividad.Value, hdnPartida.Value, hdnConcepto.Value.Trim(), hdnProveedor.Value.Trim(), hdnFechaI.Value, hdnFechaF.Value, hdnComprobante.Value, hdnPlantillaMemo.Value, hdnEstado.Value, hdnEstadoDGA.Value);
            DataView dataView = dataTable.DefaultView;
            // Example: CA of iMovimientoId and TO of Desc give "iMovimientoId Desc".
            dataView.Sort = hdnSortCA.Value + " " + hdnSortTO.Value;
            dtgMovimiento.DataSource = dataView;
            dtgMovimiento.DataBind();

            // Compute sums dMonto over every row the query returned, not only the visible page.
            // With no rows the sum is DBNull, which prints as an empty string after the prefix.
            lblMonto.Text = "MONTO TOTAL: S/. " + dataTable.Compute("Sum(dMonto)", "").ToString();

            // With no rows the grid and footer are hidden, and the paging labels keep their
            // previous text.
            if (dtgMovimiento.Items.Count == 0)
            {
                tblFooter.Visible = false;
                dtgMovimiento.Visible = false;
                lblMensaje.Text = "No existen coincidencias";
            }
            else
            {
                lblTotalRegistros.Text = dataView.Count.ToString();
                // Example: PageSize 10 on page index 2 with 7 rows shown gives 21 to 27.
                lblRegistroInicio.Text = (dtgMovimiento.PageSize * dtgMovimiento.CurrentPageIndex + 1).ToString();
                lblRegistroFin.Text = (dtgMovimiento.PageSize * dtgMovimiento.CurrentPageIndex + dtgMovimiento.Items.Count).ToString();

                lblMensaje.Text = "";
                tblFooter.Visible = true;
                dtgMovimiento.Visible = true;

                // The role comes from a drop-down on the master page and is compared in lower
                // case; an empty value is handled like the listed restricted roles.
                DropDownList ddlRol = (DropDownList)Master.FindControl("ddlRol");
                if (ddlRol.SelectedValue.ToLower() == "" || ddlRol.SelectedValue.ToLower() == "dga:logístico" || ddlRol.SelectedValue.ToLower() == "dga:tesorero" || ddlRol.SelectedValue.ToLower() == "invitado")
                {
                    // For these roles columns 11, 12 and 14 are hidden and 13 is shown; other
                    // roles leave the columns as they are.
                    dtgMovimiento.Columns[14].Visible = false;
                    dtgMovimiento.Columns[13].Visible = true;
                    dtgMovimiento.Columns[12].Visible = false;
                    dtgMovimiento.Columns[11].Visible = false;
                    if (ddlRol.SelectedValue.ToLower() == "" || ddlRol.SelectedValue.ToLower() == "invitado")
                    {
                        // Guests and an empty role also lose column 3.
                        dtgMovimiento.Columns[3].Visible = false;
                    }
                }
            }
        }
        catch
        {
            throw;
        }
    }

    protected void dtg_SortCommand(object sender, DataGridSortCommandEventArgs e)
    {
        // CP takes the old column before CA takes the new one, so the test below compares the
        // clicked column with the previous one.
        hdnSortCP.Value = hdnSortCA.Value;
        hdnSortCA.Value = e.SortExpression;

        // A repeat click on the same column flips between asc and desc, and a new column starts at
        // asc. The initial "Desc" is not equal to "asc", so the first click on the id column turns
        // it into asc.
        if (hdnSortCA.Value == hdnSortCP.Value)
        {
            if (hdnSortTO.Value == "asc")
            {
                hdnSortTO.Value = "desc";
            }
            else
            {
                hdnSortTO.Value = "asc";
            }
        }
        else
        {
            hdnSortTO.Value = "asc";
        }

        dtgMovimientoBind();
    }

    protected void dtg_PageIndexChanged(object sender, DataGridPageChangedEventArgs e)
    {
        // Only the page index changes; filters and sort still come from the hidden fields.
        dtgMovimiento.CurrentPageIndex = e.NewPageIndex;
        dtgMovimientoBind();
    }

    /// <summary>
    /// Returns markup for display only: state "1" gives the Habilitado image, and any other value,
    /// including DBNull, gives the Anulado one.
    /// </summary>
    public string imgEstadoVer(object Estado)
    {
        if (Estado.ToString() == "1")
        {
            return "<img src=\"../imagenes/estado1.gif\" border=\"0\" title=\"Habilitado\">";
        }
        else
        {
            return "<img src=\"../imagenes/estado2.gif\" border=\"0\" title=\"Anulado\">";
        }
    }

    /// <summary>
    /// Uses the same images as imgEstadoVer plus a confirm dialog; if the user cancels, the script
    /// returns false and the click goes no further.
    /// </summary>
    public string imgEstado(object Estado)
    {
        if (Estado.ToString() == "1")
        {
            return "<img src=\"../imagenes/estado1.gif\" border=\"0\" onclick=\"return confirm('" + "¿Esta Ud. seguro que desea ANULAR este Movimiento?" + "')\" title=\"Anular?\">";
        }
        else
        {
            return "<img src=\"../imagenes/estado2.gif\" border=\"0\" onclick=\"return confirm('" + "¿Esta Ud. seguro que desea HABILITAR este Movimiento?" + "')\" title=\"Habilitar?\">";
        }
    }

    public void EstadoCambiar(object sender, CommandEventArgs e)
    {
        try
        {
            Movimiento obj = new Movimiento();
            // The id is read from the text of the first cell in the grid row that holds the
            // clicked LinkButton, so column 0 has to show the plain id; any other text makes
            // int.Parse throw.
            obj.iMovimientoId = int.Parse(((DataGridItem)((LinkButton)sender).NamingContainer).Cells[0].Text);
            int Estado = Convert.ToInt16(e.CommandArgument);
            // Toggles between 1 and 2: an argument of 1 becomes 2, and 2 or any other number
            // becomes 1.
            obj.iEstado = (Estado == 1) ? 2 : 1;

            new MovimientoL().ActualizarEstado(obj,User.Identity.Name);
            // As in Eliminar: in a list filtered by state the row leaves, and its page may go too.
            dtgMovimiento.CurrentPageIndex = 0;
            dtgMovimientoBind();
            // The message is set after the rebind because dtgMovimientoBind overwrites lblMensaje.
            lblMensaje.Text = (Estado == 1) ? "Se Anulo el movimiento N°" : "Se Habilito el movimiento N°";
            lblMensaje.Text = lblMensaje.Text + Funciones.CorrelativoFormato(obj.iMovimientoId.ToString());
        }
        catch
        {
            throw;
        }
    }

    public void Eliminar(object sender, EventArgs e)
    {
        try
        {
            Movimiento obj = new Movimiento();
            obj.iMovimientoId = int.Parse(((DataGridItem)((LinkButton)sender).NamingContainer).Cells[0].Text);
            // Deletion is a state change to 0 through the same ActualizarEstado call used for
            // annulling.
            obj.iEstado = 0;
            new MovimientoL().ActualizarEstado(obj, User.Identity.Name);
            dtgMovimiento.CurrentPageIndex = 0;
            dtgMovimientoBind();
            lblMensaje.Text = "Se elimino el movimiento N°" + Funciones.CorrelativoFormato(obj.iMovimientoId.ToString()) + " satisfactoriamente";
        }
        catch
        {
            throw;
        }
    }



    #region buscar

    protected void btnBuscar_Click(object sender, EventArgs e)
    {
        // A new search resets the sort to the default and the grid to page 0, since the old page
        // index may not exist in the new result.
        hdnSortCA.Value = "iMovimientoId";
        hdnSortCP.Value = "iMovimientoId";
        hdnSortTO.Value = "Desc";

        hdnMovimientoId.Value = txtMovimientoId.Text;
        hdnTipo.Value = ddlTipoMovimiento.SelectedValue;
        hdnAnio.Value = ddlAnio.SelectedValue;
        hdnMes.Value = ddlMes.SelectedValue;
        hdnMeta.Value = ddlMeta.SelectedValue;
        hdnComponente.Value = ddlComponente.SelectedValue;
        hdnActividad.Value = ddlActividad.SelectedValue;
        hdnPartida.Value = ddlPartida.SelectedValue;
        hdnConcepto.Value = txtConcepto.Text;
        hdnProveedor.Value = txtProveedor.Text;
        // Dates pass through Funciones.FormatoFecha before they are stored; the text boxes
        // themselves keep what was typed.
        hdnFechaI.Value = Funciones.FormatoFecha(txtFechaI.Text);
        hdnFechaF.Value = Funciones.FormatoFecha(txtFechaF.Text);
        hdnComprobante.Value = txtComprobante.Text;
        hdnPlantillaMemo.Value = ddlPlantillaMemo.SelectedValue;
        hdnEstado.Value = ddlEstado.SelectedValue;
        hdnEstadoDGA.Value = ddlEstadoDGA.SelectedValue;

        dtgMovimiento.CurrentPageIndex = 0;
        dtgMovimientoBind();
    }
    #endregion
    #region modificar año mes

    protected void btnModificarAnioMes_Click(object sender, EventArgs e)
    {
        try
        {
            Movimiento obj = new Movimiento();
            // Reads the underscore-suffixed controls, a separate set from the search filters; the
            // movement id comes from hdnMovimientoId_, not from a grid row.
            obj.iMovimientoId = int.Parse(hdnMovimientoId_.Value);
            obj.iEstadoDGA = int.Parse(ddlEstadoDGA_.SelectedValue);
            obj.iAnio = int.Parse(ddlAnio_.SelectedValue);
            obj.vMes = ddlMes_.SelectedValue;
            // The Girado year and month are always set to the same values as the chosen year and
            // month.
            obj.iAnioGirado = obj.iAnio;
            obj.vMesGirado = obj.vMes;
            new MovimientoL().ActualizarAnioMes(obj, User.Identity.Name);
            dtgMovimiento.CurrentPageIndex = 0;
            dtgMovimientoBind();

            lblMensaje.Text = "Se Modificó el Estado en la DGA del movimiento N° " + Funciones.CorrelativoFormato(obj.iMovimientoId.ToString());
        }
        catch
        {
            throw;
        }
    }
    #endregion
}
