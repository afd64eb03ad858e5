/*
 * Checks the treasury report selector and its view over HTTP, and the yearly status data sets
 * straight from ReporteL. Enlace drives a selector page to produce a view link, and Fila reads one
 * row of a view table by its activity and budget line cells. The view test compares a row before
 * and after registering a movement through TesoreriaTests, so data left by other runs does not
 * matter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Text.RegularExpressions;
using ELMERIA.LogicaNegocio;
using Xunit;

namespace ELMERIA.Tests
{
    /// <summary>The treasury report selector, its view, and ReporteL's yearly status.</summary>
    public class ReporteTests
    {
        /// <summary>The cells of the view's row for an activity and budget line.</summary>
        public static string[] Fila(Pagina vista, string actividad, string partida)
        {
            // Rows are matched lazily, one row per match; only plain td cells without attributes
            // are read, and the first row holding both texts is returned, or null when none does.
            foreach (Match m in Regex.Matches(vista.Html, "<tr>(.*?)</tr>", RegexOptions.Singleline))
            {
                var celdas = new List<string>();
                foreach (Match c in Regex.Matches(m.Groups[1].Value, "<td>(.*?)</td>")) celdas.Add(WebUtility.HtmlDecode(c.Groups[1].Value));
                if (celdas.Contains(actividad) && celdas.Contains(partida)) return celdas.ToArray();
            }
            return null;
        }

        /// <summary>The link a report selector page builds for a report, the current year and a goal.</summary>
        public static string Enlace(Navegador n, string selector, string reporte, string meta)
        {
            Pagina p = n.Get("Admin/" + selector + ".aspx");
            // Each list posts back and the page is rebuilt, so the choices go in order: report,
            // then year, then goal.
            p = n.Elegir(p, "ddlReporte", reporte);
            p = n.Elegir(p, "ddlAnio", TesoreriaTests.Anio);
            p = n.Elegir(p, "ddlMeta", meta);
            // The link is the first href to a page ending in Vista.aspx, decoded so &amp; becomes
            // &.
            return WebUtility.HtmlDecode(Regex.Match(p.Html, "href=\"(\\w+Vista.aspx[^\"]*)\"").Groups[1].Value);
        }

        [Fact]
        public void Selector_arma_el_enlace_y_la_vista_muestra_el_estado_del_periodo()
        {
            var n = Navegador.Ingresar("admin", "admin123");
            string enlace = Enlace(n, "TesoreriaMovimientoReporte", "1_0_EstadoMensual", "2");
            // The report value's prefix is dropped in the link, so 1_0_EstadoMensual becomes
            // r=EstadoMensual; the goal name is URL-encoded and the month is the current one.
            Assert.Equal("TesoreriaMovimientoReporteVista.aspx?r=EstadoMensual&mi=2&mn=Gesti%c3%b3n+de+informaci%c3%b3n+territorial&a=" + TesoreriaTests.Anio + "&m=" + TesoreriaTests.Mes
                + "&tp=act&tpn=Presupuesto+actual&te=com&ten=Comprometido", enlace);
            Pagina selector = n.Elegir(n.Elegir(n.Get("Admin/TesoreriaMovimientoReporte.aspx"), "ddlReporte", "2_0_EstadoTrimestral"), "ddlMeta", "2");
            // Choosing quarter 3 puts t=3 into the rebuilt link.
            Assert.Contains("&amp;t=3&amp;", n.Elegir(selector, "ddlTrimestre", "3").Html);

            // The row is read before the new movement so the checks below are relative to it.
            string[] antes = Fila(n.Get("Admin/" + enlace), "Boletines informativos", "2.3.2.2.4");
            Pagina r = TesoreriaTests.Agregar(n, TesoreriaTests.Nuevo(n, "2"), "2", "4", "6", "2.3.2.2.4", "33");
            TesoreriaTests.Registrar(n, r, "Impresión de boletines", "2");
            Pagina vista = n.Get("Admin/" + enlace);
            Assert.Contains("crEstadoMensual", vista.Texto);
            Assert.Contains(TesoreriaTests.Mes + "/" + TesoreriaTests.Anio, vista.Texto);
            string[] despues = Fila(vista, "Boletines informativos", "2.3.2.2.4");
            // Cell 4 stays at 1000.00, cell 5 grows by exactly the 33 just registered, and cell 6
            // equals 1000 minus cell 5.
            Assert.Equal("1000.00", despues[4]);
            Assert.Equal(decimal.Parse(antes[5]) + 33, decimal.Parse(despues[5]));
            Assert.Equal(1000 - decimal.Parse(despues[5]), decimal.Parse(despues[6]));

            // Integer division maps a month to its quarter: month 5 gives (5 + 2) / 3 = 2, month
            // 12 gives 14 / 3 = 4.
            int trimestre = (DateTime.Now.Month + 2) / 3;
            string[] t = Fila(n.Get("Admin/TesoreriaMovimientoReporteVista.aspx?r=EstadoTrimestral&mi=2&mn=META+2&a=" + TesoreriaTests.Anio + "&t=" + trimestre + "&tp=act&te=com"),
                "Boletines informativos", "2.3.2.2.4");
            // The quarter row's cell 4 is 3000.00, and its cell 5 is at least the month's, since
            // the quarter includes the current month.
            Assert.Equal("3000.00", t[4]);
            Assert.True(decimal.Parse(t[5]) >= decimal.Parse(despues[5]));
            // An unknown report name yields no matching row.
            Assert.Null(Fila(n.Get("Admin/TesoreriaMovimientoReporteVista.aspx?r=Desconocido&mi=2&a=" + TesoreriaTests.Anio), "Boletines informativos", "2.3.2.2.4"));
        }

        [Fact]
        public void Estado_anual_por_la_libreria_con_sus_tablas()
        {
            int anio = DateTime.Now.Year;
            // Goal 1 is read with the codes ini and gir; the first table must have six rows and a
            // first row whose dSaldo equals dPresupuesto minus dEjecutado.
            DataSet anual = new ReporteL().SeleccionarEstadoAnual(anio, 1, "ini", "gir");
            Assert.Equal("EstadoAnual", anual.Tables[0].TableName);
            Assert.Equal(6, anual.Tables[0].Rows.Count);
            Assert.Equal(12000m, anual.Tables[0].Rows[0]["dPresupuesto"]);
            Assert.Equal((decimal)anual.Tables[0].Rows[0]["dPresupuesto"] - (decimal)anual.Tables[0].Rows[0]["dEjecutado"], anual.Tables[0].Rows[0]["dSaldo"]);
            // For the detailed and per-line variants only the table names are checked.
            Assert.Equal("EstadoAnualDetallado", new ReporteL().SeleccionarEstadoAnualDetallado(anio, 1, "act", "com").Tables[0].TableName);
            Assert.Equal("EstadoAnualPartida", new ReporteL().SeleccionarEstadoAnualPartida(anio, 2, "act", "gir").Tables[0].TableName);
        }
    }
}
