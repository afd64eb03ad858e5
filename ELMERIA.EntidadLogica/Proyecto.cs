/*
 * Holds one record as private fields behind public get/set properties: an Int32 id, four strings,
 * an iOrden and an iEstado. Values are stored and returned unchanged, with no checks or derived
 * values.
 */
using System;

namespace ELMERIA.EntidadLogica
{
    public class Proyecto
    {
        private Int32 iProyectoId_;
        private String vNombre_;
        private String vAbreviatura_;
        /// <summary>
        /// Unset strings stay null and unset integers stay 0, so a new Proyecto has no name or
        /// description until they are assigned.
        /// </summary>
        private String tDescripcion_;
        private String vPoblacionBeneficiaria_;
        /// <summary>
        /// iOrden has no uniqueness or range check, so two objects can carry the same or a negative
        /// value.
        /// </summary>
        private Int32 iOrden_;
        private Int32 iEstado_;

        public Int32 iProyectoId
        {
            set { iProyectoId_ = value; }
            get { return iProyectoId_; }
        }
        public String vNombre
        {
            set { vNombre_ = value; }
            get { return vNombre_; }
        }
        public String vAbreviatura
        {
            set { vAbreviatura_ = value; }
            get { return vAbreviatura_; }
        }
        public String tDescripcion
        {
            set { tDescripcion_ = value; }
            get { return tDescripcion_; }
        }
        public String vPoblacionBeneficiaria
        {
            set { vPoblacionBeneficiaria_ = value; }
            get { return vPoblacionBeneficiaria_; }
        }
        public Int32 iOrden
        {
            set { iOrden_ = value; }
            get { return iOrden_; }
        }
        public Int32 iEstado
        {
            set { iEstado_ = value; }
            get { return iEstado_; }
        }
    }
}
