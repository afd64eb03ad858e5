public partial class Admin_TesoreriaMovimientoLista {
    /// <summary>
    /// txtMovimientoId control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtMovimientoId;
    
    /// <summary>
    /// ddlTipoMovimiento control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList ddlTipoMovimiento;
    
    /// <summary>
    /// ddlPlantillaMemo control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList ddlPlantillaMemo;
    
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
    /// ddlPartida control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList ddlPartida;
    
    /// <summary>
    /// txtConcepto control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtConcepto;
    
    /// <summary>
    /// txtProveedor control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtProveedor;
    
    /// <summary>
    /// txtFechaI control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtFechaI;
    
    /// <summary>
    /// txtFechaF control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtFechaF;
    
    /// <summary>
    /// txtComprobante control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtComprobante;
    
    /// <summary>
    /// ddlEstado control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList ddlEstado;
    
    /// <summary>
    /// ddlEstadoDGA control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList ddlEstadoDGA;
    
    /// <summary>
    /// btnBuscar control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Button btnBuscar;
    
    /// <summary>
    /// lblMonto control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblMonto;
    
    /// <summary>
    /// lblMensaje control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblMensaje;
    
    /// <summary>
    /// dtgMovimiento control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DataGrid dtgMovimiento;
    
    /// <summary>
    /// tblFooter control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlTable tblFooter;
    
    /// <summary>
    /// lblTotalRegistros control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblTotalRegistros;
    
    /// <summary>
    /// lblRegistroInicio control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblRegistroInicio;
    
    /// <summary>
    /// lblRegistroFin control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblRegistroFin;
    
    /// <summary>
    /// hdnMovimientoId_ control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnMovimientoId_;
    
    /// <summary>
    /// ddlEstadoDGA_ control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList ddlEstadoDGA_;
    
    /// <summary>
    /// ddlAnio_ control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList ddlAnio_;
    
    /// <summary>
    /// ddlMes_ control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList ddlMes_;
    
    /// <summary>
    /// btnModificarAnioMes control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Button btnModificarAnioMes;
    
    /// <summary>
    /// hdnSortCA control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnSortCA;
    
    /// <summary>
    /// hdnSortCP control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnSortCP;
    
    /// <summary>
    /// hdnSortTO control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnSortTO;
    
    /// <summary>
    /// hdnMovimientoId control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnMovimientoId;
    
    /// <summary>
    /// hdnTipo control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnTipo;
    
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
    
    /// <summary>
    /// hdnMeta control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnMeta;
    
    /// <summary>
    /// hdnComponente control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnComponente;
    
    /// <summary>
    /// hdnActividad control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnActividad;
    
    /// <summary>
    /// hdnPartida control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnPartida;
    
    /// <summary>
    /// hdnConcepto control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnConcepto;
    
    /// <summary>
    /// hdnProveedor control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnProveedor;
    
    /// <summary>
    /// hdnFechaI control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnFechaI;
    
    /// <summary>
    /// hdnFechaF control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnFechaF;
    
    /// <summary>
    /// hdnComprobante control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnComprobante;
    
    /// <summary>
    /// hdnPlantillaMemo control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnPlantillaMemo;
    
    /// <summary>
    /// hdnEstado control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnEstado;
    
    /// <summary>
    /// hdnEstadoDGA control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnEstadoDGA;
}
