<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SPCommon.ControlTemplates.MessageDetailsView" %>
<asp:Panel ID="MessageContainer" runat="server">
    <asp:Label ID="RefusalLabel" runat="server" Visible="false" />
    <asp:Panel ID="MessagePanel" runat="server" Visible="false">
        <asp:Panel ID="DialogButtonsPanel" runat="server">
            <SharePoint:ScriptLink ID="DialogScriptLink" runat="server" Name="sp.ui.dialog.js" />
            <asp:Button ID="OpenButton" runat="server" Text="Open" />
            <asp:Button ID="ReportButton" runat="server" Text="Delivery report" />
            <asp:HyperLink ID="EditLink" runat="server" Text="Edit" />
        </asp:Panel>
        <h2><asp:Label ID="SubjectLabel" runat="server" /></h2>
        <asp:Label ID="ImportantLabel" runat="server" Text="Important" />
        <table>
            <tr><th>From</th><td><asp:Label ID="FromLabel" runat="server" /></td></tr>
            <tr><th>To</th><td><asp:Label ID="ToLabel" runat="server" /></td></tr>
            <tr><th>Cc</th><td><asp:Label ID="CcLabel" runat="server" /></td></tr>
            <asp:PlaceHolder ID="BccPlaceHolder" runat="server">
                <tr><th>Bcc</th><td><asp:Label ID="BccLabel" runat="server" /></td></tr>
            </asp:PlaceHolder>
            <tr><th>Date</th><td><asp:Label ID="DateLabel" runat="server" /></td></tr>
        </table>
        <asp:Repeater ID="AttachmentsRepeater" runat="server">
            <HeaderTemplate><ul></HeaderTemplate>
            <ItemTemplate>
                <li><asp:LinkButton ID="AttachmentLink" runat="server" CommandArgument='<%# Eval("Id") %>' OnCommand="AttachmentLink_Command" Text='<%# HttpUtility.HtmlEncode((string)Eval("Title")) %>' /></li>
            </ItemTemplate>
            <FooterTemplate></ul></FooterTemplate>
        </asp:Repeater>
        <div><asp:Literal ID="BodyLiteral" runat="server" /></div>
    </asp:Panel>
</asp:Panel>
