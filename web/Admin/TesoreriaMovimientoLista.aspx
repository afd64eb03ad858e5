<%@ Page Language="C#" MasterPageFile="~/Admin/Admin2Nivel.Master" Inherits="Admin_TesoreriaMovimientoLista" Title="Movimientos" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Movimientos de tesorería</h1>
    <p>N°: <asp:TextBox ID="txtMovimientoId" runat="server" />
        Tipo: <asp:DropDownList ID="ddlTipoMovimiento" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTipoMovimiento_SelectedIndexChanged">
            <asp:ListItem Value="0" Text="-- Todos --" />
            <asp:ListItem Value="1" Text="Compra" />
            <asp:ListItem Value="2" Text="Servicio" />
            <asp:ListItem Value="3" Text="Viáticos" />
            <asp:ListItem Value="4" Text="Encargo" />
        </asp:DropDownList>
        Plantilla: <asp:DropDownList ID="ddlPlantillaMemo" runat="server" />
        Año: <asp:DropDownList ID="ddlAnio" runat="server">
            <asp:ListItem Value="0" Text="-- Todos --" />
            <asp:ListItem Value="2026" />
            <asp:ListItem Value="2027" />
            <asp:ListItem Value="2028" />
            <asp:ListItem Value="2029" />
            <asp:ListItem Value="2030" />
        </asp:DropDownList>
        Mes: <asp:DropDownList ID="ddlMes" runat="server">
            <asp:ListItem Value="0" Text="-- Todos --" />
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
    <p>Meta: <asp:DropDownList ID="ddlMeta" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMeta_SelectedIndexChanged" />
        Componente: <asp:DropDownList ID="ddlComponente" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlComponente_SelectedIndexChanged">
            <asp:ListItem Value="0" Text="-- Todos --" />
        </asp:DropDownList>
        Actividad: <asp:DropDownList ID="ddlActividad" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlActividad_SelectedIndexChanged">
            <asp:ListItem Value="0" Text="-- Todos --" />
        </asp:DropDownList>
        Partida: <asp:DropDownList ID="ddlPartida" runat="server" /></p>
    <p>Concepto: <asp:TextBox ID="txtConcepto" runat="server" />
        Proveedor: <asp:TextBox ID="txtProveedor" runat="server" />
        Fecha del <asp:TextBox ID="txtFechaI" runat="server" /> al <asp:TextBox ID="txtFechaF" runat="server" /> (dd/mm/aaaa)
        Comprobante: <asp:TextBox ID="txtComprobante" runat="server" /></p>
    <p>Estado: <asp:DropDownList ID="ddlEstado" runat="server">
            <asp:ListItem Value="0" Text="-- Todos --" />
            <asp:ListItem Value="1" Text="Habilitado" />
            <asp:ListItem Value="2" Text="Anulado" />
        </asp:DropDownList>
        Estado DGA: <asp:DropDownList ID="ddlEstadoDGA" runat="server">
            <asp:ListItem Value="0" Text="-- Todos --" />
            <asp:ListItem Value="1" Text="Sin Ejecución" />
            <asp:ListItem Value="2" Text="Ejecutado" />
        </asp:DropDownList>
        <asp:Button ID="btnBuscar" runat="server" Text="Buscar" OnClick="btnBuscar_Click" /></p>
    <p><asp:Label ID="lblMonto" runat="server" /> <asp:Label ID="lblMensaje" runat="server" /></p>
    <asp:DataGrid ID="dtgMovimiento" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="10"
        OnSortCommand="dtg_SortCommand" OnPageIndexChanged="dtg_PageIndexChanged">
        <Columns>
            <asp:BoundColumn DataField="iMovimientoId" HeaderText="N°" SortExpression="iMovimientoId" />
            <asp:TemplateColumn HeaderText="Fecha" SortExpression="vFecha">
                <ItemTemplate><%# ELMERIA.Utiles.Funciones.FechaMostrar(Eval("vFecha").ToString()) %></ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="vTipo" HeaderText="Tipo" SortExpression="vTipo" />
            <asp:TemplateColumn HeaderText="Archivo">
                <ItemTemplate><a href="../UpLoad/Movimiento/<%# Eval("vArchivoDigital") %>" target="_blank"><%# Eval("vArchivoDigital") %></a></ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="iAnio" HeaderText="Año" SortExpression="iAnio" />
            <asp:BoundColumn DataField="vMes" HeaderText="Mes" SortExpression="vMes" />
            <asp:BoundColumn DataField="tConcepto" HeaderText="Concepto" SortExpression="tConcepto" />
            <asp:BoundColumn DataField="vProveedor" HeaderText="Proveedor" SortExpression="vProveedor" />
            <asp:BoundColumn DataField="dMonto" HeaderText="Monto" SortExpression="dMonto" />
            <asp:TemplateColumn HeaderText="Estado" SortExpression="iEstado">
                <ItemTemplate><%# imgEstadoVer(Eval("iEstado")) %></ItemTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="DGA" SortExpression="iEstadoDGA">
                <ItemTemplate><%# ELMERIA.Utiles.Funciones.EstadoDGA(Eval("iEstadoDGA").ToString()) %> <%# Eval("iAnioGirado").ToString() == "0" ? "" : Eval("vMesGirado") + "/" + Eval("iAnioGirado") %></ItemTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn>
                <ItemTemplate><a href="TesoreriaMovimientoRegistro.aspx?MovimientoId=<%# Eval("iMovimientoId") %>">Modificar</a></ItemTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn>
                <ItemTemplate><asp:LinkButton ID="imgEstado" runat="server" OnCommand="EstadoCambiar" CommandArgument='<%# Eval("iEstado") %>' Text='<%# imgEstado(Eval("iEstado")) %>' /></ItemTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn>
                <ItemTemplate><a href="TesoreriaMovimientoMemo.aspx?MovimientoId=<%# Eval("iMovimientoId") %>" target="_blank">Memo</a>
                    <a href="#" onclick="return abrirDGA('<%# Eval("iMovimientoId") %>', '<%# Eval("iEstadoDGA") %>', '<%# Eval("iAnio") %>', '<%# Eval("vMes") %>');">DGA</a></ItemTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn>
                <ItemTemplate><asp:LinkButton ID="lnkEliminar" runat="server" OnClick="Eliminar" Text="Eliminar" OnClientClick="return confirm('¿Esta Ud. seguro que desea ELIMINAR este Movimiento?');" /></ItemTemplate>
            </asp:TemplateColumn>
        </Columns>
        <PagerStyle Mode="NumericPages" />
    </asp:DataGrid>
    <table id="tblFooter" runat="server">
        <tr><td>Registros <asp:Label ID="lblRegistroInicio" runat="server" /> a <asp:Label ID="lblRegistroFin" runat="server" />
            de <asp:Label ID="lblTotalRegistros" runat="server" /></td></tr>
    </table>
    <div id="dlgDGA" style="display:none">
        <h2>Estado en la DGA</h2>
        <asp:HiddenField ID="hdnMovimientoId_" runat="server" />
        Estado: <asp:DropDownList ID="ddlEstadoDGA_" runat="server">
            <asp:ListItem Value="1" Text="Sin Ejecución" />
            <asp:ListItem Value="2" Text="Ejecutado" />
        </asp:DropDownList>
        Año: <asp:DropDownList ID="ddlAnio_" runat="server">
            <asp:ListItem Value="2026" />
            <asp:ListItem Value="2027" />
            <asp:ListItem Value="2028" />
            <asp:ListItem Value="2029" />
            <asp:ListItem Value="2030" />
        </asp:DropDownList>
        Mes: <asp:DropDownList ID="ddlMes_" runat="server">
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
        <asp:Button ID="btnModificarAnioMes" runat="server" Text="Guardar" OnClick="btnModificarAnioMes_Click" />
    </div>
    <script type="text/javascript">
        function abrirDGA(id, estado, anio, mes) {
            document.getElementById('<%= hdnMovimientoId_.ClientID %>').value = id;
            document.getElementById('<%= ddlEstadoDGA_.ClientID %>').value = estado;
            document.getElementById('<%= ddlAnio_.ClientID %>').value = anio;
            document.getElementById('<%= ddlMes_.ClientID %>').value = mes;
            document.getElementById('dlgDGA').style.display = 'block';
            return false;
        }
    </script>
    <asp:HiddenField ID="hdnSortCA" runat="server" />
    <asp:HiddenField ID="hdnSortCP" runat="server" />
    <asp:HiddenField ID="hdnSortTO" runat="server" />
    <asp:HiddenField ID="hdnMovimientoId" runat="server" />
    <asp:HiddenField ID="hdnTipo" runat="server" />
    <asp:HiddenField ID="hdnAnio" runat="server" />
    <asp:HiddenField ID="hdnMes" runat="server" />
    <asp:HiddenField ID="hdnMeta" runat="server" />
    <asp:HiddenField ID="hdnComponente" runat="server" />
    <asp:HiddenField ID="hdnActividad" runat="server" />
    <asp:HiddenField ID="hdnPartida" runat="server" />
    <asp:HiddenField ID="hdnConcepto" runat="server" />
    <asp:HiddenField ID="hdnProveedor" runat="server" />
    <asp:HiddenField ID="hdnFechaI" runat="server" />
    <asp:HiddenField ID="hdnFechaF" runat="server" />
    <asp:HiddenField ID="hdnComprobante" runat="server" />
    <asp:HiddenField ID="hdnPlantillaMemo" runat="server" />
    <asp:HiddenField ID="hdnEstado" runat="server" />
    <asp:HiddenField ID="hdnEstadoDGA" runat="server" />
</asp:Content>
