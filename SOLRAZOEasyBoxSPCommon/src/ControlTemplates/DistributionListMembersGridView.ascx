<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SPCommon.ControlTemplates.DistributionListMembersGridView, SOLRAZO.EasyBox.SPCommon" %>
<asp:Label ID="MessageLabel" runat="server" Visible="false" />
<asp:Panel ID="EditPanel" runat="server" CssClass="easybox-actions">
    <asp:Label runat="server" AssociatedControlID="NamesTextBox" Text="Users (separated by ';')" />
    <asp:TextBox ID="NamesTextBox" runat="server" Columns="60" />
    <asp:Button ID="AddButton" runat="server" Text="Add" OnClick="AddButton_Click" />
    <asp:Button ID="RemoveButton" runat="server" Text="Remove selected" OnClick="RemoveButton_Click" />
</asp:Panel>
<telerik:RadGrid ID="MembersGrid" runat="server" CssClass="easybox-grid" AllowPaging="true" PageSize="10" AllowMultiRowSelection="true"
    OnNeedDataSource="MembersGrid_NeedDataSource">
    <MasterTableView>
        <Columns>
            <telerik:GridClientSelectColumn UniqueName="Select" />
            <telerik:GridBoundColumn UniqueName="LoginName" DataField="LoginName" HeaderText="Login" />
            <telerik:GridBoundColumn UniqueName="CommonName" DataField="CommonName" HeaderText="Name" />
            <telerik:GridBoundColumn UniqueName="Email" DataField="Email" HeaderText="E-mail" />
        </Columns>
    </MasterTableView>
</telerik:RadGrid>
