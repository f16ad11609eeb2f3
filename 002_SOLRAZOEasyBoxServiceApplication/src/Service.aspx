<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.ServiceApplication.Service" %>
<!DOCTYPE html>
<html>
<head>
    <title>EasyBox Service - Service</title>
    <link rel="stylesheet" href="node_modules/bootstrap/dist/css/bootstrap.min.css" />
</head>
<body>
    <div class="container">
        <h1>Service</h1>
        <p>Account: <span id="account"><asp:Literal ID="ltlAccount" runat="server" /></span></p>
        <div id="bindings"><asp:Literal ID="ltlBindings" runat="server" /></div>
    </div>
</body>
</html>
