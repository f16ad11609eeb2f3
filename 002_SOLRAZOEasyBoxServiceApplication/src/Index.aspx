<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.ServiceApplication.Index" %>
<!DOCTYPE html>
<html>
<head>
    <title>EasyBox Service</title>
    <link rel="stylesheet" href="node_modules/bootstrap/dist/css/bootstrap.min.css" />
</head>
<body>
    <div class="container">
    <h1>EasyBox Service</h1>
    <p><a href="Service.aspx">Service</a> | <a href="Database.aspx">Database</a></p>
    <table class="table">
        <tr><th>Version</th><td id="version"><asp:Literal ID="ltlProductVersion" runat="server" /></td></tr>
        <tr><th>Up since</th><td id="upSince"><asp:Literal ID="ltlUpSince" runat="server" /></td></tr>
        <tr><th>Requests</th><td id="requests"><asp:Literal ID="ltlRequests" runat="server" /></td></tr>
        <tr><th>Errors</th><td id="errors"><asp:Literal ID="ltlErrors" runat="server" /></td></tr>
        <tr><th>Sessions</th><td id="sessions"><asp:Literal ID="ltlSessions" runat="server" /></td></tr>
    </table>
    </div>
</body>
</html>
