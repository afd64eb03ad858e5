/*
 * Reads the total budget and its twelve monthly amounts for the given iAnio, iProyectoId,
 * iComponenteId, iActividadId and vPartidaId into one Presupuesto. All filters are passed as
 * strings and bound to the procedure's parameters by position.
 */
using System.Data;
using GP.Microsoft.Practices.EnterpriseLibrary.Data;
using ELMERIA.EntidadLogica;

namespace ELMERIA.AccesoDato
{
    public class PresupuestoD
    {
        public Presupuesto SeleccionarTotal(string iAnio, string iProyectoId, string iComponenteId, string iActividadId, string vPartidaId)
        {
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                IDataReader dr = dts.ExecuteReader("GP_Presupuesto_sel_total", iAnio, iProyectoId, iComponenteId, iActividadId, vPartidaId);
                // Created before reading, so a Presupuesto is returned even when no row comes
                // back.
                Presupuesto obj = new Presupuesto();

                // If the procedure yields no row, every amount stays at its default; with several
                // rows the last one wins.
                while (dr.Read())
                {
                    // A NULL column reads as an empty string and becomes 0 instead of throwing.
                    // For example, a NULL dEne gives 0, while "1500.5" gives 1500.5 under a
                    // culture whose decimal separator is a period.
                    obj.dTotal = dr["dTotal"].ToString() != "" ? double.Parse(dr["dTotal"].ToString()) : 0;
                    obj.dEne = dr["dEne"].ToString() != "" ? double.Parse(dr["dEne"].ToString()) : 0;
                    obj.dFeb = dr["dFeb"].ToString() != "" ? double.Parse(dr["dFeb"].ToString()) : 0;
                    obj.dMar = dr["dMar"].ToString() != "" ? double.Parse(dr["dMar"].ToString()) : 0;
                    obj.dAbr = dr["dAbr"].ToString() != "" ? double.Parse(dr["dAbr"].ToString()) : 0;
                    obj.dMay = dr["dMay"].ToString() != "" ? double.Parse(dr["dMay"].ToString()) : 0;
                    obj.dJun = dr["dJun"].ToString() != "" ? double.Parse(dr["dJun"].ToString()) : 0;
                    obj.dJul = dr["dJul"].ToString() != "" ? double.Parse(dr["dJul"].ToString()) : 0;
                    obj.dAgo = dr["dAgo"].ToString() != "" ? double.Parse(dr["dAgo"].ToString()) : 0;
                    obj.dSet = dr["dSet"].ToString() != "" ? double.Parse(dr["dSet"].ToString()) : 0;
                    obj.dOct = dr["dOct"].ToString() != "" ? double.Parse(dr["dOct"].ToString()) : 0;
                    obj.dNov = dr["dNov"].ToString() != "" ? double.Parse(dr["dNov"].ToString()) : 0;
                    obj.dDic = dr["dDic"].ToString() != "" ? double.Parse(dr["dDic"].ToString()) : 0;
                }

                dr.Close();

                return obj;
            }
            catch
            {
                throw;
            }
        }
    }
}
