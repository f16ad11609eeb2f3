<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SP2010.EasyPages.Error" %>
<!DOCTYPE html>
<html>
<head>
    <title>EasyBox</title>
</head>
<body>
    <h1>EasyBox is not available</h1>
    <p id="errorMessage"><asp:Literal ID="ErrorMessage" runat="server" /></p>
</body>
</html>
