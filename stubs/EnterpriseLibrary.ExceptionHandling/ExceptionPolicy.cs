// Stand-in for the exception handling block (no registry serves it): the one member that
// ASP.global_asax calls. Every policy logs: the policy name and the error are appended to
// App_Data/ExceptionPolicy.log under the site's folder.
using System;
using System.IO;

namespace GP.Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    public static class ExceptionPolicy
    {
        /// <summary>Logs the error; returns false, as a policy that does not ask for a rethrow.</summary>
        public static bool HandleException(Exception exceptionToHandle, string policyName)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "ExceptionPolicy.log");
            lock (typeof(ExceptionPolicy))
                File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + policyName + "] " + exceptionToHandle + Environment.NewLine);
            return false;
        }
    }
}
