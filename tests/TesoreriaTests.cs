/*
 * Covers treasury movements end to end. Nuevo opens the registration page and picks type, year and
 * month, Agregar adds one charged line through the cascading lists, and Registrar fills the header
 * and saves; tests chain these, then check page text, files on disk and stored rows through direct
 * queries, or call MovimientoL and SaldoL directly. Anio and Mes fix the current year and
 * two-digit month for every test, and concepts carry a random key so repeated runs stay apart. One
 * test uses the Chromium wrapper because the amount check runs only in the browser.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using ELMERIA.EntidadLogica;
using ELMERIA.LogicaNegocio;
using Xunit;

namespace ELMERIA.Tests
{
    /// <summary>Register and modify a movement, the list and its actions, the memo.</summary>
    public class TesoreriaTests
    {
        public static readonly string Anio = DateTime.Now.Year.ToString();
        /// <summary>
        /// Zero-padded, so month 3 becomes 03, matching the month lists' values.
        /// </summary>
        public static readonly string Mes = DateTime.Now.Month.ToString("00");

        /// <summary>Adds a line: goal, component, activity, budget line and amount.</summary>
        public static Pagina Agregar(Navegador n, Pagina p, string meta, string componente, string actividad, string partida, string monto)
        {
            // Each list posts back and refills the next, so goal, component, activity and budget
            // line must be chosen in this order before btnAgregar.
            p = n.Elegir(p, "ddlMeta", meta);
            p = n.Elegir(p, "ddlComponente", componente);
            p = n.Elegir(p, "ddlActividad", actividad);
            p = n.Elegir(p, "ddlPartida", partida);
            // The amount is sent only with the add button; the page total then shows the sum of
            // the lines.
            return n.Post(p, "btnAgregar", new Dictionary<string, string> { { "txtMonto", monto } });
        }

        /// <summary>A new movement of the given type, before its lines are added.</summary>
        public static Pagina Nuevo(Navegador n, string tipo)
        {
            Pagina p = n.Get("Admin/TesoreriaMovimientoRegistro.aspx");
            p = n.Elegir(p, "ddlTipoMovimiento", tipo);
            p = n.Elegir(p, "ddlAnio", Anio);
            return n.Elegir(p, "ddlMes", Mes);
        }

        public static Pagina Registrar(Navegador n, Pagina p, string concepto, string tipo, Tuple<string, string, byte[]> archivo = null)
        {
            var valores = new Dictionary<string, string> {
                { "txtConcepto", concepto }, { "txtProveedor", "Librería Central" }, { "txtComprobante", "F001-" + concepto.Length },
                { "ddlPlantillaMemo", tipo }, { "ddlDestinatario", "1" } };
            // Only type 4 asks for an encargo number.
            if (tipo == "4") valores["txtEncargo"] = "77";
            return n.Post(p, "btnRegistrar", valores, archivo: archivo);
        }

        public static long Id(Pagina p)
        {
            // The saved page shows N° with six digits; parsing them drops the leading zeros.
            return long.Parse(Regex.Match(p.Texto, "N° (\\d{6})").Groups[1].Value);
        }

        [Fact]
        public void Movimiento_en_dos_partidas_se_registra_y_modifica()
        {
            var n = Navegador.Ingresar("admin", "admin123");
            Pagina p = Nuevo(n, "1");
            // Two lines of 100 and 50 under the same activity make a page total of 150.
            p = Agregar(n, p, "1", "1", "1", "2.3.1.5.1", "100");
            p = Agregar(n, p, "1", "1", "1", "2.3.2.1.2", "50");
            Assert.Equal("150", p.Valor("txtMontoTotal"));
            p = Registrar(n, p, "Útiles de oficina " + Guid.NewGuid().ToString("N").Substring(0, 6), "1",
                Tuple.Create("fulArchivoDigital", "factura.pdf", new byte[] { 37, 80, 68, 70 }));
            Assert.Contains("Datos registrados con éxito", p.Texto);
            long id = Id(p);
            string archivo = Path.Combine(Sitio.Carpeta, "UpLoad", "Movimiento", id + ".pdf");
            Assert.True(File.Exists(archivo));
            Assert.Contains("href=\"../UpLoad/Movimiento/" + id + ".pdf\"", p.Html);
            Assert.Equal(150m, Bd.Escalar("SELECT dMonto FROM Movimiento WHERE iMovimientoId = @p0", id));
            // Two stored line rows, one per budget line.
            Assert.Equal(2L, Bd.Escalar("SELECT COUNT(*) FROM MovimientoActividadPartida WHERE iMovimientoId = @p0", id));

            p = n.Get("Admin/TesoreriaMovimientoRegistro.aspx?MovimientoId=" + id);
            // Reopened, the total shows two decimals.
            Assert.Equal("150.00", p.Valor("txtMontoTotal"));
            // The first remove link in the line grid takes out the 100 line, leaving 50.
            string quitar = Regex.Match(p.Html, "__doPostBack\\(&#39;(ctl00\\$ContentPlaceHolder1\\$dtgPartida\\$[^&]*)&#39;").Groups[1].Value;
            p = n.PostBack(p, quitar);
            // Ticking chkArchivoQuitar deletes the stored file and clears vArchivoDigital.
            p = n.Post(p, "btnModificar", new Dictionary<string, string> { { "chkArchivoQuitar", "on" } });
            Assert.Contains("Datos modificados con éxito", p.Texto);
            Assert.Equal(50m, Bd.Escalar("SELECT dMonto FROM Movimiento WHERE iMovimientoId = @p0", id));
            Assert.False(File.Exists(archivo));
            Assert.Equal("", Bd.Escalar("SELECT vArchivoDigital FROM Movimiento WHERE iMovimientoId = @p0", id));
            Assert.Equal("2.3.2.1.2", Bd.Escalar("SELECT GROUP_CONCAT(vPartidaId) FROM MovimientoActividadPartida WHERE iMovimientoId = @p0", id));
            // The log holds one insert and then one update for this movement, in id order.
            Assert.Equal("Insertar,Actualizar", Bd.Escalar("SELECT GROUP_CONCAT(vEvento ORDER BY iBitacoraId) FROM Bitacora WHERE vTabla = 'Movimiento' AND iRegistro = @p0 AND vUsuarioId = 'admin'", id));
        }

        [Fact]
        public void Dos_movimientos_nuevos_en_una_sesion_guardan_cada_uno_sus_lineas()
        {
            var n = Navegador.Ingresar("admin", "admin123");
            Pagina a = Nuevo(n, "1");
            // Two registration pages open in one session, as two tabs would be; each post carries
            // its own view state.
            Pagina b = Nuevo(n, "1");
            a = Agregar(n, a, "1", "1", "1", "2.3.1.5.1", "12");
            b = Agregar(n, b, "1", "1", "1", "2.3.2.1.2", "7");
            // Only A is saved, and its stored lines must be A's 12, not B's 7 added later in the
            // same session.
            long id = Id(Registrar(n, a, "Pestaña A", "1"));
            Assert.Equal("2.3.1.5.1 12.00", Bd.Escalar("SELECT GROUP_CONCAT(CONCAT(vPartidaId, ' ', dMonto)) FROM MovimientoActividadPartida WHERE iMovimientoId = @p0", id));
        }

        [Fact]
        public void Archivo_que_el_servidor_ejecutaria_no_se_guarda()
        {
            var n = Navegador.Ingresar("admin", "admin123");
            string concepto = "Recibo " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Pagina p = Agregar(n, Nuevo(n, "1"), "1", "1", "1", "2.3.1.5.1", "5");
            // An .aspx file is refused and the whole movement is not saved.
            p = Registrar(n, p, concepto, "1", Tuple.Create("fulArchivoDigital", "recibo.aspx", new byte[] { 114, 101, 99, 105, 98, 111 }));
            Assert.Contains("Tipo de archivo no permitido", p.Texto);
            Assert.Equal(0L, Bd.Escalar("SELECT COUNT(*) FROM Movimiento WHERE tConcepto = @p0", concepto));
            // No .aspx file may exist under UpLoad/Movimiento at all, from this run or any other.
            Assert.Empty(Directory.GetFiles(Path.Combine(Sitio.Carpeta, "UpLoad", "Movimiento"), "*.aspx"));
        }

        [Fact]
        public void Encargo_se_guarda_negativo_con_su_numero()
        {
            var n = Navegador.Ingresar("admin", "admin123");
            // Type 4 shows the encargo number field.
            Pagina p = Nuevo(n, "4");
            Assert.Contains("N° de encargo:", p.Texto);
            p = Agregar(n, p, "2", "3", "4", "2.3.2.7.2", "80");
            p = Registrar(n, p, "Encargo de estudio", "4");
            long id = Id(p);
            // Entered as 80, stored as -80 in both the movement and its line, while the edit page
            // shows 80.00 again.
            Assert.Equal(-80m, Bd.Escalar("SELECT dMonto FROM Movimiento WHERE iMovimientoId = @p0", id));
            Assert.Equal(-80m, Bd.Escalar("SELECT dMonto FROM MovimientoActividadPartida WHERE iMovimientoId = @p0", id));
            // 77 is the number Registrar sends for type 4.
            Assert.Equal(77, Bd.Escalar("SELECT iEncargoId FROM Movimiento WHERE iMovimientoId = @p0", id));
            Assert.Equal("80.00", n.Get("Admin/TesoreriaMovimientoRegistro.aspx?MovimientoId=" + id).Valor("txtMontoTotal"));
        }

        /// <summary>The row of the list's grid whose text holds the given concept.</summary>
        private static string Fila(Pagina p, string concepto)
        {
            // Splitting at <tr gives one piece per row; the first piece with the concept exactly
            // between tags is returned, or null.
            foreach (string fila in Regex.Split(p.Html, "<tr"))
                if (fila.Contains(">" + concepto + "<")) return fila;
            return null;
        }

        private static string Accion(string fila, string control)
        {
            // Takes the postback target of a control in the row whose name ends in $ plus the
            // given id; an empty string when none matches.
            return Regex.Match(fila, "__doPostBack\\(&#39;([^&]*\\$" + control + ")&#39;").Groups[1].Value;
        }

        [Fact]
        public void Lista_busca_ordena_anula_habilita_elimina_y_marca_la_DGA()
        {
            var n = Navegador.Ingresar("admin", "admin123");
            string clave = "Lista " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Pagina p = Agregar(n, Nuevo(n, "2"), "2", "4", "6", "2.3.2.2.4", "30");
            long a = Id(Registrar(n, p, clave + " A", "2"));
            p = Agregar(n, Nuevo(n, "2"), "2", "4", "6", "2.3.2.2.4", "70");
            long b = Id(Registrar(n, p, clave + " B", "2"));

            Pagina lista = n.Get("Admin/TesoreriaMovimientoLista.aspx");
            lista = n.Post(lista, "btnBuscar", new Dictionary<string, string> { { "txtConcepto", clave } });
            // The search by key finds both: 30 + 70 = 100 in total and two records.
            Assert.Contains("MONTO TOTAL: S/. 100.00", lista.Texto);
            Assert.Contains("Registros 1 a 2 de 2", Regex.Replace(lista.Texto, "\\s+", " "));
            // The Monto header's sort link; posting it twice sorts ascending and then descending,
            // putting 30 before 70 and then the reverse.
            string monto = Regex.Match(lista.Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">Monto<").Groups[1].Value;
            lista = n.PostBack(lista, monto);
            Assert.True(lista.Html.IndexOf(clave + " A") < lista.Html.IndexOf(clave + " B"));
            lista = n.PostBack(lista, monto);
            Assert.True(lista.Html.IndexOf(clave + " B") < lista.Html.IndexOf(clave + " A"));

            // The state icon toggles: the first post sets state 2 with an Anulo message, the
            // second sets state 1 with a Habilito message.
            lista = n.PostBack(lista, Accion(Fila(lista, clave + " A"), "imgEstado"));
            Assert.Contains("Se Anulo el movimiento N°" + a.ToString("000000"), lista.Texto);
            Assert.Equal(2, Bd.Escalar("SELECT iEstado FROM Movimiento WHERE iMovimientoId = @p0", a));
            lista = n.PostBack(lista, Accion(Fila(lista, clave + " A"), "imgEstado"));
            Assert.Contains("Se Habilito el movimiento N°" + a.ToString("000000"), lista.Texto);
            Assert.Equal(1, Bd.Escalar("SELECT iEstado FROM Movimiento WHERE iMovimientoId = @p0", a));
            // Eliminar removes the row from the list entirely.
            lista = n.PostBack(lista, Accion(Fila(lista, clave + " A"), "lnkEliminar"));
            Assert.Contains("Se elimino el movimiento N°" + a.ToString("000000"), lista.Texto);
            Assert.Null(Fila(lista, clave + " A"));

            // The underscore-suffixed fields set B's iEstadoDGA to 2 and its year and month girado
            // to the current year and 01.
            lista = n.Post(lista, "btnModificarAnioMes", new Dictionary<string, string> {
                { "hdnMovimientoId_", b.ToString() }, { "ddlEstadoDGA_", "2" }, { "ddlAnio_", Anio }, { "ddlMes_", "01" } });
            // Cells are joined with spaces so the row reads Ejecutado 01/year.
            Assert.Contains("Ejecutado 01/" + Anio, Fila(lista, clave + " B").Replace("</td><td>", " "));
            Assert.Equal("2 " + Anio + " 01", Bd.Escalar("SELECT CONCAT(iEstadoDGA, ' ', iAnioGirado, ' ', vMesGirado) FROM Movimiento WHERE iMovimientoId = @p0", b));
        }

        [Fact]
        public void Anular_la_unica_fila_de_la_ultima_pagina_de_habilitados()
        {
            var n = Navegador.Ingresar("admin", "admin123");
            string clave = "Pagina " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Eleven movements of 1 fill one page of ten and a second page of one.
            for (int i = 0; i < 11; i++)
                Registrar(n, Agregar(n, Nuevo(n, "2"), "2", "4", "6", "2.3.2.2.4", "1"), clave + " " + i, "2");
            Pagina lista = n.Get("Admin/TesoreriaMovimientoLista.aspx");
            // Filtering ddlEstado to 1 keeps only enabled movements.
            lista = n.Post(lista, "btnBuscar", new Dictionary<string, string> { { "txtConcepto", clave }, { "ddlEstado", "1" } });
            // The grid's page 2 link, found by its text; that page holds the single remaining row.
            lista = n.PostBack(lista, Regex.Match(lista.Html, "__doPostBack\\(&#39;([^&]*dtgMovimiento[^&]*)&#39;,&#39;&#39;\\)\">2<").Groups[1].Value);
            // Annulling the lone row drops it from the filtered list, and the grid must then show
            // records 1 to 10 of 10 rather than an empty page.
            lista = n.PostBack(lista, Accion(Fila(lista, clave + " 0"), "imgEstado"));
            Assert.Contains("Se Anulo el movimiento N°", lista.Texto);
            Assert.Contains("Registros 1 a 10 de 10", Regex.Replace(lista.Texto, "\\s+", " "));
        }

        [Fact]
        public void Memo_muestra_destinatario_cuerpo_partidas_y_firma()
        {
            var n = Navegador.Ingresar("admin", "admin123");
            Pagina p = Nuevo(n, "1");
            p = Agregar(n, p, "1", "2", "3", "2.3.1.5.1", "40");
            p = Agregar(n, p, "1", "2", "3", "2.3.2.1.2", "25.5");
            // A concept with & checks that the memo shows it as text.
            long id = Id(Registrar(n, p, "Útiles & papel", "1"));
            string memo = Regex.Replace(n.Get("Admin/TesoreriaMovimientoMemo.aspx?MovimientoId=" + id).Texto, "\\s+", " ");
            Assert.Contains("MEMORANDO N° " + id.ToString("000000") + " - " + Anio, memo);
            Assert.Contains("A: Señor Director General de Administración", memo);
            Assert.Contains("Asunto: Pago de compra", memo);
            // The total is 40 + 25.5 = 65.5, and the receipt is F001-14 because the concept has 14
            // characters.
            Assert.Contains("Solicito el pago del comprobante F001-14 al proveedor Librería Central por S/. 65.5, por concepto de: Útiles & papel.", memo);
            // Each line prints its budget line name and its amount with two decimals.
            Assert.Contains("PARTIDA: Materiales y útiles de oficina MONTO: S/. 40.00", memo);
            Assert.Contains("PARTIDA: Viajes domésticos MONTO: S/. 25.50", memo);
            Assert.Contains("Ingeniero Coordinador General Coordinador del Programa", memo);
        }

        [Fact]
        public void Monto_sobre_el_saldo_lo_rechaza_la_pagina()
        {
            string concepto = "Sobre saldo " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // using makes the browser quit even when an assertion fails.
            using (var c = new Chromium())
            {
                c.Ingresar("admin", "admin123");
                c.Driver.Navigate().GoToUrl(Navegador.Sitio + "Admin/TesoreriaMovimientoRegistro.aspx");
                c.Elegir("ddlTipoMovimiento", "1");
                c.Elegir("ddlAnio", Anio);
                c.Elegir("ddlMes", Mes);
                c.Elegir("ddlMeta", "2");
                c.Elegir("ddlComponente", "3");
                c.Elegir("ddlActividad", "5");
                c.Elegir("ddlPartida", "2.3.2.7.2");
                // The test takes lblSMAD0's text, read in invariant culture, as the accumulated
                // amount and enters one more, so 500 leads to 501.
                double acumulado = double.Parse(c.Control("lblSMAD0").Text, System.Globalization.CultureInfo.InvariantCulture);
                c.Control("txtMonto").SendKeys((acumulado + 1).ToString(System.Globalization.CultureInfo.InvariantCulture));
                // btnAgregar posts back, so Pulsar waits for the new page before the concept is
                // typed.
                c.Pulsar("btnAgregar");
                c.Control("txtConcepto").SendKeys(concepto);
                // A plain click with no wait, since the validator stops the submit inside the page
                // and no navigation follows.
                c.Control("btnRegistrar").Click();
                Assert.True(c.Control("cvMonto").Displayed);
                Assert.Equal("El monto total supera el saldo acumulado al mes", c.Control("cvMonto").Text);
            }
            // Checked after the browser has closed: no movement with this concept was stored.
            Assert.Equal(0L, Bd.Escalar("SELECT COUNT(*) FROM Movimiento WHERE tConcepto = @p0", concepto));
        }

        [Fact]
        public void Saldo_acumulado_resta_lo_ejecutado_de_los_movimientos_habilitados()
        {
            var saldo = new SaldoL();
            // Reads the balance for month 03 before a type 3 movement dated month 02 is added.
            Saldo antes = saldo.SeleccionarTotal(Anio, "03", "1", "2", "3", "2.3.2.1.2");
            var n = Navegador.Ingresar("admin", "admin123");
            // The month is changed to 02 after Nuevo picked the current month.
            Pagina p = n.Elegir(Nuevo(n, "3"), "ddlMes", "02");
            long id = Id(Registrar(n, Agregar(n, p, "1", "2", "3", "2.3.2.1.2", "200"), "Viaje a sede", "3"));

            Saldo despues = saldo.SeleccionarTotal(Anio, "03", "1", "2", "3", "2.3.2.1.2");
            // Only the dFeb slot drops by 200, while dEne stays the same.
            Assert.Equal(antes.dEne, despues.dEne);
            Assert.Equal(antes.dFeb - 200, despues.dFeb);
            Assert.Equal(antes.dAcumulado - 200, despues.dAcumulado);
            // For month 03, dAcumulado equals dEne, dFeb and dMar summed.
            Assert.Equal(despues.dEne + despues.dFeb + despues.dMar, despues.dAcumulado);
            Assert.Equal(antes.dTotal - 200, despues.dTotal);
            // Asked for month 01, dAcumulado is just dEne.
            Assert.Equal(despues.dEne, saldo.SeleccionarTotal(Anio, "01", "1", "2", "3", "2.3.2.1.2").dAcumulado);

            // Annulling through MovimientoL with state 2 restores the earlier accumulated balance,
            // so the annulled movement no longer counts.
            new MovimientoL().ActualizarEstado(new Movimiento { iMovimientoId = id, iEstado = 2 }, "prueba");
            Assert.Equal(antes.dAcumulado, saldo.SeleccionarTotal(Anio, "03", "1", "2", "3", "2.3.2.1.2").dAcumulado);
            Assert.Equal("Anular", Bd.Escalar("SELECT vEvento FROM Bitacora WHERE vTabla = 'Movimiento' AND iRegistro = @p0 AND vUsuarioId = 'prueba'", id));
        }
    }
}
