namespace SOLRAZO.EasyBox.ServiceApplication
{
    public partial class Database
    {
        protected global::System.Web.UI.WebControls.Literal ltlAntiXssNotify;
        protected global::System.Web.UI.WebControls.Literal ltlConnection;
        protected global::System.Web.UI.WebControls.Literal ltlAccount;
        protected global::System.Web.UI.WebControls.Literal ltlPermissions;
        protected global::System.Web.UI.HtmlControls.HtmlForm frmAntiXss;
        protected global::System.Web.UI.WebControls.Button btnAntiXss;
    }
}
