namespace SOLRAZO.EasyBox.ServiceApplication
{
    public partial class Service
    {
        protected global::System.Web.UI.WebControls.Literal ltlAccount;
        protected global::System.Web.UI.WebControls.Literal ltlBindings;
    }
}
