/*
 * Hands memo-template lookups to PlantillaMemoD: a list filtered by the movement type id, given as
 * a string, and one template by its numeric id. Each call gets a new data-access object, and
 * exceptions pass through unchanged.
 */
using System.Collections.Generic;

using ELMERIA.EntidadLogica;
using ELMERIA.AccesoDato;

namespace ELMERIA.LogicaNegocio
{
    public class PlantillaMemoL
    {
        public List<PlantillaMemo> SeleccionarLista(string iMovimientoTipoId)
        {
            try
            {
                PlantillaMemoD dPlantillaMemo = new PlantillaMemoD();

                return dPlantillaMemo.SeleccionarLista(iMovimientoTipoId);
            }
            catch
            {
                throw;
            }
        }

        public PlantillaMemo Seleccionar(int iPlantillaMemoId)
        {
            try
            {
                PlantillaMemoD dPlantillaMemo = new PlantillaMemoD();

                return dPlantillaMemo.Seleccionar(iPlantillaMemoId);
            }
            catch
            {
                throw;
            }
        }
    }
}
