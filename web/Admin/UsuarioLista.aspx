<%@ Page Language="C#" MasterPageFile="~/Admin/Admin2Nivel.Master" Inherits="Admin_UsuarioLista" Title="Usuarios" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Usuarios</h1>
    <p>Usuarios en línea: <asp:Label ID="UsersOnlineLabel" runat="server" /></p>
    <p>Buscar por
        <asp:DropDownList ID="ddlBuscarPor" runat="server">
            <asp:ListItem Value="1" Text="Usuario" />
            <asp:ListItem Value="2" Text="Correo" />
        </asp:DropDownList>
        <asp:TextBox ID="txtCriterio" runat="server" /> (use % como comodín)
        <asp:Button ID="btnBuscar" runat="server" Text="Buscar" OnClick="btnBuscar_Click" />
        <asp:HiddenField ID="hdnBuscarPor" runat="server" />
        <asp:HiddenField ID="hdnCriterio" runat="server" />
    </p>
    <asp:DataGrid ID="dtgUsuario" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" OnPageIndexChanged="dtg_PageIndexChanged">
        <Columns>
            <asp:HyperLinkColumn HeaderText="Usuario" DataTextField="UserName" DataNavigateUrlField="UserName" DataNavigateUrlFormatString="UsuarioEdicion.aspx?usuario={0}" />
            <asp:BoundColumn HeaderText="Correo" DataField="Email" />
            <asp:BoundColumn HeaderText="Activo" DataField="IsApproved" />
            <asp:BoundColumn HeaderText="En línea" DataField="IsOnline" />
            <asp:BoundColumn HeaderText="Último ingreso" DataField="LastLoginDate" DataFormatString="{0:dd/MM/yyyy HH:mm}" />
        </Columns>
        <PagerStyle Mode="NumericPages" />
    </asp:DataGrid>
    <table id="tblFooter" runat="server">
        <tr><td>Registros <asp:Label ID="lblRegistroInicio" runat="server" /> a <asp:Label ID="lblRegistroFin" runat="server" />
            de <asp:Label ID="lblTotalRegistros" runat="server" /></td></tr>
    </table>
    <asp:Label ID="lblMensaje" runat="server" />
</asp:Content>
