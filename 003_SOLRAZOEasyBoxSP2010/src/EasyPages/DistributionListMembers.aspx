<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SP2010.EasyPages.DistributionListMembers" %>
<%@ Register TagPrefix="EasyBox" TagName="DistributionListMembersGridView" Src="~/_controltemplates/SOLRAZO.EasyBox.SPCommon/DistributionListMembersGridView.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Distribution list members</title>
    <link rel="stylesheet" type="text/css" href="/_layouts/Styles/SOLRAZO.EasyBox.SP2010/easyboxgrid.css" />
</head>
<body>
    <form id="form1" runat="server">
        <SharePoint:ScriptLink ID="ScriptLink1" runat="server" Name="sp.ui.dialog.js" LoadAfterUI="true" Localizable="false" />
        <telerik:RadAjaxManager ID="AjaxManager" runat="server" />
        <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server"></telerik:RadCodeBlock>
        <p>
            <asp:Image ID="DistributionListTypeImage" runat="server" AlternateText="" />
            <asp:Label ID="NameLabel" runat="server" />
        </p>
        <p><asp:Literal ID="DescriptionLiteral" runat="server" /></p>
        <EasyBox:DistributionListMembersGridView ID="DistributionListMembersGridView" runat="server" />
        <p>
            <input type="button" value="Close" onclick="window.parent.SP.UI.ModalDialog.commonModalDialogClose(1, null);" />
        </p>
    </form>
</body>
</html>
