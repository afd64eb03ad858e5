/*
 * Lets the signed-in membership user see their user name and change their email. The first load
 * fills both boxes from Membership.GetUser(), and the button writes the edited email back through
 * Membership.UpdateUser.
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

public class Admin_UsuarioEdicionMisDatos : System.Web.UI.Page
{
    protected TextBox txtUsuario;
    protected TextBox txtCorreo;
    protected Button btnModificar;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // GetUser returns null for an anonymous request, so this page needs an authenticated
            // user.
            MembershipUser usuario = Membership.GetUser();
            txtUsuario.Text = usuario.UserName;
            txtCorreo.Text = usuario.Email;
        }
    }

    protected void btnModificar_Click(object sender, EventArgs e)
    {
        MembershipUser usuario = Membership.GetUser();
        // Only the email is saved; the user name box is shown but never written back.
        usuario.Email = txtCorreo.Text;
        Membership.UpdateUser(usuario);
    }
}
