/*
 * Provides memo templates from two sources. SeleccionarLista reads ids and subjects for a movement
 * type from the database. Seleccionar reads one template, including its body, from
 * PlantillaMemo.xml under the application base directory. That file is loaded on every call, so
 * edits to it are seen on the next call.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GP.Microsoft.Practices.EnterpriseLibrary.Data;
using ELMERIA.EntidadLogica;

namespace ELMERIA.AccesoDato
{
    public class PlantillaMemoD
    {
        public List<PlantillaMemo> SeleccionarLista(string iMovimientoTipoId)
        {
            try
            {
                Database dts = DatabaseFactory.CreateDatabase();
                IDataReader dr = dts.ExecuteReader("GP_PlantillaMemo_sel_lista", iMovimientoTipoId);
                List<PlantillaMemo> lst = new List<PlantillaMemo>();
                PlantillaMemo cls;

                while (dr.Read())
                {
                    cls = new PlantillaMemo();

                    cls.iPlantillaMemoId = int.Parse(dr["iPlantillaMemoId"].ToString());
                    cls.vAsunto = dr["vAsunto"].ToString();

                    lst.Add(cls);
                }

                dr.Close();

                return lst;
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
                string vPath = AppDomain.CurrentDomain.BaseDirectory + @"\DataXML\PlantillaMemo.xml";
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                // With no resolver, external references such as a DTD are not fetched while
                // loading.
                xDoc.XmlResolver = null;
                xDoc.Load(vPath);
                System.Xml.XmlNodeList xNodo = xDoc.SelectNodes(@"//plantilla");

                PlantillaMemo cls = new PlantillaMemo();

                foreach (System.Xml.XmlNode x in xNodo)
                {
                    // The id is compared as text against the first attribute of each plantilla
                    // element, so id 3 matches "3" but not "03". A later match overwrites an
                    // earlier one, and no match returns an empty PlantillaMemo with id 0.
                    if (x.Attributes[0].InnerText == iPlantillaMemoId.ToString())
                    {
                        cls.iPlantillaMemoId = iPlantillaMemoId;
                        cls.vAsunto = x.SelectSingleNode("asunto").InnerText;
                        cls.vCuerpo = x.SelectSingleNode("cuerpo").InnerText;
                    }
                }

                return cls;
            }
            catch
            {
                throw;
            }
        }
    }
}
