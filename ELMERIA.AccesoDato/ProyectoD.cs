/*
 * Loads projects through stored procedures into Proyecto objects. SeleccionarLista returns every
 * row the procedure yields with vNombre, vAbreviatura, tDescripcion, vPoblacionBeneficiaria,
 * iOrden and iEstado. Seleccionar fills only vNombre, iOrden and iEstado for one id. Each call
 * creates its own Database from configuration and also closes the reader in finally, so it is
 * released if int.Parse throws on a NULL or non-numeric column.
 */
using System.Collections.Generic;
using GP.Microsoft.Practices.EnterpriseLibrary.Data;
using ELMERIA.EntidadLogica;

namespace ELMERIA.AccesoDato
{
    public class ProyectoD
    {
        public List<Proyecto> SeleccionarLista()
        {
            System.Data.IDataReader dr = null;
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                // Called with no parameter values, so the procedure alone decides which projects
                // come back and in what order.
                dr = dts.ExecuteReader("GP_Proyecto_sel_lista");
                List<Proyecto> lst = new List<Proyecto>();
                Proyecto cls;

                while (dr.Read())
                {
                    cls = new Proyecto();

                    cls.iProyectoId = int.Parse(dr["iProyectoId"].ToString());
                    cls.vNombre = dr["vNombre"].ToString();
                    cls.vAbreviatura = dr["vAbreviatura"].ToString();
                    cls.tDescripcion = dr["tDescripcion"].ToString();
                    cls.vPoblacionBeneficiaria = dr["vPoblacionBeneficiaria"].ToString();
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
                if (dr != null)
                    dr.Close();
            }
        }

        public Proyecto Seleccionar(int iProyectoId)
        {
            System.Data.IDataReader dr = null;
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                dr = dts.ExecuteReader("GP_Proyecto_sel", iProyectoId);
                Proyecto cls = new Proyecto();

                // No row leaves every field at its default, including iProyectoId, because the id
                // is copied from the argument only inside the loop; with several rows the last one
                // is kept.
                while (dr.Read())
                {
                    cls.iProyectoId = iProyectoId;
                    cls.vNombre = dr["vNombre"].ToString();
                    cls.iOrden = int.Parse(dr["iOrden"].ToString());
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
