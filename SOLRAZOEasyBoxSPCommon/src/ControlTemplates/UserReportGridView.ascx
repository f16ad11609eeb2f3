<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SPCommon.ControlTemplates.UserReportGridView, SOLRAZO.EasyBox.SPCommon" %>
<SharePoint:ScriptLink runat="server" Name="sp.ui.dialog.js" LoadAfterUI="true" Localizable="false" />
<asp:Panel ID="ActionPanel" runat="server" CssClass="easybox-actions">
    <asp:TextBox ID="SearchTextBox" runat="server" CssClass="easybox-search" MaxLength="100" />
    <telerik:RadToolBar ID="ReportsToolBar" runat="server" CssClass="easybox-toolbar" OnButtonClick="ReportsToolBar_ButtonClick">
        <Items>
            <telerik:RadToolBarButton Text="User report" CommandName="Open" />
            <telerik:RadToolBarButton Text="Search" CommandName="Search" />
            <telerik:RadToolBarButton Text="Remove search" CommandName="RemoveSearch" />
        </Items>
    </telerik:RadToolBar>
</asp:Panel>
<telerik:RadGrid ID="ReportsGrid" runat="server" CssClass="easybox-grid" AllowPaging="true" PageSize="10" AllowSorting="true"
    OnNeedDataSource="ReportsGrid_NeedDataSource" OnSortCommand="ReportsGrid_SortCommand">
    <MasterTableView>
        <Columns>
            <telerik:GridClientSelectColumn UniqueName="Select" />
            <telerik:GridBoundColumn UniqueName="LoginName" DataField="LoginName" HeaderText="Login" />
            <telerik:GridBoundColumn UniqueName="CommonName" DataField="CommonName" HeaderText="Name" />
            <telerik:GridBoundColumn UniqueName="MessageReceivedCount" DataField="MessageReceivedCount" HeaderText="Received" />
            <telerik:GridBoundColumn UniqueName="MessageSentCount" DataField="MessageSentCount" HeaderText="Sent" />
            <telerik:GridBoundColumn UniqueName="QuotaUsed" DataField="QuotaUsed" HeaderText="Quota used" />
            <telerik:GridBoundColumn UniqueName="QuotaLimit" DataField="QuotaLimit" HeaderText="Quota limit" />
            <telerik:GridBoundColumn UniqueName="QuotaPercentage" DataField="QuotaPercentage" HeaderText="Quota used (%)" DataFormatString="{0:0.##}" />
        </Columns>
    </MasterTableView>
</telerik:RadGrid>
