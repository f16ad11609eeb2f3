<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SPCommon.ControlTemplates.FolderNavigation, SOLRAZO.EasyBox.SPCommon" %>
<SharePoint:ScriptLink runat="server" Name="sp.ui.dialog.js" LoadAfterUI="true" Localizable="false" />
<telerik:RadTreeView ID="FolderTreeView" runat="server" CssClass="easybox-folders" OnNodeClick="FolderTreeView_NodeClick" />
<asp:Panel ID="FolderActionPanel" runat="server" CssClass="easybox-folder-actions">
    <asp:LinkButton ID="NewFolderButton" runat="server" Text="New folder" OnClick="NewFolderButton_Click" />
    <asp:LinkButton ID="RenameFolderButton" runat="server" Text="Rename" OnClick="RenameFolderButton_Click" />
    <asp:LinkButton ID="EmptyTrashButton" runat="server" Text="Empty Trash" OnClick="EmptyTrashButton_Click" />
</asp:Panel>
