<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SP2010.EasyPages.DistributionLists" %>
<%@ Register TagPrefix="EasyBox" TagName="FolderNavigation" Src="~/_controltemplates/SOLRAZO.EasyBox.SPCommon/FolderNavigation.ascx" %>
<%@ Register TagPrefix="EasyBox" TagName="DistributionListsGridView" Src="~/_controltemplates/SOLRAZO.EasyBox.SPCommon/DistributionListsGridView.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>EasyBox - Distribution lists</title>
    <link rel="stylesheet" type="text/css" href="/_layouts/Styles/SOLRAZO.EasyBox.SP2010/easyboxgrid.css" />
    <style type="text/css">
        body { margin: 0; font: 13px "Segoe UI", Arial, sans-serif; }
        .easybox-header { padding: 6px 10px; border-bottom: 1px solid #ccc; font-size: 16px; }
        .easybox-header img { vertical-align: middle; margin-right: 6px; }
        .easybox-navigation { width: 220px; padding: 6px; border-right: 1px solid #ccc; }
        .easybox-navigation ul { list-style: none; margin: 0; padding-left: 12px; }
        .easybox-navigation .rtSelected { font-weight: bold; }
        .easybox-folder-actions a { display: block; margin-top: 4px; }
        .easybox-content { flex: 1; padding: 6px; }
    </style>
</head>
<body>
    <form runat="server">
        <telerik:RadAjaxManager ID="AjaxManager" runat="server" />
        <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server"></telerik:RadCodeBlock>
        <asp:Panel ID="ContainerPanel" runat="server">
            <div class="easybox-header">
                <asp:Image ID="Image1" runat="server" ImageUrl="/_layouts/Images/SOLRAZO.EasyBox.SPCommon/easybox.png" AlternateText="" />EasyBox
            </div>
            <telerik:RadSplitter runat="server" Width="100%">
                <telerik:RadPane ID="NavigationPane" runat="server" CssClass="easybox-navigation">
                    <asp:Panel ID="NavigationPanel" runat="server">
                        <EasyBox:FolderNavigation ID="Navigation" runat="server" />
                    </asp:Panel>
                </telerik:RadPane>
                <telerik:RadSplitBar ID="MainVerticalSplitBar" runat="server" CollapseMode="Forward" />
                <telerik:RadPane ID="ContentPane" runat="server" CssClass="easybox-content">
                    <EasyBox:DistributionListsGridView ID="DistributionListControl1" runat="server" />
                </telerik:RadPane>
            </telerik:RadSplitter>
        </asp:Panel>
    </form>
</body>
</html>
