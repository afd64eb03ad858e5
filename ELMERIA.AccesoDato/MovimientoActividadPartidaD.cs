#region INFORMACION DEL PROGRAMA
/*
 * NOMBRE : MOVIMIENTO ACTIVIDAD PARTIDA D
 * FECHA CREACION : 13-12-2017
 * DESCRIPCION : Este programaa brindara la funcionalidad necesaria para la clase MOVIMIENTO ACTIVIDAD PARTIDA.
 */
#endregion

//======================================================
//USO DE ESPACIOS DE NOMBRES
//======================================================
// USO DE ESPACIOS DE NOMBRES DE SYSTEM
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Common;

// USO DE ESPACIO DE NOMBRES EXTERNO
using ELMERIA.EntidadLogica;
using GP.Microsoft.Practices.EnterpriseLibrary.Data;

namespace ELMERIA.AccesoDato
{
    /// <summary>
    /// Data access for the movement lines that split a movement's amount across project, component,
    /// activity and expense item. Writes take the caller's transaction, so the caller owns commit
    /// and rollback.
    /// </summary>
    public class MovimientoActividadPartidaD
    {
        /// <summary>
        /// Metodo que inserta Detalle Movimiento Partida
        /// </summary>        
        public Int32 Insertar(DbTransaction dbt, MovimientoActividadPartida clsMovimientoActividadPartida)
        {
            // Each method here only rethrows, so provider errors reach the caller unchanged with
            // their original stack trace.
            try
            {
                // The database comes from the default connection configured for the library, not
                // from the transaction. The transaction passed in must belong to that same
                // database.
                Database bd = DatabaseFactory.CreateDatabase();
                // Values are matched to the procedure's parameters by position, so this order must
                // follow the procedure's parameter list. A null result converts to 0, and a DBNull
                // result throws.
                return Convert.ToInt32(bd.ExecuteScalar(dbt, "GP_MovimientoActividadPartida_ins",
                    clsMovimientoActividadPartida.iMovimientoId,
                    clsMovimientoActividadPartida.iProyectoId,
                    clsMovimientoActividadPartida.iComponenteId,
                    clsMovimientoActividadPartida.iActividadId,
                    clsMovimientoActividadPartida.vPartidaId,
                    clsMovimientoActividadPartida.dMonto));
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Metodo que elimina Detalle Movimiento Partida
        /// </summary>        
        public Int32 Eliminar(DbTransaction dbt, Int64 iMovimientoId)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                // Deletes by movement id, so every line of that movement goes in one call. Run it
                // inside the same transaction as the re-insert so a failure does not leave a
                // movement without lines.
                return Convert.ToInt32(bd.ExecuteScalar(dbt, "GP_MovimientoActividadPartida_del",
                    iMovimientoId));
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Metodo que selecciona Lista de Detalle Movimiento Partida
        /// </summary>        
        public DataTable SeleccionarLista(Int64 iMovimientoId)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                // Runs outside any transaction, so rows written but not yet committed in another
                // transaction may not be seen. Only the first result set is kept.
                DataTable tabla = bd.ExecuteDataSet("GP_MovimientoActividadPartida_sel_lista",
                    iMovimientoId).Tables[0];
                return tabla;
            }
            catch
            {
                throw;
            }
        }
    }
}
