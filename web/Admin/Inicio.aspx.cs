/*
 * Code-behind of the admin start page; Page_Load is empty, so the page shows only what its markup
 * defines.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class Admin_Inicio : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
