public partial class Admin_ResultadoFicha {
    
    /// <summary>
    /// lblFecha control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblFecha;
    
    /// <summary>
    /// lblAnioMes control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblAnioMes;
    
    /// <summary>
    /// lblMeta control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblMeta;
    
    /// <summary>
    /// lblComponente control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblComponente;
    
    /// <summary>
    /// lblActividad control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblActividad;
    
    /// <summary>
    /// lblUnidadMedida control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblUnidadMedida;
    
    /// <summary>
    /// lblTitulo control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblTitulo;
    
    /// <summary>
    /// lblDescripcion control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblDescripcion;
    
    /// <summary>
    /// hplSitioWeb control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HyperLink hplSitioWeb;
    
    /// <summary>
    /// dtgParticipante control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DataGrid dtgParticipante;
    
    /// <summary>
    /// dtgArchivo control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DataGrid dtgArchivo;
    
    /// <summary>
    /// hdnResultadoId control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnResultadoId;
    
    /// <summary>
    /// form1 control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
