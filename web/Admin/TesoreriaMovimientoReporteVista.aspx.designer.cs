public partial class Admin_TesoreriaMovimientoReporteVista {
    
    /// <summary>
    /// crvTesoreriaMovimiento control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::CrystalDecisions.Web.CrystalReportViewer crvTesoreriaMovimiento;
    
    /// <summary>
    /// form1 control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
