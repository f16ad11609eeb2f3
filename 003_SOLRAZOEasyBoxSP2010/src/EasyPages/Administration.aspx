<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SP2010.EasyPages.Administration" %>
<%@ Register TagPrefix="EasyBox" TagName="FolderNavigation" Src="~/_controltemplates/SOLRAZO.EasyBox.SPCommon/FolderNavigation.ascx" %>
<%@ Register TagPrefix="EasyBox" TagName="GeneralAdministrationFormView" Src="~/_controltemplates/SOLRAZO.EasyBox.SPCommon/GeneralAdministrationFormView.ascx" %>
<%@ Register TagPrefix="EasyBox" TagName="UsersAdministrationGridView" Src="~/_controltemplates/SOLRAZO.EasyBox.SPCommon/UsersAdministrationGridView.ascx" %>
<%@ Register TagPrefix="EasyBox" TagName="DistributionListsGridView" Src="~/_controltemplates/SOLRAZO.EasyBox.SPCommon/DistributionListsGridView.ascx" %>
<%@ Register TagPrefix="EasyBox" TagName="NotificationAdministration" Src="~/_controltemplates/SOLRAZO.EasyBox.SPCommon/NotificationAdministration.ascx" %>
<%@ Register TagPrefix="EasyBox" TagName="UserReportGridView" Src="~/_controltemplates/SOLRAZO.EasyBox.SPCommon/UserReportGridView.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>EasyBox - Administration</title>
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
        .easybox-tabs ul { list-style: none; margin: 0 0 6px; padding: 0; border-bottom: 1px solid #ccc; }
        .easybox-tabs li { display: inline-block; padding: 4px 10px; }
        .easybox-tabs li a { color: inherit; text-decoration: none; }
        .easybox-tabs .rtsSelected { font-weight: bold; border-bottom: 2px solid #0072c6; }
    </style>
</head>
<body>
    <form runat="server">
        <telerik:RadStyleSheetManager ID="StyleSheetManager" runat="server" />
        <telerik:RadAjaxManager ID="AjaxManager" runat="server" />
        <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server"></telerik:RadCodeBlock>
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
                <telerik:RadSplitter ID="TabPageViewSplitter" runat="server" Orientation="Horizontal">
                    <telerik:RadPane ID="TabPane" runat="server" Scrolling="None">
                        <telerik:RadTabStrip ID="AdministrationTabStrip" runat="server" MultiPageID="AdminMultiPage" CssClass="easybox-tabs">
                            <Tabs>
                                <telerik:RadTab Text="General" PageViewID="mpvGeneral" Selected="true" />
                                <telerik:RadTab Text="Users" PageViewID="mpvUsers" />
                                <telerik:RadTab Text="Global distribution lists" PageViewID="mpvDistributions" />
                                <telerik:RadTab Text="Offline notifications" PageViewID="mpvOfflineNotifications" />
                                <telerik:RadTab Text="Reports" PageViewID="mpvReports" />
                            </Tabs>
                        </telerik:RadTabStrip>
                    </telerik:RadPane>
                    <telerik:RadPane ID="PageViewPane" runat="server">
                        <telerik:RadMultiPage ID="AdminMultiPage" runat="server" SelectedIndex="0">
                            <telerik:RadPageView ID="mpvGeneral" runat="server">
                                <EasyBox:GeneralAdministrationFormView ID="ucGeneral" runat="server" />
                            </telerik:RadPageView>
                            <telerik:RadPageView ID="mpvUsers" runat="server">
                                <EasyBox:UsersAdministrationGridView ID="ucUsers" runat="server" />
                            </telerik:RadPageView>
                            <telerik:RadPageView ID="mpvDistributions" runat="server">
                                <EasyBox:DistributionListsGridView ID="ucDistributions" runat="server" />
                            </telerik:RadPageView>
                            <telerik:RadPageView ID="mpvOfflineNotifications" runat="server">
                                <EasyBox:NotificationAdministration ID="ucOfflineNotifications" runat="server" />
                            </telerik:RadPageView>
                            <telerik:RadPageView ID="mpvReports" runat="server">
                                <EasyBox:UserReportGridView ID="ucReports" runat="server" />
                            </telerik:RadPageView>
                        </telerik:RadMultiPage>
                    </telerik:RadPane>
                </telerik:RadSplitter>
            </telerik:RadPane>
        </telerik:RadSplitter>
    </form>
</body>
</html>
