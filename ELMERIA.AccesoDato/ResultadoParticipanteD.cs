#region INFORMACION DEL PROGRAMA
/*
 * NOMBRE : RESULTADO PARTICIPANTE D
 * FECHA CREACION : 11-01-2021
 * DESCRIPCION : Este programaa brindara la funcionalidad necesaria para la clase RESULTADO PARTICIPANTE.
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
using System.Data.Common;

// USO DE ESPACIO DE NOMBRES EXTERNO
using ELMERIA.EntidadLogica;
using GP.Microsoft.Practices.EnterpriseLibrary.Data;

namespace ELMERIA.AccesoDato
{
    /// <summary>
    /// Data access for the participants tied to a result. Writes take the caller's transaction.
    /// </summary>
    public class ResultadoParticipanteD
    {
        /// <summary>
        /// Metodo que inserta Resultado Participante
        /// </summary>        
        public Int32 Insertar(DbTransaction dbt, ResultadoParticipante clsResultadoParticipante)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                // Arguments are matched to the procedure's parameters by position. A null result
                // converts to 0.
                return Convert.ToInt32(bd.ExecuteScalar(dbt, "GP_ResultadoParticipante_ins",
                    clsResultadoParticipante.iResultadoId,
                    clsResultadoParticipante.vNombre,
                    clsResultadoParticipante.vTipo));
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Metodo que elimina Resultado Participante
        /// </summary>        
        public Int32 Eliminar(DbTransaction dbt, Int64 iResultadoId)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                // Removes every participant of the result, so it is normally followed by
                // re-insertion in the same transaction.
                return Convert.ToInt32(bd.ExecuteScalar(dbt, "GP_ResultadoParticipante_del",
                    iResultadoId));
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Metodo que selecciona Lista de Resultado Participante
        /// </summary>        
        public DataTable SeleccionarLista(Int64 iResultadoId)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                // Runs outside any transaction. Only the first result set is returned.
                DataTable tabla = bd.ExecuteDataSet("GP_ResultadoParticipante_sel_lista",
                    iResultadoId).Tables[0];
                return tabla;
            }
            catch
            {
                throw;
            }
        }
    }
}
