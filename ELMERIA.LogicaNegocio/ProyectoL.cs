/*
 * Hands project lookups to ProyectoD: the unfiltered project list, and one project by its numeric
 * id. Each call creates its own data-access object, and any exception is rethrown as raised.
 */
using System.Collections.Generic;


using ELMERIA.EntidadLogica;
using ELMERIA.AccesoDato;

namespace ELMERIA.LogicaNegocio
{
    public class ProyectoL
    {
        public List<Proyecto> SeleccionarLista()
        {
            try
            {
                ProyectoD dProyecto = new ProyectoD();

                return dProyecto.SeleccionarLista();
            }
            catch
            {
                throw;
            }
        }

        public Proyecto Seleccionar(int iProyectoId)
        {
            try
            {
                ProyectoD dProyecto = new ProyectoD();

                return dProyecto.Seleccionar(iProyectoId);
            }
            catch
            {
                throw;
            }
        }
    }
}
