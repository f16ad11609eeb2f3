namespace SOLRAZO.EasyBox.SPCommon.ControlTemplates
{
    public partial class MessagesGridView
    {
        protected global::System.Web.UI.WebControls.Panel ActionPanel;
        protected global::System.Web.UI.WebControls.DropDownList MoveFolderList;
        protected global::System.Web.UI.WebControls.TextBox SearchTextBox;
        protected global::Telerik.Web.UI.RadToolBar MessagesToolBar;
        protected global::Telerik.Web.UI.RadGrid MessagesGrid;
    }
}
