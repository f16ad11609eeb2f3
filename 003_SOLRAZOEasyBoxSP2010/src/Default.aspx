<%@ Page Language="C#" %>
<%@ Register TagPrefix="WebPartPages" Namespace="Microsoft.SharePoint.WebPartPages" Assembly="Microsoft.SharePoint" %>
<%@ Register TagPrefix="EasyBox" Namespace="SOLRAZO.EasyBox.SP2010" Assembly="SOLRAZO.EasyBox.SP2010" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>EasyBox example site</title>
</head>
<body>
    <%-- As SharePoint's navigation of the EasyPages library. --%>
    <ul>
        <li><a href="EasyPages/Inbox.aspx">Inbox</a></li>
        <li><a href="EasyPages/Compose.aspx">Compose</a></li>
        <li><a href="EasyPages/Notes.aspx">Notes</a></li>
        <li><a href="EasyPages/DistributionLists.aspx">Distribution lists</a></li>
        <li><a href="EasyPages/UserSettings.aspx">User settings</a></li>
        <li><a href="EasyPages/Administration.aspx">Administration</a></li>
    </ul>
    <form runat="server">
        <WebPartPages:SPWebPartManager ID="WebPartManager" runat="server" />
        <WebPartPages:WebPartZone ID="MainZone" runat="server">
            <ZoneTemplate>
                <EasyBox:EasyBoxWebPart ID="EasyBoxWebPart" runat="server" Title="EasyBox" />
            </ZoneTemplate>
        </WebPartPages:WebPartZone>
    </form>
</body>
</html>
