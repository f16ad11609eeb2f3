<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SPCommon.ControlTemplates.UserDetailFormView, SOLRAZO.EasyBox.SPCommon" %>
<asp:Label ID="RefusalLabel" runat="server" Visible="false" />
<asp:Panel ID="FormPanel" runat="server">
    <table>
        <tr><th>Login</th><td><asp:Label ID="LoginNameLabel" runat="server" /></td></tr>
        <tr><th><asp:Label runat="server" AssociatedControlID="FirstNameTextBox" Text="First name" /></th><td><asp:TextBox ID="FirstNameTextBox" runat="server" MaxLength="50" /></td></tr>
        <tr><th><asp:Label runat="server" AssociatedControlID="LastNameTextBox" Text="Last name" /></th><td><asp:TextBox ID="LastNameTextBox" runat="server" MaxLength="50" /></td></tr>
        <tr><th><asp:Label runat="server" AssociatedControlID="CommonNameTextBox" Text="Common name" /></th><td><asp:TextBox ID="CommonNameTextBox" runat="server" MaxLength="100" /></td></tr>
        <tr><th><asp:Label runat="server" AssociatedControlID="EmailTextBox" Text="E-mail" /></th><td><asp:TextBox ID="EmailTextBox" runat="server" MaxLength="150" /></td></tr>
        <tr><th><asp:Label runat="server" AssociatedControlID="QuotaLimitTextBox" Text="Quota limit" /></th><td><asp:TextBox ID="QuotaLimitTextBox" runat="server" MaxLength="10" /> (empty: the client's limit; used: <asp:Label ID="QuotaUsedLabel" runat="server" />)</td></tr>
    </table>
    <asp:CheckBox ID="ActiveCheckBox" runat="server" Text="Active" />
    <asp:CheckBox ID="AdminCheckBox" runat="server" Text="Administrator" />
    <asp:CheckBox ID="NotificationCheckBox" runat="server" Text="E-mail notices" />
    <p>
        <asp:Button ID="SaveButton" runat="server" Text="Save" OnClick="SaveButton_Click" />
        <asp:Button ID="DiscardButton" runat="server" Text="Discard" OnClientClick="window.parent.SP.UI.ModalDialog.commonModalDialogClose(0, null); return false;" />
    </p>
</asp:Panel>
