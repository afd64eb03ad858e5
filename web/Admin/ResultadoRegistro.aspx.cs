/*
 * Registers a new Resultado or edits an existing one. A Resultado is tied to an activity chosen
 * through cascading Meta, Componente and Actividad lists, and carries participants and attached
 * files. On first load the page makes a key in ViewState and keeps the participant and file tables
 * in Session under that key plus hdnResultadoId. The tables start empty for a new record, or are
 * loaded by MostrarResultado when ResultadoId is in the query string. The grid handlers change
 * only those Session tables, and btnRegistrar or btnModificar pass them to ResultadoL with the
 * header fields and the signed-in user's name.
 */
using System;
using System.Security.Cryptography;
using System.Web.Security;
using System.Data;
using ELMERIA.Utiles;
using ELMERIA.EntidadLogica;
using ELMERIA.LogicaNegocio;

public partial class Admin_ResultadoRegistro : System.Web.UI.Page
{			
	protected void Page_Load(object sender, EventArgs e)
	{	
		Politicas.Establecer(Page);
		if (!IsPostBack)
		{
			// Each page keeps its tables under its own key, so two pages of one session don't mix.
			ViewState["Clave"] = Guid.NewGuid().ToString("N");
			Session["dtResultadoParticipante" + hdnResultadoId.Value + ViewState["Clave"]] = null;
			Session["dtResultadoArchivo" + hdnResultadoId.Value + ViewState["Clave"]] = null;
            ddlMetaBind();
            SaldoResultadoBin();
			
			txtFecha.Text = Funciones.FechaActualMostrar();
			// Given a date in dd/MM/yyyy form such as 05/03/2024, characters 3 and 4 are the
			// month, "03", which selects the matching month option.
			ddlMes.SelectedValue = txtFecha.Text.Substring(3, 2);
			
            // A ResultadoId in the query string means edit mode. Without one, the id is "0" and
            // empty typed tables are stored, ready for participants and files to be added before
            // registering.
            if (Request.QueryString["ResultadoId"] != null)
			{
				hdnResultadoId.Value = Request.QueryString["ResultadoId"];
				MostrarResultado();
			}
			else
			{
				hdnResultadoId.Value = "0";
				DataTable dtResultadoParticipante = new dtsResultadoParticipante.ParticipanteDataTable();
				Session["dtResultadoParticipante" + hdnResultadoId.Value + ViewState["Clave"]] = dtResultadoParticipante;
				DataTable dtResultadoArchivo = new dtsResultadoArchivo.ArchivoDataTable();
				Session["dtResultadoArchivo" + hdnResultadoId.Value + ViewState["Clave"]] = dtResultadoArchivo;
			}
        }
    }
    protected void ddlMetaBind()
    {
         ddlMeta.DataSource = new ProyectoL().SeleccionarLista();
        ddlMeta.DataValueField = "iProyectoId";
        ddlMeta.DataTextField = "vAbreviatura";
        ddlMeta.DataBind();
        // Every cascade list starts with a "0" placeholder, and the change handlers treat "0" as
        // nothing chosen.
        ddlMeta.Items.Insert(0, new System.Web.UI.WebControls.ListItem("-- Seleccionar --", "0"));
    }
    protected void ddlComponenteBind()
    {
        // Reads ddlMeta.SelectedValue, so the meta must already be selected before this is called;
        // the same holds for ddlActividadBind and the component.
        ddlComponente.DataSource = new ComponenteL().SeleccionarLista(ddlMeta.SelectedValue);
        ddlComponente.DataValueField = "iComponenteId";
        ddlComponente.DataTextField = "vNombre";
        ddlComponente.DataBind();
        ddlComponente.Items.Insert(0, new System.Web.UI.WebControls.ListItem("-- Seleccionar --", "0"));
    }
    protected void ddlActividadBind()
    {
         ddlActividad.DataSource = new ActividadL().SeleccionarLista(ddlComponente.SelectedValue);
        ddlActividad.DataValueField = "iActividadId";
        ddlActividad.DataTextField = "vNombre";
        ddlActividad.DataBind();
        ddlActividad.Items.Insert(0, new System.Web.UI.WebControls.ListItem("-- Seleccionar --", "0"));
    }
    protected void SaldoResultadoBin()
    {
    }
    protected void ddlAnio_SelectedIndexChanged(object sender, EventArgs e)
	{
		SaldoResultadoBin();
	}
	protected void ddlMes_SelectedIndexChanged(object sender, EventArgs e)
	{
		SaldoResultadoBin();
    }
    protected void ddlMeta_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Choosing a meta reloads its components and empties the activities, which belonged to the
        // old component. Choosing the placeholder resets both lower lists.
        if (ddlMeta.SelectedValue != "0")
        {
            ddlComponenteBind();

            ddlActividad.Items.Clear();
            ddlActividad.Items.Insert(0, new System.Web.UI.WebControls.ListItem("-- Seleccionar --", "0"));
        }
        else
        {
            ddlComponente.Items.Clear();
            ddlComponente.Items.Insert(0, new System.Web.UI.WebControls.ListItem("-- Seleccionar --", "0"));

            ddlActividad.Items.Clear();
            ddlActividad.Items.Insert(0, new System.Web.UI.WebControls.ListItem("-- Seleccionar --", "0"));
        }
        
        SaldoResultadoBin();
    }
    protected void ddlComponente_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlComponente.SelectedValue != "0")
        {
            ddlActividadBind();
        }
        else
        {
            ddlActividad.Items.Clear();
            ddlActividad.Items.Insert(0, new System.Web.UI.WebControls.ListItem("-- Seleccionar --", "0"));
        }

        SaldoResultadoBin();
    }
	protected void ddlActividad_SelectedIndexChanged(object sender, EventArgs e)
	{
        // Looks up the chosen activity to show its unit of measure next to the amount.
        Actividad oActividad = new ActividadL().Seleccionar(int.Parse(ddlActividad.SelectedValue));
        lblTipo.Text = Funciones.ActividadUnidadMedida(oActividad.iUnidadMedida);
		
		SaldoResultadoBin();
	}
	private void MostrarResultado()
	{
		btnRegistrar.Visible = false;
		btnModificar.Visible = true;
		try
		{
			Resultado oResultado = new ResultadoL().Seleccionar(int.Parse(hdnResultadoId.Value));
			
			DataTable dtResultadoParticipante = new ResultadoParticipanteL().SeleccionarLista(long.Parse(hdnResultadoId.Value));
			Session["dtResultadoParticipante" + hdnResultadoId.Value + ViewState["Clave"]] = dtResultadoParticipante;
			dtgParticipanteBind();

            DataTable dtResultadoArchivo = new ResultadoArchivoL().SeleccionarLista(long.Parse(hdnResultadoId.Value));
            Session["dtResultadoArchivo" + hdnResultadoId.Value + ViewState["Clave"]] = dtResultadoArchivo;
            // During binding, dtgArchivo_ItemDataBound reads hdnArchivoTotal to size each order
            // list. Setting it to the row count minus 1 yields exactly one option per file. With 3
            // files it is 2, each list offers 1 to 3, and afterwards it becomes 3.
            hdnArchivoTotal.Value = (dtResultadoArchivo.Rows.Count - 1).ToString();
            dtgArchivoBind();
            hdnArchivoTotal.Value = dtgArchivo.Items.Count.ToString();

            Actividad oActividad = new ActividadL().Seleccionar(oResultado.iActividadId);

            // The order is required: each list is bound from the selection above it, so the meta
            // must be set before binding components, and the component before binding activities.
            ddlMeta.SelectedValue = oActividad.iProyectoId.ToString();

            ddlComponenteBind();

            ddlComponente.SelectedValue = oActividad.iComponenteId.ToString();

            ddlActividadBind();
            ddlActividad.SelectedValue = oActividad.iActividadId.ToString();
            lblTipo.Text = Funciones.ActividadUnidadMedida(oActividad.iUnidadMedida);

            hdnResultadoId.Value = oResultado.iResultadoId.ToString();
			txtTitulo.Text = oResultado.vTitulo;
			txtFecha.Text = Funciones.FechaMostrar(oResultado.vFecha);
			ddlAnio.SelectedValue = oResultado.iAnio.ToString();
			ddlMes.SelectedValue = oResultado.vMes;
			txtDescripcion.Text = oResultado.tDescripcion;
			txtSitioWeb.Text = oResultado.vSitioWeb;
            hdnAnio.Value = oResultado.iAnio.ToString();
            hdnMes.Value = oResultado.vMes;
			SaldoResultadoBin();
		}
		catch
		{
			throw;
		}
	}
	private void dtgParticipanteBind()
	{
		try
		{
			// Every handler rebuilds the Session key from hdnResultadoId and ViewState["Clave"],
			// so both must be unchanged since the table was stored.
			DataTable dtResultadoParticipante = (DataTable)Session["dtResultadoParticipante" + hdnResultadoId.Value + ViewState["Clave"]];
			DataView dv = dtResultadoParticipante.DefaultView;
			dtgParticipante.DataSource = dv;
			dtgParticipante.DataBind();
			// An empty grid is hidden rather than shown with only its header.
			if (dtgParticipante.Items.Count == 0)
			{
				dtgParticipante.Visible = false;
			}
			else
			{
				dtgParticipante.Visible = true;
			}
		}
		catch
		{
			throw;
		}
	}
	protected void btnAgregarParticipante_Click(object sender, EventArgs e)

	{

		DataTable dtResultadoParticipante = (DataTable)Session["dtResultadoParticipante" + hdnResultadoId.Value + ViewState["Clave"]];
		string  vNombre = txtNombre.Text.Trim();
		string  vTipo = ddlTipoParticipante.Text;
		// Adds a row with the trimmed name and the type's text. Duplicates are allowed, and the
		// table only changes in Session until the record is saved.
		DataRow drResultadoParticipante = dtResultadoParticipante.NewRow();		
		drResultadoParticipante["vNombre"] = vNombre;
		drResultadoParticipante["vTipo"] = vTipo;
		
		dtResultadoParticipante.Rows.Add(drResultadoParticipante);
        
		dtgParticipanteBind();
	}
	protected void dtgParticipante_DeleteCommand(object sender, System.Web.UI.WebControls.DataGridCommandEventArgs e)
	{
		string  vNombre = dtgParticipante.Items[e.Item.ItemIndex].Cells[0].Text;
		string  vTipo = dtgParticipante.Items[e.Item.ItemIndex].Cells[1].Text;
		DataTable dtResultadoParticipante = (DataTable)Session["dtResultadoParticipante" + hdnResultadoId.Value + ViewState["Clave"]];
		// Quotes are doubled for the filter syntax, and only the first row with the same name and
		// type is deleted, so duplicates go one at a time.
		dtResultadoParticipante.Select("vNombre LIKE '" + vNombre.Replace("'", "''") + "' AND vTipo LIKE '" + vTipo.Replace("'", "''") + "'")[0].Delete();
		
		dtgParticipanteBind();
    }
    private void dtgArchivoBind()
    {
        try
        {
            DataTable dtResultadoArchivo = (DataTable)Session["dtResultadoArchivo" + hdnResultadoId.Value + ViewState["Clave"]];
            DataView dv = dtResultadoArchivo.DefaultView;
            // Sorting by iOrden makes the grid order match the order numbers, and the handlers
            // read each row's iOrden back from its first cell.
            dv.Sort = "iOrden asc";
			dtgArchivo.DataSource = dv;
			dtgArchivo.DataBind();
			if (dtgArchivo.Items.Count == 0)
			{
				dtgArchivo.Visible = false;
			}
			else
			{
				dtgArchivo.Visible = true;
			}
        }
		catch
		{
			throw;
		}
    }
	protected void dtgArchivo_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e) 
    {
        // ItemIndex is -1 for header and footer items, which have no order list.
        if (e.Item.ItemIndex != -1) 
        {
            System.Web.UI.WebControls.DropDownList ddlOrden = (System.Web.UI.WebControls.DropDownList)e.Item.Cells[1].FindControl("ddlOrden");
            // Offers positions 1 up to hdnArchivoTotal + 1; with hdnArchivoTotal at 2, a row's
            // list holds 1, 2 and 3.
            for (int iContador = 1; iContador <= int.Parse(hdnArchivoTotal.Value) + 1; iContador++) 
            {
                ddlOrden.Items.Add(new System.Web.UI.WebControls.ListItem(iContador.ToString()));
            }
            // Preselects the option whose text equals the row's own iOrden.
            ddlOrden.SelectedIndex = ddlOrden.Items.IndexOf(ddlOrden.Items.FindByText(e.Item.Cells[0].Text));
        }
    }
	protected void btnAgregarArchivo_Click(object sender, EventArgs e) 
    {
		DataTable dtResultadoArchivo = (DataTable)Session["dtResultadoArchivo" + hdnResultadoId.Value + ViewState["Clave"]];
    	// A new file goes to the end; with 3 files the new one gets order 4.
    	int iOrden = int.Parse(hdnArchivoTotal.Value) + 1;
		string  vArchivo = "";
		string  vTamanio = "";
		string  vTitulo = "";
		string  vUbicacionFisica = "";
		// Without an upload, a row is still added with empty name, size and title, which the title
		// and location boxes can fill in later.
		if (fulArchivoDigital.HasFile)
		{
            // A disallowed type returns before anything is saved or added.
            if (!Funciones.ArchivoPermitido(fulArchivoDigital.FileName))
            {
                lblMensaje.Text = "Tipo de archivo no permitido";
                return;
            }
            // Integer division rounds down, so 1500 bytes shows as "1 KB" and anything under 1024
            // bytes shows as "0 KB".
            int vTamanioInt = fulArchivoDigital.PostedFile.ContentLength / 1024;
		    vTamanio = vTamanioInt.ToString() + " KB";
            vArchivo = fulArchivoDigital.FileName;
            vTitulo = vArchivo;
            string vRuta = AppDomain.CurrentDomain.BaseDirectory + "\\UpLoad\\Resultado\\";
            // The extension is the text after the last dot, e.g. "pdf" for "informe.pdf".
            string vExtension = vArchivo.Substring(vArchivo.LastIndexOf(".") + 1, vArchivo.Length - (vArchivo.LastIndexOf(".") + 1));
            int iContador = 0;
            // Picks a free name. If "informe.pdf" exists it tries "informe(0).pdf", then
            // "informe(1).pdf", replacing the previous counter each time. A name with no dot gets
            // the counter appended to the original name: "leeme(0)", then "leeme(1)".
            while (System.IO.File.Exists(vRuta + vArchivo))
            {
                if (vTitulo.LastIndexOf(".") < 0)
                {
                    vArchivo = vTitulo + "(" + iContador + ")";
                }
                else if (iContador == 0)
                {
                    vArchivo = vArchivo.Replace("." + vExtension, "(" + iContador + ")." + vExtension);
                }
                else
                {
                    vArchivo = vArchivo.Replace("(" + (iContador - 1) + ")." + vExtension, "(" + iContador + ")." + vExtension);
                }
                iContador++;
            }
		    // The file is written to disk right away, before the Resultado is saved; only the
		    // Session row refers to it.
		    fulArchivoDigital.SaveAs(vRuta + vArchivo);
		}
		DataRow drResultadoArchivo = dtResultadoArchivo.NewRow();					
		drResultadoArchivo["iOrden"] = iOrden;
		drResultadoArchivo["vArchivo"] = vArchivo;
		drResultadoArchivo["vTamanio"] = vTamanio;
		drResultadoArchivo["vTitulo"] = vTitulo;
		drResultadoArchivo["vUbicacionFisica"] = vUbicacionFisica;
		dtResultadoArchivo.Rows.Add(drResultadoArchivo);

		dtgArchivoBind();
		hdnArchivoTotal.Value = dtgArchivo.Items.Count.ToString();
    }
    protected void dtgArchivo_DeleteCommand(object sender, System.Web.UI.WebControls.DataGridCommandEventArgs e) 
    {
        int iOrden = int.Parse(dtgArchivo.Items[e.Item.ItemIndex].Cells[0].Text);
		DataTable dtResultadoArchivo = (DataTable)Session["dtResultadoArchivo" + hdnResultadoId.Value + ViewState["Clave"]];
		// Select skips deleted rows. Rows after the removed one shift down by one, so orders 1, 2,
		// 3, 4 without 2 become 1, 2, 3.
		dtResultadoArchivo.Select("iOrden = " + iOrden)[0].Delete();
		foreach (DataRow dr in dtResultadoArchivo.Rows)
        {
            // A row marked Deleted can't have its current values read, so such rows are skipped.
            if ((dr.RowState != DataRowState.Deleted) && Convert.ToInt16(dr["iOrden"]) > iOrden)
            {
                dr["iOrden"] = Convert.ToInt16(dr["iOrden"]) - 1;
            }
        }
        // Same sizing step as in MostrarResultado: the view count leaves out deleted rows, and the
        // count minus 1 gives each order list one option per file.
        hdnArchivoTotal.Value = (dtResultadoArchivo.DefaultView.Count - 1).ToString();
        dtgArchivoBind();
        hdnArchivoTotal.Value = dtgArchivo.Items.Count.ToString();
    }
    protected void ddlOrden_SelectedIndexChanged(object sender, EventArgs e) 
    {   
        System.Web.UI.WebControls.DropDownList cbo = (System.Web.UI.WebControls.DropDownList)sender;
        // The row's current order comes from the first cell of the grid item that holds the
        // changed list.
        int iOrden = int.Parse(((System.Web.UI.WebControls.DataGridItem)cbo.NamingContainer).Cells[0].Text);
        DataTable dtResultadoArchivo = (DataTable)Session["dtResultadoArchivo" + hdnResultadoId.Value + ViewState["Clave"]];
        // Moves one file to the chosen position and shifts the files in between to close the gap.
        // Moving 4 to 2 sets it to 2 and moves 2 and 3 up to 3 and 4. Moving 1 to 3 sets it to 3
        // and moves 2 and 3 down to 1 and 2.
        foreach (DataRow dr in dtResultadoArchivo.Rows)
        {
            if (dr.RowState != DataRowState.Deleted)
            {
                if (Convert.ToInt16(dr["iOrden"]) == iOrden)
                {
                    dr["iOrden"] = int.Parse(cbo.SelectedValue);
                }
                else if (iOrden > int.Parse(cbo.SelectedValue))
                {
                    if (Convert.ToInt16(dr["iOrden"]) < iOrden && Convert.ToInt16(dr["iOrden"]) >= int.Parse(cbo.SelectedValue))
                    {
                        dr["iOrden"] = Convert.ToInt16(dr["iOrden"]) + 1;
                    }
                }
                else if (iOrden < int.Parse(cbo.SelectedValue))
                {
                    if (Convert.ToInt16(dr["iOrden"]) > iOrden && Convert.ToInt16(dr["iOrden"]) <= int.Parse(cbo.SelectedValue))
                    {
                        dr["iOrden"] = Convert.ToInt16(dr["iOrden"]) - 1;
                    }
                }
            }
        }
        hdnArchivoTotal.Value = (dtResultadoArchivo.DefaultView.Count - 1).ToString();
        dtgArchivoBind();
        hdnArchivoTotal.Value = dtgArchivo.Items.Count.ToString();
    }
    /// <summary>
    /// Stores the edited title in the Session row with the same order as the grid item that holds
    /// the text box.
    /// </summary>
    protected void txtTituloAdjunto_TextChanged(object sender, EventArgs e) 
    {  
        System.Web.UI.WebControls.TextBox txt = (System.Web.UI.WebControls.TextBox)sender;
        int iOrden = int.Parse(((System.Web.UI.WebControls.DataGridItem)txt.NamingContainer).Cells[0].Text);
        DataTable dtResultadoArchivo = (DataTable)Session["dtResultadoArchivo" + hdnResultadoId.Value + ViewState["Clave"]];
        foreach (DataRow dr in dtResultadoArchivo.Rows)
        {
            if (dr.RowState != DataRowState.Deleted && Convert.ToInt16(dr["iOrden"]) == iOrden)
            {
                dr["vTitulo"] = txt.Text;
                break;
            }
        }
    }
    /// <summary>
    /// Same lookup as for the title, but stores the physical location.
    /// </summary>
    protected void txtUbicacionFisica_TextChanged(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.TextBox txt = (System.Web.UI.WebControls.TextBox)sender;
        int iOrden = int.Parse(((System.Web.UI.WebControls.DataGridItem)txt.NamingContainer).Cells[0].Text);
        DataTable dtResultadoArchivo = (DataTable)Session["dtResultadoArchivo" + hdnResultadoId.Value + ViewState["Clave"]];
        foreach (DataRow dr in dtResultadoArchivo.Rows)
        {
            if (dr.RowState != DataRowState.Deleted && Convert.ToInt16(dr["iOrden"]) == iOrden)
            {
                dr["vUbicacionFisica"] = txt.Text;
                break;
            }
        }
    }
    protected void btnRegistrar_Click(object sender, EventArgs e)
	{
		Resultado oResultado = new Resultado();
		oResultado.iResultadoId = 0;
		oResultado.vFecha = Funciones.FormatoFecha(txtFecha.Text);
		oResultado.iAnio = int.Parse(ddlAnio.SelectedValue);
		oResultado.vMes = ddlMes.SelectedValue;
		oResultado.tDescripcion = txtDescripcion.Text;
		oResultado.vSitioWeb = txtSitioWeb.Text;
	    oResultado.vTitulo = txtTitulo.Text;
        oResultado.iActividadId = int.Parse(ddlActividad.SelectedValue);
		oResultado.iEstado = 1;

		// Insertar receives the header together with both Session tables and returns the new
		// record's id.
		oResultado.iResultadoId = new ResultadoL().Insertar(oResultado, (DataTable)Session["dtResultadoParticipante" + hdnResultadoId.Value + ViewState["Clave"]],(DataTable)Session["dtResultadoArchivo" + hdnResultadoId.Value + ViewState["Clave"]], User.Identity.Name);
		// The tables are dropped under the old key ("0"). MostrarResultado then reloads them from
		// the database under the new id and switches the page to edit mode.
		Session["dtResultadoParticipante" + hdnResultadoId.Value + ViewState["Clave"]] = null;
		Session["dtResultadoArchivo" + hdnResultadoId.Value + ViewState["Clave"]] = null;
		hdnResultadoId.Value = oResultado.iResultadoId.ToString();
		MostrarResultado();
		lblMensaje.Text = "Datos registrados con éxito";
	}
	protected void btnModificar_Click(object sender, EventArgs e)
	{
		Resultado oResultado = new Resultado();
		oResultado.iResultadoId = long.Parse(hdnResultadoId.Value);
		oResultado.vFecha = Funciones.FormatoFecha(txtFecha.Text);
		oResultado.iAnio = int.Parse(ddlAnio.SelectedValue);
		oResultado.vMes = ddlMes.SelectedValue;
		oResultado.tDescripcion = txtDescripcion.Text;
		oResultado.vSitioWeb = txtSitioWeb.Text;
        oResultado.vTitulo = txtTitulo.Text;
        oResultado.iActividadId = int.Parse(ddlActividad.SelectedValue);
		// The header and both Session tables go to Actualizar. The page then reloads from the
		// database so the grids show the saved state.
		new ResultadoL().Actualizar(oResultado, (DataTable)Session["dtResultadoParticipante" + hdnResultadoId.Value + ViewState["Clave"]],(DataTable)Session["dtResultadoArchivo" + hdnResultadoId.Value + ViewState["Clave"]], User.Identity.Name);
		MostrarResultado();
		lblMensaje.Text = "Datos modificados con éxito";
	}
}
