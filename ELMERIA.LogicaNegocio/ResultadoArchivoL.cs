/*
 * Fetches the table of file rows stored for one result id through a fresh ResultadoArchivoD. The
 * table is returned as built, and failures are rethrown unchanged.
 */
using System.Data;

using ELMERIA.EntidadLogica;
using ELMERIA.AccesoDato;

namespace ELMERIA.LogicaNegocio
{
    public class ResultadoArchivoL
    {
        public DataTable SeleccionarLista(long iResultadoId)
        {
            try
            {
                ResultadoArchivoD dResultadoArchivo = new ResultadoArchivoD();
                DataTable dt = dResultadoArchivo.SeleccionarLista(iResultadoId);

                return dt;
            }
            catch
            {
                throw;
            }
        }
    }
}
