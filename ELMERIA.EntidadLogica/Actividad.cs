/*
 * Holds one record as seven private fields, each read and written through a same-named public
 * property with no checks, so any value, including negatives or null, is stored exactly as given.
 */
namespace ELMERIA.EntidadLogica
{
    public class Actividad
    {
        /// <summary>
        /// Every int field starts at 0 and vNombre_ starts null until a setter runs, so an unset
        /// instance cannot be told apart from one whose values were explicitly set to 0.
        /// </summary>
        private int iActividadId_;
        private int iComponenteId_;
        private int iProyectoId_;
        private string vNombre_;
        private int iUnidadMedida_;
        private int iOrden_;
        private int iEstado_;

        public int iActividadId
        {
            get { return iActividadId_; }
            set { iActividadId_ = value; }
        }

        public int iComponenteId
        {
            get { return iComponenteId_; }
            set { iComponenteId_ = value; }
        }

        public int iProyectoId
        {
            get { return iProyectoId_; }
            set { iProyectoId_ = value; }
        }

        public string vNombre
        {
            get { return vNombre_; }
            set { vNombre_ = value; }
        }

        public int iUnidadMedida
        {
            get { return iUnidadMedida_; }
            set { iUnidadMedida_ = value; }
        }

        public int iOrden
        {
            get { return iOrden_; }
            set { iOrden_ = value; }
        }

        public int iEstado
        {
            get { return iEstado_; }
            set { iEstado_ = value; }
        }
    }
}
