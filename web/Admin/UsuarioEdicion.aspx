<%@ Page Language="C#" MasterPageFile="~/Admin/Admin2Nivel.Master" Inherits="Admin_UsuarioEdicion" Title="Editar usuario" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Editar usuario</h1>
    <p>Usuario: <asp:TextBox ID="txtUsuario" runat="server" ReadOnly="true" /></p>
    <p>Correo: <asp:TextBox ID="txtCorreo" runat="server" /></p>
    <p><asp:CheckBox ID="chkActivo" runat="server" Text="Activo" /></p>
    <p>Roles:</p>
    <asp:CheckBoxList ID="chklRoles" runat="server" />
    <asp:Button ID="btnModificar" runat="server" Text="Modificar" OnClick="btnModificar_Click" />
    <a href="UsuarioLista.aspx">Volver</a>
</asp:Content>
