<%@ Page Language="C#" Inherits="Admin_TesoreriaMovimientoMemo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Memorando</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>MEMORANDO N° <asp:Label ID="lblMovimientoId" runat="server" />-<asp:Label ID="lblAnio" runat="server" /></h1>
        <p>A: <asp:Label ID="lblTituloA" runat="server" /> <asp:Label ID="lblNombreA" runat="server" /><br />
            <asp:Label ID="lblCargoA" runat="server" /></p>
        <p>Asunto: <asp:Label ID="lblAsunto" runat="server" /></p>
        <p>Fecha: <asp:Label ID="lblFecha" runat="server" /></p>
        <hr />
        <p><asp:Label ID="lblCuerpo" runat="server" /></p>
        <asp:Literal ID="litAfectacion" runat="server" />
        <p>Atentamente,</p>
        <p><asp:Label ID="lblTitulo" runat="server" /> <asp:Label ID="lblNombre" runat="server" /><br />
            <asp:Label ID="lblCargo" runat="server" /></p>
        <asp:HiddenField ID="hdnMovimientoId" runat="server" />
    </form>
</body>
</html>
