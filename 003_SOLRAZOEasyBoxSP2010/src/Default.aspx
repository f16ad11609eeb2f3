<%@ Page Language="C#" %>
<%@ Register TagPrefix="WebPartPages" Namespace="Microsoft.SharePoint.WebPartPages" Assembly="Microsoft.SharePoint" %>
<%@ Register TagPrefix="EasyBox" Namespace="SOLRAZO.EasyBox.SP2010" Assembly="SOLRAZO.EasyBox.SP2010" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>EasyBox example site</title>
</head>
<body>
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
