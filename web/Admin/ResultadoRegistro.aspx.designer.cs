public partial class Admin_ResultadoRegistro {
    /// <summary>
    /// ddlMeta control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList ddlMeta;
    
    /// <summary>
    /// ddlComponente control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList ddlComponente;
    
    /// <summary>
    /// ddlActividad control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList ddlActividad;
    
    /// <summary>
    /// lblTipo control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblTipo;
    
    /// <summary>
    /// txtTitulo control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtTitulo;
    
    /// <summary>
    /// txtFecha control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtFecha;
    
    /// <summary>
    /// ddlAnio control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList ddlAnio;
    
    /// <summary>
    /// ddlMes control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList ddlMes;
    
    /// <summary>
    /// txtDescripcion control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtDescripcion;
    
    /// <summary>
    /// txtSitioWeb control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtSitioWeb;
    
    /// <summary>
    /// txtNombre control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtNombre;
    
    /// <summary>
    /// ddlTipoParticipante control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList ddlTipoParticipante;
    
    /// <summary>
    /// btnAgregarParticipante control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Button btnAgregarParticipante;
    
    /// <summary>
    /// dtgParticipante control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DataGrid dtgParticipante;
    
    /// <summary>
    /// fulArchivoDigital control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.FileUpload fulArchivoDigital;
    
    /// <summary>
    /// btnAgregarArchivo control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Button btnAgregarArchivo;
    
    /// <summary>
    /// dtgArchivo control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DataGrid dtgArchivo;
    
    /// <summary>
    /// btnRegistrar control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Button btnRegistrar;
    
    /// <summary>
    /// btnModificar control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Button btnModificar;
    
    /// <summary>
    /// lblMensaje control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblMensaje;
    
    /// <summary>
    /// hdnResultadoId control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnResultadoId;
    
    /// <summary>
    /// hdnArchivoTotal control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnArchivoTotal;
    
    /// <summary>
    /// hdnAnio control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnAnio;
    
    /// <summary>
    /// hdnMes control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnMes;
}
