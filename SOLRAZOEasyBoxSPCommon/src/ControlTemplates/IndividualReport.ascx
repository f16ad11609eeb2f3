<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SPCommon.ControlTemplates.IndividualReport, SOLRAZO.EasyBox.SPCommon" %>
<asp:Label ID="MessageLabel" runat="server" Visible="false" />
<table>
    <tr><th>Login</th><td><asp:Label ID="LoginNameLabel" runat="server" /></td></tr>
    <tr><th>Name</th><td><asp:Label ID="CommonNameLabel" runat="server" /></td></tr>
    <tr><th>Messages received</th><td><asp:Label ID="ReceivedLabel" runat="server" /></td></tr>
    <tr><th>Messages sent</th><td><asp:Label ID="SentLabel" runat="server" /></td></tr>
    <tr><th>Quota used</th><td><asp:Label ID="QuotaUsedLabel" runat="server" /></td></tr>
    <tr><th>Quota limit</th><td><asp:Label ID="QuotaLimitLabel" runat="server" /></td></tr>
    <tr><th>Quota used (%)</th><td><asp:Label ID="QuotaPercentageLabel" runat="server" /></td></tr>
</table>
<asp:Panel ID="PeriodPanel" runat="server" CssClass="easybox-actions">
    <asp:Label runat="server" AssociatedControlID="FromTextBox" Text="Folders from" />
    <asp:TextBox ID="FromTextBox" runat="server" Columns="10" MaxLength="10" />
    <asp:Label runat="server" AssociatedControlID="ToTextBox" Text="to" />
    <asp:TextBox ID="ToTextBox" runat="server" Columns="10" MaxLength="10" />
    <asp:Button ID="ShowButton" runat="server" Text="Show" OnClick="ShowButton_Click" />
</asp:Panel>
<telerik:RadGrid ID="FoldersGrid" runat="server" CssClass="easybox-grid">
    <MasterTableView>
        <Columns>
            <telerik:GridBoundColumn UniqueName="FolderName" DataField="FolderName" HeaderText="Folder" />
            <telerik:GridBoundColumn UniqueName="MessageCount" DataField="MessageCount" HeaderText="Messages" />
            <telerik:GridBoundColumn UniqueName="Size" DataField="Size" HeaderText="Size (bytes)" />
        </Columns>
    </MasterTableView>
</telerik:RadGrid>
