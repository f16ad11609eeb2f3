/*
 * Dialog page that wraps the user detail form view, passes the form its ServiceProxy and closes
 * the dialog once the form raises Saved.
 */
using System;
using SOLRAZO.EasyBox.SPCommon.BaseControls;

namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public class UserDetail : DialogPage
    {
        protected SOLRAZO.EasyBox.SPCommon.ControlTemplates.UserDetailFormView ucUserDetail;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Telerik.Web.UI.RadCodeBlock RadCodeBlock1;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }
     
        protected override void OnLoad(EventArgs e)
        {
            ucUserDetail.ServiceProxy = ServiceProxy;
            // Pages are rebuilt for each request, so subscribing on every load attaches one
            // handler per request.
            ucUserDetail.Saved += ucUserDetail_Saved;

            base.OnLoad(e);
        }

        private void ucUserDetail_Saved(object sender, EventArgs e)
        {
            Close();
        }

    }
}
