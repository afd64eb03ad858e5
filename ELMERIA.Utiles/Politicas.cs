/*
 * Stops the browser and caches from keeping the current response, and records the referring page's
 * path in session.
 */
using System.Web;
using System.Web.UI;
namespace ELMERIA.Utiles
{
    public class Politicas
    {
        public static void Establecer(Page pagina)
        {
            HttpContext.Current.Response.Cache.SetAllowResponseInBrowserHistory(false);
            HttpContext.Current.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            HttpContext.Current.Response.Expires = -1;
            // With no referrer, the earlier stored value stays unchanged.
            if (pagina.Request.UrlReferrer != null)// se agrego para evitar que se pierda l mapeo de sesion
                HttpContext.Current.Session["UrlAnterior"] = pagina.Request.UrlReferrer.PathAndQuery;
        }
    }
}
