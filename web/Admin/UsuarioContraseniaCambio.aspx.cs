/*
 * Code-behind for changing the signed-in user's password. The ChangePassword control does the work
 * itself, and Page_Load adds no logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class Admin_UsuarioContraseniaCambio : System.Web.UI.Page
{
    protected ChangePassword ChangePassword1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
