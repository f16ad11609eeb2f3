/*
 * Explains why the user cannot reach the application, or sends them to the inbox when the user is
 * active.
 */
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using SOLRAZO.EasyBox.SPCommon;
using System.Web.UI.WebControls;
namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class Error : Page
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            User currentUser = ApplicationController.GetCurrentUser();
            // A null user means the profile could not be fetched, an inactive user gets a separate
            // message, and an active user is redirected.
            if (currentUser == null)
            {
                this.ErrorMessage.Text = "Cannot retrieve current user profile. The service may be down or unavailable.";
            }
            else if (!currentUser.IsActive)
            {
                this.ErrorMessage.Text = "Your account is inactive. Please contact an administrator for assistance.";
            }
            else
            {
                Response.Redirect(Utility.GetFullUrl("/Inbox.aspx"));
            }
            
        }

    }
}
