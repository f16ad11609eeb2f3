<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SP2010.EasyPages.MessageReport" %>
<%@ Register TagPrefix="EasyBox" TagName="DeliveryReportGridView" Src="~/_controltemplates/SOLRAZO.EasyBox.SPCommon/DeliveryReportGridView.ascx" %>
<!DOCTYPE html>
<html>
<head>
    <title>Delivery report</title>
    <script type="text/javascript" src="/_layouts/sp.ui.dialog.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server"></telerik:RadCodeBlock>
        <EasyBox:DeliveryReportGridView ID="DeliveryReportGridView1" runat="server" />
    </form>
</body>
</html>
