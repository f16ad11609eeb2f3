namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class AttachmentReport
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.UserControl DeliveryReport1;
    }
}
