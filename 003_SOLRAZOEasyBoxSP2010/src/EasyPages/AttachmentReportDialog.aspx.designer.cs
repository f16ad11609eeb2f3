namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class AttachmentReportDialog
    {
        protected global::SOLRAZO.EasyBox.SPCommon.ControlTemplates.DeliveryReportGridView DeliveryReport1;
    }
}
