/*
 * Reads and writes result records through stored procedures. Insertar and Actualizar join the
 * DbTransaction handed in by the caller, which lets them share a connection and an outcome with
 * ResultadoArchivoD's file writes. ActualizarEstado, Seleccionar and SeleccionarLista open their
 * own connections. Seleccionar maps one row into a Resultado, and SeleccionarLista returns the
 * first table of a filtered query. Arguments are bound to procedure parameters by position, so
 * their order here must follow the procedure.
 */
using System;
using System.Data;
using GP.Microsoft.Practices.EnterpriseLibrary.Data;
using ELMERIA.EntidadLogica;
using System.Data.Common;

namespace ELMERIA.AccesoDato
{
    public class ResultadoD
    {
        public int Insertar(DbTransaction dbt, Resultado clsResultado)
        {
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                // iResultadoId is not sent while iEstado is, and the first scalar the procedure
                // yields is returned as int.
                return Convert.ToInt32(dts.ExecuteScalar
                    (dbt, "GP_Resultado_ins", 
                    clsResultado.iAnio, 
                    clsResultado.vMes, 
                    clsResultado.iActividadId, 
                    clsResultado.vTitulo, 
                    clsResultado.vSitioWeb,
                    clsResultado.tDescripcion, 
                    clsResultado.vFecha, 
                    clsResultado.iEstado
                ));
            }
            catch
            {
                throw;
            }
        }

        public void Actualizar(DbTransaction dbt, Resultado clsResultado)
        {
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                // iResultadoId leads and iEstado is left out, so status changes go through
                // ActualizarEstado, which runs outside the transaction.
                dts.ExecuteNonQuery
                (dbt, "GP_Resultado_upd",
                    clsResultado.iResultadoId,
                    clsResultado.iAnio,
                    clsResultado.vMes,
                    clsResultado.iActividadId,
                    clsResultado.vTitulo,
                    clsResultado.vSitioWeb,
                    clsResultado.tDescripcion,
                    clsResultado.vFecha                    
                );
            }
            catch
            {
                throw;
            }
        }

        public void ActualizarEstado(Resultado clsResultado)
        {
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                dts.ExecuteNonQuery
                (
                    "GP_Resultado_upd_estado",                    
                    clsResultado.iResultadoId,
                    clsResultado.iEstado
                );
            }
            catch
            {
                throw;
            }
        }

        public Resultado Seleccionar(long iResultadoId)
        {
            IDataReader dr = null;
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                dr = dts.ExecuteReader("GP_Resultado_sel", iResultadoId);
                Resultado cls = new Resultado();

                // No row gives a Resultado with default values, iResultadoId included, since the
                // id is assigned only inside the loop; with several rows the last one is kept.
                while (dr.Read())
                {
                    cls.iResultadoId = iResultadoId;
                    // iActividadId, iAnio and iEstado go through int.Parse, so a NULL in any of
                    // them reads as an empty string and throws, while the text columns simply
                    // become empty strings.
                    cls.iActividadId = int.Parse(dr["iActividadId"].ToString());
                    cls.vFecha = dr["vFecha"].ToString();
                    cls.iAnio = int.Parse(dr["iAnio"].ToString());
                    cls.vMes = dr["vMes"].ToString();
                    cls.tDescripcion = dr["tDescripcion"].ToString();
                    cls.vTitulo = dr["vTitulo"].ToString();
                    cls.vSitioWeb = dr["vSitioWeb"].ToString();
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
                if (dr != null)
                    dr.Close();
            }
        }

        public DataTable SeleccionarLista(string iAnio, string vMes, string iProyectoId, string iComponenteId, 
            string iActividadId, string iUnidadMedida, string vTitulo, string tDescripcion, 
            string vParticipante, string vArchivo, string vFechaI, string vFechaF, string iEstado)
        {
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                // All thirteen filters are strings bound by position, and only the first table of
                // the returned DataSet is kept.
                DataTable dt = dts.ExecuteDataSet("GP_Resultado_sel_lista",
                    iAnio, vMes, iProyectoId, iComponenteId, iActividadId,
                    iUnidadMedida, vTitulo, tDescripcion, vParticipante, vArchivo,
                    vFechaI, vFechaF, iEstado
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
