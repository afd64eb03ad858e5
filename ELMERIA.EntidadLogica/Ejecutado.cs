/*
 * Holds one record made of a year, an iActividadId, a vPartidaId, a dTotal, twelve double values
 * from dEne through dDic, and an iEstado. Each value sits in a private field behind a public
 * get/set property. No member computes or checks anything. Values go in and come out unchanged, so
 * any rule that links them is kept by the code that fills the object.
 */
using System;

namespace ELMERIA.EntidadLogica
{
    public class Ejecutado
    {
        /// <summary>
        /// Fields that are never set keep the C# defaults: 0 for the Int32 and double fields and
        /// null for vPartidaId. A new Ejecutado() therefore reads as all zeros until its setters
        /// run.
        /// </summary>
        private Int32 iAnio_;
        private Int32 iActividadId_;
        private String vPartidaId_;
        /// <summary>
        /// dTotal is stored on its own. Setting dEne to 5 and dFeb to 7 leaves dTotal at whatever
        /// was last assigned, not 12.
        /// </summary>
        private double dTotal_;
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
            // The setter stores the string reference as given, so null or empty text is accepted
            // and the getter returns that same reference.
            set { vPartidaId_ = value; }
            get { return vPartidaId_; }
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
            // The numeric setters do no checking, so negative, NaN or infinite values are stored
            // as they are.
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
            // iEstado is a plain Int32 with no list of allowed values here, so any integer can be
            // stored.
            set { iEstado_ = value; }
            get { return iEstado_; }
        }
    }
}
