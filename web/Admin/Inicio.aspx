<%@ Page Language="C#" MasterPageFile="~/Admin/Admin2Nivel.Master" Inherits="Admin_Inicio" Title="Inicio" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Bienvenido</h1>
    <p>Elija una opción del menú.</p>
</asp:Content>
