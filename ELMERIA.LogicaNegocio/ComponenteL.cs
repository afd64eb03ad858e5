/*
 * Hands component lookups to ComponenteD: a list filtered by project id, given as a string, and
 * one component by its numeric id. Each call creates its own data-access object, and any exception
 * is rethrown with its original stack.
 */
using System.Collections.Generic;

using ELMERIA.EntidadLogica;
using ELMERIA.AccesoDato;

namespace ELMERIA.LogicaNegocio
{
    public class ComponenteL
    {
        public List<Componente> SeleccionarLista(string iProyectoId)
        {
            try
            {
                ComponenteD dComponente = new ComponenteD();

                return dComponente.SeleccionarLista(iProyectoId);
            }
            catch
            {
                throw;
            }
        }

        public Componente Seleccionar(int iComponenteId)
        {
            try
            {
                ComponenteD dComponente = new ComponenteD();

                return dComponente.Seleccionar(iComponenteId);
            }
            catch
            {
                throw;
            }
        }
    }
}
