/*
 * Stores the files attached to a result. Insertar and Eliminar run inside the caller's
 * DbTransaction, so file rows can be written together with a result and rolled back with it.
 * SeleccionarLista lists a result's files as a DataTable outside any transaction.
 */
using System;
using System.Data;
using GP.Microsoft.Practices.EnterpriseLibrary.Data;
using ELMERIA.EntidadLogica;

namespace ELMERIA.AccesoDato
{
    public class ResultadoArchivoD
    {
        public int Insertar(System.Data.Common.DbTransaction dbt, ResultadoArchivo clsResultadoArchivo)
        {
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                // Values are bound to the procedure's parameters in the order listed, and the
                // first scalar the procedure yields comes back as int.
                return Convert.ToInt32(dts.ExecuteScalar(dbt, "GP_ResultadoArchivo_ins",
                    clsResultadoArchivo.iResultadoId, 
                    clsResultadoArchivo.iOrden, 
                    clsResultadoArchivo.vArchivo, 
                    clsResultadoArchivo.vTamanio, 
                    clsResultadoArchivo.vTitulo, 
                    clsResultadoArchivo.vUbicacionFisica
                ));
            }
            catch
            {
                throw;
            }
        }

        public int Eliminar(System.Data.Common.DbTransaction dbt, long iResultadoId)
        {
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                // Takes a result id, not a file id, so it targets the file rows of that result;
                // the procedure's first scalar comes back as int.
                return Convert.ToInt32(dts.ExecuteScalar(dbt, "GP_ResultadoArchivo_del", iResultadoId));
            }
            catch
            {
                throw;
            }
        }

        public DataTable SeleccionarLista(long iResultadoId)
        {
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                DataTable dt = dts.ExecuteDataSet("GP_ResultadoArchivo_sel_lista", iResultadoId).Tables[0];
                return dt;
            }
            catch
            {
                throw;
            }
        }
    }
}
