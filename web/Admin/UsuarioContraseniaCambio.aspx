<%@ Page Language="C#" MasterPageFile="~/Admin/Admin2Nivel.Master" Inherits="Admin_UsuarioContraseniaCambio" Title="Cambiar contraseña" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ChangePassword ID="ChangePassword1" runat="server" ChangePasswordTitleText="Cambiar contraseña"
        PasswordLabelText="Contraseña actual:" NewPasswordLabelText="Nueva contraseña:" ConfirmNewPasswordLabelText="Confirmar nueva contraseña:"
        ChangePasswordButtonText="Cambiar" CancelButtonText="Cancelar" ContinueButtonText="Continuar" ContinueDestinationPageUrl="~/Admin/Inicio.aspx"
        SuccessText="Su contraseña se cambió."
        ConfirmPasswordCompareErrorMessage="Las contraseñas no coinciden." />
</asp:Content>
