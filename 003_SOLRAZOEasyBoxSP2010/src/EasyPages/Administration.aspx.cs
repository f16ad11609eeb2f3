/*
 * Hosts the administration tabs and gives each embedded control the page's service proxy. It lets
 * in only users who are both active and admin; everyone else is redirected to the inbox.
 */
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;
using SOLRAZO.EasyBox.SPCommon;
using System;
namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class Administration : ApplicationPage
    {

        protected override void OnLoad(EventArgs e)
        {
            // Makes sure the child controls exist before their ServiceProxy properties are
            // assigned below.
            EnsureChildControls();

            #region Set Service Proxy Reference

            ucGeneral.ServiceProxy = ServiceProxy;
            ucUsers.ServiceProxy = ServiceProxy;
            ucDistributions.ServiceProxy = ServiceProxy;
            ucOfflineNotifications.ServiceProxy = ServiceProxy;
            ucReports.ServiceProxy = ServiceProxy;

            #endregion

            //Redirect user from page if not admin
            User currentUser = ApplicationController.GetCurrentUser(ServiceProxy);
            if (currentUser.IsActive && currentUser.IsAdmin)
            {
                // Admins manage global lists here, while the DistributionLists page uses the
                // all-lists mode.
                ucDistributions.CreateAndFetchMode = DistributionListManagementMode.CreateAndFetchGlobalLists;

            }
            else
            {
                Response.Redirect(Utility.GetFullUrl("/Inbox.aspx"));
            }

            // The base load runs last, after the proxies and the list mode are set.
            base.OnLoad(e);
        }

                
    }
}
