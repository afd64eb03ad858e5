<%@ Page Language="C#" Inherits="Admin_ResultadoReporteVista" %>
<%@ Register Assembly="CrystalDecisions" Namespace="CrystalDecisions.Web" TagPrefix="CR" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Reporte de avance físico</title>
</head>
<body>
    <form id="form1" runat="server">
        <CR:CrystalReportViewer ID="crvResultado" runat="server" />
    </form>
</body>
</html>
