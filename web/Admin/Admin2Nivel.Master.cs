/*
 * Shows the admin master layout and trims its navigation menu to the role the signed-in user has
 * picked. On the first request, an authenticated user gets a drop-down filled with their roles,
 * and any choice saved in session is restored. Each bound menu item carries a comma-separated list
 * of allowed roles in its tooltip, which is checked against that selection. Changing the role
 * saves it to session and reloads the same URL, so the menu is rebuilt for the new role.
 */
using System;
using System.Xml.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_Nivel2 : System.Web.UI.MasterPage
{
    protected void Page_PreInit(object sender, EventArgs e)
    {
        // If the user agent contains "Safari" (case-insensitive), the page is rendered with
        // uplevel markup instead of whatever browser detection would pick.
        if (Request.ServerVariables["http_user_agent"].IndexOf("Safari", StringComparison.CurrentCultureIgnoreCase) != -1)
        {
            Page.ClientTarget = "uplevel";
        }
    }
    protected void Page_Init(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.IsAuthenticated)
            {
                // Anonymous users never see the role selector, and their menu is filtered against
                // its empty selection.
                ddlRol.Visible = true;
                ddlRol_bind();
                if (Session["ddlRol"] != null && Session["ddlRol"].ToString() != "")
                {
                    // The saved value must be one of the roles just bound, or the DropDownList
                    // throws when the selection is set.
                    ddlRol.SelectedValue = Session["ddlRol"].ToString();
                }
            }
            else
            {
                ddlRol.Visible = false;
            }
        }
    }
    protected void ddlRol_bind()
    {
        ddlRol.DataSource = Roles.GetRolesForUser();
        ddlRol.DataBind();
    }
    protected void Menu1_MenuItemDataBound(object sender, MenuEventArgs e)
    {
        Menu thisMenu = (Menu)sender;
        MenuItem thisItem = e.Item;
        // The tooltip arrives holding the role list from the bound data and is swapped for the
        // item's text. An empty list or "*" leaves the item visible to everyone.
        string wordsFromXml = thisItem.ToolTip;
        thisItem.ToolTip = thisItem.Text;
        if (!String.IsNullOrEmpty(wordsFromXml) && wordsFromXml != "*")
        {
            char[] delimiterChar = {','};
            string[] allowedWords = wordsFromXml.Split(delimiterChar, StringSplitOptions.RemoveEmptyEntries);
            //disable it
            thisItem.Enabled = false;
            //enable if a role matches
            foreach (string word in allowedWords)
            {
                // Only the selected role is lowercased, and the entries are not trimmed. So
                // "admin,editor" matches role "Admin", but " editor" never matches anything.
                if (ddlRol.SelectedValue.ToLower() == word)
                {
                    thisItem.Enabled = true;
                }
            }
            //remove if not allowed a match
            if (!thisItem.Enabled)
            {
                // Top-level items sit in the menu's own collection, and nested items sit in their
                // parent's ChildItems.
                if (thisItem.Parent == null)
                {
                    thisMenu.Items.Remove(thisItem);
                }
                else
                {
                    thisItem.Parent.ChildItems.Remove(thisItem);
                }
            }
        }
    }
    protected void ddlRol_SelectedIndexChanged(object sender, EventArgs e)
    {
        Session["ddlRol"] = ddlRol.SelectedValue;
        // The redirect makes a fresh GET, so Page_Init's non-postback branch restores the saved
        // role and the menu is bound again.
        Response.Redirect(Request.Url.AbsoluteUri);
    }
}
