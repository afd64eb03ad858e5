/*
 * Hides the master page's LoginStatus1 control on the login page, and sends the user to
 * Admin/Inicio.aspx once sign-in succeeds.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class Login : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The cast expects the master page to contain a control with this ID.
        LoginStatus LoginStatus1 = (LoginStatus)Master.FindControl("LoginStatus1");
        LoginStatus1.Visible = false;
    }
    protected void LoginUsuario_LoggedIn(object sender, EventArgs e)
    {
        Response.Redirect("Admin/Inicio.aspx");
        return;
    }
}
