<%@ Page Language="C#" MasterPageFile="~/Admin/Admin2Nivel.Master" Inherits="UsuarioRecordarContrasenia" Title="Recordar contraseña" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:PasswordRecovery ID="PasswordRecovery1" runat="server" OnSendingMail="PasswordRecovery1_SendingMail"
        UserNameTitleText="¿Olvidó su contraseña?" UserNameInstructionText="Escriba su usuario para recibir una nueva contraseña."
        UserNameLabelText="Usuario:" SubmitButtonText="Enviar" UserNameFailureText="No se encontró el usuario."
        SuccessText="Se envió una nueva contraseña a su correo.">
        <MailDefinition Subject="Nueva contraseña" />
    </asp:PasswordRecovery>
    <a href="Login.aspx">Iniciar sesión</a>
</asp:Content>
