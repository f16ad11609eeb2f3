<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.ServiceApplication.Database" %>
<!DOCTYPE html>
<html>
<head>
    <title>EasyBox Service - Database</title>
    <link rel="stylesheet" href="node_modules/bootstrap/dist/css/bootstrap.min.css" />
</head>
<body>
    <div class="container">
        <h1>Database</h1>
        <asp:Literal ID="ltlAntiXssNotify" runat="server" />
        <h3>Connection</h3>
        <p id="connection"><asp:Literal ID="ltlConnection" runat="server" /></p>
        <h3>Account</h3>
        <p id="account"><asp:Literal ID="ltlAccount" runat="server" /></p>
        <h3>Permissions</h3>
        <div id="permissions"><asp:Literal ID="ltlPermissions" runat="server" /></div>
        <form id="frmAntiXss" runat="server">
            <asp:Button ID="btnAntiXss" runat="server" CssClass="btn btn-default" Text="Run anti-XSS fix" OnClick="btnAntiXss_Click" />
        </form>
    </div>
    <script src="node_modules/jquery/dist/jquery.min.js"></script>
    <script src="node_modules/bootstrap/dist/js/bootstrap.min.js"></script>
</body>
</html>
