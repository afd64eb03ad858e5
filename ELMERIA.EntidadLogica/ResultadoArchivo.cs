/*
 * Holds six values for one entry through pass-through properties. iResultadoId has the same long
 * type as Resultado.iResultadoId, and iOrden is a plain int with no uniqueness or range check.
 */
namespace ELMERIA.EntidadLogica
{
    public class ResultadoArchivo
    {
        private long iResultadoId_;
        private int iOrden_;
        private string vArchivo_;
        /// <summary>
        /// vTamanio_ is text, not a number, so sums or size comparisons need parsing first, and it
        /// may be null.
        /// </summary>
        private string vTamanio_;
        private string vTitulo_;
        private string vUbicacionFisica_;

        public long iResultadoId
        {
            get { return iResultadoId_; }
            set { iResultadoId_ = value; }
        }

        public int iOrden
        {
            get { return iOrden_; }
            set { iOrden_ = value; }
        }

        public string vArchivo
        {
            get { return vArchivo_; }
            set { vArchivo_ = value; }
        }

        public string vTamanio
        {
            get { return vTamanio_; }
            set { vTamanio_ = value; }
        }

        public string vTitulo
        {
            get { return vTitulo_; }
            set { vTitulo_ = value; }
        }

        public string vUbicacionFisica
        {
            get { return vUbicacionFisica_; }
            set { vUbicacionFisica_ = value; }
        }
    }
}
