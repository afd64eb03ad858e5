<%@ Page Language="C#" Inherits="Admin_ResultadoFicha" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Ficha del resultado</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>Ficha del resultado</h1>
        <table>
            <tr><th>Meta</th><td><asp:Label ID="lblMeta" runat="server" /></td></tr>
            <tr><th>Componente</th><td><asp:Label ID="lblComponente" runat="server" /></td></tr>
            <tr><th>Actividad</th><td><asp:Label ID="lblActividad" runat="server" /></td></tr>
            <tr><th>Unidad de medida</th><td><asp:Label ID="lblUnidadMedida" runat="server" /></td></tr>
            <tr><th>Título</th><td><asp:Label ID="lblTitulo" runat="server" /></td></tr>
            <tr><th>Fecha</th><td><asp:Label ID="lblFecha" runat="server" /></td></tr>
            <tr><th>Año - mes</th><td><asp:Label ID="lblAnioMes" runat="server" /></td></tr>
            <tr><th>Descripción</th><td><asp:Label ID="lblDescripcion" runat="server" /></td></tr>
            <tr><th>Sitio web</th><td><asp:HyperLink ID="hplSitioWeb" runat="server" Target="_blank" /></td></tr>
        </table>
        <h2>Participantes</h2>
        <asp:DataGrid ID="dtgParticipante" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundColumn DataField="vNombre" HeaderText="Nombre" />
                <asp:BoundColumn DataField="vTipo" HeaderText="Tipo" />
            </Columns>
        </asp:DataGrid>
        <h2>Archivos</h2>
        <asp:DataGrid ID="dtgArchivo" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundColumn DataField="iOrden" HeaderText="N°" />
                <asp:TemplateColumn HeaderText="Archivo">
                    <ItemTemplate><a href="../UpLoad/Resultado/<%# Eval("vArchivo") %>" target="_blank"><%# Eval("vTitulo") %></a></ItemTemplate>
                </asp:TemplateColumn>
                <asp:BoundColumn DataField="vTamanio" HeaderText="Tamaño" />
                <asp:BoundColumn DataField="vUbicacionFisica" HeaderText="Ubicación física" />
            </Columns>
        </asp:DataGrid>
        <asp:HiddenField ID="hdnResultadoId" runat="server" />
    </form>
</body>
</html>
