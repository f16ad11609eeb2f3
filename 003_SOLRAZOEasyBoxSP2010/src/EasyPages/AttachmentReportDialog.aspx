<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SP2010.EasyPages.AttachmentReportDialog" %>
<%@ Register TagPrefix="EasyBox" TagName="DeliveryReportGridView" Src="~/_controltemplates/SOLRAZO.EasyBox.SPCommon/DeliveryReportGridView.ascx" %>
<!DOCTYPE html>
<html>
<head>
    <title>Delivery report</title>
    <script type="text/javascript" src="/_layouts/sp.ui.dialog.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <EasyBox:DeliveryReportGridView ID="DeliveryReport1" runat="server" />
    </form>
</body>
</html>
