/*
 * Builds a printable memo for one treasury Movimiento named by the query-string key
 * "MovimientoId". MostrarMovimiento loads the record and fills its number, year and date. It takes
 * the recipient from a Destinatario XML file and builds an HTML list of the movement's budget
 * allocations. It then fills the subject and body from a memo template by replacing placeholders,
 * and reads the signature block from a FirmaMemo XML file. Without an id, the hidden field is set
 * to "0" and nothing is loaded.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ELMERIA.EntidadLogica;
using ELMERIA.LogicaNegocio;
using ELMERIA.Utiles;
using System.Xml;

public partial class Admin_TesoreriaMovimientoMemo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Politicas.Establecer(this);
        if (!IsPostBack)
        {
            #region
            if (Request.QueryString["MovimientoId"] != null)
            {
                hdnMovimientoId.Value = Request.QueryString["MovimientoId"];
                MostrarMovimiento();
            }
            else
            {
                hdnMovimientoId.Value = "0";
            }
            #endregion
        }
    }

    #region AcumMovimiento
    private void MostrarMovimiento()
    {
        try
        {
            // The id must be numeric, or int.Parse throws FormatException.
            Movimiento movimiento = new MovimientoL().Seleccionar(int.Parse(hdnMovimientoId.Value));

            // The hidden field is overwritten with the id held by the loaded record, and the
            // formatted number is built from that value.
            hdnMovimientoId.Value = movimiento.iMovimientoId.ToString();
            lblMovimientoId.Text = Funciones.CorrelativoFormato(hdnMovimientoId.Value);
            lblAnio.Text = movimiento.iAnio.ToString();
            lblFecha.Text = Funciones.FechaMostrar(movimiento.vFecha);
            
            #region Destinatario
            // A recipient of 0 means none, and the three recipient labels stay empty.
            if (movimiento.iDestinatario != 0)
            {
                XmlDocument doc = new XmlDocument();
                // Clearing the resolver means the loader fetches no external DTDs or entities
                // referenced by the file.
                doc.XmlResolver = null;
                doc.Load(AppDomain.CurrentDomain.BaseDirectory + "\\DataXML\\Destinatario.xml");
                XmlNodeList nodes = doc.SelectNodes("//destinatario");
                foreach (XmlNode node in nodes)
                {
                    // The first attribute of each destinatario node is compared as text with the
                    // id. Every matching node overwrites the labels, so the last match wins.
                    if (node.Attributes[0].InnerText == movimiento.iDestinatario.ToString())
                    {
                        lblTituloA.Text = node.SelectSingleNode("titulo").InnerText;
                        lblNombreA.Text = node.SelectSingleNode("nombre").InnerText;
                        lblCargoA.Text = node.SelectSingleNode("cargo").InnerText;
                    }
                }
            }
            #endregion

            #region Afectacion
            DataTable afectaciones = new MovimientoActividadPartidaL().SeleccionarLista(movimiento.iMovimientoId);
            // Each allocation row adds its own <ul> block followed by a short rule. With no rows,
            // the literal stays empty.
            foreach (DataRow row in afectaciones.Rows)
            {
                litAfectacion.Text += "<ul>";
                // Literal writes its text as raw HTML, so each database value is encoded before it
                // is concatenated.
                litAfectacion.Text += "<li><u>META:</u> " + HttpUtility.HtmlEncode(row["vProyecto"].ToString()) + "</li>";
                litAfectacion.Text += "<li><u>COMPONENTE:</u> " + HttpUtility.HtmlEncode(row["vComponente"].ToString()) + "</li>";
                litAfectacion.Text += "<li><u>ACTIVIDAD:</u> " + HttpUtility.HtmlEncode(row["vActividad"].ToString()) + "</li>";
                litAfectacion.Text += "<li><u>PARTIDA:</u> " + HttpUtility.HtmlEncode(row["vPartida"].ToString()) + "</li>";
                // The amount line appears only when dMonto is non-zero, so "0" and "0.00" are both
                // left out.
                if ((double.Parse(row["dMonto"].ToString()) != 0))
                {
                    litAfectacion.Text += "<li><u>MONTO:</u> S/. " + HttpUtility.HtmlEncode(row["dMonto"].ToString()) + "</li>";
                }
                // The fund line is fixed text, the same for every row.
                litAfectacion.Text += "<li><u>FONDO:</u> Recurso ordinario</li>";
                litAfectacion.Text += "</ul>";
                litAfectacion.Text += "<hr style=\"width:100px\"  />";
            }
            #endregion
            PlantillaMemo plantilla;
            // With no template id, the subject and body labels keep their markup defaults.
            if (movimiento.iPlantillaMemoId != 0)
            {
                plantilla = new PlantillaMemoL().Seleccionar(movimiento.iPlantillaMemoId);
                lblAsunto.Text = plantilla.vAsunto;
                // The template's own markup passes through unchanged, while the values put into it
                // are encoded. For example, "Pago a @@Proveedor por S/. @@Monto" with supplier "A
                // & B" and amount 150.5 becomes "Pago a A &amp; B por S/. 150.5".
                lblCuerpo.Text = plantilla.vCuerpo.Replace("@@Comprobante", HttpUtility.HtmlEncode(movimiento.vComprobante)).Replace("@@Proveedor", HttpUtility.HtmlEncode(movimiento.vProveedor)).Replace("@@Monto", HttpUtility.HtmlEncode(movimiento.dMonto.ToString())).Replace("@@Concepto", Funciones.getFormatoHTML(movimiento.tConcepto)).Replace("@@Referencia", movimiento.iEncargoId.ToString());
            }

            #region Firma
            XmlDocument doc2 = new XmlDocument();
            doc2.XmlResolver = null;
            // The signature does not depend on the movement and is read on every first load. The
            // file's root element must be named Firma and contain cargo, titulo and nombre.
            doc2.Load(AppDomain.CurrentDomain.BaseDirectory + "\\DataXML\\FirmaMemo.xml");
            lblCargo.Text = doc2.SelectSingleNode("Firma").SelectSingleNode("cargo").InnerText;
            lblTitulo.Text = doc2.SelectSingleNode("Firma").SelectSingleNode("titulo").InnerText;
            lblNombre.Text = doc2.SelectSingleNode("Firma").SelectSingleNode("nombre").InnerText;
            #endregion
        }
        catch
        {
            throw;
        }
    }
    #endregion
}
