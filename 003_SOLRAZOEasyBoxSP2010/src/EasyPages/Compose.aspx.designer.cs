namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class Compose
    {
        protected global::SOLRAZO.EasyBox.SPCommon.ControlTemplates.ComposeFormView ComposeDetail;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Panel ContainerPanel;
        protected global::Telerik.Web.UI.RadPane NavigationPane;
        protected global::System.Web.UI.WebControls.Panel NavigationPanel;
        protected global::Telerik.Web.UI.RadSplitBar MainVerticalSplitBar;
        protected global::Telerik.Web.UI.RadPane ContentContainerPane;
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
    }
}
