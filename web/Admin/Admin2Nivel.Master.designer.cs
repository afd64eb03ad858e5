public partial class Admin_Nivel2 {
    
    /// <summary>
    /// head control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
    
    /// <summary>
    /// Menu1 control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Menu Menu1;
    
    /// <summary>
    /// LoginName1 control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.LoginName LoginName1;
    
    /// <summary>
    /// ddlRol control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList ddlRol;
    
    /// <summary>
    /// LoginStatus1 control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.LoginStatus LoginStatus1;
    
    /// <summary>
    /// ContentPlaceHolder1 control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
    
    /// <summary>
    /// lblPiePagina control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblPiePagina;
    
    /// <summary>
    /// XmlDataSource1 control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.WebControls.XmlDataSource XmlDataSource1;
    
    /// <summary>
    /// form1 control.
    /// </summary>
    /// <remarks>
    /// Campo generado automáticamente.
    /// Para realizar modificaciones, mover la declaración de campo del archivo del diseñador al archivo de código subyacente.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
