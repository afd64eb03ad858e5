/*
 * Loads activity records through stored procedures, creating a Database from the default
 * configuration on every call and copying each reader row into an Actividad. SeleccionarLista
 * returns one object per row for a component id. Seleccionar returns one object for an activity
 * id, including iUnidadMedida, which the list leaves unset. Numeric columns go through ToString
 * and int.Parse, so a NULL column becomes an empty string and throws FormatException, which is
 * rethrown unchanged.
 */
using System.Collections.Generic;
using GP.Microsoft.Practices.EnterpriseLibrary.Data;
using ELMERIA.EntidadLogica;

namespace ELMERIA.AccesoDato
{
    public class ActividadD
    {
        public List<Actividad> SeleccionarLista(string iComponenteId)
        {
            System.Data.IDataReader dr = null;
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                // The procedure name comes first, and the remaining argument is bound to the
                // procedure's parameters by position.
                dr = dts.ExecuteReader("GP_Actividad_sel_lista", iComponenteId);
                List<Actividad> lst = new List<Actividad>();
                Actividad cls;

                while (dr.Read())
                {
                    cls = new Actividad();

                    cls.iActividadId = int.Parse(dr["iActividadId"].ToString());
                    cls.iComponenteId = int.Parse(dr["iComponenteId"].ToString());
                    cls.iProyectoId = int.Parse(dr["iProyectoId"].ToString());
                    cls.vNombre = dr["vNombre"].ToString();
                    cls.iOrden = int.Parse(dr["iOrden"].ToString());
                    cls.iEstado = int.Parse(dr["iEstado"].ToString());

                    lst.Add(cls);
                }

                dr.Close();

                return lst;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Releases the reader when a parse throws partway through the loop; on the normal
                // path it was already closed above.
                if (dr != null)
                    dr.Close();
            }
        }

        public Actividad Seleccionar(int iActividadId)
        {
            System.Data.IDataReader dr = null;
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                dr = dts.ExecuteReader("GP_Actividad_sel", iActividadId);
                Actividad cls = new Actividad();

                // With no row the caller gets an Actividad holding only default values, not null,
                // and with several rows the last one wins.
                while (dr.Read())
                {
                    cls.iActividadId = iActividadId;
                    cls.iProyectoId = int.Parse(dr["iProyectoId"].ToString());
                    cls.iComponenteId = int.Parse(dr["iComponenteId"].ToString());
                    cls.vNombre = dr["vNombre"].ToString();
                    cls.iOrden = int.Parse(dr["iOrden"].ToString());
                    cls.iUnidadMedida = int.Parse(dr["iUnidadMedida"].ToString());
                    cls.iEstado = int.Parse(dr["iEstado"].ToString());
                }

                dr.Close();

                return cls;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
        }
    }
}
