/*
 * Carries a total and twelve monthly amounts as doubles, each behind a get/set property with no
 * checks. dTotal is set on its own and is not computed from the month fields, so whoever fills the
 * object decides whether it matches their sum.
 */
using System;

namespace ELMERIA.EntidadLogica
{
    /// <summary>
    /// Budget for a year, narrowed by goal, component, activity and budget line, with one amount
    /// per month, laid out like Ejecutado.
    /// </summary>
    public class Presupuesto
    {
        /// <summary>
        /// No property recomputes this when a month changes; reading it returns only what was last
        /// set, or 0.
        /// </summary>
        private double dTotal_;
        /// <summary>
        /// The month fields run from dEne to dDic in declaration order; any left unset read as 0,
        /// the default for double.
        /// </summary>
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
        /// <summary>
        /// Every property maps one to one onto its field, so a read never returns null and a set
        /// never rounds or validates, including negative amounts.
        /// </summary>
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
    }
}
