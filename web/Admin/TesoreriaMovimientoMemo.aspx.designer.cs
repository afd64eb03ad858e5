public partial class Admin_TesoreriaMovimientoMemo {
    
    /// <summary>
    /// lblMovimientoId control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblMovimientoId;
    
    /// <summary>
    /// lblAnio control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblAnio;
    
    /// <summary>
    /// lblTituloA control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblTituloA;
    
    /// <summary>
    /// lblNombreA control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblNombreA;
    
    /// <summary>
    /// lblCargoA control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblCargoA;
    
    /// <summary>
    /// lblAsunto control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblAsunto;
    
    /// <summary>
    /// lblFecha control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblFecha;
    
    /// <summary>
    /// lblCuerpo control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblCuerpo;
    
    /// <summary>
    /// litAfectacion control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Literal litAfectacion;
    
    /// <summary>
    /// lblTitulo control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblTitulo;
    
    /// <summary>
    /// lblNombre control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblNombre;
    
    /// <summary>
    /// lblCargo control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblCargo;
    
    /// <summary>
    /// hdnMovimientoId control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnMovimientoId;
    
    /// <summary>
    /// form1 control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
