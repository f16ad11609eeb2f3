<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SP2010.EasyPages.UserSettings" %>
<%@ Register TagPrefix="EasyBox" TagName="FolderNavigation" Src="~/_controltemplates/SOLRAZO.EasyBox.SPCommon/FolderNavigation.ascx" %>
<%@ Register TagPrefix="EasyBox" TagName="UserSettingsFormView" Src="~/_controltemplates/SOLRAZO.EasyBox.SPCommon/UserSettingsFormView.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>EasyBox - Settings</title>
    <link rel="stylesheet" type="text/css" href="/_layouts/Styles/SOLRAZO.EasyBox.SP2010/easyboxgrid.css" />
    <style type="text/css">
        body { margin: 0; font: 13px "Segoe UI", Arial, sans-serif; }
        .easybox-navigation { width: 220px; padding: 6px; border-right: 1px solid #ccc; }
        .easybox-navigation ul { list-style: none; margin: 0; padding-left: 12px; }
        .easybox-navigation .rtSelected { font-weight: bold; }
        .easybox-folder-actions a { display: block; margin-top: 4px; }
        .easybox-content { flex: 1; padding: 6px; }
    </style>
</head>
<body>
    <form runat="server">
        <asp:ScriptManager ID="scriptManagerMain1" runat="server" />
        <telerik:RadAjaxManager ID="radAjaxManagerMain1" runat="server" />
        <telerik:RadStyleSheetManager ID="RadStyleSheet1" runat="server" />
        <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
        <telerik:RadSkinManager ID="RadSkinManager1" runat="server" />
        <telerik:RadSplitter ID="RadSplitter1" runat="server" Width="100%">
            <telerik:RadPane ID="ContentPane" runat="server">
                <telerik:RadSplitter ID="RadSplitter2" runat="server" Width="100%">
                    <telerik:RadPane ID="leftPane" runat="server" CssClass="easybox-navigation">
                        <EasyBox:FolderNavigation ID="Navigation" runat="server" />
                    </telerik:RadPane>
                    <telerik:RadSplitBar ID="RadSplitBarNavigation" runat="server" CollapseMode="Forward" />
                    <telerik:RadPane ID="rightPane" runat="server" CssClass="easybox-content">
                        <EasyBox:UserSettingsFormView ID="UserSettingsFormView" runat="server" />
                    </telerik:RadPane>
                </telerik:RadSplitter>
            </telerik:RadPane>
        </telerik:RadSplitter>
    </form>
</body>
</html>
