/*
 * Holds one record with the same members as Ejecutado plus an extra double, dAcumulado. Each value
 * sits in a private field behind a public get/set property. Nothing here computes one value from
 * another or checks any input. Every setter writes only its own field, so totals and the twelve
 * values from dEne through dDic agree only if the filling code makes them agree.
 */
using System;

namespace ELMERIA.EntidadLogica
{
    public class Saldo
    {
        /// <summary>
        /// Unset fields keep the C# defaults: 0 for the Int32 and double fields and null for
        /// vPartidaId.
        /// </summary>
        private Int32 iAnio_;
        private Int32 iActividadId_;
        private String vPartidaId_;
        private double dTotal_;
        /// <summary>
        /// dAcumulado and dTotal are independent fields, and neither is computed from the other or
        /// from the twelve values. With dEne at 3 and dFeb at 4, both stay 0 until assigned.
        /// </summary>
        private double dAcumulado_;
        private double dEne_;
        private double dFeb_;
        private double dMar_;
        private double dAbr_;
        private double dMay_;
        private double dJun_;
        private double dJul_;
        private double dAgo_;
        private double dSet_;
        private double dOct_;
        private double dNov_;
        private double dDic_;
        private Int32 iEstado_;

        public Int32 iAnio
        {
            set { iAnio_ = value; }
            get { return iAnio_; }
        }
        public Int32 iActividadId
        {
            set { iActividadId_ = value; }
            get { return iActividadId_; }
        }
        public String vPartidaId
        {
            // The string reference is stored as given, so null or empty text passes through
            // unchanged.
            set { vPartidaId_ = value; }
            get { return vPartidaId_; }
        }
        /// <summary>
        /// The dAcumulado property is declared before dTotal although its field comes after. Each
        /// property names its own field, so this ordering has no effect on the stored values.
        /// </summary>
        public double dAcumulado
        {
            set { dAcumulado_ = value; }
            get { return dAcumulado_; }
        }
        public double dTotal
        {
            set { dTotal_ = value; }
            get { return dTotal_; }
        }
        public double dEne
        {
            set { dEne_ = value; }
            get { return dEne_; }
        }
        public double dFeb
        {
            set { dFeb_ = value; }
            get { return dFeb_; }
        }
        public double dMar
        {
            set { dMar_ = value; }
            get { return dMar_; }
        }
        public double dAbr
        {
            set { dAbr_ = value; }
            get { return dAbr_; }
        }
        public double dMay
        {
            set { dMay_ = value; }
            get { return dMay_; }
        }
        public double dJun
        {
            set { dJun_ = value; }
            get { return dJun_; }
        }
        public double dJul
        {
            set { dJul_ = value; }
            get { return dJul_; }
        }
        public double dAgo
        {
            set { dAgo_ = value; }
            get { return dAgo_; }
        }
        public double dSet
        {
            set { dSet_ = value; }
            get { return dSet_; }
        }
        public double dOct
        {
            set { dOct_ = value; }
            get { return dOct_; }
        }
        public double dNov
        {
            set { dNov_ = value; }
            get { return dNov_; }
        }
        public double dDic
        {
            set { dDic_ = value; }
            get { return dDic_; }
        }
        public Int32 iEstado
        {
            // iEstado accepts any Int32, because no allowed set of values is enforced here.
            set { iEstado_ = value; }
            get { return iEstado_; }
        }
    }
}
