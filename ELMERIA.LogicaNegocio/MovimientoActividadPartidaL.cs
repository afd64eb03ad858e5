/*
 * Fetches the table of activity and budget-line rows stored for one movement id through a fresh
 * MovimientoActividadPartidaD. The table is returned as built, and any failure is rethrown
 * unchanged.
 */
using System.Data;

using ELMERIA.EntidadLogica;
using ELMERIA.AccesoDato;

namespace ELMERIA.LogicaNegocio
{
    public class MovimientoActividadPartidaL
    {
        public DataTable SeleccionarLista(long iMovimientoId)
        {
            try
            {
                MovimientoActividadPartidaD dMovimientoActividadPartida = new MovimientoActividadPartidaD();
                DataTable dt = dMovimientoActividadPartida.SeleccionarLista(iMovimientoId);

                return dt;
            }
            catch
            {
                throw;
            }
        }
    }
}
