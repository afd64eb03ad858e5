<%@ Page Language="C#" MasterPageFile="~/Admin/Admin2Nivel.Master" Inherits="Admin_UsuarioRegistro" Title="Nuevo usuario" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Nuevo usuario</h1>
    <asp:CreateUserWizard ID="CreateUserWizard1" runat="server" LoginCreatedUser="false" ContinueDestinationPageUrl="~/Admin/UsuarioLista.aspx"
        UserNameLabelText="Usuario:" PasswordLabelText="Contraseña:" ConfirmPasswordLabelText="Confirmar contraseña:" EmailLabelText="Correo:"
        CreateUserButtonText="Crear usuario" CompleteSuccessText="El usuario se creó con éxito." ContinueButtonText="Continuar"
        ConfirmPasswordCompareErrorMessage="Las contraseñas no coinciden." DuplicateUserNameErrorMessage="El usuario ya existe." />
</asp:Content>
