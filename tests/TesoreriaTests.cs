using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace ELMERIA.Tests
{
    /// <summary>Jobs 9, 10 and 11: register and modify a movement, the list and its actions, the memo.</summary>
    public class TesoreriaTests
    {
        public static readonly string Anio = DateTime.Now.Year.ToString();
        public static readonly string Mes = DateTime.Now.Month.ToString("00");

        private static Pagina Lista(Navegador n, Pagina p, string lista, string valor)
        {
            return n.Post(p, lista, new Dictionary<string, string> { { lista, valor } }, postbackDeLista: true);
        }

        /// <summary>Adds a line: goal, component, activity, budget line and amount.</summary>
        public static Pagina Agregar(Navegador n, Pagina p, string meta, string componente, string actividad, string partida, string monto)
        {
            p = Lista(n, p, "ddlMeta", meta);
            p = Lista(n, p, "ddlComponente", componente);
            p = Lista(n, p, "ddlActividad", actividad);
            p = Lista(n, p, "ddlPartida", partida);
            return n.Post(p, "btnAgregar", new Dictionary<string, string> { { "txtMonto", monto } });
        }

        /// <summary>A new movement of the given type, before its lines are added.</summary>
        public static Pagina Nuevo(Navegador n, string tipo)
        {
            Pagina p = n.Get("Admin/TesoreriaMovimientoRegistro.aspx");
            p = Lista(n, p, "ddlTipoMovimiento", tipo);
            p = Lista(n, p, "ddlAnio", Anio);
            return Lista(n, p, "ddlMes", Mes);
        }

        public static Pagina Registrar(Navegador n, Pagina p, string concepto, string tipo)
        {
            var valores = new Dictionary<string, string> {
                { "txtConcepto", concepto }, { "txtProveedor", "Librería Central" }, { "txtComprobante", "F001-" + concepto.Length },
                { "ddlPlantillaMemo", tipo }, { "ddlDestinatario", "1" } };
            if (tipo == "4") valores["txtEncargo"] = "77";
            return n.Post(p, "btnRegistrar", valores);
        }

        public static long Id(Pagina p)
        {
            return long.Parse(Regex.Match(p.Texto, "N° (\\d{6})").Groups[1].Value);
        }

        [Fact]
        public void Movimiento_en_dos_partidas_se_registra_y_modifica()
        {
            var n = Navegador.Ingresar("admin", "admin123");
            Pagina p = Nuevo(n, "1");
            p = Agregar(n, p, "1", "1", "1", "2.3.1.5.1", "100");
            p = Agregar(n, p, "1", "1", "1", "2.3.2.1.2", "50");
            Assert.Equal("150", p.Valor("txtMontoTotal"));
            p = Registrar(n, p, "Útiles de oficina " + Guid.NewGuid().ToString("N").Substring(0, 6), "1");
            Assert.Contains("Datos registrados con éxito", p.Texto);
            long id = Id(p);
            Assert.Equal(150m, Bd.Escalar("SELECT dMonto FROM Movimiento WHERE iMovimientoId = @p0", id));
            Assert.Equal(2L, Bd.Escalar("SELECT COUNT(*) FROM MovimientoActividadPartida WHERE iMovimientoId = @p0", id));

            p = n.Get("Admin/TesoreriaMovimientoRegistro.aspx?MovimientoId=" + id);
            Assert.Equal("150.00", p.Valor("txtMontoTotal"));
            string quitar = Regex.Match(p.Html, "__doPostBack\\(&#39;(ctl00\\$ContentPlaceHolder1\\$dtgPartida\\$[^&]*)&#39;").Groups[1].Value;
            p = n.PostBack(p, quitar);
            p = n.Post(p, "btnModificar");
            Assert.Contains("Datos modificados con éxito", p.Texto);
            Assert.Equal(50m, Bd.Escalar("SELECT dMonto FROM Movimiento WHERE iMovimientoId = @p0", id));
            Assert.Equal("2.3.2.1.2", Bd.Escalar("SELECT GROUP_CONCAT(vPartidaId) FROM MovimientoActividadPartida WHERE iMovimientoId = @p0", id));
            Assert.Equal("Insertar,Actualizar", Bd.Escalar("SELECT GROUP_CONCAT(vEvento ORDER BY iBitacoraId) FROM Bitacora WHERE vTabla = 'Movimiento' AND iRegistro = @p0 AND vUsuarioId = 'admin'", id));
        }

        [Fact]
        public void Encargo_se_guarda_negativo_con_su_numero()
        {
            var n = Navegador.Ingresar("admin", "admin123");
            Pagina p = Nuevo(n, "4");
            Assert.Contains("N° de encargo:", p.Texto);
            p = Agregar(n, p, "2", "3", "4", "2.3.2.7.2", "80");
            p = Registrar(n, p, "Encargo de estudio", "4");
            long id = Id(p);
            Assert.Equal(-80m, Bd.Escalar("SELECT dMonto FROM Movimiento WHERE iMovimientoId = @p0", id));
            Assert.Equal(-80m, Bd.Escalar("SELECT dMonto FROM MovimientoActividadPartida WHERE iMovimientoId = @p0", id));
            Assert.Equal(77, Bd.Escalar("SELECT iEncargoId FROM Movimiento WHERE iMovimientoId = @p0", id));
            Assert.Equal("80.00", n.Get("Admin/TesoreriaMovimientoRegistro.aspx?MovimientoId=" + id).Valor("txtMontoTotal"));
        }
    }
}
