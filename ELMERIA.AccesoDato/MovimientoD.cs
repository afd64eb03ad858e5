/*
 * Reads and writes movement records through stored procedures of the Enterprise Library data
 * block. Insertar and Actualizar take a DbTransaction from the caller, so they commit or roll back
 * with the other writes of that transaction. ActualizarAnioMes and ActualizarEstado run on their
 * own connection. Seleccionar maps a single row into a Movimiento, and SeleccionarLista returns a
 * filtered DataTable. Every argument list is positional: values are bound to the procedure's
 * parameters in the order written, so adding, removing or reordering a value here must match the
 * procedure's definition.
 */
using System;
using System.Data;
using GP.Microsoft.Practices.EnterpriseLibrary.Data;
using ELMERIA.EntidadLogica;
using System.Data.Common;

namespace ELMERIA.AccesoDato
{
    public class MovimientoD
    {
        public int Insertar(DbTransaction dbt, Movimiento clsMovimiento)
        {
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                // ExecuteScalar gives the first column of the first row the procedure yields, and
                // the caller receives it converted to int. iEstado is sent here but not in
                // Actualizar.
                return Convert.ToInt32(dts.ExecuteScalar(dbt, "GP_Movimiento_ins",
                    clsMovimiento.iTipo,
                    clsMovimiento.iAnio,
                    clsMovimiento.vMes,
                    clsMovimiento.tConcepto,
                    clsMovimiento.dMonto,
                    clsMovimiento.vProveedor,
                    clsMovimiento.vArchivoDigital,
                    clsMovimiento.iArchivoDigitalTamanio,
                    clsMovimiento.vFecha,
                    clsMovimiento.iEncargoId,
                    clsMovimiento.vComprobante,
                    clsMovimiento.iPlantillaMemoId,
                    clsMovimiento.iDestinatario,
                    clsMovimiento.iEstado));
            }
            catch
            {
                throw;
            }
        }

        public void Actualizar(DbTransaction dbt, Movimiento clsMovimiento)
        {
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                // iMovimientoId leads the list and iEstado is not passed, so status is changed
                // only through ActualizarEstado.
                dts.ExecuteNonQuery(
                    dbt, "GP_Movimiento_upd",
                    clsMovimiento.iMovimientoId,
                    clsMovimiento.iTipo,
                    clsMovimiento.iAnio,
                    clsMovimiento.vMes,
                    clsMovimiento.tConcepto,
                    clsMovimiento.dMonto,
                    clsMovimiento.vProveedor,
                    clsMovimiento.vArchivoDigital,
                    clsMovimiento.iArchivoDigitalTamanio,
                    clsMovimiento.vFecha,
                    clsMovimiento.iEncargoId,
                    clsMovimiento.vComprobante,
                    clsMovimiento.iPlantillaMemoId,
                    clsMovimiento.iDestinatario
                );
            }
            catch
            {
                throw;
            }
        }

        public void ActualizarAnioMes(Movimiento clsMovimiento)
        {
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                // Sends the iAnio and vMes pair, the iAnioGirado and vMesGirado pair and
                // iEstadoDGA in one call outside any transaction, so it does not wait on a
                // TransaccionD commit or rollback.
                dts.ExecuteNonQuery("GP_Movimiento_upd_anio_mes",
                    clsMovimiento.iMovimientoId,
                    clsMovimiento.iAnio,
                    clsMovimiento.vMes,
                    clsMovimiento.iAnioGirado,
                    clsMovimiento.vMesGirado,
                    clsMovimiento.iEstadoDGA
                );
            }
            catch
            {
                throw;
            }
        }

        public void ActualizarEstado(Movimiento clsMovimiento)
        {
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                // Sends only the id and the new iEstado, so the Movimiento passed in needs nothing
                // else set.
                dts.ExecuteNonQuery("GP_Movimiento_upd_estado",
                    clsMovimiento.iMovimientoId,
                    clsMovimiento.iEstado
                );
            }
            catch
            {
                throw;
            }
        }

        public Movimiento Seleccionar(long iMovimientoId)
        {
            IDataReader dr = null;
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                dr = dts.ExecuteReader("GP_Movimiento_sel", iMovimientoId);
                Movimiento cls = new Movimiento();

                // With no row the caller gets a Movimiento with default values, and iMovimientoId
                // also stays at its default because it is assigned only inside the loop; with
                // several rows the last one wins.
                while (dr.Read())
                {
                    cls.iMovimientoId = iMovimientoId;
                    cls.iTipo = int.Parse(dr["iTipo"].ToString());
                    cls.iEncargoId = int.Parse(dr["iEncargoId"].ToString());
                    cls.vFecha = dr["vFecha"].ToString();
                    cls.iAnio = int.Parse(dr["iAnio"].ToString());
                    cls.vMes = dr["vMes"].ToString();
                    cls.tConcepto = dr["tConcepto"].ToString();
                    // The amount goes through ToString and double.Parse, both in the current
                    // culture, so the text round trip is consistent; a NULL amount becomes an
                    // empty string and throws.
                    cls.dMonto = double.Parse(dr["dMonto"].ToString());
                    cls.vProveedor = dr["vProveedor"].ToString();
                    cls.vArchivoDigital = dr["vArchivoDigital"].ToString();
                    cls.iArchivoDigitalTamanio = int.Parse(dr["iArchivoDigitalTamanio"].ToString());
                    cls.vComprobante = dr["vComprobante"].ToString();
                    cls.iPlantillaMemoId = int.Parse(dr["iPlantillaMemoId"].ToString());
                    cls.iDestinatario = int.Parse(dr["iDestinatario"].ToString());
                    cls.iEstado = int.Parse(dr["iEstado"].ToString());
                }

                dr.Close();

                return cls;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Releases the reader if a parse throws partway through the loop.
                if (dr != null)
                    dr.Close();
            }
        }

        public DataTable SeleccionarLista(string iMovimientoId, string iTipo, string iAnio, string vMes,
            string iAnioGirado, string vMesGirado, string iProyectoId, string iComponenteId, string iActividadId,
            string vPartidaId, string tConcepto, string vProveedor, string vFechaI, string vFechaF,
            string vComprobante, string iPlantillaMemoId, string iEstado, string iEstadoDGA)
        {
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                // Every filter travels as a string bound by position, and only the first table of
                // the returned DataSet is kept.
                DataTable dt = dts.ExecuteDataSet("GP_Movimiento_sel_lista",
                    iMovimientoId,
                    iTipo,
                    iAnio,
                    vMes,
                    iAnioGirado,
                    vMesGirado,
                    iProyectoId,
                    iComponenteId,
                    iActividadId,
                    vPartidaId,
                    tConcepto,
                    vProveedor,
                    vFechaI,
                    vFechaF,
                    vComprobante,
                    iPlantillaMemoId,
                    iEstado,
                    iEstadoDGA
                ).Tables[0];
                return dt;
            }
            catch
            {
                throw;
            }
        }
    }
}
