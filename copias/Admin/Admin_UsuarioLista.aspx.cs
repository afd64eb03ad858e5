/*
 * Lists membership users five per page, with Next and Previous buttons. Fields reset on every
 * request, so the current page number survives postbacks only in CurrentPageLabel. The button
 * handlers read it back, step it and call GetUsers. GetUsers fetches that page, computes the page
 * count, clamps an out-of-range page and sets button and panel visibility.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_UsuarioLista : System.Web.UI.Page
{
    private int pageSize = 5;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
            GetUsers();
    }

    private void GetUsers()
    {
        UsersOnlineLabel.Text = Membership.GetNumberOfUsersOnline().ToString();

        // GetAllUsers takes a zero-based page index, hence the minus one.
        UserGrid.DataSource = Membership.GetAllUsers(currentPage - 1, pageSize, out totalUsers);
        // Ceiling division: 12 users give 11/5+1 = 3 pages, and 0 users give 1 page, since -1/5
        // truncates to 0.
        totalPages = (totalUsers - 1) / pageSize + 1;

        // A page past the end, for example after users were removed, is clamped to the last page
        // and fetched again. totalPages is at least 1, so this recurses only once.
        if (currentPage > totalPages)
        {
            currentPage = totalPages;
            GetUsers();
        }
        else
        {
            UserGrid.DataBind();

            CurrentPageLabel.Text = currentPage.ToString();
            TotalPagesLabel.Text = totalPages.ToString();

            if (currentPage == totalPages)
                NextButton.Visible = false;
            else
                NextButton.Visible = true;

            if (currentPage == 1)
                PreviousButton.Visible = false;
            else
                PreviousButton.Visible = true;

            // With no users the whole navigation panel is hidden.
            if (totalUsers <= 0)
                NavigationPanel.Visible = false;
            else
                NavigationPanel.Visible = true;
        }
    }

    public void NextButton_OnClick(object sender, EventArgs args)
    {
        // The field reset to 1 on this request, so the shown page number is the only record of the
        // current page.
        currentPage = Convert.ToInt32(CurrentPageLabel.Text);
        currentPage = currentPage + 1;
        GetUsers();
    }

    public void PreviousButton_OnClick(object sender, EventArgs args)
    {
        currentPage = Convert.ToInt32(CurrentPageLabel.Text);
        currentPage = currentPage - 1;
        GetUsers();
    }

    private int totalUsers;
    private int totalPages;
    /// <summary>
    /// Starts at 1 on the first load.
    /// </summary>
    private int currentPage = 1;
}
