<%@ Page Language="C#" MasterPageFile="~/Admin/Admin2Nivel.Master" Inherits="Login" Title="Iniciar sesión" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Login ID="LoginUsuario" runat="server" OnLoggedIn="LoginUsuario_LoggedIn" TitleText="Iniciar sesión"
        UserNameLabelText="Usuario:" PasswordLabelText="Contraseña:" LoginButtonText="Ingresar" RememberMeText="Recordarme"
        FailureText="Usuario o contraseña incorrectos." PasswordRecoveryText="¿Olvidó su contraseña?" PasswordRecoveryUrl="~/RecordarContrasenia.aspx" />
</asp:Content>
