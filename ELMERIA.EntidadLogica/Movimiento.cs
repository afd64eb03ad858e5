/*
 * Holds one record as private fields behind public get/set properties: ids and codes as integers,
 * periods and dates as text, a double dMonto, and file, voucher and status data. No member
 * computes, converts or checks anything. Each setter writes only its own field, so fields that go
 * together stay consistent only if the calling code assigns them together.
 */
using System;

namespace ELMERIA.EntidadLogica
{
    public class Movimiento
    {
        /// <summary>
        /// iMovimientoId is the only Int64 here, and every other integer field is Int32. Copying it
        /// into an Int32 needs an explicit cast, which cannot hold values above Int32.MaxValue
        /// (2,147,483,647).
        /// </summary>
        private Int64 iMovimientoId_;
        private Int32 iTipo_;
        private Int32 iAnio_;
        /// <summary>
        /// vMes and vMesGirado are strings, not numbers, so no month range applies. Any text,
        /// including null, is kept as given.
        /// </summary>
        private String vMes_;
        /// <summary>
        /// iAnioGirado and vMesGirado are stored apart from iAnio and vMes, and nothing here
        /// requires them to match or to follow one another.
        /// </summary>
        private Int32 iAnioGirado_;
        private String vMesGirado_;
        private String tConcepto_;
        /// <summary>
        /// dMonto is a double, so summing many amounts can pick up binary rounding. For example,
        /// 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        private double dMonto_;
        private String vProveedor_;
        private String vArchivoDigital_;
        /// <summary>
        /// iArchivoDigitalTamanio is not derived from vArchivoDigital. Changing one leaves the
        /// other as it was, so a caller that replaces the file also assigns its size.
        /// </summary>
        private Int32 iArchivoDigitalTamanio_;
        /// <summary>
        /// vFecha is raw text. No parsing or format check happens here, so the stored string is
        /// returned exactly as set.
        /// </summary>
        private String vFecha_;
        private Int32 iEncargoId_;
        private String vComprobante_;
        private Int32 iPlantillaMemoId_;
        private Int32 iDestinatario_;
        private Int32 iEstado_;
        /// <summary>
        /// iEstado and iEstadoDGA are two separate Int32 values, and setting one never touches the
        /// other.
        /// </summary>
        private Int32 iEstadoDGA_;
        public Int64 iMovimientoId
        {
            set { iMovimientoId_ = value; }
            get { return iMovimientoId_; }
        }
        public Int32 iTipo
        {
            set { iTipo_ = value; }
            get { return iTipo_; }
        }
        public Int32 iAnio
        {
            set { iAnio_ = value; }
            get { return iAnio_; }
        }
        public String vMes
        {
            set { vMes_ = value; }
            get { return vMes_; }
        }
        public Int32 iAnioGirado
        {
            set { iAnioGirado_ = value; }
            get { return iAnioGirado_; }
        }
        public String vMesGirado
        {
            set { vMesGirado_ = value; }
            get { return vMesGirado_; }
        }
        public String tConcepto
        {
            set { tConcepto_ = value; }
            get { return tConcepto_; }
        }
        public double dMonto
        {
            set { dMonto_ = value; }
            get { return dMonto_; }
        }
        public String vProveedor
        {
            set { vProveedor_ = value; }
            get { return vProveedor_; }
        }
        public String vArchivoDigital
        {
            set { vArchivoDigital_ = value; }
            get { return vArchivoDigital_; }
        }
        public Int32 iArchivoDigitalTamanio
        {
            set { iArchivoDigitalTamanio_ = value; }
            get { return iArchivoDigitalTamanio_; }
        }
        public String vFecha
        {
            set { vFecha_ = value; }
            get { return vFecha_; }
        }
        public Int32 iEncargoId
        {
            set { iEncargoId_ = value; }
            get { return iEncargoId_; }
        }
        public String vComprobante
        {
            set { vComprobante_ = value; }
            get { return vComprobante_; }
        }
        public Int32 iPlantillaMemoId
        {
            set { iPlantillaMemoId_ = value; }
            get { return iPlantillaMemoId_; }
        }
        public Int32 iDestinatario
        {
            set { iDestinatario_ = value; }
            get { return iDestinatario_; }
        }
        public Int32 iEstado
        {
            set { iEstado_ = value; }
            get { return iEstado_; }
        }
        public Int32 iEstadoDGA
        {
            set { iEstadoDGA_ = value; }
            get { return iEstadoDGA_; }
        }
    }
}
