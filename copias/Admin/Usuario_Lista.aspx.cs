/*
 * Lists membership users in a paged grid, filtered by name or email or unfiltered. The search
 * button copies the filter choice and text into hidden fields and returns to page one, so later
 * paging postbacks rebind with the same filter rather than whatever is now typed.
 */
using System;
using System.Security.Cryptography;
using System.Web.Security;
using System.Web.UI.WebControls;
using ELMERIA.Utiles;

public partial class Admin_UsuarioLista : System.Web.UI.Page
{	
	protected void Page_Load(object sender, EventArgs e)
	{	
		Politicas.Establecer(Page);
		if (!IsPostBack)
		{
			UsersOnlineLabel.Text = Membership.GetNumberOfUsersOnline().ToString();
			dtgUsuarioBind();
		}
    }
    private void dtgUsuarioBind()
	{
		try
		{
			if (hdnCriterio.Value != "")
			{
				// Value "1" searches by user name; any other value searches by email.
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
				// The total counts the whole collection, not just the rows on this page.
				lblTotalRegistros.Text = ((MembershipUserCollection)dtgUsuario.DataSource).Count.ToString();
				// The range shown is one-based: PageSize 10 on page index 2 with 7 rows gives 21
				// to 27.
				lblRegistroInicio.Text = (dtgUsuario.PageSize * (dtgUsuario.CurrentPageIndex) + 1).ToString();
				lblRegistroFin.Text = (dtgUsuario.PageSize * (dtgUsuario.CurrentPageIndex) + dtgUsuario.Items.Count).ToString();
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
    protected void btnBuscar_Click(object sender, EventArgs e)
    {
		hdnBuscarPor.Value = ddlBuscarPor.Text;
		hdnCriterio.Value = txtCriterio.Text.Trim();
        dtgUsuario.CurrentPageIndex = 0;
		dtgUsuarioBind();
    }
}
