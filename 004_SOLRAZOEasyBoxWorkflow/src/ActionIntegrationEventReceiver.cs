namespace SOLRAZO.EasyBox.Workflow
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    using Microsoft.SharePoint;
    using Microsoft.SharePoint.Administration;
    using Microsoft.SharePoint.Security;
    using Microsoft.SharePoint.Workflow;
    using Microsoft.SharePoint.WorkflowActions;
    using SOLRAZO.EasyBox.SPCommon;

    /// <summary>
    /// ActionIntegrationEventReceiver
    /// </summary>
    [Guid("91974bf1-841c-4cd4-bebc-1c875213800f")]
    public class ActionIntegrationEventReceiver : Microsoft.SharePoint.SPFeatureReceiver
    {
        /// <summary>
        /// Name of the namespace
        /// </summary>
        private string _namespace;
        /// <summary>
        /// Initializes a new instance of the <see cref="ActionIntegrationEventReceiver"/> class.
        /// </summary>
        public ActionIntegrationEventReceiver()
        {
            // The namespace names this feature's web.config modifications, so deactivation removes
            // only the entries added here.
            _namespace = this.GetType().Namespace;
        }

        /// <summary>
        /// Runs after the feature is activated.
        /// </summary>
        /// <param name="properties">An <see cref="T:Microsoft.SharePoint.SPFeatureReceiverProperties"/> object that represents the properties of the event handler.</param>
        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            SPWebApplication webApp = properties.Feature.Parent as SPWebApplication;
            // Only a web-application-scoped feature has a web.config to change; any other parent
            // is ignored without error.
            if (webApp != null)
            {
                WebApplicationConfiguration config = new WebApplicationConfiguration(webApp,_namespace);
                List<ConfigurationTable> configurationTables = new List<ConfigurationTable>();

                //authorizedTypes
                Type type = typeof(SendSecureMessageAction);
                // The key is an XPath-style match on all four attributes so an existing identical
                // entry is found and not added twice.
                string key = String.Format("authorizedType[@Assembly='{0}'][@Namespace='{1}'][@TypeName='*'][@Authorized='True']",
                    type.Assembly.FullName, type.Namespace);
                // TypeName '*' authorizes every type in this namespace and assembly, not just this
                // activity, for the workflow compiler.
                string value = String.Format("<authorizedType Assembly='{0}' Namespace='{1}' TypeName='*' Authorized='True' /> ",
                    type.Assembly.FullName, type.Namespace);

                ConfigurationTable table = new ConfigurationTable("configuration/System.Workflow.ComponentModel.WorkflowCompiler/authorizedTypes");
                table.Add(key, value);
                configurationTables.Add(table);

                config.EnsureConfiguration(configurationTables);
            }
        }

        /// <summary>
        /// Runs when a feature is deactivating.
        /// </summary>
        /// <param name="properties">An <see cref="T:Microsoft.SharePoint.SPFeatureReceiverProperties"/> object that represents the properties of the event handler.</param>
        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
            SPWebApplication webApp = properties.Feature.Parent as SPWebApplication;
            if (webApp != null)
            {
                WebApplicationConfiguration config = new WebApplicationConfiguration(webApp, _namespace);
                // Removes every modification recorded under this namespace, undoing the
                // authorizedType entry added at activation.
                config.RemoveWebConfigModifications();
            }
        }
    }
}
