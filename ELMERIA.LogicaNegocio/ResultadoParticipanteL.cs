/*
 * Fetches the table of participant rows stored for one result id through a fresh
 * ResultadoParticipanteD. The table is returned as built, and any failure is rethrown.
 */
using System.Data;

using ELMERIA.EntidadLogica;
using ELMERIA.AccesoDato;

namespace ELMERIA.LogicaNegocio
{
    public class ResultadoParticipanteL
    {
        public DataTable SeleccionarLista(long iResultadoId)
        {
            try
            {
                ResultadoParticipanteD dResultadoParticipante = new ResultadoParticipanteD();
                DataTable dt = dResultadoParticipante.SeleccionarLista(iResultadoId);

                return dt;
            }
            catch
            {
                throw;
            }
        }
    }
}
