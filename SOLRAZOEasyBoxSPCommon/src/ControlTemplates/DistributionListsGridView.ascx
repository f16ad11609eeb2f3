<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SPCommon.ControlTemplates.DistributionListsGridView, SOLRAZO.EasyBox.SPCommon" %>
<SharePoint:ScriptLink runat="server" Name="sp.ui.dialog.js" LoadAfterUI="true" Localizable="false" />
<asp:Panel ID="ActionPanel" runat="server" CssClass="easybox-actions">
    <asp:TextBox ID="SearchTextBox" runat="server" CssClass="easybox-search" MaxLength="100" />
    <telerik:RadToolBar ID="ListsToolBar" runat="server" CssClass="easybox-toolbar" OnButtonClick="ListsToolBar_ButtonClick">
        <Items>
            <telerik:RadToolBarButton Text="New list" CommandName="New" />
            <telerik:RadToolBarButton Text="Edit" CommandName="Edit" />
            <telerik:RadToolBarButton Text="Delete" CommandName="Delete" />
            <telerik:RadToolBarButton Text="Search" CommandName="Search" />
            <telerik:RadToolBarButton Text="Remove search" CommandName="RemoveSearch" />
        </Items>
    </telerik:RadToolBar>
</asp:Panel>
<telerik:RadGrid ID="ListsGrid" runat="server" CssClass="easybox-grid" AllowPaging="true" PageSize="10" AllowSorting="true" AllowMultiRowSelection="true"
    OnNeedDataSource="ListsGrid_NeedDataSource" OnSortCommand="ListsGrid_SortCommand">
    <MasterTableView>
        <Columns>
            <telerik:GridClientSelectColumn UniqueName="Select" />
            <telerik:GridBoundColumn UniqueName="Name" DataField="Name" HeaderText="Name" />
            <telerik:GridBoundColumn UniqueName="Description" DataField="Description" HeaderText="Description" />
            <telerik:GridBoundColumn UniqueName="Type" DataField="Type" HeaderText="Type" />
            <telerik:GridBoundColumn UniqueName="MemberCount" DataField="MemberCount" HeaderText="Members" />
        </Columns>
    </MasterTableView>
</telerik:RadGrid>
