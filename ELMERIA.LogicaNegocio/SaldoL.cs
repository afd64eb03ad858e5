/*
 * Computes the remaining balance of a budget selection by reading its budgeted and executed totals
 * from PresupuestoD and EjecutadoD and subtracting them month by month. Both reads use the same
 * year, project, component, activity and budget-line filters, so the two results line up field for
 * field. The month argument is used only here, to add up the monthly balances from January through
 * that month.
 */
using ELMERIA.EntidadLogica;
using ELMERIA.AccesoDato;

namespace ELMERIA.LogicaNegocio
{
    public class SaldoL
    {
        /// <summary>
        /// Returns a Saldo holding the annual balance, twelve monthly balances and the balance
        /// accumulated up to vMes. vMes must be a two-digit month from 01 to 12. Any other value,
        /// including 3 without the leading zero, matches no case, and dAcumulado keeps the value
        /// Saldo was constructed with.
        /// </summary>
        public Saldo SeleccionarTotal(string iAnio, string vMes, string iProyectoId, string iComponenteId, string iActividadId, string vPartidaId)
        {
            try
            {
                Saldo clsSaldo = new Saldo();
                PresupuestoD dPresupuesto = new PresupuestoD();
                EjecutadoD dEjecutado = new EjecutadoD();

                Presupuesto clsPresupuesto = dPresupuesto.SeleccionarTotal(iAnio,
                                                                           iProyectoId,
                                                                           iComponenteId,
                                                                           iActividadId,
                                                                           vPartidaId);

                Ejecutado clsEjecutado = dEjecutado.SeleccionarTotal(iAnio,
                                                                     iProyectoId,
                                                                     iComponenteId,
                                                                     iActividadId,
                                                                     vPartidaId);

                // Each balance is budget minus executed, so overspending shows as a negative
                // value: a budget of 500 and an executed amount of 650 give -150.
                clsSaldo.dTotal = clsPresupuesto.dTotal - clsEjecutado.dTotal;

                clsSaldo.dEne = clsPresupuesto.dEne - clsEjecutado.dEne;
                clsSaldo.dFeb = clsPresupuesto.dFeb - clsEjecutado.dFeb;
                clsSaldo.dMar = clsPresupuesto.dMar - clsEjecutado.dMar;
                clsSaldo.dAbr = clsPresupuesto.dAbr - clsEjecutado.dAbr;
                clsSaldo.dMay = clsPresupuesto.dMay - clsEjecutado.dMay;
                clsSaldo.dJun = clsPresupuesto.dJun - clsEjecutado.dJun;

                clsSaldo.dJul = clsPresupuesto.dJul - clsEjecutado.dJul;
                clsSaldo.dAgo = clsPresupuesto.dAgo - clsEjecutado.dAgo;
                clsSaldo.dSet = clsPresupuesto.dSet - clsEjecutado.dSet;
                clsSaldo.dOct = clsPresupuesto.dOct - clsEjecutado.dOct;
                clsSaldo.dNov = clsPresupuesto.dNov - clsEjecutado.dNov;
                clsSaldo.dDic = clsPresupuesto.dDic - clsEjecutado.dDic;

                // The accumulated balance sums the monthly balances, not the raw totals. For 03:
                // January 1000 - 400 = 600, February 500 - 500 = 0 and March 200 - 300 = -100, so
                // dAcumulado is 500.
                switch (vMes)
                {
                    case "01":
                        clsSaldo.dAcumulado = clsSaldo.dEne;
                        break;
                    case "02":
                        clsSaldo.dAcumulado = clsSaldo.dEne + clsSaldo.dFeb;
                        break;
                    case "03":
                        clsSaldo.dAcumulado = clsSaldo.dEne + clsSaldo.dFeb + clsSaldo.dMar;
                        break;
                    case "04":
                        clsSaldo.dAcumulado = clsSaldo.dEne + clsSaldo.dFeb + clsSaldo.dMar + clsSaldo.dAbr;
                        break;
                    case "05":
                        clsSaldo.dAcumulado = clsSaldo.dEne + clsSaldo.dFeb + clsSaldo.dMar + clsSaldo.dAbr + clsSaldo.dMay;
                        break;
                    case "06":
                        clsSaldo.dAcumulado = clsSaldo.dEne + clsSaldo.dFeb + clsSaldo.dMar + clsSaldo.dAbr + clsSaldo.dMay + clsSaldo.dJun;
                        break;
                    case "07":
                        clsSaldo.dAcumulado = clsSaldo.dEne + clsSaldo.dFeb + clsSaldo.dMar + clsSaldo.dAbr + clsSaldo.dMay + clsSaldo.dJun + clsSaldo.dJul;
                        break;
                    case "08":
                        clsSaldo.dAcumulado = clsSaldo.dEne + clsSaldo.dFeb + clsSaldo.dMar + clsSaldo.dAbr + clsSaldo.dMay + clsSaldo.dJun + clsSaldo.dJul + clsSaldo.dAgo;
                        break;
                    case "09":
                        clsSaldo.dAcumulado = clsSaldo.dEne + clsSaldo.dFeb + clsSaldo.dMar + clsSaldo.dAbr + clsSaldo.dMay + clsSaldo.dJun + clsSaldo.dJul + clsSaldo.dAgo + clsSaldo.dSet;
                        break;
                    case "10":
                        clsSaldo.dAcumulado = clsSaldo.dEne + clsSaldo.dFeb + clsSaldo.dMar + clsSaldo.dAbr + clsSaldo.dMay + clsSaldo.dJun + clsSaldo.dJul + clsSaldo.dAgo + clsSaldo.dSet + clsSaldo.dOct;
                        break;
                    case "11":
                        clsSaldo.dAcumulado = clsSaldo.dEne + clsSaldo.dFeb + clsSaldo.dMar + clsSaldo.dAbr + clsSaldo.dMay + clsSaldo.dJun + clsSaldo.dJul + clsSaldo.dAgo + clsSaldo.dSet + clsSaldo.dOct + clsSaldo.dNov;
                        break;
                    case "12":
                        // December adds all twelve monthly balances. This equals dTotal only when
                        // the annual totals are the sums of their months.
                        clsSaldo.dAcumulado = clsSaldo.dEne + clsSaldo.dFeb + clsSaldo.dMar + clsSaldo.dAbr + clsSaldo.dMay + clsSaldo.dJun + clsSaldo.dJul + clsSaldo.dAgo + clsSaldo.dSet + clsSaldo.dOct + clsSaldo.dNov + clsSaldo.dDic;
                        break;
                }

                return clsSaldo;
            }
            catch
            {
                throw;
            }
        }
    }
}
