/*
 * Admin start page code-behind; its load handler is empty, so only the markup renders.
 */
using System;
using System.Web.Security;
using ELMERIA.Utiles;
using ELMERIA.EntidadLogica;
using ELMERIA.LogicaNegocio;

public partial class Admin_Inicio : System.Web.UI.Page
{
	    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
