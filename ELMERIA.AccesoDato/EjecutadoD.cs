#region INFORMACION DEL PROGRAMA
/*
 * NOMBRE : EJECUTADO D
 * FECHA CREACION : 15-03-2018
 * DESCRIPCION : Este programaa brindara la funcionalidad necesaria para la clase EJECUTADO.
 */
#endregion

//======================================================
//USO DE ESPACIOS DE NOMBRES
//======================================================
// USO DE ESPACIOS DE NOMBRES DE SYSTEM
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

// USO DE ESPACIO DE NOMBRES EXTERNO
using ELMERIA.EntidadLogica;
using GP.Microsoft.Practices.EnterpriseLibrary.Data;

namespace ELMERIA.AccesoDato
{
    /// <summary>
    /// Fetches executed amounts for one year, project, component, activity and budget item from a
    /// stored procedure, and returns them as one Ejecutado holding a total and twelve monthly
    /// values. All filters are passed as strings in the order listed, and any exception is rethrown
    /// unchanged.
    /// </summary>
    public class EjecutadoD
    {
        /// <summary>
        /// Metodo que selecciona el Total Ejecutado
        /// </summary>        
        public Ejecutado SeleccionarTotal(String iAnio, String iProyectoId, String iComponenteId, String iActividadId, String vPartidaId)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                IDataReader rd =
                    bd.ExecuteReader("GP_Movimiento_sel_ejecutado_total", iAnio, iProyectoId, iComponenteId, iActividadId, vPartidaId);
                // Built before reading, so a query with no rows returns a new Ejecutado with its
                // fields as first set; with several rows each pass overwrites every field and the
                // last row wins.
                Ejecutado clsEjecutado = new Ejecutado();
                while (rd.Read())
                {
                    // A database null becomes an empty string through ToString, and the check maps
                    // it to 0 instead of letting double.Parse throw; other text is parsed with the
                    // current culture, so "1500.50" gives 1500.5 where the period is the decimal
                    // separator.
                    clsEjecutado.dTotal = rd["dTotal"].ToString() != "" ? double.Parse(rd["dTotal"].ToString()) : 0;
                    // The same empty-to-zero rule repeats for every month column from dEne to
                    // dDic; a column missing from the result set makes the indexer throw instead.
                    clsEjecutado.dEne = rd["dEne"].ToString() != "" ? double.Parse(rd["dEne"].ToString()) : 0;
                    clsEjecutado.dFeb = rd["dFeb"].ToString() != "" ? double.Parse(rd["dFeb"].ToString()) : 0;
                    clsEjecutado.dMar = rd["dMar"].ToString() != "" ? double.Parse(rd["dMar"].ToString()) : 0;
                    clsEjecutado.dAbr = rd["dAbr"].ToString() != "" ? double.Parse(rd["dAbr"].ToString()) : 0;
                    clsEjecutado.dMay = rd["dMay"].ToString() != "" ? double.Parse(rd["dMay"].ToString()) : 0;
                    clsEjecutado.dJun = rd["dJun"].ToString() != "" ? double.Parse(rd["dJun"].ToString()) : 0;
                    clsEjecutado.dJul = rd["dJul"].ToString() != "" ? double.Parse(rd["dJul"].ToString()) : 0;
                    clsEjecutado.dAgo = rd["dAgo"].ToString() != "" ? double.Parse(rd["dAgo"].ToString()) : 0;
                    clsEjecutado.dSet = rd["dSet"].ToString() != "" ? double.Parse(rd["dSet"].ToString()) : 0;
                    clsEjecutado.dOct = rd["dOct"].ToString() != "" ? double.Parse(rd["dOct"].ToString()) : 0;
                    clsEjecutado.dNov = rd["dNov"].ToString() != "" ? double.Parse(rd["dNov"].ToString()) : 0;
                    clsEjecutado.dDic = rd["dDic"].ToString() != "" ? double.Parse(rd["dDic"].ToString()) : 0;
                }
                rd.Close();
                return clsEjecutado;
            }
            catch
            {
                throw;
            }
        }
    }
}
