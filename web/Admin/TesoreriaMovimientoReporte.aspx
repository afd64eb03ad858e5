<%@ Page Language="C#" MasterPageFile="~/Admin/Admin2Nivel.Master" Inherits="Admin_TesoreriaMovimientoReporte" Title="Reportes de tesorería" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Reportes de tesorería</h1>
    <p>Reporte: <asp:DropDownList ID="ddlReporte" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlReporte_SelectedIndexChanged">
            <asp:ListItem Value="0" Text="-- Seleccionar --" />
            <asp:ListItem Value="0_1_CronogramaPresupuesto" Text="Cronograma del presupuesto" />
            <asp:ListItem Value="0_1_CronogramaPresupuestoPartida" Text="Cronograma del presupuesto por partida" />
            <asp:ListItem Value="0_2_CronogramaEjecucion" Text="Cronograma de la ejecución" />
            <asp:ListItem Value="0_2_CronogramaEjecucionPartida" Text="Cronograma de la ejecución por partida" />
            <asp:ListItem Value="1_0_EstadoMensual" Text="Estado mensual" />
            <asp:ListItem Value="1_0_EstadoMensualPartida" Text="Estado mensual por partida" />
            <asp:ListItem Value="1_0_EjecucionMensual" Text="Ejecución mensual" />
            <asp:ListItem Value="2_0_EstadoTrimestral" Text="Estado trimestral" />
            <asp:ListItem Value="2_0_EstadoTrimestralPartida" Text="Estado trimestral por partida" />
            <asp:ListItem Value="2_0_EjecucionTrimestral" Text="Ejecución trimestral" />
        </asp:DropDownList></p>
    <p>Meta: <asp:DropDownList ID="ddlMeta" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMeta_SelectedIndexChanged" />
        Año: <asp:DropDownList ID="ddlAnio" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlAnio_SelectedIndexChanged">
            <asp:ListItem Value="2026" />
            <asp:ListItem Value="2027" />
            <asp:ListItem Value="2028" />
            <asp:ListItem Value="2029" />
            <asp:ListItem Value="2030" />
        </asp:DropDownList>
        <asp:Label ID="lblMes" runat="server" Text="Mes:" Visible="false" />
        <asp:DropDownList ID="ddlMes" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMes_SelectedIndexChanged" Visible="false">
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
        <asp:Label ID="lblTrimestre" runat="server" Text="Trimestre:" Visible="false" />
        <asp:DropDownList ID="ddlTrimestre" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTrimestre_SelectedIndexChanged" Visible="false">
            <asp:ListItem Value="1" Text="Primero" />
            <asp:ListItem Value="2" Text="Segundo" />
            <asp:ListItem Value="3" Text="Tercero" />
            <asp:ListItem Value="4" Text="Cuarto" />
        </asp:DropDownList></p>
    <p><asp:DropDownList ID="ddlTipoPresupuesto" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTipoPresupuesto_SelectedIndexChanged">
            <asp:ListItem Value="act" Text="Presupuesto actual" />
            <asp:ListItem Value="ini" Text="Presupuesto inicial" />
        </asp:DropDownList>
        <asp:DropDownList ID="ddlTipoEjecucion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTipoEjecucion_SelectedIndexChanged">
            <asp:ListItem Value="com" Text="Comprometido" />
            <asp:ListItem Value="gir" Text="Girado" />
        </asp:DropDownList></p>
    <asp:HyperLink ID="hplMostrarReporte" runat="server" Target="_blank" />
</asp:Content>
