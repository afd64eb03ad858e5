#region INFORMACION DEL PROGRAMA
/*
 * NOMBRE : BITACORA D
 * FECHA CREACION : 12-12-2017
 * DESCRIPCION : Este programaa brindara la funcionalidad necesaria para la clase BITACORA.
 */
#endregion

//======================================================
//USO DE ESPACIOS DE NOMBRES
//======================================================
// USO DE ESPACIOS DE NOMBRES DE SYSTEM
using System;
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
using ELMERIA.Utiles;

namespace ELMERIA.AccesoDato
{
    /// <summary>
    /// Writes audit entries. The date and time are formatted on the application server when the
    /// entry is written, not by the database.
    /// </summary>
    public class BitacoraD
    {
        /// <summary>
        /// Metodo que inserta Bitacora
        /// </summary>        
        public void Insertar(DbTransaction dbt, String vUsuarioId, String vTabla, String vEvento, Int64 iRegistro)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                // The arguments must follow the procedure's parameter order: user, table, event,
                // record, date, time.
                bd.ExecuteNonQuery(dbt, "GP_Bitacora_ins",
                    vUsuarioId,
                    vTabla,
                    vEvento,
                    iRegistro,
                    Funciones.FormatoFechaActual(),
                    Funciones.FormatoHoraActual());
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Metodo que inserta Bitacora
        /// </summary>        
        public void Insertar(String vUsuarioId, String vTabla, String vEvento, Int64 iRegistro)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                bd.ExecuteNonQuery("GP_Bitacora_ins",
                    vUsuarioId,
                    vTabla,
                    vEvento,
                    iRegistro,
                    Funciones.FormatoFechaActual(),
                    Funciones.FormatoHoraActual());
            }
            catch
            {
                throw;
            }
        }
    }
}
