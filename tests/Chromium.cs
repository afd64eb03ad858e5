/*
 * Wraps a headless Chromium driven by Selenium so tests can exercise checks that run only as
 * script in the page. Ingresar signs in, Elegir and Pulsar change lists and press buttons, and
 * both rely on a window flag that a fresh page load clears to know a postback has finished.
 * Control finds server controls by the end of their client id. Dispose quits the browser, so the
 * object belongs in a using block.
 */
using System;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;

namespace ELMERIA.Tests
{
    /// <summary>Debian's headless Chromium, for what the page checks in the browser (its validators).</summary>
    public class Chromium : IDisposable
    {
        public readonly ChromeDriver Driver;

        public Chromium()
        {
            // The browser and driver are taken from fixed /usr/bin paths rather than located or
            // downloaded at run time.
            var opciones = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
            // No sandbox and no shared memory use let the browser start in a restricted container;
            // the other flags stop background traffic, updates and first-run work.
            opciones.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-quic", "--no-first-run",
                "--disable-background-networking", "--disable-component-update", "--disable-sync", "--disable-dev-shm-usage");
            var servicio = ChromeDriverService.CreateDefaultService("/usr/bin", "chromedriver");
            servicio.HideCommandPromptWindow = true;
            // Each driver command gets two minutes before it fails.
            Driver = new ChromeDriver(servicio, opciones, TimeSpan.FromMinutes(2));
        }

        public void Ingresar(string usuario, string clave)
        {
            Driver.Navigate().GoToUrl(Navegador.Sitio + "Login.aspx");
            Driver.FindElement(By.CssSelector("input[name$='$UserName']")).SendKeys(usuario);
            Driver.FindElement(By.CssSelector("input[name$='$Password']")).SendKeys(clave);
            Driver.FindElement(By.CssSelector("input[name$='$LoginButton']")).Click();
            // Sign-in counts as done only once the browser lands on Admin/Inicio.aspx within 60
            // seconds; a wrong password ends in a timeout.
            new WebDriverWait(Driver, TimeSpan.FromSeconds(60)).Until(d => d.Url.Contains("Admin/Inicio.aspx"));
        }

        /// <summary>Picks a value of a list; a list that posts back has the page reloaded before this returns.</summary>
        public void Elegir(string id, string valor)
        {
            IWebElement lista = Control(id);
            // An AutoPostBack list carries __doPostBack in its onchange, so reading it before the
            // change tells whether a reload has to be awaited.
            bool postback = (lista.GetAttribute("onchange") ?? "").Contains("__doPostBack");
            // The value is set by script and change is fired so the page's own handler runs;
            // window.anterior marks the current document so Recarga can tell when it has been
            // replaced.
            Driver.ExecuteScript("window.anterior = true; arguments[0].value = arguments[1]; arguments[0].dispatchEvent(new Event('change'));", lista, valor);
            if (postback) Recarga();
        }

        /// <summary>Clicks a button that posts the page and waits for the page it gets back.</summary>
        public void Pulsar(string id)
        {
            // The flag is set before the click because the click may start navigation at once.
            Driver.ExecuteScript("window.anterior = true;");
            Control(id).Click();
            Recarga();
        }

        private void Recarga()
        {
            new WebDriverWait(Driver, TimeSpan.FromSeconds(60)).Until(d =>
            {
                // A new document has no anterior, so the wait ends only when the old page is gone
                // and the new one is fully loaded; script errors while navigating count as not
                // yet.
                try { return (bool)Driver.ExecuteScript("return window.anterior === undefined && document.readyState === 'complete';"); }
                catch (WebDriverException) { return false; }
            });
        }

        public IWebElement Control(string id)
        {
            // Matches the end of the client id after an underscore, so ddlMes finds an id such as
            // ctl00_ContentPlaceHolder1_ddlMes; FindElement throws when nothing matches.
            return Driver.FindElement(By.CssSelector("[id$='_" + id + "']"));
        }

        public void Dispose()
        {
            Driver.Quit();
        }
    }
}
