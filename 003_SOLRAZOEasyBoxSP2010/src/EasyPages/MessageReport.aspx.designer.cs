namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class MessageReport
    {
        protected global::SOLRAZO.EasyBox.SPCommon.ControlTemplates.DeliveryReportGridView DeliveryReportGridView1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
    }
}
