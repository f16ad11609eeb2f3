namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class FolderDetail
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected global::System.Web.UI.WebControls.TextBox NameTextBox;
        protected global::System.Web.UI.WebControls.TextBox DescriptionTextBox;
        protected global::System.Web.UI.WebControls.Panel ButtonPanel;
        protected global::System.Web.UI.WebControls.Button SaveButton;
        protected global::System.Web.UI.WebControls.Button DiscardButton;
        protected global::Telerik.Web.UI.RadInputManager RadInputManager1;
    }
}
