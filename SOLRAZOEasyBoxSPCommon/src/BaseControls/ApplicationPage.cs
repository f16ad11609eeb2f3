using System;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;

namespace SOLRAZO.EasyBox.SPCommon.BaseControls
{
    /// <summary>Base of the EasyBox pages. A user whose profile the service cannot give, or whose account is inactive, is sent to the error page.</summary>
    public class ApplicationPage : BasePage
    {
        /// <summary>The folder navigation of the pages that hold one: the control with ID="Navigation" in their markup.</summary>
        protected ControlTemplates.FolderNavigation Navigation;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            User user = ApplicationController.GetCurrentUser(ServiceProxy);
            if (user == null || !user.IsActive)
                Response.Redirect(Utility.GetFullUrl("/Error.aspx"));
            if (Navigation != null)
                Navigation.ServiceProxy = ServiceProxy;
        }
    }
}
