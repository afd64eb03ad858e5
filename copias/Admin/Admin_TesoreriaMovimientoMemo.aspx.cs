/*
 * Shows one treasury movement as a printable memo. On first load the MovimientoId query value is
 * kept in a hidden field, and MostrarMovimiento fills the page from it. The recipient comes from
 * Destinatario.xml, matched by id. Each activity/partida detail row becomes an HTML list in a
 * literal. The subject and body come from a template whose placeholders are replaced with movement
 * data, and the signature comes from FirmaMemo.xml.
 */
using System;
using System.Data;
using System.Xml;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ELMERIA.EntidadLogica;
using ELMERIA.LogicaNegocio;
using ELMERIA.Utiles;

public partial class Admin_TesoreriaMovimientoMemo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postback or not, before any data is read.
        Politicas.Establecer(this);
        if (!IsPostBack)
        {
            if (Request.QueryString["MovimientoId"] != null)
            {
                // The raw text is stored as is, and MostrarMovimiento parses it with int.Parse, so
                // a non-numeric id throws a FormatException.
                hdnMovimientoId.Value = Request.QueryString["MovimientoId"];
                MostrarMovimiento();
            }
            else
            {
                // With no id, "0" is kept and nothing is loaded, so the labels keep their markup
                // values.
                hdnMovimientoId.Value = "0";
            }
        }
    }
    private void MostrarMovimiento()
    {
        try
        {
            Movimiento _movimiento = new MovimientoL().Seleccionar(int.Parse(hdnMovimientoId.Value));
            // Rewrites the hidden field with the id of the loaded record, so a query value such as
            // "007" is shown as "7".
            hdnMovimientoId.Value = _movimiento.iMovimientoId.ToString();
            lblMovimientoId.Text = Funciones.CorrelativoFormato(hdnMovimientoId.Value);
            lblAnio.Text = _movimiento.iAnio.ToString();
            lblFecha.Text=Funciones.FechaMostrar(_movimiento.vFecha);
            // A recipient of zero means none, and the recipient labels are left untouched.
            if (_movimiento.iDestinatario != 0)
            {
                XmlDocument _xmlDocumento = new XmlDocument();
                // With no resolver, external DTDs or entities referenced by the XML file are not
                // fetched.
                _xmlDocumento.XmlResolver = null;
                _xmlDocumento.Load(AppDomain.CurrentDomain.BaseDirectory + "\\DataXML\\Destinatario.xml");
                XmlNodeList _listadoDestinatario = _xmlDocumento.SelectNodes("//destinatario");
                PlantillaMemo _plantilla = new PlantillaMemo();
                foreach (XmlNode _nodoDestinatario in _listadoDestinatario)
                {
                    // Compares the text of the first attribute with the id as a decimal string.
                    // Every matching node overwrites the labels, so the last match wins, and a
                    // node with no attributes throws.
                    if (_nodoDestinatario.Attributes[0].InnerText == _movimiento.iDestinatario.ToString())
                    {
                        lblTituloA.Text = _nodoDestinatario.SelectSingleNode("titulo").InnerText;
                        lblNombreA.Text = _nodoDestinatario.SelectSingleNode("nombre").InnerText;
                        lblCargoA.Text = _nodoDestinatario.SelectSingleNode("cargo").InnerText;
                    }
                }
            }

            {
                // Each row adds its own list block and a short rule, appended after whatever the
                // literal already holds.
                System.Data.DataTable _dtbDetalle = new MovimientoActividadPartidaL().SeleccionarLista(_movimiento.iMovimientoId);
                foreach (DataRow _itemRow in _dtbDetalle.Rows)
                {
                    litAfectacion.Text = litAfectacion.Text + "<ul>";
                    litAfectacion.Text = litAfectacion.Text + "<li><u>META:</u> " + _itemRow["vProyecto"].ToString() + "</li>";
                    litAfectacion.Text = litAfectacion.Text + "<li><u>COMPONENTE:</u> " + _itemRow["vComponente"].ToString() + "</li>";
                    litAfectacion.Text = litAfectacion.Text + "<li><u>ACTIVIDAD:</u> " + _itemRow["vActividad"].ToString() + "</li>";
                    litAfectacion.Text = litAfectacion.Text + "<li><u>PARTIDA:</u> " + _itemRow["vPartida"].ToString() + "</li>";
                    // The amount line appears only when the value is non-zero: a row with 0 shows
                    // no MONTO line, while 150.5 shows "S/. 150.5".
                    if (double.Parse(_itemRow["dMonto"].ToString()) != 0)
                    {
                        litAfectacion.Text = litAfectacion.Text + "<li><u>MONTO:</u> S/. " + _itemRow["dMonto"].ToString() + "</li>";
                    }
                    litAfectacion.Text = litAfectacion.Text + "</ul>";
                    litAfectacion.Text = litAfectacion.Text + "<hr style=\"width:100px\"  />";
                }
            }
            {
                // A template id of zero leaves the subject and body labels untouched.
                if (_movimiento.iPlantillaMemoId != 0)
                {
                    PlantillaMemo _plantilla = new PlantillaMemoL().Seleccionar(_movimiento.iPlantillaMemoId);
                    lblAsunto.Text = _plantilla.vAsunto;
                    // Replaces every occurrence of each placeholder in turn. The concept goes
                    // through Funciones.getFormatoHTML first, and the amount uses default ToString
                    // formatting.
                    lblCuerpo.Text = _plantilla.vCuerpo.Replace("@@Comprobante", _movimiento.vComprobante).Replace("@@Proveedor", _movimiento.vProveedor).Replace("@@Monto", _movimiento.dMonto.ToString()).Replace("@@Concepto", Funciones.getFormatoHTML(_movimiento.tConcepto));
                }
            }
            {
                XmlDocument _xmlDocumento = new XmlDocument();
                _xmlDocumento.XmlResolver = null;
                // Expects a root Firma element with cargo, titulo and nombre children. A missing
                // node throws a NullReferenceException.
                _xmlDocumento.Load(AppDomain.CurrentDomain.BaseDirectory + "\\DataXML\\FirmaMemo.xml");
                lblCargo.Text = _xmlDocumento.SelectSingleNode("Firma").SelectSingleNode("cargo").InnerText;
                lblTitulo.Text = _xmlDocumento.SelectSingleNode("Firma").SelectSingleNode("titulo").InnerText;
                lblNombre.Text = _xmlDocumento.SelectSingleNode("Firma").SelectSingleNode("nombre").InnerText;
            }
            

            
        }
        catch
        {
            // Rethrows with the original stack, so any failure reaches the page's normal error
            // handling.
            throw;
        }
    }
}
