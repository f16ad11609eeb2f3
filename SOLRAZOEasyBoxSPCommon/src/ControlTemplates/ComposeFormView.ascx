<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SPCommon.ControlTemplates.ComposeFormView, SOLRAZO.EasyBox.SPCommon" %>
<telerik:RadToolBar ID="ComposeToolBar" runat="server" CssClass="easybox-toolbar" OnButtonClick="ComposeToolBar_ButtonClick">
    <Items>
        <telerik:RadToolBarButton Text="Send" CommandName="Send" />
        <telerik:RadToolBarButton Text="Save draft" CommandName="SaveDraft" />
    </Items>
</telerik:RadToolBar>
<asp:Label ID="RefusalLabel" runat="server" Visible="false" />
<table>
    <tr><th><asp:Label runat="server" AssociatedControlID="ToTextBox" Text="To" /></th><td><asp:TextBox ID="ToTextBox" runat="server" Columns="80" /></td></tr>
    <tr><th><asp:Label runat="server" AssociatedControlID="CcTextBox" Text="Cc" /></th><td><asp:TextBox ID="CcTextBox" runat="server" Columns="80" /></td></tr>
    <tr><th><asp:Label runat="server" AssociatedControlID="BccTextBox" Text="Bcc" /></th><td><asp:TextBox ID="BccTextBox" runat="server" Columns="80" /></td></tr>
    <tr><th><asp:Label runat="server" AssociatedControlID="SubjectTextBox" Text="Subject" /></th><td><asp:TextBox ID="SubjectTextBox" runat="server" Columns="80" MaxLength="200" /></td></tr>
</table>
<asp:CheckBox ID="ImportantCheckBox" runat="server" Text="Important" />
<asp:Repeater ID="AttachmentsRepeater" runat="server" OnItemCommand="AttachmentsRepeater_ItemCommand">
    <HeaderTemplate><ul></HeaderTemplate>
    <ItemTemplate>
        <li><%# HttpUtility.HtmlEncode((string)Eval("Title")) %> <asp:Button ID="RemoveButton" runat="server" Text="Remove" CommandName="Remove" CommandArgument='<%# Container.ItemIndex %>' /></li>
    </ItemTemplate>
    <FooterTemplate></ul></FooterTemplate>
</asp:Repeater>
<telerik:RadEditor ID="BodyEditor" runat="server" Width="100%" Height="300px" />
