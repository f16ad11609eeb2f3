<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SPCommon.ControlTemplates.NotesGridView, SOLRAZO.EasyBox.SPCommon" %>
<SharePoint:ScriptLink runat="server" Name="sp.ui.dialog.js" LoadAfterUI="true" Localizable="false" />
<asp:Panel ID="ActionPanel" runat="server" CssClass="easybox-actions">
    <asp:TextBox ID="SearchTextBox" runat="server" CssClass="easybox-search" MaxLength="100" />
    <telerik:RadToolBar ID="NotesToolBar" runat="server" CssClass="easybox-toolbar" OnButtonClick="NotesToolBar_ButtonClick">
        <Items>
            <telerik:RadToolBarButton Text="New note" CommandName="New" />
            <telerik:RadToolBarButton Text="Edit" CommandName="Edit" />
            <telerik:RadToolBarButton Text="Delete" CommandName="Delete" />
            <telerik:RadToolBarButton Text="Search" CommandName="Search" />
            <telerik:RadToolBarButton Text="Remove search" CommandName="RemoveSearch" />
        </Items>
    </telerik:RadToolBar>
</asp:Panel>
<telerik:RadGrid ID="NotesGrid" runat="server" CssClass="easybox-grid" AllowPaging="true" PageSize="10" AllowSorting="true" AllowMultiRowSelection="true"
    OnNeedDataSource="NotesGrid_NeedDataSource" OnSortCommand="NotesGrid_SortCommand">
    <MasterTableView>
        <Columns>
            <telerik:GridClientSelectColumn UniqueName="Select" />
            <telerik:GridBoundColumn UniqueName="Title" DataField="Title" HeaderText="Title" />
            <telerik:GridBoundColumn UniqueName="LastModified" DataField="LastModified" HeaderText="Last modified" DataFormatString="{0:g}" />
            <telerik:GridTemplateColumn UniqueName="Attachments" HeaderText="Attachments">
                <ItemTemplate><%# HttpUtility.HtmlEncode((string)DataBinder.Eval(Container.DataItem, "Attachments")) %></ItemTemplate>
            </telerik:GridTemplateColumn>
        </Columns>
    </MasterTableView>
</telerik:RadGrid>
