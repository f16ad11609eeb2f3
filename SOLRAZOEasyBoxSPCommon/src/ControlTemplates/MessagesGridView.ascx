<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SPCommon.ControlTemplates.MessagesGridView, SOLRAZO.EasyBox.SPCommon" %>
<asp:Panel ID="ActionPanel" runat="server" CssClass="easybox-actions">
    <asp:DropDownList ID="MoveFolderList" runat="server" CssClass="easybox-move-folder" />
    <asp:TextBox ID="SearchTextBox" runat="server" CssClass="easybox-search" MaxLength="100" />
    <telerik:RadToolBar ID="MessagesToolBar" runat="server" CssClass="easybox-toolbar" OnButtonClick="MessagesToolBar_ButtonClick">
        <Items>
            <telerik:RadToolBarButton Text="Delete" CommandName="Delete" />
            <telerik:RadToolBarButton Text="Move to" CommandName="Move" />
            <telerik:RadToolBarButton Text="Search" CommandName="Search" />
            <telerik:RadToolBarButton Text="Remove search" CommandName="RemoveSearch" />
        </Items>
    </telerik:RadToolBar>
</asp:Panel>
<telerik:RadGrid ID="MessagesGrid" runat="server" CssClass="easybox-grid" AllowPaging="true" PageSize="10" AllowSorting="true" AllowMultiRowSelection="true"
    OnNeedDataSource="MessagesGrid_NeedDataSource" OnSortCommand="MessagesGrid_SortCommand" OnSelectedIndexChanged="MessagesGrid_SelectedIndexChanged">
    <MasterTableView>
        <Columns>
            <telerik:GridClientSelectColumn UniqueName="Select" />
            <telerik:GridTemplateColumn UniqueName="Importance" HeaderText="!">
                <ItemTemplate><%# DataBinder.Eval(Container.DataItem, "Importance") %></ItemTemplate>
            </telerik:GridTemplateColumn>
            <telerik:GridBoundColumn UniqueName="From" DataField="From" HeaderText="From" />
            <telerik:GridBoundColumn UniqueName="Subject" DataField="Subject" HeaderText="Subject" />
            <telerik:GridBoundColumn UniqueName="Date" DataField="Date" HeaderText="Date" DataFormatString="{0:g}" />
            <telerik:GridTemplateColumn UniqueName="Attachments" HeaderText="Attachments">
                <ItemTemplate><%# DataBinder.Eval(Container.DataItem, "Attachments") %></ItemTemplate>
            </telerik:GridTemplateColumn>
        </Columns>
    </MasterTableView>
</telerik:RadGrid>
