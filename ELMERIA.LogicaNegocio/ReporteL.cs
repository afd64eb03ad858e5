/*
 * Supplies report data sets by forwarding each request unchanged to a fresh ReporteD and returning
 * the DataSet it builds. Every report is scoped by a year and a project id. Most also take a month
 * (vMes) or quarter (vTrimestre) string and one or both of the selectors sTipoPresupuesto and
 * sTipoEjecucion, while the physical reports take only year and project. No filtering, totalling
 * or validation happens here, so the data layer alone decides the shape of each DataSet, and its
 * failures reach the caller as thrown.
 */
using System.Data;

using ELMERIA.AccesoDato;

namespace ELMERIA.LogicaNegocio
{
    public class ReporteL
    {
        /// <summary>
        /// Passes year, project and sTipoPresupuesto on; the selector string is not checked here,
        /// so any value reaches the data layer as given.
        /// </summary>
        public DataSet SeleccionarCronogramaPresupuesto(int iAnio, int iProyectoId, string sTipoPresupuesto)
        {
            try
            {
                ReporteD dReporte = new ReporteD();
                DataSet ds = dReporte.SeleccionarCronogramaPresupuesto(iAnio, iProyectoId, sTipoPresupuesto);

                return ds;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same arguments as the schedule above, sent to the per-budget-line variant of the query.
        /// </summary>
        public DataSet SeleccionarCronogramaPresupuestoPartida(int iAnio, int iProyectoId, string sTipoPresupuesto)
        {
            try
            {
                ReporteD dReporte = new ReporteD();
                DataSet ds = dReporte.SeleccionarCronogramaPresupuestoPartida(iAnio, iProyectoId, sTipoPresupuesto);

                return ds;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Takes sTipoEjecucion instead of a budget selector and forwards it with year and project
        /// unchanged.
        /// </summary>
        public DataSet SeleccionarCronogramaEjecucion(int iAnio, int iProyectoId, string sTipoEjecucion)
        {
            try
            {
                ReporteD dReporte = new ReporteD();
                DataSet ds = dReporte.SeleccionarCronogramaEjecucion(iAnio, iProyectoId, sTipoEjecucion);

                return ds;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Per-budget-line variant of the execution schedule, with the same three arguments passed
        /// straight through.
        /// </summary>
        public DataSet SeleccionarCronogramaEjecucionPartida(int iAnio, int iProyectoId, string sTipoEjecucion)
        {
            try
            {
                ReporteD dReporte = new ReporteD();
                DataSet ds = dReporte.SeleccionarCronogramaEjecucionPartida(iAnio, iProyectoId, sTipoEjecucion);

                return ds;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Adds the vMes string and both selectors. The month is forwarded as text, so its expected
        /// format is set by the data layer.
        /// </summary>
        public DataSet SeleccionarEstadoMensual(int iAnio, int iProyectoId, string vMes, string sTipoPresupuesto, string sTipoEjecucion)
        {
            try
            {
                ReporteD dReporte = new ReporteD();
                DataSet ds = dReporte.SeleccionarEstadoMensual(iAnio, iProyectoId, vMes, sTipoPresupuesto, sTipoEjecucion);

                return ds;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Per-budget-line variant of the monthly state, with identical arguments forwarded in the
        /// same order.
        /// </summary>
        public DataSet SeleccionarEstadoMensualPartida(int iAnio, int iProyectoId, string vMes, string sTipoPresupuesto, string sTipoEjecucion)
        {
            try
            {
                ReporteD dReporte = new ReporteD();
                DataSet ds = dReporte.SeleccionarEstadoMensualPartida(iAnio, iProyectoId, vMes, sTipoPresupuesto, sTipoEjecucion);

                return ds;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Takes the same five arguments as the monthly state, sent to a different ReporteD query.
        /// </summary>
        public DataSet SeleccionarEjecucionMensual(int iAnio, int iProyectoId, string vMes, string sTipoPresupuesto, string sTipoEjecucion)
        {
            try
            {
                ReporteD dReporte = new ReporteD();
                DataSet ds = dReporte.SeleccionarEjecucionMensual(iAnio, iProyectoId, vMes, sTipoPresupuesto, sTipoEjecucion);

                return ds;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Quarter-scoped counterpart of the monthly state: vTrimestre takes the place of vMes, and
        /// both selectors pass through.
        /// </summary>
        public DataSet SeleccionarEstadoTrimestral(int iAnio, int iProyectoId, string vTrimestre, string sTipoPresupuesto, string sTipoEjecucion)
        {
            try
            {
                ReporteD dReporte = new ReporteD();
                DataSet ds = dReporte.SeleccionarEstadoTrimestral(iAnio, iProyectoId, vTrimestre, sTipoPresupuesto, sTipoEjecucion);

                return ds;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Per-budget-line variant of the quarterly state, with the arguments unchanged.
        /// </summary>
        public DataSet SeleccionarEstadoTrimestralPartida(int iAnio, int iProyectoId, string vTrimestre, string sTipoPresupuesto, string sTipoEjecucion)
        {
            try
            {
                ReporteD dReporte = new ReporteD();
                DataSet ds = dReporte.SeleccionarEstadoTrimestralPartida(iAnio, iProyectoId, vTrimestre, sTipoPresupuesto, sTipoEjecucion);

                return ds;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Quarterly counterpart of the monthly execution report, with the same five arguments.
        /// </summary>
        public DataSet SeleccionarEjecucionTrimestral(int iAnio, int iProyectoId, string vTrimestre, string sTipoPresupuesto, string sTipoEjecucion)
        {
            try
            {
                ReporteD dReporte = new ReporteD();
                DataSet ds = dReporte.SeleccionarEjecucionTrimestral(iAnio, iProyectoId, vTrimestre, sTipoPresupuesto, sTipoEjecucion);

                return ds;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Needs only year and project; no type selector applies to this report.
        /// </summary>
        public DataSet SeleccionarCronogramaFisica(int iAnio, int iProyectoId)
        {
            try
            {
                ReporteD dReporte = new ReporteD();
                DataSet ds = dReporte.SeleccionarCronogramaFisica(iAnio, iProyectoId);

                return ds;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Also needs only year and project, sent to the execution side of the physical schedule.
        /// </summary>
        public DataSet SeleccionarCronogramaEjecucionFisica(int iAnio, int iProyectoId)
        {
            try
            {
                ReporteD dReporte = new ReporteD();
                DataSet ds = dReporte.SeleccionarCronogramaEjecucionFisica(iAnio, iProyectoId);

                return ds;
            }
            catch
            {
                throw;
            }
        }        

        /// <summary>
        /// Year, project and the vMes string are forwarded; no type selectors are involved.
        /// </summary>
        public DataSet SeleccionarAvanceFisicoGlobal(int iAnio, int iProyectoId, string vMes)
        {
            try
            {
                ReporteD dReporte = new ReporteD();
                DataSet ds = dReporte.SeleccionarAvanceFisicoGlobal(iAnio, iProyectoId, vMes);

                return ds;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Whole-year report, so no month or quarter argument is taken; both selectors pass
        /// through.
        /// </summary>
        public DataSet SeleccionarEstadoAnual(int iAnio, int iProyectoId, string sTipoPresupuesto, string sTipoEjecucion)
        {
            try
            {
                ReporteD dReporte = new ReporteD();
                DataSet ds = dReporte.SeleccionarEstadoAnual(iAnio, iProyectoId, sTipoPresupuesto, sTipoEjecucion);

                return ds;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same arguments as the annual state, sent to the detailed query.
        /// </summary>
        public DataSet SeleccionarEstadoAnualDetallado(int iAnio, int iProyectoId, string sTipoPresupuesto, string sTipoEjecucion)
        {
            try
            {
                ReporteD dReporte = new ReporteD();
                DataSet ds = dReporte.SeleccionarEstadoAnualDetallado(iAnio, iProyectoId, sTipoPresupuesto, sTipoEjecucion);

                return ds;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Per-budget-line variant of the annual state, with identical arguments.
        /// </summary>
        public DataSet SeleccionarEstadoAnualPartida(int iAnio, int iProyectoId, string sTipoPresupuesto, string sTipoEjecucion)
        {
            try
            {
                ReporteD dReporte = new ReporteD();
                DataSet ds = dReporte.SeleccionarEstadoAnualPartida(iAnio, iProyectoId, sTipoPresupuesto, sTipoEjecucion);

                return ds;
            }
            catch
            {
                throw;
            }
        }
    }
}
