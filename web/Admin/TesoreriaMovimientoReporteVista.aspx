<%@ Page Language="C#" Inherits="Admin_TesoreriaMovimientoReporteVista" %>
<%@ Register Assembly="CrystalDecisions" Namespace="CrystalDecisions.Web" TagPrefix="CR" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Reporte de tesorería</title>
</head>
<body>
    <form id="form1" runat="server">
        <CR:CrystalReportViewer ID="crvTesoreriaMovimiento" runat="server" />
    </form>
</body>
</html>
