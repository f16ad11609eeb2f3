<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SP2010.EasyPages.MessageDetail" %>
<%@ Register TagPrefix="EasyBox" TagName="MessageDetailsView" Src="~/_controltemplates/SOLRAZO.EasyBox.SPCommon/MessageDetailsView.ascx" %>
<!DOCTYPE html>
<html>
<head>
    <title>Message</title>
    <script type="text/javascript" src="/_layouts/sp.ui.dialog.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server"></telerik:RadCodeBlock>
        <EasyBox:MessageDetailsView ID="MessageDetailsView" runat="server" />
    </form>
</body>
</html>
