using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;

namespace ASP
{
    public partial class global_asax : HttpApplication
    {
        void Application_Start(object sender, EventArgs e)
        {
            // Code that runs on application startup
        }

        void Application_End(object sender, EventArgs e)
        {
            //  Code that runs on application shutdown
        }

        /// <summary>
        /// Server.GetLastError returns the exception that ended the request; GetBaseException
        /// unwraps nested wrappers down to the innermost cause, so the policy sees the real error
        /// rather than an HttpUnhandledException.
        /// </summary>
        void Application_Error(object sender, EventArgs e)
        {
            // Code that runs when an unhandled error occurs
            Exception ex = Server.GetLastError().GetBaseException();
            // The policy name must match a policy configured for the exception handling block, or
            // handling this error fails in turn.
            GP.Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Exception Policy");
        }

        void Session_Start(object sender, EventArgs e)
        {
            // Code that runs when a new session is started
        }

        void Session_End(object sender, EventArgs e)
        {
            // Code that runs when a session ends. 
            // Note: The Session_End event is raised only when the sessionstate mode
            // is set to InProc in the Web.config file. If session mode is set to StateServer 
            // or SQLServer, the event is not raised.
        }
    }
}
