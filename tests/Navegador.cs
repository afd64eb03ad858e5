/*
 * Lets tests drive the site over plain HTTP as a browser would, without running script. Pagina
 * keeps the address and HTML of a response and rebuilds from it the fields its form would post.
 * Navegador holds one HttpClient whose cookie container carries the session, and each Get, Post,
 * Elegir or PostBack takes a Pagina, sends its fields plus the requested changes to the form's
 * action, and returns the next Pagina. Pages must be threaded through in order, because each post
 * carries the view state of the page it came from.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;


namespace ELMERIA.Tests
{
    /// <summary>A page as a browser holds it: its address, its HTML and its form's fields.</summary>
    public class Pagina
    {
        public string Url;
        public string Html;

        /// <summary>The text of the page, tags removed.</summary>
        public string Texto
        {
            // Tags become spaces before entities are decoded, so text from adjacent cells stays
            // apart and an encoded < in the text is never taken for a tag.
            get { return WebUtility.HtmlDecode(Regex.Replace(Html, "<[^>]*>", " ")); }
        }

        /// <summary>What the form sends: inputs (checked boxes only), selected options, text areas.</summary>
        public Dictionary<string, string> Campos()
        {
            var campos = new Dictionary<string, string>();
            // Inputs are scanned in document order; a later field with the same name overwrites an
            // earlier one.
            foreach (Match m in Regex.Matches(Html, "<input[^>]*>", RegexOptions.IgnoreCase))
            {
                var a = Atributos(m.Value);
                string tipo = a.ContainsKey("type") ? a["type"].ToLower() : "text";
                // Buttons are left out because only the button pressed should be posted, and Post
                // adds that one.
                if (!a.ContainsKey("name") || tipo == "submit" || tipo == "image" || tipo == "file" || tipo == "button") continue;
                if ((tipo == "checkbox" || tipo == "radio") && !a.ContainsKey("checked")) continue;
                // A checked box without a value posts on, as a browser does; any other input
                // without a value posts an empty string.
                campos[a["name"]] = a.ContainsKey("value") ? a["value"] : (tipo == "checkbox" ? "on" : "");
            }
            foreach (Match m in Regex.Matches(Html, "<select([^>]*)>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                var a = Atributos(m.Groups[1].Value);
                if (!a.ContainsKey("name")) continue;
                var opciones = Regex.Matches(m.Groups[2].Value, "<option([^>]*)>", RegexOptions.IgnoreCase);
                string valor = null;
                foreach (Match o in opciones)
                {
                    var ao = Atributos(o.Groups[1].Value);
                    // The first option is kept as a fallback and replaced by the first selected
                    // one: options 1, 2 (selected), 3 give 2, and 1, 2, 3 with none selected give
                    // 1.
                    if (valor == null || ao.ContainsKey("selected")) valor = ao.ContainsKey("value") ? ao["value"] : "";
                    if (ao.ContainsKey("selected")) break;
                }
                // A list with no options posts nothing.
                if (valor != null) campos[a["name"]] = valor;
            }
            foreach (Match m in Regex.Matches(Html, "<textarea([^>]*)>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                var a = Atributos(m.Groups[1].Value);
                // A line break right after the opening tag is dropped as browsers do, then
                // entities are decoded.
                if (a.ContainsKey("name")) campos[a["name"]] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
            }
            return campos;
        }

        /// <summary>The name the form gives the control whose id ends in the given server id.</summary>
        public string Nombre(string id)
        {
            // Looks for a name ending in $ plus the id, so txtMonto matches
            // ctl00$ContentPlaceHolder1$txtMonto; the first such name in the HTML wins.
            Match m = Regex.Match(Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
            if (!m.Success) throw new Exception("No control " + id + " on " + Url);
            return m.Groups[1].Value;
        }

        public string Valor(string id)
        {
            string n = Nombre(id);
            var c = Campos();
            // Null when the control exists but posts nothing, such as an unchecked box.
            return c.ContainsKey(n) ? c[n] : null;
        }

        private static Dictionary<string, string> Atributos(string tag)
        {
            var a = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Attributes without a quoted value, such as checked or selected, are stored with an
            // empty value so ContainsKey still finds them; the tag name also becomes a key, and
            // only the first occurrence of a name counts.
            foreach (Match m in Regex.Matches(tag, "([\\w:-]+)(?:=\"([^\"]*)\")?"))
                if (!a.ContainsKey(m.Groups[1].Value)) a[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            return a;
        }
    }

    /// <summary>Drives the running site as a browser does: cookies, hidden fields, buttons and postbacks.</summary>
    public class Navegador
    {
        /// <summary>
        /// SITE_URL points the tests at another host; it has to end in a slash because paths are
        /// appended to it directly.
        /// </summary>
        public static readonly string Sitio = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/";
        private readonly HttpClient cliente;

        public Navegador()
        {
            // Redirects are followed, so a page's Url is where the request ended, which the
            // sign-in checks rely on.
            cliente = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true });
            cliente.Timeout = TimeSpan.FromMinutes(3);
        }

        public static Navegador Ingresar(string usuario, string clave)
        {
            var n = new Navegador();
            Pagina p = n.Ingreso(usuario, clave);
            // A failed sign-in stays on Login.aspx, so any other landing page raises instead of
            // leaving an anonymous session.
            if (!p.Url.Contains("Admin/Inicio.aspx")) throw new Exception("Sign-in of " + usuario + " failed");
            return n;
        }

        public Pagina Ingreso(string usuario, string clave)
        {
            Pagina p = Get("Login.aspx");
            // The keys are server ids; Post turns them into the form's full names through Nombre.
            return Post(p, "LoginButton", new Dictionary<string, string> { { "UserName", usuario }, { "Password", clave } });
        }

        public Pagina Get(string ruta)
        {
            // Result blocks until the response arrives, keeping the tests synchronous.
            return Leer(cliente.GetAsync(Sitio + ruta).Result);
        }

        /// <summary>Posts the form with a button (or, where boton names a list, that list's postback).</summary>
        public Pagina Post(Pagina p, string boton, Dictionary<string, string> valores = null, bool postbackDeLista = false, Tuple<string, string, byte[]> archivo = null)
        {
            var campos = p.Campos();
            if (valores != null)
                foreach (var v in valores)
                {
                    // A null value removes the field so the control posts nothing, for example to
                    // untick a box.
                    if (v.Value == null) campos.Remove(p.Nombre(v.Key));
                    else campos[p.Nombre(v.Key)] = v.Value;
                }
            if (boton != null)
            {
                // An AutoPostBack list posts through __EVENTTARGET with its full name, while a
                // button posts its own name with any value.
                if (postbackDeLista) campos["__EVENTTARGET"] = p.Nombre(boton);
                else campos[p.Nombre(boton)] = "x";
            }
            HttpContent cuerpo;
            if (archivo == null)
                cuerpo = new FormUrlEncodedContent(campos);
            else
            {
                // With a file the body is multipart: every field becomes a string part, and the
                // file part takes the upload control's full name and the given file name.
                var mp = new MultipartFormDataContent();
                foreach (var c in campos) mp.Add(new StringContent(c.Value), c.Key);
                mp.Add(new ByteArrayContent(archivo.Item3), p.Nombre(archivo.Item1), archivo.Item2);
                cuerpo = mp;
            }
            return Leer(cliente.PostAsync(Accion(p), cuerpo).Result);
        }

        /// <summary>Picks a value of a list that posts back (AutoPostBack).</summary>
        public Pagina Elegir(Pagina p, string lista, string valor)
        {
            // The new value and the event target go out in one post, as the change event would
            // send them.
            return Post(p, lista, new Dictionary<string, string> { { lista, valor } }, postbackDeLista: true);
        }

        /// <summary>Posts a postback of a link or grid command (javascript:__doPostBack(target, argument)).</summary>
        public Pagina PostBack(Pagina p, string destino, string argumento = "")
        {
            var campos = p.Campos();
            // These replace whatever values Campos read from the hidden inputs.
            campos["__EVENTTARGET"] = destino;
            campos["__EVENTARGUMENT"] = argumento;
            return Leer(cliente.PostAsync(Accion(p), new FormUrlEncodedContent(campos)).Result);
        }

        private static string Accion(Pagina p)
        {
            Match m = Regex.Match(p.Html, "<form[^>]*action=\"([^\"]*)\"");
            // The action is resolved against the page address, so a relative action posts to the
            // same folder and an empty one posts back to the page itself.
            return new Uri(new Uri(p.Url), WebUtility.HtmlDecode(m.Groups[1].Value)).ToString();
        }

        private static Pagina Leer(HttpResponseMessage r)
        {
            // Url is the final request address after redirects, not the one first asked for.
            return new Pagina { Url = r.RequestMessage.RequestUri.ToString(), Html = r.Content.ReadAsStringAsync().Result };
        }
    }
}
