<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="SOLRAZO.EasyBox.SP2010.EasyPages.NotificationTemplateDetail" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Notification template</title>
</head>
<body>
    <form id="form1" runat="server">
        <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server"></telerik:RadCodeBlock>
        <p>
            <asp:Label runat="server" AssociatedControlID="TitleTextBox" Text="Title" /><br />
            <asp:TextBox ID="TitleTextBox" runat="server" MaxLength="200" Columns="80" />
        </p>
        <div>
            <asp:Label runat="server" AssociatedControlID="HtmlTemplateEditor" Text="Template" /><br />
            <telerik:RadEditor ID="HtmlTemplateEditor" runat="server" Width="100%" Height="300px" />
        </div>
        <asp:Panel ID="ButtonPanel" runat="server">
            <asp:Button ID="SaveButton" runat="server" Text="Save" />
            <asp:Button ID="DiscardButton" runat="server" Text="Discard" OnClientClick="window.parent.SP.UI.ModalDialog.commonModalDialogClose(0, null); return false;" />
        </asp:Panel>
        <telerik:RadInputManager ID="RadInputManager1" runat="server">
            <telerik:TextBoxSetting BehaviorID="TitleSetting" Validation-IsRequired="true">
                <TargetControls>
                    <telerik:TargetInput ControlID="TitleTextBox" />
                </TargetControls>
            </telerik:TextBoxSetting>
        </telerik:RadInputManager>
    </form>
</body>
</html>
