/*
 * Carries one record of nine values behind plain get/set properties with no validation. Its
 * iResultadoId is a long, unlike the int ids of the other classes here, and ResultadoArchivo uses
 * the same long type for its own iResultadoId.
 */
namespace ELMERIA.EntidadLogica
{
    public class Resultado
    {
        private long iResultadoId_;
        private int iAnio_;
        /// <summary>
        /// vMes and vFecha are strings while iAnio is an int, so comparing or sorting by them needs
        /// parsing outside this class; plain string order puts "10" before "2".
        /// </summary>
        private string vMes_;
        private int iActividadId_;
        private string vTitulo_;
        private string vSitioWeb_;
        private string tDescripcion_;
        private string vFecha_;
        private int iEstado_;

        public long iResultadoId
        {
            get { return iResultadoId_; }
            set { iResultadoId_ = value; }
        }

        public int iAnio
        {
            get { return iAnio_; }
            set { iAnio_ = value; }
        }

        public string vMes
        {
            get { return vMes_; }
            set { vMes_ = value; }
        }

        public int iActividadId
        {
            get { return iActividadId_; }
            set { iActividadId_ = value; }
        }

        public string vTitulo
        {
            get { return vTitulo_; }
            set { vTitulo_ = value; }
        }

        public string vSitioWeb
        {
            get { return vSitioWeb_; }
            set { vSitioWeb_ = value; }
        }

        public string tDescripcion
        {
            get { return tDescripcion_; }
            set { tDescripcion_ = value; }
        }

        public string vFecha
        {
            get { return vFecha_; }
            set { vFecha_ = value; }
        }

        public int iEstado
        {
            get { return iEstado_; }
            set { iEstado_ = value; }
        }
    }
}
