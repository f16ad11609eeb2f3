<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.ServiceApplication.Index" %>
<!DOCTYPE html>
<html>
<head>
    <title>EasyBox Service</title>
</head>
<body>
    <h1>EasyBox Service</h1>
    <table>
        <tr><th>Version</th><td id="version"><asp:Literal ID="ltlProductVersion" runat="server" /></td></tr>
        <tr><th>Up since</th><td id="upSince"><asp:Literal ID="ltlUpSince" runat="server" /></td></tr>
        <tr><th>Requests</th><td id="requests"><asp:Literal ID="ltlRequests" runat="server" /></td></tr>
        <tr><th>Errors</th><td id="errors"><asp:Literal ID="ltlErrors" runat="server" /></td></tr>
        <tr><th>Sessions</th><td id="sessions"><asp:Literal ID="ltlSessions" runat="server" /></td></tr>
    </table>
</body>
</html>
