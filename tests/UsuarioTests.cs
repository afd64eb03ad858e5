/*
 * Runs end-to-end checks of user administration against the running site. Each test signs in as
 * admin, creates a throwaway user, then drives pages through Navegador by getting them and posting
 * forms with a chosen button and field values. It then checks the resulting text, HTML, form
 * values or landing URL. Crear, Editar and Correos are helpers shared by the tests, and Correos
 * lets the recovery test compare the mail folder before and after a post. No test removes its
 * users, so each one relies on Nuevo for names that can't clash with earlier runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace ELMERIA.Tests
{
    /// <summary>Users: recovery, list and search, create, edit, my data, change password.</summary>
    public class UsuarioTests
    {
        /// <summary>
        /// Appends the first 8 hex digits of a new GUID to the prefix, so "crea" becomes something
        /// like "crea3f2a9c1b". A test that cuts the prefix back off relies on this fixed length.
        /// </summary>
        public static string Nuevo(string prefijo)
        {
            return prefijo + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>Creates a user through the wizard of Admin/UsuarioRegistro.aspx.</summary>
        public static Pagina Crear(Navegador admin, string usuario, string clave, string correo)
        {
            Pagina p = admin.Get("Admin/UsuarioRegistro.aspx");
            return admin.Post(p, "StepNextButtonButton", new Dictionary<string, string> {
                { "UserName", usuario }, { "Password", clave }, { "ConfirmPassword", clave }, { "Email", correo } });
        }

        /// <summary>Ticks exactly the given roles and the active box on Admin/UsuarioEdicion.aspx.</summary>
        public static Pagina Editar(Navegador admin, string usuario, string correo, bool activo, params string[] roles)
        {
            Pagina p = admin.Get("Admin/UsuarioEdicion.aspx?usuario=" + usuario);
            // chkActivo is sent as "on" when active and as null otherwise, the same null used
            // below for roles that must stay unticked.
            var valores = new Dictionary<string, string> { { "txtCorreo", correo }, { "chkActivo", activo ? "on" : null } };
            // Each match pairs a role checkbox name ending in chklRoles$N with the text of the
            // label after it. The key is cut to start at "chklRoles", so a name like
            // "x$chklRoles$2" becomes "chklRoles$2". A role listed in roles gets its label as the
            // value, and every other role gets null, so exactly the given roles end up ticked.
            foreach (Match m in Regex.Matches(p.Html, "name=\"([^\"]*chklRoles\\$\\d+)\"[^>]*>\\s*<label[^>]*>([^<]*)</label>"))
                valores[m.Groups[1].Value.Substring(m.Groups[1].Value.IndexOf("chklRoles"))] = roles.Contains(m.Groups[2].Value) ? m.Groups[2].Value : null;
            return admin.Post(p, "btnModificar", valores);
        }

        /// <summary>The mails the site has sent: the files of the Maildir run/correo.</summary>
        public static string[] Correos()
        {
            // Goes from Sitio.Carpeta up one folder into run/correo/new and lists every file
            // there, old ones included, so callers must take a snapshot before acting and compare
            // afterwards.
            return Directory.GetFiles(Path.Combine(Sitio.Carpeta, "..", "run", "correo", "new"));
        }

        [Fact]
        public void Usuario_creado_con_el_asistente_ingresa()
        {
            var admin = Navegador.Ingresar("admin", "admin123");
            string u = Nuevo("crea");
            Pagina p = Crear(admin, u, "clave123", u + "@correo.pe");
            Assert.Contains("El usuario se creó con éxito.", p.Texto);
            // A fresh browser signing in with the new credentials must show the user's name on the
            // page it lands on.
            Assert.Contains("Usuario: " + u, new Navegador().Ingreso(u, "clave123").Texto);
            // Creating the same name a second time must be refused with the duplicate message.
            Assert.Contains("El usuario ya existe.", Crear(admin, u, "clave123", u + "@correo.pe").Texto);
        }

        [Fact]
        public void Recuperar_contrasenia_envia_una_nueva_que_ingresa()
        {
            var admin = Navegador.Ingresar("admin", "admin123");
            string u = Nuevo("recu");
            Crear(admin, u, "clave123", u + "@correo.pe");
            var n = new Navegador();
            Pagina p = n.Get("RecordarContrasenia.aspx");
            // Snapshot of the mails that existed before the request, so that only mails sent by
            // this request are considered.
            string[] antes = Correos();
            p = n.Post(p, "SubmitButton", new Dictionary<string, string> { { "UserName", u } });
            Assert.Contains("Se envió una nueva contraseña a su correo.", p.Texto);
            // Keeps only files that appeared after the snapshot and mention this user's address,
            // which ignores mail from other tests or earlier runs.
            string[] nuevos = Correos().Except(antes).Where(f => File.ReadAllText(f).Contains(u + "@correo.pe")).ToArray();
            // The page sends the mail and cancels the control's own sending; Mono's control sends
            // it again regardless, so the same mail may come twice.
            Assert.NotEmpty(nuevos);
            // Takes the first non-space token after "Password:". The NotEqual below fails the test
            // if no such token was found.
            string clave = Regex.Match(File.ReadAllText(nuevos[0]), "Password: *(\\S+)").Groups[1].Value;
            Assert.NotEqual("", clave);
            // Every copy of the mail must carry the same password.
            Assert.All(nuevos, f => Assert.Contains("Password: " + clave, File.ReadAllText(f)));
            // The old password must now fail, leaving the browser on Login.aspx, while the mailed
            // one must reach Admin/Inicio.aspx.
            Assert.Contains("Login.aspx", new Navegador().Ingreso(u, "clave123").Url);
            Assert.Contains("Admin/Inicio.aspx", new Navegador().Ingreso(u, clave).Url);
        }

        [Fact]
        public void Buscar_por_nombre_o_correo_y_sin_coincidencias()
        {
            var admin = Navegador.Ingresar("admin", "admin123");
            string u = Nuevo("busca");
            Crear(admin, u, "clave123", u + "@busqueda.pe");
            Pagina lista = admin.Get("Admin/UsuarioLista.aspx");
            // admin has just signed in: on line in its row and in the count.
            Assert.Matches("usuario=admin\">admin</a></td><td>[^<]*</td><td>True</td><td>True</td>", lista.Html);
            // The online count label must be at least the number of rows whose second-to-last cell
            // is True.
            Assert.True(int.Parse(Regex.Match(lista.Html, "UsersOnlineLabel\">(\\d+)<").Groups[1].Value)
                >= Regex.Matches(lista.Html, "<td>True</td><td>[^<]*</td>\\s*</tr>").Count);
            // Nuevo("busca") puts 8 hex digits after the 5-letter prefix, so Substring(5) keeps
            // only those digits. The leading % then makes the criterion match by the ending of the
            // name. Option 1 is sent with name criteria and option 2 with an e-mail address.
            Pagina p = admin.Post(lista, "btnBuscar", new Dictionary<string, string> { { "ddlBuscarPor", "1" }, { "txtCriterio", "%" + u.Substring(5) } });
            Assert.Contains("usuario=" + u + "\"", p.Html);
            Assert.DoesNotContain("usuario=admin\"", p.Html);
            p = admin.Post(lista, "btnBuscar", new Dictionary<string, string> { { "ddlBuscarPor", "2" }, { "txtCriterio", u + "@busqueda.pe" } });
            Assert.Contains("usuario=" + u + "\"", p.Html);
            p = admin.Post(lista, "btnBuscar", new Dictionary<string, string> { { "ddlBuscarPor", "1" }, { "txtCriterio", "nadie-" + u } });
            // A name that matches no one must produce the no-match message instead of rows.
            Assert.Contains("No existen coincidencias", p.Texto);

            // More than a page: the total is that of the whole result.
            for (int i = 0; i < 10; i++) Crear(admin, u + "-" + i, "clave123", u + i + "@busqueda.pe");
            // u% matches u and its ten variants, 11 users in all. The first page must show 10 rows
            // while the total still says 11. Whitespace is collapsed first so that line breaks
            // between the parts of the label don't stop the match.
            p = admin.Post(lista, "btnBuscar", new Dictionary<string, string> { { "ddlBuscarPor", "1" }, { "txtCriterio", u + "%" } });
            Assert.Contains("Registros 1 a 10 de 11", Regex.Replace(p.Texto, "\\s+", " "));
        }

        [Fact]
        public void Editar_correo_estado_y_roles_de_un_usuario()
        {
            var admin = Navegador.Ingresar("admin", "admin123");
            string u = Nuevo("edit");
            Crear(admin, u, "clave123", u + "@correo.pe");
            Editar(admin, u, u + "@otro.pe", true, "DGA:Tesorero", "Invitado");
            // The second edit replaces the first: only DGA:Logístico is ticked and the user is
            // inactive.
            Editar(admin, u, u + "@otro.pe", false, "DGA:Logístico");
            Pagina p = admin.Get("Admin/UsuarioEdicion.aspx?usuario=" + u);
            Assert.Equal(u + "@otro.pe", p.Valor("txtCorreo"));
            Assert.Null(p.Valor("chkActivo"));
            Assert.Matches("checked=\"checked\"[^>]*>\\s*<label[^>]*>DGA:Logístico<", p.Html);
            // A single checked box on the page means chkActivo is unticked and only one role is
            // held.
            Assert.Single(Regex.Matches(p.Html, "checked=\"checked\""));
            // The inactive user's sign-in must fall back to Login.aspx.
            Assert.Contains("Login.aspx", new Navegador().Ingreso(u, "clave123").Url);
        }

        [Fact]
        public void Editar_mi_correo_se_ve_en_la_lista()
        {
            var admin = Navegador.Ingresar("admin", "admin123");
            string u = Nuevo("mios");
            Crear(admin, u, "clave123", u + "@correo.pe");
            var n = Navegador.Ingresar(u, "clave123");
            Pagina p = n.Get("Admin/UsuarioEdicionMisDatos.aspx");
            Assert.Equal(u, p.Valor("txtUsuario"));
            // The user changes their own address, and the admin's search must then show the new
            // address.
            n.Post(p, "btnModificar", new Dictionary<string, string> { { "txtCorreo", u + "@nuevo.pe" } });
            Pagina lista = admin.Get("Admin/UsuarioLista.aspx");
            lista = admin.Post(lista, "btnBuscar", new Dictionary<string, string> { { "ddlBuscarPor", "1" }, { "txtCriterio", u } });
            Assert.Contains(u + "@nuevo.pe", lista.Texto);
        }

        [Fact]
        public void Cambiar_contrasenia_y_rechazo_de_la_actual_errada()
        {
            var admin = Navegador.Ingresar("admin", "admin123");
            string u = Nuevo("camb");
            Crear(admin, u, "clave123", u + "@correo.pe");
            var n = Navegador.Ingresar(u, "clave123");
            Pagina p = n.Get("Admin/UsuarioContraseniaCambio.aspx");
            // Both attempts post from the same GET page, so the good attempt doesn't depend on the
            // page returned by the failed one.
            Pagina mala = n.Post(p, "ChangePasswordPushButton", new Dictionary<string, string> {
                { "CurrentPassword", "errada1" }, { "NewPassword", "nueva456" }, { "ConfirmNewPassword", "nueva456" } });
            Assert.Contains("Password incorrect or New Password invalid.", mala.Texto);
            Pagina bien = n.Post(p, "ChangePasswordPushButton", new Dictionary<string, string> {
                { "CurrentPassword", "clave123" }, { "NewPassword", "nueva456" }, { "ConfirmNewPassword", "nueva456" } });
            Assert.Contains("Su contraseña se cambió.", bien.Texto);
            // After the change, only the new password reaches Admin/Inicio.aspx.
            Assert.Contains("Login.aspx", new Navegador().Ingreso(u, "clave123").Url);
            Assert.Contains("Admin/Inicio.aspx", new Navegador().Ingreso(u, "nueva456").Url);
        }
    }
}
