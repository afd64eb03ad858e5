/*
 * Stores one participant of a result, namely the owning result's id, a name and a type, as plain
 * get/set properties.
 */
namespace ELMERIA.EntidadLogica
{
    /// <summary>
    /// Participant of a result; iResultadoId is long to match Resultado.iResultadoId.
    /// </summary>
    public class ResultadoParticipante
    {
        private long iResultadoId_;
        private string vNombre_;
        /// <summary>
        /// The type is free text; the tests send values such as Expositor or Participante taken
        /// from the registration page's list.
        /// </summary>
        private string vTipo_;

        public long iResultadoId
        {
            get { return iResultadoId_; }
            set { iResultadoId_ = value; }
        }

        public string vNombre
        {
            get { return vNombre_; }
            set { vNombre_ = value; }
        }

        public string vTipo
        {
            get { return vTipo_; }
            set { vTipo_ = value; }
        }
    }
}
