/*
 * Checks the Converter that turns object lists into DataTables, PartidaL lookups against the
 * seeded data, and the Funciones text helpers. Every case is a direct call with a fixed input and
 * an exact expected output.
 */
using System.Collections.Generic;
using System.Data;
using ELMERIA.EntidadLogica;
using ELMERIA.LogicaNegocio;
using ELMERIA.Utiles;
using Xunit;

namespace ELMERIA.Tests
{
    /// <summary>Converter and PartidaL, and the date and number formats the pages rest on.</summary>
    public class UtilesTests
    {
        [Fact]
        public void Converter_da_una_columna_por_propiedad_y_una_fila_por_elemento()
        {
            DataTable dt = Converter<Partida>.Convert(new List<Partida> { new Partida { vPartidaId = "2.3.2.7.2", vNombre = "Consultorías" } });
            // Columns follow the declared order of the properties, and each element becomes one
            // row.
            Assert.Equal(new[] { "vPartidaId", "vNombre" }, new[] { dt.Columns[0].ColumnName, dt.Columns[1].ColumnName });
            Assert.Equal("Consultorías", dt.Rows[0]["vNombre"]);
            // Even an empty list yields typed columns, here a double column for Saldo.dAcumulado,
            // with no rows.
            DataTable vacia = Converter<Saldo>.Convert(new List<Saldo>());
            Assert.Equal(typeof(double), vacia.Columns["dAcumulado"].DataType);
            Assert.Empty(vacia.Rows);
            // A nullable int property gets a plain int column, and a null value is stored as
            // DBNull.
            DataTable nulos = Converter<ConNulo>.Convert(new List<ConNulo> { new ConNulo { iOrden = 3 }, new ConNulo() });
            Assert.Equal(typeof(int), nulos.Columns["iOrden"].DataType);
            Assert.Equal(3, nulos.Rows[0]["iOrden"]);
            Assert.Equal(System.DBNull.Value, nulos.Rows[1]["iOrden"]);
        }

        /// <summary>
        /// A one-property class with a nullable int, used to test how Converter handles null
        /// values.
        /// </summary>
        public class ConNulo
        {
            public int? iOrden { get; set; }
        }

        [Fact]
        public void PartidaL_selecciona_una_partida_y_lista_las_del_anio_y_la_actividad()
        {
            Assert.Equal("Consultorías", new PartidaL().Seleccionar("2.3.2.7.2").vNombre);
            // An unknown id returns an object whose vPartidaId is null, not a null object.
            Assert.Null(new PartidaL().Seleccionar("9.9.9").vPartidaId);
            List<Partida> lista = new PartidaL().SeleccionarLista(TesoreriaTests.Anio, "6");
            // For the test year and activity "6", exactly these two ids come back, in this order.
            Assert.Equal(new[] { "2.3.2.2.4", "2.3.2.7.2" }, lista.ConvertAll(p => p.vPartidaId).ToArray());
        }

        [Fact]
        public void Formatos_de_fecha_y_numero()
        {
            // dd/MM/yyyy becomes yyyyMMdd, and an empty input stays empty.
            Assert.Equal("20240305", Funciones.FormatoFecha("05/03/2024"));
            Assert.Equal("", Funciones.FormatoFecha(""));
            Assert.Equal("05/03/2024", Funciones.FechaMostrar("20240305"));
            // A year-only value is shown with dashes in place of the day and month.
            Assert.Equal("--/--/2024", Funciones.FechaMostrar("2024"));
            Assert.Equal("000042", Funciones.CorrelativoFormato("42"));
            Assert.Equal("Sin Ejecución", Funciones.EstadoDGA("1"));
            Assert.Equal("Ejecutado", Funciones.EstadoDGA("2"));
            Assert.Equal("Taller", Funciones.ActividadUnidadMedida(9));
            // The result is exactly 10 characters long, counting the three dots.
            Assert.Equal("abcdefg...", Funciones.Abreviar("abcdefghijk", 10));
        }
    }
}
