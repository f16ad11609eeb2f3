namespace SOLRAZO.EasyBox.SPCommon.ControlTemplates
{
    public partial class FolderNavigation
    {
        protected global::Telerik.Web.UI.RadTreeView FolderTreeView;
        protected global::System.Web.UI.WebControls.Panel FolderActionPanel;
        protected global::System.Web.UI.WebControls.LinkButton NewFolderButton;
        protected global::System.Web.UI.WebControls.LinkButton RenameFolderButton;
        protected global::System.Web.UI.WebControls.LinkButton EmptyTrashButton;
    }
}
