<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SP2010.EasyPages.DistributionListDetail" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Distribution list</title>
</head>
<body>
    <form id="form1" runat="server">
        <telerik:RadAjaxManager ID="AjaxManager" runat="server" />
        <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server"></telerik:RadCodeBlock>
        <p>
            <asp:Label runat="server" AssociatedControlID="NameTextBox" Text="Name" /><br />
            <asp:TextBox ID="NameTextBox" runat="server" MaxLength="100" />
        </p>
        <p>
            <asp:Label runat="server" AssociatedControlID="DescriptionTextBox" Text="Description" /><br />
            <asp:TextBox ID="DescriptionTextBox" runat="server" TextMode="MultiLine" Rows="4" MaxLength="1000" />
        </p>
        <asp:Panel ID="ButtonPanel" runat="server">
            <asp:Button ID="ViewEditMembersButton" runat="server" Text="View/Edit Members" OnClick="ViewEditMembersButton_Click" />
            <asp:Button ID="SaveButton" runat="server" Text="Save" />
            <asp:Button ID="DiscardButton" runat="server" Text="Discard" OnClientClick="window.parent.SP.UI.ModalDialog.commonModalDialogClose(0, null); return false;" />
        </asp:Panel>
        <telerik:RadInputManager ID="RadInputManager1" runat="server">
            <telerik:TextBoxSetting BehaviorID="NameSetting" Validation-IsRequired="true">
                <TargetControls>
                    <telerik:TargetInput ControlID="NameTextBox" />
                </TargetControls>
            </telerik:TextBoxSetting>
        </telerik:RadInputManager>
    </form>
</body>
</html>
