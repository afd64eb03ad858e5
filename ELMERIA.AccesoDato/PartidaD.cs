#region INFORMACION DEL PROGRAMA
/*
 * NOMBRE : PARTIDA D
 * FECHA CREACION : 04-04-2018
 * DESCRIPCION : Este programaa brindara la funcionalidad necesaria para la clase PARTIDA.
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
    /// Reads expense items. Their ids are strings.
    /// </summary>
    public class PartidaD
    {
        /// <summary>
        /// Metodo que selecciona Lista de Partida
        /// </summary>        
        public List<Partida> SeleccionarLista(String iAnio, String iActividadId)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                IDataReader rd =
                    bd.ExecuteReader("GP_Partida_sel_lista", iAnio, iActividadId);
                List<Partida> clsListado = new List<Partida>();
                Partida clsPartida;
                while (rd.Read())
                {
                    clsPartida = new Partida();
                    // A NULL column becomes an empty string, not null.
                    clsPartida.vPartidaId = rd["vPartidaId"].ToString();
                    clsPartida.vNombre = rd["vNombre"].ToString();
                    clsListado.Add(clsPartida);
                }
                rd.Close();
                return clsListado;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Metodo que selecciona  Partida
        /// </summary> 
        public Partida Seleccionar(String vPartidaId)
        {
            try
            {
                Database bd = DatabaseFactory.CreateDatabase();
                IDataReader rd =
                    bd.ExecuteReader("GP_Partida_sel", vPartidaId);
                // When no row matches, the Partida returned has vPartidaId unset, so callers can
                // check it to see whether the item was found.
                Partida clsPartida = new Partida();
                while (rd.Read())
                {
                    // The id is copied from the argument, so it has the same text and case the
                    // caller passed.
                    clsPartida.vPartidaId = vPartidaId;
                    clsPartida.vNombre = rd["vNombre"].ToString();
                }
                rd.Close();
                return clsPartida;
            }
            catch
            {
                throw;
            }
        }
    }
}
