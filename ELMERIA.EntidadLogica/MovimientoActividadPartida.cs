/*
 * Plain data holder for one charged line of a movement: the movement id, the ids of the goal,
 * component and activity, the budget line id and the amount, each behind a get/set property that
 * stores and returns the value without any check.
 */
using System;

namespace ELMERIA.EntidadLogica
{
    /// <summary>
    /// One line of a movement: the part of its amount charged to a goal, component, activity and
    /// budget line.
    /// </summary>
    public class MovimientoActividadPartida
    {
        private Int64 iMovimientoId_;
        private Int32 iProyectoId_;
        private Int32 iComponenteId_;
        private Int32 iActividadId_;
        /// <summary>
        /// The budget line id is text, like Partida.vPartidaId, and in the tests it holds dotted
        /// codes such as 2.3.1.5.1.
        /// </summary>
        private String vPartidaId_;
        /// <summary>
        /// The amount is signed: the tests show an encargo line entered as 80 stored as -80 in this
        /// table.
        /// </summary>
        private double dMonto_;

        public Int64 iMovimientoId
        {
            set { iMovimientoId_ = value; }
            get { return iMovimientoId_; }
        }
        public Int32 iProyectoId
        {
            set { iProyectoId_ = value; }
            get { return iProyectoId_; }
        }
        public Int32 iComponenteId
        {
            set { iComponenteId_ = value; }
            get { return iComponenteId_; }
        }
        public Int32 iActividadId
        {
            set { iActividadId_ = value; }
            get { return iActividadId_; }
        }
        public String vPartidaId
        {
            set { vPartidaId_ = value; }
            get { return vPartidaId_; }
        }
        public double dMonto
        {
            set { dMonto_ = value; }
            get { return dMonto_; }
        }
    }
}
