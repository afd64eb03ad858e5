#region INFORMACION DEL PROGRAMA
/*
 * NOMBRE : COMPONENTE D
 * FECHA CREACION : 24-11-2017
 * DESCRIPCION : Este programaa brindara la funcionalidad necesaria para la clase COMPONENTE.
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
using System.Collections.Generic;

// USO DE ESPACIO DE NOMBRES EXTERNO
using ELMERIA.EntidadLogica;
using GP.Microsoft.Practices.EnterpriseLibrary.Data;

namespace ELMERIA.AccesoDato
{
    /// <summary>
    /// Reads project components through two stored procedures and maps the rows into Componente
    /// objects. SeleccionarLista returns one object per row for a project id, and Seleccionar fills
    /// a single object for one component id. Both methods open a reader, copy columns by name with
    /// string parsing, close the reader in the try and again in finally, and rethrow any exception
    /// unchanged.
    /// </summary>
    public class ComponenteD
    {
        /// <summary>
        /// Metodo que selecciona Lista de Componente
        /// </summary>        
        public List<Componente> SeleccionarLista(String iProyectoId)
        {
            // Declared outside the try so the finally block can reach it when ExecuteReader or a
            // parse fails; it stays null if no reader was returned.
            IDataReader rd = null;
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                rd =
                    bd.ExecuteReader("GP_Componente_sel_lista", iProyectoId);
                List<Componente> clsListado = new List<Componente>();
                Componente clsComponente;
                while (rd.Read())
                {
                    clsComponente = new Componente();
                    // Each numeric column goes through ToString and Int32.Parse, so a database
                    // null (which prints as an empty string) or non-integer text raises
                    // FormatException, which leaves the loop and reaches the caller through the
                    // rethrow.
                    clsComponente.iComponenteId = Int32.Parse(rd["iComponenteId"].ToString());
                    clsComponente.iProyectoId = Int32.Parse(rd["iProyectoId"].ToString());
                    clsComponente.vNombre = rd["vNombre"].ToString();
                    clsComponente.iOrden = Int32.Parse(rd["iOrden"].ToString());
                    clsComponente.iEstado = Int32.Parse(rd["iEstado"].ToString());
                    clsListado.Add(clsComponente);
                }
                rd.Close();
                return clsListado;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
        }
        /// <summary>
        /// Metodo que selecciona  Componente
        /// </summary> 
        public Componente Seleccionar(Int32 iComponenteId)
        {
            IDataReader rd = null;
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                rd =
                    bd.ExecuteReader("GP_Componente_sel", iComponenteId);
                // Created before reading, so an id with no matching row returns a default
                // Componente rather than null, and the caller cannot tell a miss from a real row.
                Componente clsComponente = new Componente();
                while (rd.Read())
                {
                    // The id is copied from the argument, not the row, and iProyectoId is never
                    // set here; with several rows each pass overwrites the fields and the last row
                    // wins.
                    clsComponente.iComponenteId = iComponenteId;
                    clsComponente.vNombre = rd["vNombre"].ToString();
                    clsComponente.iOrden = Int32.Parse(rd["iOrden"].ToString());
                    clsComponente.iEstado = Int32.Parse(rd["iEstado"].ToString());
                }
                rd.Close();
                return clsComponente;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
        }
    }
}
