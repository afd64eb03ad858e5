/*
 * Code-behind for registering new users; the CreateUserWizard control handles account creation,
 * and Page_Load adds no logic of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ELMERIA.LogicaNegocio;
using ELMERIA.EntidadLogica;


public class Admin_UsuarioRegistro : System.Web.UI.Page
{
    protected CreateUserWizard CreateUserWizard1;

    #region Procedimientos

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    #endregion
}
