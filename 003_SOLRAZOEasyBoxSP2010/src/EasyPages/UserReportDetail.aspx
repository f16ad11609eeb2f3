<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SP2010.EasyPages.UserReportDetail" %>
<%@ Register TagPrefix="EasyBox" TagName="IndividualReport" Src="~/_controltemplates/SOLRAZO.EasyBox.SPCommon/IndividualReport.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>User report</title>
    <link rel="stylesheet" type="text/css" href="/_layouts/Styles/SOLRAZO.EasyBox.SP2010/easyboxgrid.css" />
</head>
<body>
    <form id="form1" runat="server">
        <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server"></telerik:RadCodeBlock>
        <EasyBox:IndividualReport ID="IndividualReport" runat="server" />
    </form>
</body>
</html>
