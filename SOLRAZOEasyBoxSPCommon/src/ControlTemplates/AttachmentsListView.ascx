<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SPCommon.ControlTemplates.AttachmentsListView, SOLRAZO.EasyBox.SPCommon" %>
<asp:Repeater ID="AttachmentsRepeater" runat="server" OnItemCommand="AttachmentsRepeater_ItemCommand">
    <HeaderTemplate><ul></HeaderTemplate>
    <ItemTemplate>
        <li><%# HttpUtility.HtmlEncode((string)Eval("Title")) %> <asp:Button ID="RemoveButton" runat="server" Text="Remove" CommandName="Remove" CommandArgument='<%# Container.ItemIndex %>' /></li>
    </ItemTemplate>
    <FooterTemplate></ul></FooterTemplate>
</asp:Repeater>
