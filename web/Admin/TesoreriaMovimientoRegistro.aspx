<%@ Page Language="C#" MasterPageFile="~/Admin/Admin2Nivel.Master" Inherits="Admin_TesoreriaMovimientoRegistro" Title="Movimiento" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Movimiento de tesorería <asp:Label ID="lblNumero" runat="server" /></h1>
    <p>Tipo:
        <asp:DropDownList ID="ddlTipoMovimiento" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTipoMovimiento_SelectedIndexChanged">
            <asp:ListItem Value="0" Text="-- Seleccionar --" />
            <asp:ListItem Value="1" Text="Compra" />
            <asp:ListItem Value="2" Text="Servicio" />
            <asp:ListItem Value="3" Text="Viáticos" />
            <asp:ListItem Value="4" Text="Encargo" />
        </asp:DropDownList>
        <asp:Label ID="lblNumeroEncargo" runat="server" Text="N° de encargo:" Visible="false" />
        <asp:TextBox ID="txtEncargo" runat="server" Visible="false" />
        <asp:RequiredFieldValidator ID="rfvEncargo" runat="server" ControlToValidate="txtEncargo" ErrorMessage="Escriba el número de encargo" Visible="false" />
    </p>
    <p>Plantilla del memo:
        <asp:DropDownList ID="ddlPlantillaMemo" runat="server">
            <asp:ListItem Value="0" Text="-- Seleccionar --" />
        </asp:DropDownList>
        Destinatario:
        <asp:DropDownList ID="ddlDestinatario" runat="server">
            <asp:ListItem Value="0" Text="-- Seleccionar --" />
            <asp:ListItem Value="1" Text="Director General de Administración" />
            <asp:ListItem Value="2" Text="Jefa de la Oficina de Tesorería" />
        </asp:DropDownList>
    </p>
    <p>Fecha (dd/mm/aaaa): <asp:TextBox ID="txtFecha" runat="server" />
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
        </asp:DropDownList>
    </p>
    <p>Concepto: <asp:TextBox ID="txtConcepto" runat="server" TextMode="MultiLine" /></p>
    <p>Proveedor: <asp:TextBox ID="txtProveedor" runat="server" />
        Comprobante: <asp:TextBox ID="txtComprobante" runat="server" /></p>
    <fieldset>
        <legend>Afectación</legend>
        Meta: <asp:DropDownList ID="ddlMeta" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMeta_SelectedIndexChanged" />
        Componente: <asp:DropDownList ID="ddlComponente" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlComponente_SelectedIndexChanged">
            <asp:ListItem Value="0" Text="-- Seleccionar --" />
        </asp:DropDownList>
        Actividad: <asp:DropDownList ID="ddlActividad" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlActividad_SelectedIndexChanged">
            <asp:ListItem Value="0" Text="-- Seleccionar --" />
        </asp:DropDownList>
        Partida: <asp:DropDownList ID="ddlPartida" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPartida_SelectedIndexChanged">
            <asp:ListItem Value="0" Text="-- Seleccionar --" />
        </asp:DropDownList>
        Monto: <asp:TextBox ID="txtMonto" runat="server" />
        <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="btnAgregar_Click" CausesValidation="false" />
        <p>Saldo del mes: <asp:Label ID="lblSMD0" runat="server" /> |
            Saldo acumulado al mes: <asp:Label ID="lblSMAD0" runat="server" /> |
            Saldo del año: <asp:Label ID="lblSAD0" runat="server" /></p>
        <asp:DataGrid ID="dtgPartida" runat="server" AutoGenerateColumns="false" OnDeleteCommand="dtgPartida_DeleteCommand">
            <Columns>
                <asp:BoundColumn DataField="iProyectoId" Visible="false" />
                <asp:BoundColumn DataField="vProyecto" HeaderText="Meta" />
                <asp:BoundColumn DataField="iComponenteId" Visible="false" />
                <asp:BoundColumn DataField="vComponente" HeaderText="Componente" />
                <asp:BoundColumn DataField="iActividadId" Visible="false" />
                <asp:BoundColumn DataField="vActividad" HeaderText="Actividad" />
                <asp:BoundColumn DataField="vPartidaId" Visible="false" />
                <asp:BoundColumn DataField="vPartida" HeaderText="Partida" />
                <asp:BoundColumn DataField="dMonto" HeaderText="Monto" />
                <asp:ButtonColumn CommandName="Delete" Text="Quitar" />
            </Columns>
        </asp:DataGrid>
    </fieldset>
    <p>Monto total: <asp:TextBox ID="txtMontoTotal" runat="server" ReadOnly="true" />
        <asp:CompareValidator ID="cvMonto" runat="server" ControlToValidate="txtMontoTotal" Operator="LessThanEqual" Type="Double"
            ErrorMessage="El monto total supera el saldo acumulado al mes" /></p>
    <p>Archivo digital: <asp:FileUpload ID="fulArchivoDigital" runat="server" />
        <asp:HyperLink ID="hplADR" runat="server" Visible="false" Target="_blank" />
        <asp:CheckBox ID="chkArchivoQuitar" runat="server" Text="Quitar archivo" Visible="false" /></p>
    <asp:Button ID="btnRegistrar" runat="server" Text="Registrar" OnClick="btnRegistrar_Click" />
    <asp:Button ID="btnModificar" runat="server" Text="Modificar" OnClick="btnModificar_Click" Visible="false" />
    <asp:Label ID="lblMensaje" runat="server" />
    <asp:HiddenField ID="hdnMovimientoId" runat="server" />
    <asp:HiddenField ID="hdnMonto" runat="server" />
    <asp:HiddenField ID="hdnAnio" runat="server" />
    <asp:HiddenField ID="hdnMes" runat="server" />
    <asp:HiddenField ID="hdnMeta" runat="server" />
    <asp:HiddenField ID="hdnComponente" runat="server" />
    <asp:HiddenField ID="hdnActividadId" runat="server" />
    <asp:HiddenField ID="hdnPartida" runat="server" />
    <asp:HiddenField ID="hdnArchivoDigital" runat="server" />
    <asp:HiddenField ID="hdnArchivoDigitalTamanio" runat="server" />
</asp:Content>
