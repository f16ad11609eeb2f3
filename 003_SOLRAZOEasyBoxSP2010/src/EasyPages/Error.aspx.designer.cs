namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class Error
    {
        protected global::System.Web.UI.WebControls.Literal ErrorMessage;
    }
}
