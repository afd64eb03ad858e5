/*
 * Sends the password-recovery mail itself through an SmtpClient built from application
 * configuration. It then cancels the control's own send, so the message goes out once.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
public partial class UsuarioRecordarContrasenia : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void PasswordRecovery1_SendingMail(object sender, MailMessageEventArgs e)
    {
        SmtpClient smtpClient = new SmtpClient();
        smtpClient.Send(e.Message);
        e.Cancel = true;
    }
}
