<%@ Page Language="C#" MasterPageFile="~/Admin/Admin2Nivel.Master" Inherits="Admin_UsuarioEdicionMisDatos" Title="Mis datos" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Mis datos</h1>
    <p>Usuario: <asp:TextBox ID="txtUsuario" runat="server" ReadOnly="true" /></p>
    <p>Correo: <asp:TextBox ID="txtCorreo" runat="server" /></p>
    <asp:Button ID="btnModificar" runat="server" Text="Modificar" OnClick="btnModificar_Click" />
</asp:Content>
