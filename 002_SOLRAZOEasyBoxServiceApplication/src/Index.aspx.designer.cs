namespace SOLRAZO.EasyBox.ServiceApplication
{
    public partial class Index
    {
        protected global::System.Web.UI.WebControls.Literal ltlProductVersion;
        protected global::System.Web.UI.WebControls.Literal ltlUpSince;
        protected global::System.Web.UI.WebControls.Literal ltlRequests;
        protected global::System.Web.UI.WebControls.Literal ltlErrors;
        protected global::System.Web.UI.WebControls.Literal ltlSessions;
    }
}
