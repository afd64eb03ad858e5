// Stand-in for the exception handling block (no registry serves it): the one member that
// ASP.global_asax calls. A policy is configured in appSettings as "exceptionPolicy:NAME", whose
// value is its log file under the site's folder; handling appends the policy name and the error
// to that file. An unknown policy fails, as the block does.
using System;
using System.Configuration;
using System.IO;

namespace GP.Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    public static class ExceptionPolicy
    {
        /// <summary>Logs the error; returns false, as a policy that does not ask for a rethrow.</summary>
        public static bool HandleException(Exception exceptionToHandle, string policyName)
        {
            string log = ConfigurationManager.AppSettings["exceptionPolicy:" + policyName];
            if (log == null)
                throw new ConfigurationErrorsException("The exception policy '" + policyName + "' is not configured.");
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, log);
            lock (typeof(ExceptionPolicy))
                File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + policyName + "] " + exceptionToHandle + Environment.NewLine);
            return false;
        }
    }
}
