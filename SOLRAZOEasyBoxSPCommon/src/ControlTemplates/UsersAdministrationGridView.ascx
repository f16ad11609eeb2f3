<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SPCommon.ControlTemplates.UsersAdministrationGridView, SOLRAZO.EasyBox.SPCommon" %>
<SharePoint:ScriptLink runat="server" Name="sp.ui.dialog.js" LoadAfterUI="true" Localizable="false" />
<asp:Panel ID="ActionPanel" runat="server" CssClass="easybox-actions">
    <asp:TextBox ID="SearchTextBox" runat="server" CssClass="easybox-search" MaxLength="100" />
    <telerik:RadToolBar ID="UsersToolBar" runat="server" CssClass="easybox-toolbar" OnButtonClick="UsersToolBar_ButtonClick">
        <Items>
            <telerik:RadToolBarButton Text="Edit" CommandName="Edit" />
            <telerik:RadToolBarButton Text="Search" CommandName="Search" />
            <telerik:RadToolBarButton Text="Remove search" CommandName="RemoveSearch" />
        </Items>
    </telerik:RadToolBar>
</asp:Panel>
<telerik:RadGrid ID="UsersGrid" runat="server" CssClass="easybox-grid" AllowPaging="true" PageSize="10" AllowSorting="true"
    OnNeedDataSource="UsersGrid_NeedDataSource" OnSortCommand="UsersGrid_SortCommand">
    <MasterTableView>
        <Columns>
            <telerik:GridClientSelectColumn UniqueName="Select" />
            <telerik:GridBoundColumn UniqueName="LoginName" DataField="LoginName" HeaderText="Login" />
            <telerik:GridBoundColumn UniqueName="CommonName" DataField="CommonName" HeaderText="Name" />
            <telerik:GridBoundColumn UniqueName="Email" DataField="Email" HeaderText="E-mail" />
            <telerik:GridBoundColumn UniqueName="IsActive" DataField="IsActive" HeaderText="Active" />
            <telerik:GridBoundColumn UniqueName="IsAdmin" DataField="IsAdmin" HeaderText="Administrator" />
            <telerik:GridBoundColumn UniqueName="QuotaUsed" DataField="QuotaUsed" HeaderText="Quota used" />
            <telerik:GridBoundColumn UniqueName="QuotaLimit" DataField="QuotaLimit" HeaderText="Quota limit" />
        </Columns>
    </MasterTableView>
</telerik:RadGrid>
