/*
 * Wires the compose form to the service proxy and refreshes the navigation tree each time the form
 * saves a draft.
 */
using System;
using System.Web;
using SOLRAZO.EasyBox.SPCommon.Views;
using SOLRAZO.EasyBox.SPCommon;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using SOLRAZO.EasyBox.SPCommon.Presenters;
using System.Web.UI.WebControls;
namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class Compose : ApplicationPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           

            ComposeDetail.ServiceProxy = ServiceProxy;
            // Ajax requests from the form's toolbar update the navigation tree, so a rebind done
            // in the DraftSaved handler reaches the client.
            AjaxManager.AjaxSettings.AddAjaxSetting(ComposeDetail.ActionToolbar, Navigation.NavigationTreeView);


            ComposeDetail.DraftSaved += new EventHandler(ComposeDetail_DraftSaved);
            
           
        }

        void ComposeDetail_DraftSaved(object sender, EventArgs e)
        {
            Navigation.Rebind(true);
        }

    }
}
