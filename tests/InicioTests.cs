/*
 * Runs three end-to-end checks against the live site through Navegador: sign-in and sign-out with
 * a rejected password, the role list that reshapes the menu, and an unhandled error reaching the
 * exception log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace ELMERIA.Tests
{
    /// <summary>Sign-in, the master page's role menu, the exception policy.</summary>
    public class InicioTests
    {
        [Fact]
        public void Administrador_ingresa_y_clave_errada_se_rechaza()
        {
            var n = new Navegador();
            // Before sign-in the protected page redirects to Login.aspx, and the client follows
            // the redirect.
            Assert.Contains("Login.aspx", n.Get("Admin/Inicio.aspx").Url);
            Pagina mala = n.Ingreso("admin", "otra-clave");
            Assert.Contains("Login.aspx", mala.Url);
            Assert.Contains("Usuario o contraseña incorrectos.", mala.Texto);
            Pagina inicio = n.Ingreso("admin", "admin123");
            Assert.Contains("Admin/Inicio.aspx", inicio.Url);
            Assert.Contains("Usuario: admin", inicio.Texto);
            // Sign-out is a __doPostBack link of the LoginStatus control; the regex takes its
            // event target from the HTML-escaped onclick, where quotes appear as &#39;.
            Pagina salida = n.PostBack(inicio, Regex.Match(inicio.Html, "__doPostBack\\(&#39;(ctl00\\$LoginStatus1[^&]*)").Groups[1].Value);
            Assert.Contains("Login.aspx", salida.Url);
            // After sign-out the session cookie no longer opens the protected page.
            Assert.Contains("Login.aspx", n.Get("Admin/Inicio.aspx").Url);
        }

        [Fact]
        public void El_menu_guarda_solo_los_items_del_rol_elegido()
        {
            var admin = Navegador.Ingresar("admin", "admin123");
            string u = UsuarioTests.Nuevo("rol");
            UsuarioTests.Crear(admin, u, "clave123", u + "@correo.pe");
            // The new user gets two roles with Administrador listed first, so the menu starts with
            // the admin items.
            UsuarioTests.Editar(admin, u, u + "@correo.pe", true, "Administrador", "Invitado");
            var n = Navegador.Ingresar(u, "clave123");
            Pagina p = n.Get("Admin/Inicio.aspx");
            Assert.Equal("Administrador", p.Valor("ddlRol"));
            Assert.Contains("href=\"UsuarioLista.aspx\"", p.Html);
            // Switching the role posts back and rebuilds the menu: the user list link disappears
            // while the own-data page stays.
            p = n.Elegir(p, "ddlRol", "Invitado");
            Assert.Equal("Invitado", p.Valor("ddlRol"));
            Assert.DoesNotContain("href=\"UsuarioLista.aspx\"", p.Html);
            Assert.Contains("href=\"UsuarioEdicionMisDatos.aspx\"", p.Html);
        }

        [Fact]
        public void Error_no_controlado_pasa_por_la_politica_de_excepciones()
        {
            string log = Path.Combine(Sitio.Carpeta, "App_Data", "ExceptionPolicy.log");
            // Only log text written after this point is checked, so older entries cannot satisfy
            // the test; a missing file counts as length 0.
            long antes = File.Exists(log) ? new FileInfo(log).Length : 0;
            var n = new Navegador();
            Pagina p = n.Get("Login.aspx");
            // Prefixing the view state value with non-Base-64 text makes the server fail to read
            // it when the login form posts.
            p.Html = p.Html.Replace("id=\"__VIEWSTATE\" value=\"", "id=\"__VIEWSTATE\" value=\"%%dañado%%");
            n.Post(p, "LoginButton");
            string nuevo = File.ReadAllText(log).Substring((int)antes);
            Assert.Contains("[Exception Policy]", nuevo);
            Assert.Contains("Base-64", nuevo);
        }
    }
}
