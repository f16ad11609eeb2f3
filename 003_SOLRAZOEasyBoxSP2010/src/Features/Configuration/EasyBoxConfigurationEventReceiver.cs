/*
 * Web-application feature receiver that writes the settings EasyBox needs into web.config through
 * WebApplicationConfiguration. Activation builds a list of ConfigurationTable entries, each a
 * parent XPath plus key/value pairs, and hands it to EnsureConfiguration; deactivation removes the
 * modifications again. Both calls pass the class namespace as the owner, so removal only finds
 * what activation added under that name. Each key is an XPath selector matching the element its
 * value inserts, by name or by several of its attributes. Which HTTP handler section is written
 * depends on the installed IIS version.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using SOLRAZO.EasyBox.SPCommon;

namespace SOLRAZO.EasyBox.SP2010.Features.Configuration
{
    /// <summary>
    /// This class handles events raised during feature activation, deactivation, installation, uninstallation, and upgrade.
    /// </summary>
    /// <remarks>
    /// The GUID attached to this class may be used during packaging and should not be modified.
    /// </remarks>

    [Guid("0aa68a4d-c97a-4b6d-9c69-a40b0672646f")]
    public class EasyBoxConfigurationEventReceiver : SPFeatureReceiver
    {
        /// <summary>
        /// The key selects the endpoint by binding configuration, name and contract, the same three
        /// attributes the value sets; the endpoint refers to the binding below by the name
        /// EasyBoxNetTcpBinding.
        /// </summary>
        private const string svcEndpointKey = @"endpoint[@bindingConfiguration='EasyBoxNetTcpBinding'][@name='EasyBoxNetTcpEndPoint'][@contract='EasyBoxServiceReference.IEasyBoxService']";
        private const string svcEndpointValue = @"<endpoint address='net.tcp://localhost:60439/EasyBoxService.svc' binding='netTcpBinding' bindingConfiguration='EasyBoxNetTcpBinding' contract='EasyBoxServiceReference.IEasyBoxService' name='EasyBoxNetTcpEndPoint' />";
        private const string svcBindingKey = @"binding[@name='EasyBoxNetTcpBinding']";
        /// <summary>
        /// The binding that the endpoint above references by name, with its timeouts, size limits
        /// and reader quotas fixed here; it is added under the netTcpBinding section.
        /// </summary>
        private const string svcBindingValue =
            @"
<binding name='EasyBoxNetTcpBinding' closeTimeout='00:01:00' openTimeout='00:01:00' receiveTimeout='00:10:00' sendTimeout='00:01:00' transactionFlow='false' transferMode='Buffered' hostNameComparisonMode='StrongWildcard' listenBacklog='10' maxBufferPoolSize='524288' maxBufferSize='2097152' maxConnections='10' maxReceivedMessageSize='2097152'>
    <readerQuotas maxDepth='32' maxStringContentLength='2097152' maxArrayLength='2097152' maxBytesPerRead='2097152' maxNameTableCharCount='2097152' />
    <reliableSession ordered='true' inactivityTimeout='00:10:00' enabled='false' />
    <security mode='None' />
</binding>";
        /// <summary>
        /// The selector matches the add element by its key attribute alone, so it does not depend
        /// on the value being written.
        /// </summary>
        private const string clientIdKey = @"add[@key='EasyBoxClientId']";
        private const string clientIdValue = @"<add key='EasyBoxClientId' value='00000000-0000-0000-0000-000000000000'/>";
        /// <summary>
        /// The dialog handler is matched by name, while the other integrated-pipeline entries are
        /// matched by path. Each value names the Telerik assembly by its full strong name, so the
        /// deployed assembly must satisfy that reference.
        /// </summary>
        private const string dialogHandlerKey = @"add[@name='Telerik_Web_UI_DialogHandler_aspx']";
        private const string dialogHandlerValue = @"<add name='Telerik_Web_UI_DialogHandler_aspx' verb='*' preCondition='integratedMode' path='Telerik.Web.UI.DialogHandler.axd' type='Telerik.Web.UI.DialogHandler, Telerik.Web.UI, Version=2012.3.1308.35, Culture=neutral, PublicKeyToken=121fae78165ba3d4' />";
        private const string resourceHandlerKey = @"add[@path='Telerik.Web.UI.WebResource.axd']";
        private const string resourceHandlerValue = @"<add name='Telerik_Web_UI_WebResource_axd' verb='*' preCondition='integratedMode' path='Telerik.Web.UI.WebResource.axd' type='Telerik.Web.UI.WebResource, Telerik.Web.UI, Version=2012.3.1308.35, Culture=neutral, PublicKeyToken=121fae78165ba3d4' />";
        private const string spellCheckerHandlerKey = @"add[@path='Telerik.Web.UI.SpellCheckHandler.axd']";
        private const string spellCheckerHandlerValue = @"<add name='Telerik_Web_UI_SpellCheckHandler_axd' verb='*' preCondition='integratedMode' path='Telerik.Web.UI.SpellCheckHandler.axd' type='Telerik.Web.UI.SpellCheckHandler, Telerik.Web.UI, Version=2012.3.1308.35, Culture=neutral, PublicKeyToken=121fae78165ba3d4' />";
        private const string uploadHandlerKey = @"add[@path='Telerik.RadUploadProgressHandler.ashx']";
        private const string uploadHandlerValue = @"<add name='Telerik_RadUploadProgressHandler_ashx' verb='*' preCondition='integratedMode' path='Telerik.RadUploadProgressHandler.ashx' type='Telerik.Web.UI.RadUploadProgressHandler, Telerik.Web.UI, Version=2012.3.1308.35, Culture=neutral, PublicKeyToken=121fae78165ba3d4' />";
        private const string compressionModuleKey = @"add[@name='RadCompression']";
        private const string compressionModuleValue = @"<add name='RadCompression' type='Telerik.Web.UI.RadCompression, Telerik.Web.UI, Version=2012.3.1308.35, Culture=neutral, PublicKeyToken=121fae78165ba3d4' />";

        /// <summary>
        /// Entries for the classic httpHandlers section, used when IIS is below 7; these keys match
        /// on verb and path together.
        /// </summary>
        private const string scriptHandlerKey = @"add[@verb='*'][@path='*_AppService.axd']";
        private const string scriptHandlerValue = "<add verb='*' path='*_AppService.axd' validate='false' type='System.Web.Script.Services.ScriptHandlerFactory, System.Web.Extensions, Version=3.5.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35' />";
        private const string chartImageHandlerKey = @"add[@verb='*'][@path='ChartImage.axd']";
        private const string chartImageHandlerValue = "<add path='ChartImage.axd' type='Telerik.Web.UI.ChartHttpHandler, Telerik.Web.UI, Version=2012.3.1308.35, Culture=neutral, PublicKeyToken=121fae78165ba3d4' verb='*' validate='false' />";
        private const string spellCheckerWebHandlerKey = @"add[@verb='*'][@path='Telerik.Web.UI.SpellCheckHandler.axd']";
        private const string spellCheckerWebHandlerValue = "<add path='Telerik.Web.UI.SpellCheckHandler.axd' type='Telerik.Web.UI.SpellCheckHandler, Telerik.Web.UI, Version=2012.3.1308.35, Culture=neutral, PublicKeyToken=121fae78165ba3d4' verb='*' validate='false' />";
        private const string dialogWebHandlerKey = @"add[@verb='*'][@path='Telerik.Web.UI.DialogHandler.axd']";
        private const string dialogWebHandlerValue = "<add path='Telerik.Web.UI.DialogHandler.axd' type='Telerik.Web.UI.DialogHandler, Telerik.Web.UI, Version=2012.3.1308.35, Culture=neutral, PublicKeyToken=121fae78165ba3d4' verb='*' validate='false' />";
        private const string uploadWebHandlerKey = @"add[@verb='*'][@path='Telerik.RadUploadProgressHandler.ashx']";
        private const string uploadWebHandlerValue = "<add path='Telerik.RadUploadProgressHandler.ashx' type='Telerik.Web.UI.RadUploadProgressHandler, Telerik.Web.UI, Version=2012.3.1308.35, Culture=neutral, PublicKeyToken=121fae78165ba3d4' verb='*' validate='false' />";
        /// <summary>
        /// This key also matches on the full type string, so an entry with the same path but a
        /// different type is not selected.
        /// </summary>
        private const string webResourceHandlerKey = @"add[@verb='*'][@path='Telerik.Web.UI.WebResource.axd'][@type='Telerik.Web.UI.WebResource, Telerik.Web.UI, Version=2012.3.1308.35, Culture=neutral, PublicKeyToken=121fae78165ba3d4']";
        private const string webResourceHandlerValue = "<add path='Telerik.Web.UI.WebResource.axd' type='Telerik.Web.UI.WebResource, Telerik.Web.UI, Version=2012.3.1308.35, Culture=neutral, PublicKeyToken=121fae78165ba3d4' verb='*' validate='false' />";
        /// <summary>
        /// The script resource handler is matched only when its verb attribute is exactly GET,HEAD.
        /// </summary>
        private const string scriptResourceHandlerKey = @"add[@verb='GET,HEAD'][@path='ScriptResource.axd']";
        private const string scriptResourceHandlerValue = @"<add verb='GET,HEAD' path='ScriptResource.axd' type='System.Web.Handlers.ScriptResourceHandler, System.Web.Extensions, Version=3.5.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35' validate='false' />";
        /// <summary>
        /// A remove element for *.asmx, written into httpHandlers together with the other
        /// classic-pipeline entries.
        /// </summary>
        private const string removeHandlerKey = @"remove[@verb='*'][@path='*.asmx']";
        private const string removeHandlerValue = @"<remove verb='*' path='*.asmx' />";

        /// <summary>
        /// Populates the configuration settings for the service model's client and bindings.
        /// </summary>
        /// <param name="configNodes">
        /// A list that is populated with the configuration information.
        /// </param>
        private void PopulateServiceModelConfig(IList<ConfigurationTable> configNodes)
        {
            // Allow the service model client endpoint to be defined on the IIS server.
            var clientTable = new ConfigurationTable("configuration/system.serviceModel/client");
            // The endpoint goes under system.serviceModel/client and the binding under
            // bindings/netTcpBinding, so the endpoint's bindingConfiguration resolves to that
            // binding.
            clientTable.Add(svcEndpointKey, svcEndpointValue);
            configNodes.Add(clientTable);

            // Allow the service model client bindings to be defined on the IIS server.
            var bindingTable = new ConfigurationTable("configuration/system.serviceModel/bindings/netTcpBinding");
            bindingTable.Add(svcBindingKey, svcBindingValue);
            configNodes.Add(bindingTable);
        }

        /// <summary>
        /// Populates the EasyBox client id setting for the application.
        /// </summary>
        /// <param name="configNodes">
        /// A list that is populated with the configuration information.
        /// </param>
        private void PopulateAppSettingsConfiguration(IList<ConfigurationTable> configNodes)
        {
            // appSettings receives a single entry, EasyBoxClientId.
            var appSettingTable = new ConfigurationTable("configuration/appSettings");
            appSettingTable.Add(clientIdKey, clientIdValue);
            configNodes.Add(appSettingTable);
        }

        /// <summary>
        /// Populates the HTTP handlers for Telerik controls.
        /// </summary>
        /// <param name="configNodes">
        /// A list that is populated with the configuration file information.
        /// </param>
        private void PopulateHandlersConfiguration(IList<ConfigurationTable> configNodes)
        {
            // Utility.GetIisVersion returns the version as a decimal. For example, 7.5 or 7.0
            // selects system.webServer/handlers, while 6.0 falls through to
            // system.web/httpHandlers.
            decimal versionKey;

            // Determine the IIS version to determine if entries should be written to httpHandlers or handlers
            versionKey = Utility.GetIisVersion();

            // 7.0/7.5
            if (versionKey >= (decimal)7.0)
            {
                // The integrated pipeline gets four handlers: dialog, web resource, spell check
                // and upload progress, each marked preCondition integratedMode.
                ConfigurationTable handlerTable = new ConfigurationTable("configuration/system.webServer/handlers");
                handlerTable.Add(dialogHandlerKey, dialogHandlerValue);
                handlerTable.Add(resourceHandlerKey, resourceHandlerValue);
                handlerTable.Add(spellCheckerHandlerKey, spellCheckerHandlerValue);
                handlerTable.Add(uploadHandlerKey, uploadHandlerValue);
                configNodes.Add(handlerTable);
            }
                // 6.0
            else
            {
                // The classic pipeline gets eight entries, including the ASP.NET AJAX script
                // handlers and a chart image handler that the integrated branch does not add.
                ConfigurationTable handlerTable = new ConfigurationTable("configuration/system.web/httpHandlers");
                handlerTable.Add(scriptHandlerKey, scriptHandlerValue);
                handlerTable.Add(chartImageHandlerKey, chartImageHandlerValue);
                handlerTable.Add(spellCheckerWebHandlerKey, spellCheckerWebHandlerValue);
                handlerTable.Add(dialogWebHandlerKey, dialogWebHandlerValue);
                handlerTable.Add(uploadWebHandlerKey, uploadWebHandlerValue);
                handlerTable.Add(webResourceHandlerKey, webResourceHandlerValue);
                handlerTable.Add(scriptResourceHandlerKey, scriptResourceHandlerValue);
                handlerTable.Add(removeHandlerKey, removeHandlerValue);
                configNodes.Add(handlerTable);
            }
        }

        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            // Parent is cast to SPWebApplication, so the feature is expected at web-application
            // scope; the namespace string names the owner of the modifications.
            var config = new WebApplicationConfiguration(properties.Feature.Parent as SPWebApplication, this.GetType().Namespace);
            var configNodes = new List<ConfigurationTable>();
            // Handler, appSettings and service model tables are gathered into one list and applied
            // in a single EnsureConfiguration call.
            PopulateHandlersConfiguration(configNodes);
            PopulateAppSettingsConfiguration(configNodes);
            PopulateServiceModelConfig(configNodes);
            config.EnsureConfiguration(configNodes);
        }

        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
            // Removal uses the same namespace owner as activation, which ties it to the
            // modifications written there; the tables are not rebuilt.
            var config = new WebApplicationConfiguration(properties.Feature.Parent as SPWebApplication, this.GetType().Namespace);
            config.RemoveWebConfigModifications();
        }
    }
}
