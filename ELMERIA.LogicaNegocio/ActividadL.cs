/*
 * Hands activity lookups to ActividadD: a list filtered by the component id, given as a string,
 * and a single activity by its numeric id. Each call creates its own data-access object, and the
 * catch blocks rethrow the original exception unchanged.
 */
using System.Collections.Generic;

using ELMERIA.EntidadLogica;
using ELMERIA.AccesoDato;

namespace ELMERIA.LogicaNegocio
{
    public class ActividadL
    {
        public List<Actividad> SeleccionarLista(string iComponenteId)
        {
            try
            {
                ActividadD dActividad = new ActividadD();

                return dActividad.SeleccionarLista(iComponenteId);
            }
            catch
            {
                throw;
            }
        }

        public Actividad Seleccionar(int iActividadId)
        {
            try
            {
                ActividadD dActividad = new ActividadD();

                return dActividad.Seleccionar(iActividadId);
            }
            catch
            {
                throw;
            }
        }
    }
}
