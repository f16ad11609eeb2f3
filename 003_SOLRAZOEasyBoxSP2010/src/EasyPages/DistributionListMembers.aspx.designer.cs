namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class DistributionListMembers
    {
        protected global::SOLRAZO.EasyBox.SPCommon.ControlTemplates.DistributionListMembersGridView DistributionListMembersGridView;
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::Microsoft.SharePoint.WebControls.ScriptLink ScriptLink1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected global::System.Web.UI.WebControls.Image DistributionListTypeImage;
        protected global::System.Web.UI.WebControls.Label NameLabel;
        protected global::System.Web.UI.WebControls.Literal DescriptionLiteral;
    }
}
