/*
 * Holds five values as private fields behind plain get/set properties that neither validate nor
 * raise change notices. It uses the same iProyectoId, vNombre, iOrden and iEstado names as
 * Actividad.
 */
namespace ELMERIA.EntidadLogica
{
    public class Componente
    {
        /// <summary>
        /// Defaults are 0 for the ints and null for vNombre_ until assigned.
        /// </summary>
        private int iComponenteId_;
        private int iProyectoId_;
        private string vNombre_;
        private int iOrden_;
        private int iEstado_;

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
