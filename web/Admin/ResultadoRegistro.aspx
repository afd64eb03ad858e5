<%@ Page Language="C#" MasterPageFile="~/Admin/Admin2Nivel.Master" Inherits="Admin_ResultadoRegistro" Title="Resultado" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Resultado de actividad</h1>
    <p>Meta: <asp:DropDownList ID="ddlMeta" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMeta_SelectedIndexChanged" />
        Componente: <asp:DropDownList ID="ddlComponente" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlComponente_SelectedIndexChanged">
            <asp:ListItem Value="0" Text="-- Seleccionar --" />
        </asp:DropDownList>
        Actividad: <asp:DropDownList ID="ddlActividad" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlActividad_SelectedIndexChanged">
            <asp:ListItem Value="0" Text="-- Seleccionar --" />
        </asp:DropDownList>
        Unidad de medida: <asp:Label ID="lblTipo" runat="server" /></p>
    <p>Título: <asp:TextBox ID="txtTitulo" runat="server" />
        Fecha (dd/mm/aaaa): <asp:TextBox ID="txtFecha" runat="server" />
        Año: <asp:DropDownList ID="ddlAnio" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlAnio_SelectedIndexChanged">
            <asp:ListItem Value="2026" />
            <asp:ListItem Value="2027" />
            <asp:ListItem Value="2028" />
            <asp:ListItem Value="2029" />
            <asp:ListItem Value="2030" />
        </asp:DropDownList>
        Mes: <asp:DropDownList ID="ddlMes" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMes_SelectedIndexChanged">
            <asp:ListItem Value="01" Text="Enero" />
            <asp:ListItem Value="02" Text="Febrero" />
            <asp:ListItem Value="03" Text="Marzo" />
            <asp:ListItem Value="04" Text="Abril" />
            <asp:ListItem Value="05" Text="Mayo" />
            <asp:ListItem Value="06" Text="Junio" />
            <asp:ListItem Value="07" Text="Julio" />
            <asp:ListItem Value="08" Text="Agosto" />
            <asp:ListItem Value="09" Text="Setiembre" />
            <asp:ListItem Value="10" Text="Octubre" />
            <asp:ListItem Value="11" Text="Noviembre" />
            <asp:ListItem Value="12" Text="Diciembre" />
        </asp:DropDownList></p>
    <p>Descripción: <asp:TextBox ID="txtDescripcion" runat="server" TextMode="MultiLine" /></p>
    <p>Sitio web: <asp:TextBox ID="txtSitioWeb" runat="server" /></p>
    <fieldset>
        <legend>Participantes</legend>
        Nombre: <asp:TextBox ID="txtNombre" runat="server" />
        Tipo: <asp:DropDownList ID="ddlTipoParticipante" runat="server">
            <asp:ListItem Text="Participante" />
            <asp:ListItem Text="Expositor" />
            <asp:ListItem Text="Organizador" />
        </asp:DropDownList>
        <asp:Button ID="btnAgregarParticipante" runat="server" Text="Agregar participante" OnClick="btnAgregarParticipante_Click" />
        <asp:DataGrid ID="dtgParticipante" runat="server" AutoGenerateColumns="false" OnDeleteCommand="dtgParticipante_DeleteCommand">
            <Columns>
                <asp:BoundColumn DataField="vNombre" HeaderText="Nombre" />
                <asp:BoundColumn DataField="vTipo" HeaderText="Tipo" />
                <asp:ButtonColumn CommandName="Delete" Text="Quitar" />
            </Columns>
        </asp:DataGrid>
    </fieldset>
    <fieldset>
        <legend>Archivos</legend>
        <asp:FileUpload ID="fulArchivoDigital" runat="server" />
        <asp:Button ID="btnAgregarArchivo" runat="server" Text="Agregar archivo" OnClick="btnAgregarArchivo_Click" />
        <asp:DataGrid ID="dtgArchivo" runat="server" AutoGenerateColumns="false" OnItemDataBound="dtgArchivo_ItemDataBound" OnDeleteCommand="dtgArchivo_DeleteCommand">
            <Columns>
                <asp:BoundColumn DataField="iOrden" HeaderText="N°" />
                <asp:TemplateColumn HeaderText="Orden">
                    <ItemTemplate><asp:DropDownList ID="ddlOrden" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlOrden_SelectedIndexChanged" /></ItemTemplate>
                </asp:TemplateColumn>
                <asp:TemplateColumn HeaderText="Archivo">
                    <ItemTemplate><a href="../UpLoad/Resultado/<%# Eval("vArchivo") %>" target="_blank"><%# Eval("vArchivo") %></a> (<%# Eval("vTamanio") %>)</ItemTemplate>
                </asp:TemplateColumn>
                <asp:TemplateColumn HeaderText="Título">
                    <ItemTemplate><asp:TextBox ID="txtTituloAdjunto" runat="server" Text='<%# Eval("vTitulo") %>' AutoPostBack="true" OnTextChanged="txtTituloAdjunto_TextChanged" /></ItemTemplate>
                </asp:TemplateColumn>
                <asp:TemplateColumn HeaderText="Ubicación física">
                    <ItemTemplate><asp:TextBox ID="txtUbicacionFisica" runat="server" Text='<%# Eval("vUbicacionFisica") %>' AutoPostBack="true" OnTextChanged="txtUbicacionFisica_TextChanged" /></ItemTemplate>
                </asp:TemplateColumn>
                <asp:ButtonColumn CommandName="Delete" Text="Quitar" />
            </Columns>
        </asp:DataGrid>
    </fieldset>
    <asp:Button ID="btnRegistrar" runat="server" Text="Registrar" OnClick="btnRegistrar_Click" />
    <asp:Button ID="btnModificar" runat="server" Text="Modificar" OnClick="btnModificar_Click" Visible="false" />
    <asp:Label ID="lblMensaje" runat="server" />
    <a href="ResultadoFicha.aspx?ResultadoId=<%= hdnResultadoId.Value %>" target="_blank">Ficha</a>
    <asp:HiddenField ID="hdnResultadoId" runat="server" />
    <asp:HiddenField ID="hdnArchivoTotal" runat="server" Value="0" />
    <asp:HiddenField ID="hdnAnio" runat="server" />
    <asp:HiddenField ID="hdnMes" runat="server" />
</asp:Content>
