<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SPCommon.ControlTemplates.NotificationAdministration, SOLRAZO.EasyBox.SPCommon" %>
<SharePoint:ScriptLink runat="server" Name="sp.ui.dialog.js" LoadAfterUI="true" Localizable="false" />
<asp:Label ID="MessageLabel" runat="server" Visible="false" />
<fieldset>
    <legend>E-mail notices</legend>
    <asp:CheckBox ID="NotificationsCheckBox" runat="server" Text="Send a notice of each new message to the users who want one" /><br />
    <asp:Label runat="server" AssociatedControlID="FromTextBox" Text="From" />
    <asp:TextBox ID="FromTextBox" runat="server" Columns="40" MaxLength="200" /><br />
    <asp:Label runat="server" AssociatedControlID="SubjectTextBox" Text="Subject" />
    <asp:TextBox ID="SubjectTextBox" runat="server" Columns="60" MaxLength="200" /><br />
    <asp:Label runat="server" AssociatedControlID="TemplateDropDownList" Text="Template" />
    <asp:DropDownList ID="TemplateDropDownList" runat="server" />
    <asp:Button ID="SaveButton" runat="server" Text="Save" OnClick="SaveButton_Click" />
</fieldset>
<asp:Panel ID="ActionPanel" runat="server" CssClass="easybox-actions">
    <telerik:RadToolBar ID="TemplatesToolBar" runat="server" CssClass="easybox-toolbar" OnButtonClick="TemplatesToolBar_ButtonClick">
        <Items>
            <telerik:RadToolBarButton Text="New template" CommandName="New" />
            <telerik:RadToolBarButton Text="Edit" CommandName="Edit" />
            <telerik:RadToolBarButton Text="Delete" CommandName="Delete" />
        </Items>
    </telerik:RadToolBar>
</asp:Panel>
<telerik:RadGrid ID="TemplatesGrid" runat="server" CssClass="easybox-grid" AllowMultiRowSelection="true" OnNeedDataSource="TemplatesGrid_NeedDataSource">
    <MasterTableView>
        <Columns>
            <telerik:GridClientSelectColumn UniqueName="Select" />
            <telerik:GridBoundColumn UniqueName="Title" DataField="Title" HeaderText="Title" />
            <telerik:GridBoundColumn UniqueName="LastModified" DataField="LastModified" HeaderText="Last modified" DataFormatString="{0:g}" />
        </Columns>
    </MasterTableView>
</telerik:RadGrid>
