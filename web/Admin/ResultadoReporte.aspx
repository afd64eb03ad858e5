<%@ Page Language="C#" MasterPageFile="~/Admin/Admin2Nivel.Master" Inherits="Admin_ResultadoReporte" Title="Reportes de resultados" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Reportes de avance físico</h1>
    <p>Reporte: <asp:DropDownList ID="ddlReporte" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlReporte_SelectedIndexChanged">
            <asp:ListItem Value="0" Text="-- Seleccionar --" />
            <asp:ListItem Value="0_CronogramaFisica" Text="Cronograma físico (resultados esperados)" />
            <asp:ListItem Value="0_CronogramaEjecucionFisica" Text="Cronograma de la ejecución física" />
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
    <asp:HyperLink ID="hplMostrarReporte" runat="server" Target="_blank" />
</asp:Content>
