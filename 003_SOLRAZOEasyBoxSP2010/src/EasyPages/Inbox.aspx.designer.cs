namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class Inbox
    {
        protected global::SOLRAZO.EasyBox.SPCommon.ControlTemplates.MessagesGridView MessagesGridView;
        protected global::SOLRAZO.EasyBox.SPCommon.ControlTemplates.MessageDetailsView MessageDetail;
        protected global::Telerik.Web.UI.RadStyleSheetManager StyleSheetManager;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Panel ContainerPanel;
        protected global::Telerik.Web.UI.RadPane NavigationPane;
        protected global::System.Web.UI.WebControls.Panel NavigationPanel;
        protected global::Telerik.Web.UI.RadSplitBar MainVerticalSplitBar;
        protected global::Telerik.Web.UI.RadPane ContentContainerPane;
        protected global::System.Web.UI.WebControls.Panel ContentPanel;
        protected global::Telerik.Web.UI.RadSplitter MainHorizontalSplitter;
        protected global::Telerik.Web.UI.RadPane MessageListPane;
        protected global::Telerik.Web.UI.RadSplitBar MainHorizontalSplitBar;
        protected global::Telerik.Web.UI.RadPane MessageDetailPane;
        protected global::System.Web.UI.WebControls.Panel MessageDetailPanel;
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock2;
    }
}
