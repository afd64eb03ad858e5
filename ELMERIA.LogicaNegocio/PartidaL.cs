/*
 * Hands budget-line lookups to PartidaD: a list filtered by year and activity, both given as
 * strings, and a single line by its text id. Each call creates its own data-access object and
 * rethrows failures unchanged.
 */
using System.Collections.Generic;

using ELMERIA.EntidadLogica;
using ELMERIA.AccesoDato;


namespace ELMERIA.LogicaNegocio
{
    public class PartidaL
    {
        public List<Partida> SeleccionarLista(string iAnio, string iActividadId)
        {
            try
            {
                PartidaD dPartida = new PartidaD();

                return dPartida.SeleccionarLista(iAnio, iActividadId);
            }
            catch
            {
                throw;
            }
        }

        public Partida Seleccionar(string vPartidaId)
        {
            try
            {
                PartidaD dPartida = new PartidaD();

                return dPartida.Seleccionar(vPartidaId);
            }
            catch
            {
                throw;
            }
        }
    }
}
