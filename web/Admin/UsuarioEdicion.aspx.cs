/*
 * Edits one membership user's email, approval flag and roles. On first load it lists all roles,
 * loads the user named in the "usuario" query value and ticks the roles that user holds. Saving
 * updates the account and then replaces the role set.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ELMERIA.Utiles;
using ELMERIA.LogicaNegocio;

public partial class Admin_UsuarioEdicion : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        Politicas.Establecer(this);
        if (!IsPostBack)
        {
            chklRolesBind();
            // GetUser returns null for an unknown name, and the next line then throws.
            MembershipUser usuario = Membership.GetUser(Request.QueryString["usuario"]);
            txtUsuario.Text = usuario.UserName;
            txtCorreo.Text = usuario.Email;
            chkActivo.Checked = usuario.IsApproved;
            string[] roles_ = Roles.GetRolesForUser(txtUsuario.Text);
            foreach (string rol in roles_)
            {
                foreach (ListItem item in chklRoles.Items)
                {
                    // Roles are matched by the item's text against the role names.
                    if (item.Text == rol)
                    {
                        item.Selected = true;
                    }
                }
            }
        }
    }

    protected void chklRolesBind()
    {
        chklRoles.DataSource = Roles.GetAllRoles();
        chklRoles.DataBind();
    }
    protected void btnModificar_Click(object sender, EventArgs e)
    {
        // On postback the user is looked up by the name in the text box, not by the query string.
        MembershipUser usuario = Membership.GetUser(txtUsuario.Text);
        usuario.Email = txtCorreo.Text;
        usuario.IsApproved = chkActivo.Checked;
        Membership.UpdateUser(usuario);

        string[] roles_ = Roles.GetRolesForUser(txtUsuario.Text);
        // Every current role is removed first, a step skipped when there are none, and each
        // checked item is then added, so the final set equals the ticked boxes.
        if (roles_.Length > 0)
        {
            Roles.RemoveUserFromRoles(txtUsuario.Text,roles_);
        }

        foreach (ListItem item in chklRoles.Items)
        {
            if (item.Selected)
            {
                Roles.AddUserToRole(txtUsuario.Text, item.Value);
            }
        }
    }
}
