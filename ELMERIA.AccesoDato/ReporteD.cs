#region INFORMACION DEL PROGRAMA
/*
 * NOMBRE : REPORTE D
 * FECHA CREACION : 20-07-2019
 * DESCRIPCION : Este programa brindara la funcionalidad necesaria para la clase REPORTE.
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

// USO DE ESPACIO DE NOMBRES EXTERNO
using ELMERIA.EntidadLogica;
using GP.Microsoft.Practices.EnterpriseLibrary.Data;

namespace ELMERIA.AccesoDato
{
    /// <summary>
    /// Builds report datasets for budget and physical progress by running stored procedures for a
    /// year and project. Most budget methods choose the procedure by joining the type arguments
    /// into its name, so one method can reach several procedures. Each method returns the whole
    /// DataSet after renaming its first table, and pairs of methods that run the same procedure
    /// differ only in that name. Exceptions are rethrown unchanged.
    /// </summary>
    public class ReporteD
    {
        #region METODOS PRESUPUESTO

        /// <summary>
        /// Returns the scheduled budget for the year and project; the table is named
        /// CronogramaPresupuesto.
        /// </summary>
        public DataSet SeleccionarCronogramaPresupuesto(Int32 iAnio, Int32 iProyectoId, String sTipoPresupuesto)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                // The procedure name is assembled from sTipoPresupuesto, so the value must match
                // an existing procedure; for example "actual" gives
                // vw_GP_Presupuesto_actual_Ejecutado_girado_sel_presupuesto.
                DataSet set = bd.ExecuteDataSet("vw_GP_Presupuesto_" + sTipoPresupuesto + "_Ejecutado_girado_sel_presupuesto",
                    iAnio,
                    iProyectoId);
                // Only the first table is renamed; any further result sets keep their default
                // names. If the procedure returns no result set, indexing Tables[0] throws.
                set.Tables[0].TableName = "CronogramaPresupuesto";
                return set;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the same procedure with the same arguments as SeleccionarCronogramaPresupuesto;
        /// only the table name differs.
        /// </summary>
        public DataSet SeleccionarCronogramaPresupuestoPartida(Int32 iAnio, Int32 iProyectoId, String sTipoPresupuesto)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                DataSet set = bd.ExecuteDataSet("vw_GP_Presupuesto_" + sTipoPresupuesto + "_Ejecutado_girado_sel_presupuesto",
                    iAnio,
                    iProyectoId);
                // The name is CronogramaPresupuestoPartido, not Partida as in the other partida
                // methods, so code that looks the table up by name must use this spelling.
                set.Tables[0].TableName = "CronogramaPresupuestoPartido";
                return set;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Here the type argument fills the execution part of the name, while the budget part is
        /// fixed to actual.
        /// </summary>
        public DataSet SeleccionarCronogramaEjecucion(Int32 iAnio, Int32 iProyectoId, String sTipoEjecucion)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                // With sTipoEjecucion = "girado" the name becomes
                // vw_GP_Presupuesto_actual_Ejecutado_girado_sel_ejecucion.
                DataSet set = bd.ExecuteDataSet("vw_GP_Presupuesto_actual_Ejecutado_" + sTipoEjecucion + "_sel_ejecucion",
                    iAnio,
                    iProyectoId);
                set.Tables[0].TableName = "CronogramaEjecucion";
                return set;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same procedure and arguments as SeleccionarCronogramaEjecucion; only the table name
        /// differs.
        /// </summary>
        public DataSet SeleccionarCronogramaEjecucionPartida(Int32 iAnio, Int32 iProyectoId, String sTipoEjecucion)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                DataSet set = bd.ExecuteDataSet("vw_GP_Presupuesto_actual_Ejecutado_" + sTipoEjecucion + "_sel_ejecucion",
                    iAnio,
                    iProyectoId);
                set.Tables[0].TableName = "CronogramaEjecucionPartida";
                return set;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Takes both type arguments plus a month string, which is passed straight to the procedure
        /// without checks.
        /// </summary>
        public DataSet SeleccionarEstadoMensual(Int32 iAnio, Int32 iProyectoId, String vMes, String sTipoPresupuesto, String sTipoEjecucion)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                // Both types go into the name: "actual" and "girado" give
                // vw_GP_Presupuesto_actual_Ejecutado_girado_sel_estado_mensual.
                DataSet set = bd.ExecuteDataSet("vw_GP_Presupuesto_" + sTipoPresupuesto + "_Ejecutado_" + sTipoEjecucion + "_sel_estado_mensual",
                    iAnio,
                    iProyectoId,
                    vMes);
                // Callers tell the mensual results apart only by this table name, since
                // SeleccionarEstadoMensualPartida runs the same procedure.
                set.Tables[0].TableName = "EstadoMensual";
                return set;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same procedure and arguments as SeleccionarEstadoMensual, renamed to
        /// EstadoMensualPartida.
        /// </summary>
        public DataSet SeleccionarEstadoMensualPartida(Int32 iAnio, Int32 iProyectoId, String vMes, String sTipoPresupuesto, String sTipoEjecucion)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                DataSet set = bd.ExecuteDataSet("vw_GP_Presupuesto_" + sTipoPresupuesto + "_Ejecutado_" + sTipoEjecucion + "_sel_estado_mensual",
                    iAnio,
                    iProyectoId,
                    vMes);
                set.Tables[0].TableName = "EstadoMensualPartida";
                return set;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same arguments as the mensual state methods but a different procedure, with the suffix
        /// _sel_ejecucion_mensual.
        /// </summary>
        public DataSet SeleccionarEjecucionMensual(Int32 iAnio, Int32 iProyectoId, String vMes, String sTipoPresupuesto, String sTipoEjecucion)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                DataSet set = bd.ExecuteDataSet("vw_GP_Presupuesto_" + sTipoPresupuesto + "_Ejecutado_" + sTipoEjecucion + "_sel_ejecucion_mensual",
                    iAnio,
                    iProyectoId,
                    vMes);
                set.Tables[0].TableName = "EjecucionMensual";
                return set;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Takes a quarter string in place of the month; it goes to the procedure as the third
        /// argument.
        /// </summary>
        public DataSet SeleccionarEstadoTrimestral(Int32 iAnio, Int32 iProyectoId, String vTrimestre, String sTipoPresupuesto, String sTipoEjecucion)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                // Name pattern as in the mensual methods, with the suffix _sel_estado_trimestral.
                DataSet set = bd.ExecuteDataSet("vw_GP_Presupuesto_" + sTipoPresupuesto + "_Ejecutado_" + sTipoEjecucion + "_sel_estado_trimestral",
                    iAnio,
                    iProyectoId,
                    vTrimestre);
                set.Tables[0].TableName = "EstadoTrimestral";
                return set;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same procedure and arguments as SeleccionarEstadoTrimestral, renamed to
        /// EstadoTrimestralPartida.
        /// </summary>
        public DataSet SeleccionarEstadoTrimestralPartida(Int32 iAnio, Int32 iProyectoId, String vTrimestre, String sTipoPresupuesto, String sTipoEjecucion)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                DataSet set = bd.ExecuteDataSet("vw_GP_Presupuesto_" + sTipoPresupuesto + "_Ejecutado_" + sTipoEjecucion + "_sel_estado_trimestral",
                    iAnio,
                    iProyectoId,
                    vTrimestre);
                set.Tables[0].TableName = "EstadoTrimestralPartida";
                return set;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Calls the _sel_ejecucion_trimestral procedure with the same arguments as the quarterly
        /// state methods.
        /// </summary>
        public DataSet SeleccionarEjecucionTrimestral(Int32 iAnio, Int32 iProyectoId, String vTrimestre, String sTipoPresupuesto, String sTipoEjecucion)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                DataSet set = bd.ExecuteDataSet("vw_GP_Presupuesto_" + sTipoPresupuesto + "_Ejecutado_" + sTipoEjecucion + "_sel_ejecucion_trimestral",
                    iAnio,
                    iProyectoId,
                    vTrimestre);
                set.Tables[0].TableName = "EjecucionTrimestral";
                return set;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Has no period argument; the procedure gets only year and project.
        /// </summary>
        public DataSet SeleccionarEstadoAnual(Int32 iAnio, Int32 iProyectoId, String sTipoPresupuesto, String sTipoEjecucion)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                // The _sel_estado_anual procedure is shared by all three annual methods, and the
                // type arguments pick which one runs.
                DataSet set = bd.ExecuteDataSet("vw_GP_Presupuesto_" + sTipoPresupuesto + "_Ejecutado_" + sTipoEjecucion + "_sel_estado_anual",
                    iAnio,
                    iProyectoId);
                set.Tables[0].TableName = "EstadoAnual";
                return set;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same procedure and arguments as SeleccionarEstadoAnual, so any detail comes only from
        /// how the caller uses the EstadoAnualDetallado table.
        /// </summary>
        public DataSet SeleccionarEstadoAnualDetallado(Int32 iAnio, Int32 iProyectoId, String sTipoPresupuesto, String sTipoEjecucion)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                DataSet set = bd.ExecuteDataSet("vw_GP_Presupuesto_" + sTipoPresupuesto + "_Ejecutado_" + sTipoEjecucion + "_sel_estado_anual",
                    iAnio,
                    iProyectoId);
                set.Tables[0].TableName = "EstadoAnualDetallado";
                return set;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Third method on the _sel_estado_anual procedure, renamed to EstadoAnualPartida.
        /// </summary>
        public DataSet SeleccionarEstadoAnualPartida(Int32 iAnio, Int32 iProyectoId, String sTipoPresupuesto, String sTipoEjecucion)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                DataSet set = bd.ExecuteDataSet("vw_GP_Presupuesto_" + sTipoPresupuesto + "_Ejecutado_" + sTipoEjecucion + "_sel_estado_anual",
                    iAnio,
                    iProyectoId);
                set.Tables[0].TableName = "EstadoAnualPartida";
                return set;
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region METODOS FISICO

        /// <summary>
        /// Physical progress methods use fixed procedure names and take no type arguments.
        /// </summary>
        public DataSet SeleccionarCronogramaFisica(Int32 iAnio, Int32 iProyectoId)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                // Runs the expected results procedure for the year and project; the table becomes
                // CronogramaFisica.
                DataSet set = bd.ExecuteDataSet("vw_GP_ResultadoEsperado_Ejecutado_sel_resultadoEsperado",
                    iAnio,
                    iProyectoId);
                set.Tables[0].TableName = "CronogramaFisica";
                return set;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads physical execution from a separate fixed procedure; the table becomes
        /// CronogramaEjecucionFisica.
        /// </summary>
        public DataSet SeleccionarCronogramaEjecucionFisica(Int32 iAnio, Int32 iProyectoId)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                DataSet set = bd.ExecuteDataSet("vw_GP_ResultadoEsperado_Ejecutado_sel_ejecucionFisica",
                    iAnio,
                    iProyectoId);
                set.Tables[0].TableName = "CronogramaEjecucionFisica";
                return set;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The only physical method with a period filter; the month string is passed as the third
        /// argument.
        /// </summary>
        public DataSet SeleccionarAvanceFisicoGlobal(Int32 iAnio, Int32 iProyectoId, String vMes)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                DataSet set = bd.ExecuteDataSet("vw_GP_ResultadoEsperado_Ejecutado_sel_avanceFisicoGlobal",
                    iAnio,
                    iProyectoId,
                    vMes);
                // The table is renamed to AvanceFisicoGlobal so callers can look it up by name.
                set.Tables[0].TableName = "AvanceFisicoGlobal";
                return set;
            }
            catch
            {
                throw;
            }
        }
        #endregion
        

    }
}
