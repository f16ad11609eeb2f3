using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using Telerik.Web.UI;

namespace SOLRAZO.EasyBox.SPCommon.ControlTemplates
{
    /// <summary>
    /// The signed-in user's folders, "Name (unread)", with the links that open the folder dialog and empty the trash. The chosen
    /// folder is <see cref="EasyBoxSession.CurrentFolder"/>; on the first request with none, it is the Inbox.
    /// </summary>
    public partial class FolderNavigation : ServiceUserControl
    {
        /// <summary>The session value the folder dialog reads: the folder to rename, null to create one.</summary>
        private const string FolderDialogIdKey = "_FolderId";


        public event EventHandler SelectedFolderChanged;
        public event EventHandler TrashEmptied;

        public Control NavigationTreeView
        {
            get { return FolderTreeView; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (EasyBoxSession.CurrentFolder == null)
                    EasyBoxSession.CurrentFolder = ServiceProxy.Execute(x => x.GetFolder(new GetFolderRequest { FolderName = "Inbox" })).Folder;
                Rebind(true);
            }
        }

        /// <summary>Reloads the folders and their unread counts; with <paramref name="keepSelection"/> the current folder stays selected.</summary>
        public void Rebind(bool keepSelection)
        {
            Folder current = EasyBoxSession.CurrentFolder;
            Folder[] folders = ServiceProxy.Execute(x => x.GetFolders(new GetFoldersRequest())).Folders;
            FolderTreeView.Nodes.Clear();
            foreach (Folder folder in folders)
            {
                // Stored names are HTML-encoded; the tree encodes the text it shows.
                var node = new RadTreeNode
                {
                    Text = string.Format("{0} ({1})", HttpUtility.HtmlDecode(HttpUtility.HtmlDecode(folder.Name)), folder.UnreadCount),
                    Value = folder.Id.ToString(CultureInfo.InvariantCulture)
                };
                if (keepSelection && current != null && folder.Id == current.Id)
                {
                    node.Selected = true;
                    EasyBoxSession.CurrentFolder = folder;
                }
                FolderTreeView.Nodes.Add(node);
            }
        }

        protected void FolderTreeView_NodeClick(object sender, RadTreeNodeEventArgs e)
        {
            int folderId = int.Parse(e.Node.Value, CultureInfo.InvariantCulture);
            EasyBoxSession.CurrentFolder = ServiceProxy.Execute(x => x.GetFolder(new GetFolderRequest { FolderId = folderId })).Folder;
            // A page that shows no folder's messages handles no change: there the Inbox page opens on the folder.
            if (SelectedFolderChanged != null)
                SelectedFolderChanged(this, EventArgs.Empty);
            else
                Response.Redirect(Utility.GetFullUrl("/Inbox.aspx"));
        }

        protected void NewFolderButton_Click(object sender, EventArgs e)
        {
            OpenFolderDialog(null, "New folder");
        }

        protected void RenameFolderButton_Click(object sender, EventArgs e)
        {
            OpenFolderDialog(EasyBoxSession.CurrentFolder.Id, "Rename folder");
        }

        protected void EmptyTrashButton_Click(object sender, EventArgs e)
        {
            ServiceProxy.Execute(x => x.EmptyTrash(new EmptyTrashRequest()));
            Rebind(true);
            if (TrashEmptied != null)
                TrashEmptied(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opens the folder dialog in SharePoint's modal dialog once the response reaches the browser; the page is loaded anew
        /// when the dialog closes with OK. The page is requested again rather than reloaded, because a reload would post the
        /// form that opened the dialog once more.
        /// </summary>
        private void OpenFolderDialog(int? folderId, string title)
        {
            Session[FolderDialogIdKey] = folderId;
            string script = string.Format(
                "SP.UI.ModalDialog.showModalDialog({{url: {0}, title: {1}, dialogReturnValueCallback: function (result) {{ if (result === SP.UI.DialogResult.OK) window.location.href = window.location.href; }}}});",
                HttpUtility.JavaScriptStringEncode(Utility.GetFullUrl("/FolderDetail.aspx"), true),
                HttpUtility.JavaScriptStringEncode(title, true));
            RadAjaxManager.GetCurrent(Page).ResponseScripts.Add(script);
        }

        /// <summary>Only the user's own folders can be renamed, and only the trash emptied.</summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Folder current = EasyBoxSession.CurrentFolder;
            RenameFolderButton.Visible = current != null && current.CanDelete;
            EmptyTrashButton.Visible = current != null && current.Name == "Trash";
        }

    }
}
