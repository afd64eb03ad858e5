/*
 * Builds a printable memo for one treasury movement, chosen by the MovimientoId query value. On
 * first load the id goes into a hidden field and the movement is read. The page then fills its
 * labels from the movement record, the recipient and signature XML files under DataXML, the
 * movement's activity and partida rows, and an optional memo template. Postbacks reload nothing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;

using ELMERIA.EntidadLogica;
using ELMERIA.LogicaNegocio;
using ELMERIA.Utiles;

public class Admin_TesoreriaMovimientoMemo : System.Web.UI.Page
{
    protected Label lblMovimientoId;
    protected Label lblAnio;
    protected Label lblTituloA;
    protected Label lblNombreA;
    protected Label lblCargoA;
    protected Label lblAsunto;
    protected Label lblFecha;
    protected Label lblCuerpo;
    protected Literal litAfectacion;
    protected Label lblTitulo;
    protected Label lblNombre;
    protected Label lblCargo;
    protected HiddenField hdnMovimientoId;
    protected HtmlForm form1;

    #region procedimientos
    protected void Page_Load(object sender, EventArgs e)
    {
        Politicas.Establecer(this);
        if (!IsPostBack)
        {
            if (Request.QueryString["MovimientoId"] != null)
            {
                // MostrarMovimiento reads the id from this hidden field, not from the query
                // string, so the field must be set before the call. A non-numeric value makes
                // int.Parse throw, and the catch below rethrows it unchanged.
                hdnMovimientoId.Value = Request.QueryString["MovimientoId"];
                MostrarMovimiento();
            }
            else
            {
                // 0 marks that no movement was requested, so nothing is loaded and the labels keep
                // their markup defaults.
                hdnMovimientoId.Value = "0";
            }
        }
    }

    private void MostrarMovimiento()
    {
        try
        {
            Movimiento obj = new MovimientoL().Seleccionar(int.Parse(hdnMovimientoId.Value));

            // Replaces the hidden field with the id of the record actually loaded, so a query
            // value such as 007 becomes 7.
            hdnMovimientoId.Value = obj.iMovimientoId.ToString();
            lblMovimientoId.Text = Funciones.CorrelativoFormato(hdnMovimientoId.Value);
            lblAnio.Text = obj.iAnio.ToString();

            // datos del funcionario
            lblFecha.Text = Funciones.FechaMostrar(obj.vFecha);

            // A recipient of 0 skips the lookup and leaves the addressee labels as the markup set
            // them.
            if (obj.iDestinatario != 0)
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external references in the file, such as a DTD, are not
                // fetched.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(AppDomain.CurrentDomain.BaseDirectory + "\\DataXML\\Destinatario.xml");
                XmlNodeList xnList = xmlDoc.SelectNodes("//destinatario");
                PlantillaMemo itemFuncionario = new PlantillaMemo();
                foreach (XmlNode node in xnList)
                {
                    // Each destinatario element is matched on its first attribute, compared as
                    // text. If several match, the last one wins; if none matches, the labels stay
                    // unchanged.
                    if (node.Attributes[0].InnerText == obj.iDestinatario.ToString())
                    {
                        lblTituloA.Text = node.SelectSingleNode("titulo").InnerText;
                        lblNombreA.Text = node.SelectSingleNode("nombre").InnerText;
                        lblCargoA.Text = node.SelectSingleNode("cargo").InnerText;
                    }
                }
            }
            DataTable dt = new MovimientoActividadPartidaL().SeleccionarLista(obj.iMovimientoId);
            // Each row adds its own list followed by a short rule, and an empty table leaves the
            // literal untouched. Field values are HTML-encoded because a Literal renders its text
            // as raw markup.
            foreach (DataRow dr in dt.Rows)
            {
                litAfectacion.Text = litAfectacion.Text + "<ul>";
                litAfectacion.Text = litAfectacion.Text + "<li><u>META:</u> " + HttpUtility.HtmlEncode(dr["vProyecto"].ToString()) + "</li>";
                litAfectacion.Text = litAfectacion.Text + "<li><u>COMPONENTE:</u> " + HttpUtility.HtmlEncode(dr["vComponente"].ToString()) + "</li>";
                litAfectacion.Text = litAfectacion.Text + "<li><u>ACTIVIDAD:</u> " + HttpUtility.HtmlEncode(dr["vActividad"].ToString()) + "</li>";
                litAfectacion.Text = litAfectacion.Text + "<li><u>PARTIDA:</u> " + HttpUtility.HtmlEncode(dr["vPartida"].ToString()) + "</li>";
                // The amount line is dropped when the amount parses to zero, as with 0.00. An
                // amount of 150.5 yields MONTO: S/. 150.5.
                if (double.Parse(dr["dMonto"].ToString()) != 0)
                {
                    litAfectacion.Text = litAfectacion.Text + "<li><u>MONTO:</u> S/. " + HttpUtility.HtmlEncode(dr["dMonto"].ToString()) + "</li>";
                }
                litAfectacion.Text = litAfectacion.Text + "</ul>";
                litAfectacion.Text = litAfectacion.Text + "<hr style=\"width:100px\"  />";
            }

            // A template id of 0 leaves subject and body unset. The body replaces each @@
            // placeholder with the movement's data: every value is HTML-encoded except the
            // concept, which goes through getFormatoHTML instead.
            if (obj.iPlantillaMemoId != 0)
            {
                PlantillaMemo itemPlant = new PlantillaMemoL().Seleccionar(obj.iPlantillaMemoId);
                lblAsunto.Text = itemPlant.vAsunto;
                //itemPlant.vCuerpo  = @@Comprobante @@Proveedor @@Monto @@Concepto
                lblCuerpo.Text = itemPlant.vCuerpo.Replace("@@Comprobante", HttpUtility.HtmlEncode(obj.vComprobante)).Replace("@@Proveedor", HttpUtility.HtmlEncode(obj.vProveedor)).Replace("@@Monto", HttpUtility.HtmlEncode(obj.dMonto.ToString())).Replace("@@Concepto", Funciones.getFormatoHTML(obj.tConcepto));
            }
            
            //firma del secretario general
            XmlDocument xmlDoc1 = new XmlDocument();
            // FirmaMemo.xml needs a Firma root with cargo, titulo and nombre children. If a node
            // is missing, SelectSingleNode returns null and the InnerText access throws.
            xmlDoc1.XmlResolver = null;
            xmlDoc1.Load(AppDomain.CurrentDomain.BaseDirectory + "\\DataXML\\FirmaMemo.xml");
            lblCargo.Text = xmlDoc1.SelectSingleNode("Firma").SelectSingleNode("cargo").InnerText;
            lblTitulo.Text = xmlDoc1.SelectSingleNode("Firma").SelectSingleNode("titulo").InnerText;
            lblNombre.Text = xmlDoc1.SelectSingleNode("Firma").SelectSingleNode("nombre").InnerText;
            
        }
        catch (Exception)
        {
            throw;
        }
    }

    #endregion
}
