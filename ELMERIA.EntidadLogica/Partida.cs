/*
 * Pairs a budget line's text id, the key other entities refer to through vPartidaId, with its
 * display name; both properties only store and return.
 */
namespace ELMERIA.EntidadLogica
{
    /// <summary>
    /// Budget line. Its id is text.
    /// </summary>
    public class Partida
    {
        private string vPartidaId_;
        private string vNombre_;

        public string vPartidaId
        {
            get { return vPartidaId_; }
            set { vPartidaId_ = value; }
        }

        public string vNombre
        {
            get { return vNombre_; }
            set { vNombre_ = value; }
        }
    }
}
