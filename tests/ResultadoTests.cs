/*
 * Exercises results end to end. Registrar fills the registration page through a chain of postbacks
 * and returns the new id, and each test then checks the edit page, the record card, the physical
 * schedule views or the ResultadoL methods against that result. Titles and file names carry a
 * random six-character key so runs do not collide, and stored rows are read back with direct
 * queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using ELMERIA.EntidadLogica;
using ELMERIA.LogicaNegocio;
using Xunit;

namespace ELMERIA.Tests
{
    /// <summary>Results: registration, record card, physical progress reports, and ResultadoL's list and state.</summary>
    public class ResultadoTests
    {
        /// <summary>A result of the activity "Talleres descentralizados" with two participants and two files of one name.</summary>
        public static long Registrar(Navegador n, string titulo, string archivo)
        {
            Pagina p = n.Get("Admin/ResultadoRegistro.aspx");
            // Goal, component and activity post back in turn, each refilling the next list, so
            // they must be chosen in this order.
            p = n.Elegir(p, "ddlMeta", "1");
            p = n.Elegir(p, "ddlComponente", "1");
            p = n.Elegir(p, "ddlActividad", "2");
            // Once activity 2 is chosen the page shows its unit of measure.
            Assert.Contains(">Taller<", p.Html);
            p = n.Elegir(p, "ddlAnio", TesoreriaTests.Anio);
            p = n.Elegir(p, "ddlMes", TesoreriaTests.Mes);
            // Participants and files go into the page's pending lists one postback at a time;
            // nothing is stored until btnRegistrar.
            p = n.Post(p, "btnAgregarParticipante", new Dictionary<string, string> { { "txtNombre", "Ana Pérez" }, { "ddlTipoParticipante", "Expositor" } });
            p = n.Post(p, "btnAgregarParticipante", new Dictionary<string, string> { { "txtNombre", "Luis Soto" }, { "ddlTipoParticipante", "Participante" } });
            // Both files share one name, with 2048 and 4096 bytes; the site keeps the second under
            // the same name with (0) before the extension, as the tests assert.
            p = n.Post(p, "btnAgregarArchivo", archivo: Tuple.Create("fulArchivoDigital", archivo, new byte[2048]));
            p = n.Post(p, "btnAgregarArchivo", archivo: Tuple.Create("fulArchivoDigital", archivo, new byte[4096]));
            p = n.Post(p, "btnRegistrar", new Dictionary<string, string> {
                { "txtTitulo", titulo }, { "txtDescripcion", "Taller con gobiernos regionales (asistentes < 30 y > 10)" }, { "txtSitioWeb", "http://elmeria.local/taller" } });
            Assert.Contains("Datos registrados con éxito", p.Texto);
            // The new id is read back from the hidden field the page fills after saving.
            return long.Parse(p.Valor("hdnResultadoId"));
        }

        [Fact]
        public void Resultado_con_participantes_y_archivos_ordenados_se_registra_y_modifica()
        {
            var n = Navegador.Ingresar("admin", "admin123");
            // Six hex characters of a GUID make titles and file names unique across runs.
            string clave = Guid.NewGuid().ToString("N").Substring(0, 6);
            long id = Registrar(n, "Taller " + clave, "acta-" + clave + ".pdf");
            string segundo = "acta-" + clave + "(0).pdf";
            // Both uploads must exist on disk under UpLoad/Resultado in Sitio.Carpeta.
            Assert.True(File.Exists(Path.Combine(Sitio.Carpeta, "UpLoad", "Resultado", "acta-" + clave + ".pdf")));
            Assert.True(File.Exists(Path.Combine(Sitio.Carpeta, "UpLoad", "Resultado", segundo)));

            Pagina p = n.Get("Admin/ResultadoRegistro.aspx?ResultadoId=" + id);
            // The HTML is decoded first because the accented name may be written as an entity.
            Assert.Contains(">Ana Pérez<", WebUtility.HtmlDecode(p.Html));
            Assert.Contains(">Luis Soto<", p.Html);
            // Before any reordering the files list in upload order.
            Assert.True(p.Html.IndexOf(">acta-" + clave + ".pdf<") < p.Html.IndexOf(">" + segundo + "<"));
            // An .aspx upload is refused with a message and never written to disk.
            p = n.Post(p, "btnAgregarArchivo", archivo: Tuple.Create("fulArchivoDigital", "acta-" + clave + ".aspx", new byte[16]));
            Assert.Contains("Tipo de archivo no permitido", p.Texto);
            Assert.False(File.Exists(Path.Combine(Sitio.Carpeta, "UpLoad", "Resultado", "acta-" + clave + ".aspx")));

            // The last grid row's order list belongs to the second file; setting it to 1 moves
            // that file first.
            string orden = Regex.Matches(p.Html, "name=\"[^\"]*(dtgArchivo\\$ctl\\d+\\$ddlOrden)\"").Cast<Match>().Last().Groups[1].Value;
            p = n.Elegir(p, orden, "1");
            Assert.True(p.Html.IndexOf(">" + segundo + "<") < p.Html.IndexOf(">acta-" + clave + ".pdf<"));
            // The last remove link in the participant grid, found by its postback target; removing
            // it leaves only the first participant.
            string quitar = Regex.Matches(p.Html, "__doPostBack\\(&#39;(ctl00\\$ContentPlaceHolder1\\$dtgParticipante\\$[^&]*)&#39;").Cast<Match>().Last().Groups[1].Value;
            p = n.PostBack(p, quitar);
            p = n.Post(p, "btnModificar");
            Assert.Contains("Datos modificados con éxito", p.Texto);
            // After btnModificar the database holds one participant, the second file at order 1,
            // and its size as 4 KB from 4096 bytes.
            Assert.Equal("Ana Pérez", Bd.Escalar("SELECT GROUP_CONCAT(vNombre) FROM ResultadoParticipante WHERE iResultadoId = @p0", id));
            Assert.Equal(segundo, Bd.Escalar("SELECT vArchivo FROM ResultadoArchivo WHERE iResultadoId = @p0 AND iOrden = 1", id));
            Assert.Equal("4 KB", Bd.Escalar("SELECT vTamanio FROM ResultadoArchivo WHERE iResultadoId = @p0 AND iOrden = 1", id));
        }

        [Fact]
        public void Ficha_muestra_meta_componente_actividad_unidad_participantes_y_archivos()
        {
            var n = Navegador.Ingresar("admin", "admin123");
            string clave = Guid.NewGuid().ToString("N").Substring(0, 6);
            long id = Registrar(n, "Ficha " + clave, "lista-" + clave + ".pdf");
            Pagina pagina = n.Get("Admin/ResultadoFicha.aspx?ResultadoId=" + id);
            // Whitespace is collapsed so each label and value read as label, space, value whatever
            // the layout.
            string ficha = Regex.Replace(pagina.Texto, "\\s+", " ");
            Assert.Contains("Meta Fortalecimiento de capacidades regionales", ficha);
            Assert.Contains("Componente Capacitación", ficha);
            Assert.Contains("Actividad Talleres descentralizados", ficha);
            Assert.Contains("Unidad de medida Taller", ficha);
            Assert.Contains("Título Ficha " + clave, ficha);
            Assert.Contains("Descripción Taller con gobiernos regionales (asistentes < 30 y > 10)", ficha);
            Assert.Contains("href=\"http://elmeria.local/taller\"", pagina.Html);
            // Year and month are the current ones that Registrar chose.
            Assert.Contains("Año - mes " + TesoreriaTests.Anio + " - " + TesoreriaTests.Mes, ficha);
            Assert.Contains("Ana Pérez Expositor", ficha);
            Assert.Contains("Luis Soto Participante", ficha);
            // Each file row reads order, name and size: 2048 bytes show as 2 KB and 4096 as 4 KB.
            Assert.Contains("1 lista-" + clave + ".pdf 2 KB", ficha);
            Assert.Contains("2 lista-" + clave + ".pdf 4 KB", ficha);
            // The second file links to its renamed copy with (0).
            Assert.Contains("href=\"../UpLoad/Resultado/lista-" + clave + "(0).pdf\"", pagina.Html);
        }

        [Fact]
        public void Cronogramas_fisicos_muestran_lo_esperado_y_lo_registrado_en_el_mes()
        {
            var n = Navegador.Ingresar("admin", "admin123");
            // The report value 0_CronogramaEjecucionFisica becomes r=CronogramaEjecucionFisica in
            // the link.
            string enlace = ReporteTests.Enlace(n, "ResultadoReporte", "0_CronogramaEjecucionFisica", "1");
            Assert.Equal("ResultadoReporteVista.aspx?r=CronogramaEjecucionFisica&mi=1&mn=Fortalecimiento+de+capacidades+regionales&a=" + TesoreriaTests.Anio, enlace);
            int mes = DateTime.Now.Month;
            // The row holding both the activity and 9 may be absent before any result this year,
            // hence the null check below.
            string[] antes = ReporteTests.Fila(n.Get("Admin/" + enlace), "Talleres descentralizados", "9");
            Registrar(n, "Cronograma " + Guid.NewGuid().ToString("N").Substring(0, 6), "c-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".pdf");
            string[] despues = ReporteTests.Fila(n.Get("Admin/" + enlace), "Talleres descentralizados", "9");
            // Month cells start at index 3, so month m sits at 2 + m, for example May at cell 7;
            // one more result this month adds exactly one.
            Assert.Equal((antes == null ? 0 : int.Parse(antes[2 + mes])) + 1, int.Parse(despues[2 + mes]));
            string[] esperado = ReporteTests.Fila(n.Get("Admin/" + enlace.Replace("r=CronogramaEjecucionFisica", "r=CronogramaFisica")), "Talleres descentralizados", "9");
            // The expected schedule for this activity is 1 in every third month and 4 for the
            // year, in the 13 cells after the first three.
            Assert.Equal(new[] { "0", "0", "1", "0", "0", "1", "0", "0", "1", "0", "0", "1", "4" }, esperado.Skip(3).ToArray());
        }

        [Fact]
        public void Lista_estado_y_avance_global_por_la_libreria()
        {
            var n = Navegador.Ingresar("admin", "admin123");
            string titulo = "Avance " + Guid.NewGuid().ToString("N").Substring(0, 6);
            long id = Registrar(n, titulo, "a-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".pdf");
            var resultados = new ResultadoL();
            // Filters by year, goal 1, the title and a participant's first name, with 0 as the
            // last argument; exactly the new result must come back.
            DataTable lista = resultados.SeleccionarLista(TesoreriaTests.Anio, "0", "1", "0", "0", "0", titulo, "", "Ana", "", "", "", "0");
            Assert.Equal(id, Convert.ToInt64(lista.Rows.Cast<DataRow>().Single()["iResultadoId"]));

            int anio = DateTime.Now.Year;
            // Re-reads the activity's row on each call so it can be compared before and after the
            // state change.
            Func<DataRow> avance = () => new ReporteL().SeleccionarAvanceFisicoGlobal(anio, 1, TesoreriaTests.Mes).Tables["AvanceFisicoGlobal"]
                .Rows.Cast<DataRow>().Single(r => r["vActividad"].ToString() == "Talleres descentralizados");
            DataRow conResultado = avance();
            // State 2 is logged as Anular under the user name given.
            resultados.ActualizarEstado(new Resultado { iResultadoId = id, iEstado = 2 }, "prueba");
            Assert.Equal(2, Bd.Escalar("SELECT iEstado FROM Resultado WHERE iResultadoId = @p0", id));
            Assert.Equal("Anular", Bd.Escalar("SELECT vEvento FROM Bitacora WHERE vTabla = 'Resultado' AND iRegistro = @p0 AND vUsuarioId = 'prueba'", id));
            // With 1 as the last argument the annulled result no longer appears.
            Assert.Empty(resultados.SeleccionarLista(TesoreriaTests.Anio, "0", "1", "0", "0", "0", titulo, "", "", "", "", "", "1").Rows);
            DataRow sinResultado = avance();
            // iLogrado drops by exactly one once the result is annulled.
            Assert.Equal(Convert.ToInt64(conResultado["iLogrado"]) - 1, Convert.ToInt64(sinResultado["iLogrado"]));
            decimal esperado = Convert.ToDecimal(sinResultado["iEsperado"]);
            // dAvance is iLogrado times 100 divided by iEsperado, rounded to two places; 3 of 4
            // gives 75.00.
            Assert.Equal(Math.Round(Convert.ToInt64(sinResultado["iLogrado"]) * 100 / esperado, 2), Convert.ToDecimal(sinResultado["dAvance"]));
        }
    }
}
