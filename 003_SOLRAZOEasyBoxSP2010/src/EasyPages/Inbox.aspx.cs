/*
 * Ties together the folder tree, the message grid and the message detail pane. Each control gets
 * the service proxy, Ajax settings let a postback from one refresh the others, and event handlers
 * keep them in step. Changing folders resets the grid to page 1 with no search, selecting messages
 * shows the first selected one, and deleting or moving messages rebinds the tree.
 */
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using SOLRAZO.EasyBox.SPCommon;
using System;
using System.Collections.Generic;
namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class Inbox : ApplicationPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            MessagesGridView.ServiceProxy = ServiceProxy;
            MessageDetail.ServiceProxy = ServiceProxy;


            // Each setting names the initiator first and then the updated control; for example, a
            // tree click updates the grid and the detail panel.
            AjaxManager.AjaxSettings.AddAjaxSetting(Navigation.NavigationTreeView, MessagesGridView.Grid);
            AjaxManager.AjaxSettings.AddAjaxSetting(Navigation.NavigationTreeView, MessageDetail.ContainerPanel);
            
            AjaxManager.AjaxSettings.AddAjaxSetting(MessagesGridView.Grid, Navigation.NavigationTreeView);
            AjaxManager.AjaxSettings.AddAjaxSetting(MessagesGridView.Grid, MessageDetail.ContainerPanel);

            AjaxManager.AjaxSettings.AddAjaxSetting(MessagesGridView.ActionToolbar, MessageDetail.ContainerPanel);
            AjaxManager.AjaxSettings.AddAjaxSetting(MessagesGridView.ActionToolbar, Navigation.NavigationTreeView);

            AjaxManager.AjaxSettings.AddAjaxSetting(Navigation.NavigationTreeView, MessagesGridView.ActionToolbar);
            Navigation.SelectedFolderChanged += new EventHandler(Navigation_SelectedFolderChanged);
            Navigation.TrashEmptied += new EventHandler(Navigation_TrashEmptied);
            MessagesGridView.SelectedIndexChanged += new EventHandler(MessagesGridView_SelectedIndexChanged);
            MessagesGridView.MessagesDeleted += new EventHandler(MessagesGridView_NavigationRebind);
            MessagesGridView.MessagesMoved += new EventHandler(MessagesGridView_NavigationRebind);
        }

        void Navigation_TrashEmptied(object sender, EventArgs e)
        {
            Folder currentFolder = EasyBoxSession.CurrentFolder;
            // The grid is reloaded after emptying only when the open folder is the Trash folder.
            if (currentFolder != null && currentFolder.Name == "Trash")
            {
                MessagesGridView.CurrentPageIndex = 1;
                MessagesGridView.Rebind();
            }
        }

        void MessagesGridView_NavigationRebind(object sender, EventArgs e)
        {
            Navigation.Rebind(true);
        }


        void Navigation_SelectedFolderChanged(object sender, EventArgs e)
        {
            
            MessagesGridView.CurrentPageIndex = 1;
            // The search is dropped so the new folder's list is not filtered by the old query.
            MessagesGridView.RemoveSearch();
            MessagesGridView.Rebind();
        }

        void MessagesGridView_SelectedIndexChanged(object sender, EventArgs e)
        {
            IList<Message> selectedMessages = MessagesGridView.SelectedItems;
            // No selection clears the detail pane; with several messages selected, only the first
            // is shown.
            if (selectedMessages == null || selectedMessages.Count == 0)
                MessageDetail.Id = null;
            else
                MessageDetail.Id = MessagesGridView.SelectedItems[0].Id;
        }



    }
}
