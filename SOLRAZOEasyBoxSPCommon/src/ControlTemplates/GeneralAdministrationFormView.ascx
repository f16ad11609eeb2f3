<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SPCommon.ControlTemplates.GeneralAdministrationFormView, SOLRAZO.EasyBox.SPCommon" %>
<asp:Label ID="MessageLabel" runat="server" Visible="false" />
<fieldset>
    <legend>General</legend>
    <asp:Label runat="server" AssociatedControlID="DefaultPathTextBox" Text="EasyBox pages address" />
    <asp:TextBox ID="DefaultPathTextBox" runat="server" Columns="60" MaxLength="400" /><br />
    <asp:CheckBox ID="BodyEncryptionCheckBox" runat="server" Text="Encrypt message bodies" />
</fieldset>
<fieldset>
    <legend>Quotas</legend>
    <asp:CheckBox ID="UserQuotasCheckBox" runat="server" Text="User quotas enabled" /><br />
    <asp:Label runat="server" AssociatedControlID="QuotaLimitTextBox" Text="Quota limit (bytes)" />
    <asp:TextBox ID="QuotaLimitTextBox" runat="server" Columns="12" />
</fieldset>
<fieldset>
    <legend>Distribution lists</legend>
    <asp:CheckBox ID="UserListsCheckBox" runat="server" Text="Users may define their own distribution lists" />
</fieldset>
<fieldset>
    <legend>SMTP server</legend>
    <asp:Label runat="server" AssociatedControlID="SmtpServerTextBox" Text="Server" />
    <asp:TextBox ID="SmtpServerTextBox" runat="server" Columns="40" MaxLength="100" />
    <asp:Label runat="server" AssociatedControlID="SmtpPortTextBox" Text="Port" />
    <asp:TextBox ID="SmtpPortTextBox" runat="server" Columns="6" /><br />
    <asp:CheckBox ID="SmtpAnonymousCheckBox" runat="server" Text="Anonymous" /><br />
    <asp:Label runat="server" AssociatedControlID="SmtpLoginTextBox" Text="Login" />
    <asp:TextBox ID="SmtpLoginTextBox" runat="server" Columns="30" MaxLength="100" />
    <asp:Label runat="server" AssociatedControlID="SmtpPasswordTextBox" Text="Password (left empty, it stays as it is)" />
    <asp:TextBox ID="SmtpPasswordTextBox" runat="server" Columns="30" MaxLength="250" TextMode="Password" />
</fieldset>
<asp:Button ID="SaveButton" runat="server" Text="Save" OnClick="SaveButton_Click" />
