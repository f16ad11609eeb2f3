<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SP2010.EasyPages.UserDetail" %>
<%@ Register TagPrefix="EasyBox" TagName="UserDetailFormView" Src="~/_controltemplates/SOLRAZO.EasyBox.SPCommon/UserDetailFormView.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>User</title>
</head>
<body>
    <form id="form1" runat="server">
        <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server"></telerik:RadCodeBlock>
        <EasyBox:UserDetailFormView ID="ucUserDetail" runat="server" />
    </form>
</body>
</html>
