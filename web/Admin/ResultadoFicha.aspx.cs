/*
 * Shows a read-only record sheet for one Resultado whose id comes from the query string. On the
 * first request, the id is copied into a hidden field. MostrarResultado and both grid-binding
 * methods read the id from there, so the field must be set before any of them runs. The header
 * labels come from a chain of lookups: the Resultado gives its Actividad, which gives its Proyecto
 * and Componente. Free-text values are HTML-encoded before display.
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
using ELMERIA.EntidadLogica;
using ELMERIA.LogicaNegocio;

public partial class Admin_ResultadoFicha : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, before any data is loaded.
        Politicas.Establecer(this);
        if (!IsPostBack)
        {
            // With no ResultadoId, nothing is loaded and every control keeps its markup defaults.
            if (Request.QueryString["ResultadoId"] != null)
            {
                // The id must be numeric, because every reader parses it and a non-numeric value
                // throws FormatException.
                hdnResultadoId.Value = Request.QueryString["ResultadoId"];
                MostrarResultado();
            }
        }
    }
    
    #region AcumResultado
    private void MostrarResultado()
    {
        try
        {
            Resultado resultado = new ResultadoL().Seleccionar(int.Parse(hdnResultadoId.Value));
            // The grids depend only on the id, not on the entities loaded around them.
            dtgParticipanteBind();
            dtgArchivoBind();
            Actividad actividad = new ActividadL().Seleccionar(resultado.iActividadId);
            Proyecto proyecto = new ProyectoL().Seleccionar(actividad.iProyectoId);
            Componente componente = new ComponenteL().Seleccionar(actividad.iComponenteId);
            lblMeta.Text = HttpUtility.HtmlEncode(proyecto.vNombre);
            lblComponente.Text = HttpUtility.HtmlEncode(componente.vNombre);
            lblActividad.Text = HttpUtility.HtmlEncode(actividad.vNombre);
            lblUnidadMedida.Text = Funciones.ActividadUnidadMedida(actividad.iUnidadMedida);
            lblTitulo.Text = HttpUtility.HtmlEncode(resultado.vTitulo);
            lblFecha.Text = Funciones.FechaMostrar(resultado.vFecha);
            lblAnioMes.Text = resultado.iAnio + " - " + resultado.vMes;
            lblDescripcion.Text = HttpUtility.HtmlEncode(resultado.tDescripcion);
            hplSitioWeb.Text = HttpUtility.HtmlEncode(resultado.vSitioWeb);
            // The link target is set only for http or https addresses. Any other value shows as
            // text with no destination.
            if (resultado.vSitioWeb.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || resultado.vSitioWeb.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                hplSitioWeb.NavigateUrl = resultado.vSitioWeb;
        }
        catch
        {
            // Rethrows the original exception unchanged, keeping its stack trace.
            throw;
        }
    }
    #endregion

    #region ResultadoParticipante
    private void dtgParticipanteBind()
    {
        try
        {
            DataTable dt = new ResultadoParticipanteL().SeleccionarLista(long.Parse(hdnResultadoId.Value));
            DataView dv = dt.DefaultView;
            dtgParticipante.DataSource = dv;
            dtgParticipante.DataBind();
            // Counted after DataBind, so a list with no rows hides the whole grid, header
            // included.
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
    #endregion

    #region ResultadoArchivo
    private void dtgArchivoBind()
    {
        try
        {
            DataTable dt = new ResultadoArchivoL().SeleccionarLista(long.Parse(hdnResultadoId.Value));
            DataView dv = dt.DefaultView;
            // Files are listed in ascending iOrden order. The returned table must have an iOrden
            // column, or setting the sort throws.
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
    #endregion
}
