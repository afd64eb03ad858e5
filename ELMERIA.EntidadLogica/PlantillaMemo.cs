/*
 * Stores one record of three strings and two ints through pass-through properties. The class
 * itself does no formatting, trimming or checking of vAsunto, vCuerpo or vNota.
 */
namespace ELMERIA.EntidadLogica
{
    public class PlantillaMemo
    {
        private int iPlantillaMemoId_;
        /// <summary>
        /// Each string stays null until set, so readers should handle null as well as empty text.
        /// </summary>
        private string vAsunto_;
        private string vCuerpo_;
        private string vNota_;
        private int iMovimientoTipoId_;

        public int iPlantillaMemoId
        {
            get { return iPlantillaMemoId_; }
            set { iPlantillaMemoId_ = value; }
        }

        public string vAsunto
        {
            get { return vAsunto_; }
            set { vAsunto_ = value; }
        }

        public string vCuerpo
        {
            get { return vCuerpo_; }
            set { vCuerpo_ = value; }
        }

        public string vNota
        {
            get { return vNota_; }
            set { vNota_ = value; }
        }

        public int iMovimientoTipoId
        {
            get { return iMovimientoTipoId_; }
            set { iMovimientoTipoId_ = value; }
        }
    }
}
