/*
 * Backs a form that registers or edits a treasury movement split across budget lines, and keeps a
 * working DataTable of those lines in Session between postbacks. On first load it binds the goal
 * list and fills the date and month. It then either loads the movement named by the MovimientoId
 * query string or starts an empty table. The goal, component, activity and item lists cascade:
 * each change rebinds the lists below and recomputes the balances shown by SaldoBin. Add and
 * delete work on the session table, dtgPartidaBind redraws the grid and sums the total, and
 * btnRegistrar or btnModificar send that total and table to MovimientoL.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using ELMERIA.LogicaNegocio;
using ELMERIA.EntidadLogica;

public partial class Admin_TesoreriaMovimientoRegistro : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        ELMERIA.Utiles.Politicas.Establecer(this);
        if (!this.IsPostBack)
        {
            // Each page keeps its lines under its own key, so two pages of one session don't mix.
            ViewState["Clave"] = Guid.NewGuid().ToString("N");
            // The key joins the movement id held in hdnMovimientoId to the page key, so any later
            // change to hdnMovimientoId moves the table to a different key; every reader must
            // build the key the same way.
            Session["dt" + hdnMovimientoId.Value + ViewState["Clave"]] = null;

            ddlMetaBind();

            txtFecha.Text = ELMERIA.Utiles.Funciones.FechaActualMostrar();
            // Takes the two month digits from the display date, which assumes a dd/MM/yyyy layout
            // with the month at positions 3 and 4; the value must exist in ddlMes or setting
            // SelectedValue throws.
            ddlMes.SelectedValue = txtFecha.Text.Substring(3, 2);
            // Shows balances for the default filters; MostrarMovimiento runs SaldoBin again once
            // the saved movement's period and amount are known.
            SaldoBin();

            if (Request.QueryString["MovimientoId"] != null)
            {
                hdnMovimientoId.Value = Request.QueryString["MovimientoId"];
                MostrarMovimiento();
            }
            else
            {
                hdnMovimientoId.Value = "0";
                // A new movement starts with an empty line table under the key built from id 0,
                // which btnAgregar and btnRegistrar later read.
                DataTable dt = CrearDataTable();
                Session["dt" + hdnMovimientoId.Value + ViewState["Clave"]] = dt;
            }
        }
    }

    #region Carga DDL
    /// <summary>
    /// Each bind method fills its list from the business layer and inserts a "0" placeholder at the
    /// top; every handler and SaldoBin treat "0" as no selection.
    /// </summary>
    protected void ddlMetaBind()
    {
        ddlMeta.DataSource = new ProyectoL().SeleccionarLista();
        ddlMeta.DataValueField = "iProyectoId";
        ddlMeta.DataTextField = "vAbreviatura";
        ddlMeta.DataBind();

        ddlMeta.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
    }
    protected void ddlComponenteBind()
    {
        ddlComponente.DataSource = new ComponenteL().SeleccionarLista(ddlMeta.SelectedValue);
        ddlComponente.DataValueField = "iComponenteId";
        ddlComponente.DataTextField = "vNombre";
        ddlComponente.DataBind();

        ddlComponente.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
    }
    protected void ddlActividadBind()
    {
        ddlActividad.DataSource = new ActividadL().SeleccionarLista(ddlComponente.SelectedValue);
        ddlActividad.DataValueField = "iActividadId";
        ddlActividad.DataTextField = "vNombre";
        ddlActividad.DataBind();

        ddlActividad.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
    }
    /// <summary>
    /// Items depend on both the year and the activity, so this list is rebound when either of them
    /// changes.
    /// </summary>
    protected void ddlPartidaBind()
    {
        ddlPartida.DataSource = new PartidaL().SeleccionarLista(ddlAnio.SelectedValue, ddlActividad.SelectedValue);
        ddlPartida.DataValueField = "vPartidaId";
        ddlPartida.DataTextField = "vNombre";
        ddlPartida.DataBind();

        ddlPartida.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
    }
    /// <summary>
    /// Memo templates are filtered by movement type, so the type must already be selected when this
    /// runs.
    /// </summary>
    protected void ddlPlantillaMemoBind()
    {
        ddlPlantillaMemo.DataSource = new PlantillaMemoL().SeleccionarLista(ddlTipoMovimiento.SelectedValue);
        ddlPlantillaMemo.DataValueField = "iPlantillaMemoId";
        ddlPlantillaMemo.DataTextField = "vAsunto";
        ddlPlantillaMemo.DataBind();

        ddlPlantillaMemo.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
    }
    #endregion
    protected void SaldoBin()
    {
        // Totals come back filtered by year, month and whichever cascade levels are chosen;
        // lblSAD0 gets the overall total and lblSMAD0 the accumulated amount.
        Saldo o = new SaldoL().SeleccionarTotal(ddlAnio.SelectedValue, ddlMes.SelectedValue, ddlMeta.SelectedValue, ddlComponente.SelectedValue, ddlActividad.SelectedValue, ddlPartida.SelectedValue);
        lblSAD0.Text = o.dTotal.ToString();
        lblSMAD0.Text = o.dAcumulado.ToString();

        // Picks the month's own figure by the two-digit month value; any other value leaves
        // lblSMD0 as it was.
        switch (ddlMes.SelectedValue)
        {
            case "01":
                lblSMD0.Text = o.dEne.ToString();
                break;
            case "02":
                lblSMD0.Text = o.dFeb.ToString();
                break;
            case "03":
                lblSMD0.Text = o.dMar.ToString();
                break;
            case "04":
                lblSMD0.Text = o.dAbr.ToString();
                break;
            case "05":
                lblSMD0.Text = o.dMay.ToString();
                break;
            case "06":
                lblSMD0.Text = o.dJun.ToString();
                break;
            case "07":
                lblSMD0.Text = o.dJul.ToString();
                break;
            case "08":
                lblSMD0.Text = o.dAgo.ToString();
                break;
            case "09":
                lblSMD0.Text = o.dSet.ToString();
                break;
            case "10":
                lblSMD0.Text = o.dOct.ToString();
                break;
            case "11":
                lblSMD0.Text = o.dNov.ToString();
                break;
            case "12":
                lblSMD0.Text = o.dDic.ToString();
                break;
            default:
                break;
        }

        // When an existing movement is loaded, hdnMonto holds its stored amount, and that amount
        // is added back so the figures show what is available to this movement itself. This
        // happens only for the movement's year, and each filter must be "0" or equal the saved
        // value. Type 4 amounts are stored negative, so for those movements the figures go down.
        if (hdnMonto.Value != "" && hdnAnio.Value == ddlAnio.SelectedValue)
        {
            // Same month: the amount goes into the month, accumulated and total figures. Example:
            // month 500, accumulated 1200 and total 3000 with a saved amount of 150 become 650,
            // 1350 and 3150.
            if (hdnMes.Value == ddlMes.SelectedValue)
            {
                if ((ddlMeta.SelectedValue == "0" || ddlMeta.SelectedValue == hdnMeta.Value) && (ddlComponente.SelectedValue == "0" || ddlComponente.SelectedValue == hdnComponente.Value) && (ddlActividad.SelectedValue == "0" || ddlActividad.SelectedValue == hdnActividadId.Value) && (ddlPartida.SelectedValue == "0" || ddlPartida.SelectedValue == hdnPartida.Value))
                {
                    lblSMD0.Text = (Double.Parse(lblSMD0.Text) + Double.Parse(hdnMonto.Value)).ToString();
                    lblSMAD0.Text = (Double.Parse(lblSMAD0.Text) + Double.Parse(hdnMonto.Value)).ToString();
                    lblSAD0.Text = (Double.Parse(lblSAD0.Text) + Double.Parse(hdnMonto.Value)).ToString();
                }
            }
            else if (ddlMeta.SelectedValue == "0" || ddlMeta.SelectedValue == hdnMeta.Value)
            {
                if (ddlComponente.SelectedValue == "0" || ddlComponente.SelectedValue == hdnComponente.Value)
                {
                    if (ddlActividad.SelectedValue == "0" || ddlActividad.SelectedValue == hdnActividadId.Value)
                    {
                        if (ddlPartida.SelectedValue == "0" || ddlPartida.SelectedValue == hdnPartida.Value)
                        {
                            lblSMAD0.Text = (Double.Parse(lblSMAD0.Text) + Double.Parse(hdnMonto.Value)).ToString();
                            lblSAD0.Text = (Double.Parse(lblSAD0.Text) + Double.Parse(hdnMonto.Value)).ToString();
                        }
                    }
                }
            }
        }
        // The amount validator compares against the accumulated figure just computed, so it
        // follows every filter change; it is hidden for type 4.
        cvMonto.ValueToCompare = lblSMAD0.Text;
    }

    #region Eventos DDL	
    protected void ddlTipoMovimiento_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlTipoMovimiento.SelectedValue != "0")
        {
            ddlPlantillaMemoBind();
        }
        else
        {
            ddlPlantillaMemo.Items.Clear();
            ddlPlantillaMemo.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
        }

        // Type 4 requires an encargo number and turns off the amount limit check; every other type
        // hides the encargo field and its validator.
        if (ddlTipoMovimiento.SelectedValue == "4")
        {
            lblNumeroEncargo.Visible = true;
            txtEncargo.Visible = true;
            rfvEncargo.Visible = true;
            cvMonto.Visible = false;
        }
        else
        {
            lblNumeroEncargo.Visible = false;
            txtEncargo.Visible = false;
            rfvEncargo.Visible = false;
            cvMonto.Visible = true;
        }


    }
    protected void ddlAnio_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Items are rebound for the new year only when goal, component and activity are all
        // chosen, because ddlPartidaBind filters by the selected activity.
        if (ddlMeta.SelectedValue != "0" && ddlComponente.SelectedValue != "0" && ddlActividad.SelectedValue != "0")
        {
            ddlPartidaBind();
        }
        SaldoBin();
    }
    protected void ddlMes_SelectedIndexChanged(object sender, EventArgs e)
    {
        SaldoBin();
    }
    protected void ddlMeta_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing a level resets every list beneath it to the placeholder, so no stale child
        // selection survives; the balances are then recomputed for the new filters.
        if (ddlMeta.SelectedValue != "0")
        {
            ddlComponenteBind();
            ddlActividad.Items.Clear();
            ddlActividad.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
            ddlPartida.Items.Clear();
            ddlPartida.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
        }
        else
        {
            ddlComponente.Items.Clear();
            ddlComponente.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
            ddlActividad.Items.Clear();
            ddlActividad.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
            ddlPartida.Items.Clear();
            ddlPartida.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
        }
        SaldoBin();
    }
    protected void ddlComponente_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlComponente.SelectedValue != "0")
        {
            ddlActividadBind();
            ddlPartida.Items.Clear();
            ddlPartida.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
        }
        else
        {
            ddlActividad.Items.Clear();
            ddlActividad.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
            ddlPartida.Items.Clear();
            ddlPartida.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
        }
        SaldoBin();
    }
    protected void ddlActividad_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlActividad.SelectedValue != "0")
        {
            ddlPartidaBind();
        }
        else
        {
            ddlPartida.Items.Clear();
            ddlPartida.Items.Insert(0, new ListItem("-- Seleccionar --", "0"));
        }
        SaldoBin();
    }
    protected void ddlPartida_SelectedIndexChanged(object sender, EventArgs e)
    {
        SaldoBin();
    }
    #endregion

    #region Operación Movimiento
    private void MostrarMovimiento()
    {
        btnRegistrar.Visible = false;
        btnModificar.Visible = true;

        MovimientoL bin = new MovimientoL();
        try
        {
            //Mostrar Movimiento
            Movimiento obj = bin.Seleccionar(int.Parse(hdnMovimientoId.Value));

            // The saved lines replace the session table under the current key before the grid is
            // bound, so dtgPartidaBind reads them.
            MovimientoActividadPartidaL binMAP = new MovimientoActividadPartidaL();
            DataTable dt = binMAP.SeleccionarLista(long.Parse(hdnMovimientoId.Value));
            Session["dt" + hdnMovimientoId.Value + ViewState["Clave"]] = dt;
            dtgPartidaBind();

            // Reassigning hdnMovimientoId changes the session key whenever the text differs, so
            // the table stored above stays reachable only while the two agree.
            hdnMovimientoId.Value = obj.iMovimientoId.ToString();
            lblNumero.Text = "N° " + ELMERIA.Utiles.Funciones.CorrelativoFormato(hdnMovimientoId.Value);
            ddlTipoMovimiento.SelectedValue = obj.iTipo.ToString();
            txtEncargo.Text = obj.iEncargoId.ToString();
            txtFecha.Text = ELMERIA.Utiles.Funciones.FechaMostrar(obj.vFecha);
            ddlAnio.SelectedValue = obj.iAnio.ToString();
            ddlMes.SelectedValue = obj.vMes;
            txtConcepto.Text = obj.tConcepto;
            txtProveedor.Text = obj.vProveedor;
            txtComprobante.Text = obj.vComprobante;

            // Bound after the type is selected because the template list depends on it; the saved
            // template id must be in that list, or the selection throws.
            ddlPlantillaMemoBind();
            ddlPlantillaMemo.SelectedValue = obj.iPlantillaMemoId.ToString();
            ddlDestinatario.SelectedValue = obj.iDestinatario.ToString();
            hdnArchivoDigital.Value = obj.vArchivoDigital;

            //Archivo nombre/tamaño
            if (obj.vArchivoDigital != "")
            {
                // A saved file is linked from the upload folder and can be removed through
                // chkArchivoQuitar, which btnModificar passes on.
                hplADR.Text = "Ver";
                hplADR.NavigateUrl = "../UpLoad/Movimiento/" + hdnArchivoDigital.Value;
                hplADR.Visible = true;
                chkArchivoQuitar.Visible = true;
            }
            else
            {
                hplADR.Visible = false;
                chkArchivoQuitar.Visible = false;
            }

            hdnArchivoDigitalTamanio.Value = obj.iArchivoDigitalTamanio.ToString();

            lblNumeroEncargo.Visible = ddlTipoMovimiento.SelectedValue == "4" ? true : false;
            txtEncargo.Visible = ddlTipoMovimiento.SelectedValue == "4" ? true : false;
            rfvEncargo.Visible = ddlTipoMovimiento.SelectedValue == "4" ? true : false;
            cvMonto.Visible = ddlTipoMovimiento.SelectedValue == "4" ? false : true;

            // These hidden values let SaldoBin add the saved amount back, so they must be set
            // before the call below.
            hdnAnio.Value = obj.iAnio.ToString();
            hdnMes.Value = obj.vMes;
            hdnMonto.Value = obj.dMonto.ToString();

            SaldoBin();
        }
        catch
        {
            throw;
        }
    }
    protected void btnRegistrar_Click(object sender, EventArgs e)
    {
        #region Movimiento Insertar           
        Movimiento obj = new Movimiento();
        obj.iMovimientoId = 0;
        obj.iTipo = int.Parse(ddlTipoMovimiento.SelectedValue);
        // Encargo is parsed only for type 4, where rfvEncargo is active; other types store 0.
        obj.iEncargoId = (ddlTipoMovimiento.SelectedValue == "4" ? int.Parse(txtEncargo.Text) : 0);
        obj.vFecha = ELMERIA.Utiles.Funciones.FormatoFecha(txtFecha.Text);
        obj.iAnio = int.Parse(ddlAnio.SelectedValue);
        obj.vMes = ddlMes.SelectedValue;
        obj.tConcepto = txtConcepto.Text;
        obj.vProveedor = txtProveedor.Text;
        // Type 4 movements are stored as a negative amount: a total of 200 is saved as -200. The
        // total is the grid sum written by dtgPartidaBind.
        obj.dMonto = (ddlTipoMovimiento.SelectedValue == "4" ? double.Parse(txtMontoTotal.Text) * -1 : double.Parse(txtMontoTotal.Text));
        obj.vArchivoDigital = "";
        obj.iArchivoDigitalTamanio = 0;
        obj.vComprobante = txtComprobante.Text;
        obj.iPlantillaMemoId = int.Parse(ddlPlantillaMemo.SelectedValue);
        obj.iDestinatario = int.Parse(ddlDestinatario.SelectedValue);
        obj.iEstado = 1;

        MovimientoL bin = new MovimientoL();
        // Insertar receives the session line table and the upload control and returns the new
        // movement id.
        obj.iMovimientoId = bin.Insertar(obj, (DataTable)Session["dt" + hdnMovimientoId.Value + ViewState["Clave"]], fulArchivoDigital, User.Identity.Name, 0);
        #endregion

        // The table is dropped under the old key before hdnMovimientoId changes; once the id
        // changes, the key points elsewhere and this entry would stay behind. MostrarMovimiento
        // then reloads the saved lines under the new key and switches to modify mode.
        Session["dt" + hdnMovimientoId.Value + ViewState["Clave"]] = null;
        hdnMovimientoId.Value = obj.iMovimientoId.ToString();

        MostrarMovimiento();
        lblMensaje.Text = "Datos registrados con éxito";
    }
    protected void btnModificar_Click(object sender, EventArgs e)
    {
        #region Movimiento Actualizar        
        Movimiento obj = new Movimiento();
        obj.iMovimientoId = int.Parse(hdnMovimientoId.Value);
        obj.iTipo = int.Parse(ddlTipoMovimiento.SelectedValue);
        obj.iEncargoId = (ddlTipoMovimiento.SelectedValue == "4" ? int.Parse(txtEncargo.Text) : 0);
        obj.vFecha = ELMERIA.Utiles.Funciones.FormatoFecha(txtFecha.Text);
        obj.iAnio = int.Parse(ddlAnio.SelectedValue);
        obj.vMes = ddlMes.SelectedValue;
        obj.tConcepto = txtConcepto.Text;
        obj.dMonto = (ddlTipoMovimiento.SelectedValue == "4" ? double.Parse(txtMontoTotal.Text) * -1 : double.Parse(txtMontoTotal.Text));
        obj.vProveedor = txtProveedor.Text;
        // The current file name and size are sent back unchanged; Actualizar also gets the upload
        // control and chkArchivoQuitar to replace or remove the file.
        obj.vArchivoDigital = hdnArchivoDigital.Value;
        obj.iArchivoDigitalTamanio = int.Parse(hdnArchivoDigitalTamanio.Value);
        obj.vComprobante = txtComprobante.Text;
        obj.iPlantillaMemoId = int.Parse(ddlPlantillaMemo.SelectedValue);
        obj.iDestinatario = int.Parse(ddlDestinatario.SelectedValue);

        MovimientoL bin = new MovimientoL();
        // The session table sent here is the edited one, including rows marked deleted;
        // MostrarMovimiento then replaces it with the lines read back from the database.
        bin.Actualizar(obj, (DataTable)Session["dt" + hdnMovimientoId.Value + ViewState["Clave"]], fulArchivoDigital, chkArchivoQuitar, User.Identity.Name, 0);
        #endregion

        MostrarMovimiento();
        lblMensaje.Text = "Datos modificados con éxito";
    }
    #endregion

    #region Operación Actividad/Partida   
    /// <summary>
    /// The column names must match those used by AddDataToTable, the grid and the Sum(dMonto) in
    /// dtgPartidaBind. The id columns are Int16, so an id above 32767 fails when assigned.
    /// </summary>
    private DataTable CrearDataTable()
    {
        DataTable dt = new DataTable();
        dt.Columns.Add(new DataColumn("iProyectoId", Type.GetType("System.Int16")));
        dt.Columns.Add(new DataColumn("vProyecto", Type.GetType("System.String")));
        dt.Columns.Add(new DataColumn("iComponenteId", Type.GetType("System.Int16")));
        dt.Columns.Add(new DataColumn("vComponente", Type.GetType("System.String")));
        dt.Columns.Add(new DataColumn("iActividadId", Type.GetType("System.Int16")));
        dt.Columns.Add(new DataColumn("vActividad", Type.GetType("System.String")));
        dt.Columns.Add(new DataColumn("vPartidaId", Type.GetType("System.String")));
        dt.Columns.Add(new DataColumn("vPartida", Type.GetType("System.String")));
        dt.Columns.Add(new DataColumn("dMonto", Type.GetType("System.Double")));
        return dt;
    }
    private void AddDataToTable(DataTable dt)
    {
        // Each line keeps both the id and the display text of every level, so the grid can show
        // names without another lookup.
        DataRow row = dt.NewRow();
        row["iProyectoId"] = int.Parse(ddlMeta.SelectedValue);
        row["vProyecto"] = ddlMeta.SelectedItem.Text;
        row["iComponenteId"] = int.Parse(ddlComponente.SelectedValue);
        row["vComponente"] = ddlComponente.SelectedItem.Text;
        row["iActividadId"] = int.Parse(ddlActividad.SelectedValue);
        row["vActividad"] = ddlActividad.SelectedItem.Text;
        row["vPartidaId"] = ddlPartida.SelectedValue;
        row["vpartida"] = ddlPartida.SelectedItem.Text;
        row["dMonto"] = double.Parse(txtMonto.Text);
        dt.Rows.Add(row);
    }
    private void dtgPartidaBind()
    {
        try
        {
            DataTable dt = (DataTable)Session["dt" + hdnMovimientoId.Value + ViewState["Clave"]];

            // DefaultView shows only current rows, so lines marked deleted by
            // dtgPartida_DeleteCommand drop out of the grid.
            dtgPartida.DataSource = dt.DefaultView;
            dtgPartida.DataBind();

            // An empty table unlocks year and month and resets the total to 0. Once any line
            // exists, both are locked so that all lines share one period.
            if (dtgPartida.Items.Count == 0)
            {
                dtgPartida.Visible = false;

                txtMontoTotal.Text = "0";
                ddlAnio.Enabled = true;
                ddlMes.Enabled = true;
            }
            else
            {
                dtgPartida.Visible = true;

                // The total is the sum of the line amounts: lines of 120.5 and 79.5 give 200.
                txtMontoTotal.Text = dt.Compute("Sum(dMonto)", "").ToString();
                ddlAnio.Enabled = false;
                ddlMes.Enabled = false;
            }
        }
        catch
        {
            throw;
        }
    }
    protected void btnAgregar_Click(object sender, EventArgs e)
    {
        DataTable dt = (DataTable)Session["dt" + hdnMovimientoId.Value + ViewState["Clave"]];

        DataRow[] foundRow;
        // Actividad plus partida identifies a line, and LIKE with no wildcard matches the whole
        // partida id.
        foundRow = dt.Select("iActividadId = " + ddlActividad.SelectedValue + " AND vPartidaId LIKE '" + ddlPartida.SelectedValue + "'");

        // A match has its amount replaced rather than getting a second row, so adding 300 to an
        // existing line of 100 leaves 300, not 400.
        if (foundRow.Length == 0)
        {
            AddDataToTable(dt);
        }
        else
        {
            // The text is converted to Double by the column when assigned.
            foundRow[0]["dMonto"] = txtMonto.Text;
        }

        dtgPartidaBind();
    }
    protected void dtgPartida_DeleteCommand(object sender, DataGridCommandEventArgs e)
    {
        // The cell positions tie this handler to the grid's column layout: cell 4 must hold the
        // activity id and cell 6 the partida id.
        string iActividadId = dtgPartida.Items[e.Item.ItemIndex].Cells[4].Text;
        string vPartidaId = dtgPartida.Items[e.Item.ItemIndex].Cells[6].Text;

        DataTable dt = (DataTable)Session["dt" + hdnMovimientoId.Value + ViewState["Clave"]];

        DataRow[] foundRow;
        foundRow = dt.Select("iActividadId = " + iActividadId + " AND vPartidaId LIKE '" + vPartidaId + "'");
        // Delete removes a row added in this session outright, but a row loaded from the database
        // is only marked deleted and stays in the table.
        foundRow[0].Delete();

        dtgPartidaBind();
    }
    #endregion
}
