/*
 * Lists membership users in a paged grid, optionally filtered by user name or email. The search
 * button copies the filter choice and the trimmed text into hidden fields, resets the grid to the
 * first page and rebinds. Paging rebinds with those same hidden values, so a page change keeps the
 * last submitted search and ignores any unsubmitted text in the box. dtgUsuarioBind fills the
 * grid, then shows either the record-range footer or a no-match message.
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

public partial class Admin_UsuarioLista : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Politicas.Establecer(this);

        if (!IsPostBack)
        {
            // The online count is read only on first load and is not refreshed on postbacks.
            UsersOnlineLabel.Text = Membership.GetNumberOfUsersOnline().ToString();

            dtgUsuarioBind();
        }
    }
    private void dtgUsuarioBind()
    {
        try
        {

            // An empty criterion lists all users. Otherwise hdnBuscarPor "1" searches by user name
            // and any other value searches by email.
            if (hdnCriterio.Value != "")
            {
                if (hdnBuscarPor.Value == "1")
                {
                    dtgUsuario.DataSource = Membership.FindUsersByName(hdnCriterio.Value);
                }
                else
                {
                    dtgUsuario.DataSource = Membership.FindUsersByEmail(hdnCriterio.Value);
                }

            }
            else
            {
                dtgUsuario.DataSource = Membership.GetAllUsers();
            }

            dtgUsuario.DataBind();

            if (dtgUsuario.Items.Count == 0)
            {
                tblFooter.Visible = false;
                dtgUsuario.Visible = false;

                lblMensaje.Text = "No existen coincidencias";
            }
            else
            {
                // The whole result, not the rows of this page (Items.Count).
                lblTotalRegistros.Text = ((MembershipUserCollection)dtgUsuario.DataSource).Count.ToString();
                // With PageSize 10 on page index 2 showing 4 rows, the range reads 21 to 24.
                lblRegistroInicio.Text = ((dtgUsuario.PageSize * dtgUsuario.CurrentPageIndex) + 1).ToString();
                lblRegistroFin.Text = (dtgUsuario.PageSize * dtgUsuario.CurrentPageIndex + dtgUsuario.Items.Count).ToString();

                lblMensaje.Text = "";

                tblFooter.Visible = true;
                dtgUsuario.Visible = true;
            }
        }
        catch
        {
            throw;
        }
    }
    protected void dtg_PageIndexChanged(Object sender, DataGridPageChangedEventArgs e)
    {
        dtgUsuario.CurrentPageIndex = e.NewPageIndex;
        dtgUsuarioBind();
    }
    protected void btnBuscar_Click(Object sender, EventArgs e)
    {
        hdnBuscarPor.Value = ddlBuscarPor.Text;
        hdnCriterio.Value = txtCriterio.Text.Trim();

        // Going back to page 0 keeps the index from pointing past the last page of a smaller new
        // result.
        dtgUsuario.CurrentPageIndex = 0;
        dtgUsuarioBind();
    }
}
