/*
 * Feature receiver for a web-scoped feature, since the parent is read as an SPWeb. Activation
 * records the parent web's site and web IDs in a persisted object named
 * EasyBoxSPWebApplicationConfig on the web application. Deactivation and uninstall delete the
 * web's EasyPages list and that object. Each handler runs its work under SharePoint elevated
 * privileges.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Security;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.Workflow;
using SOLRAZO.EasyBox.SPCommon;

namespace SOLRAZO.EasyBox.SP2010.Features.Application
{
    /// <summary>
    /// This class handles events raised during feature activation, deactivation, installation, uninstallation, and upgrade.
    /// </summary>
    /// <remarks>
    /// The GUID attached to this class may be used during packaging and should not be modified.
    /// </remarks>

    [Guid("36d90b46-bb94-48f9-a00b-77ebdac37cef")]
    public class EasyBoxApplicationEventReceiver : SPFeatureReceiver
    {
        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            // Elevation runs the delegate as the application pool account, so the write to the web
            // application object does not depend on the activating user's rights.
            SPSecurity.RunWithElevatedPrivileges(delegate()
            {
                SPWeb web = properties.Feature.Parent as SPWeb;

                EnsureSPWebApplicationConfiguration(web);
            });
        }

        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
            SPSecurity.RunWithElevatedPrivileges(delegate()
            {
                SPWeb web = properties.Feature.Parent as SPWeb;

                DeleteEasyPagesLibrary(web);
                 DeleteSPWebApplicationConfiguration(web);
            });
        }

        private void DeleteEasyPagesLibrary(SPWeb web) {

            if (web != null) {
                // TryGetList returns null instead of throwing when no EasyPages list exists, so a
                // second removal finds nothing and skips the delete.
                SPList easyPagesList = web.Lists.TryGetList("EasyPages");

                if (easyPagesList != null) {
                    easyPagesList.Delete();
                    web.Update();
                }
            }
        }

        private void DeleteSPWebApplicationConfiguration(SPWeb web)
        {
            SPWebApplication webApp = web.Site.WebApplication;
            if (webApp != null)
            {
                // The name must match the one EnsureSPWebApplicationConfiguration creates.
                // GetChild returns null when no such object exists, and removal is then skipped.
                SPWebApplicationConfiguration spWebAppConfig = webApp.GetChild<SPWebApplicationConfiguration>("EasyBoxSPWebApplicationConfig");
                if (spWebAppConfig != null)
                {
                    spWebAppConfig.Delete();
                    spWebAppConfig.Unprovision();
                    spWebAppConfig.Uncache();
                }
            }
        }

        private void EnsureSPWebApplicationConfiguration(SPWeb web)
        {
            // Ensure web config settings are set on web app
            SPWebApplication webApp = web.Site.WebApplication;
            if (webApp != null)
            {
                // Stores the activating site and web IDs on the web application under a fixed
                // name, and Update(true) persists the object.
                SPWebApplicationConfiguration spWebAppConfig = new SPWebApplicationConfiguration("EasyBoxSPWebApplicationConfig", webApp);
                spWebAppConfig.SPSiteId = web.Site.ID;
                spWebAppConfig.SPWebId = web.ID;
                spWebAppConfig.Update(true);
            }
        }

        public override void FeatureUninstalling(SPFeatureReceiverProperties properties)
        {
            SPSecurity.RunWithElevatedPrivileges(delegate()
            {
                // Feature may be null during uninstall; without a parent web there is nothing to
                // remove, so the delegate returns early.
                SPWeb web = properties.Feature != null ? properties.Feature.Parent as SPWeb : null;
                if (web == null)
                {
                    return;
                }

                DeleteEasyPagesLibrary(web);
                DeleteSPWebApplicationConfiguration(web);
            });
        }
    }
}
