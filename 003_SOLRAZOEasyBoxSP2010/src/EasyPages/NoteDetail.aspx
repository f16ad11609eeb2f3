<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="SOLRAZO.EasyBox.SP2010.EasyPages.NoteDetail" %>
<%@ Register TagPrefix="EasyBox" TagName="AttachmentsListView" Src="~/_controltemplates/SOLRAZO.EasyBox.SPCommon/AttachmentsListView.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Note</title>
</head>
<body>
    <form id="form1" runat="server">
        <%-- The attachments area is hidden while the note has none; the page shows it once it has bound some. --%>
        <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server">
            <script type="text/javascript">
                function showAttachments() {
                    document.getElementById('AttachmentsArea').style.display = '';
                }
            </script>
            <div id="AttachmentsArea"<%= AttachmentsListView.DataSource != null && AttachmentsListView.DataSource.Count > 0 ? "" : " style=\"display: none\"" %>>
                Attachments
                <EasyBox:AttachmentsListView ID="AttachmentsListView" runat="server" />
            </div>
        </telerik:RadCodeBlock>
        <p>
            <asp:Label runat="server" AssociatedControlID="TitleTextBox" Text="Title" /><br />
            <asp:TextBox ID="TitleTextBox" runat="server" MaxLength="200" Columns="80" />
        </p>
        <div>
            <asp:Label runat="server" AssociatedControlID="DescriptionEditor" Text="Description" /><br />
            <telerik:RadEditor ID="DescriptionEditor" runat="server" Width="100%" Height="300px" />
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
