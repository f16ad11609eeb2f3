namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class MessageDetail
    {
        protected global::SOLRAZO.EasyBox.SPCommon.ControlTemplates.MessageDetailsView MessageDetailsView;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
    }
}
