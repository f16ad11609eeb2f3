using System;
using System.Collections;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.WorkflowActions;
using SOLRAZO.EasyBox.SP2010.Features;
using SOLRAZO.EasyBox.SP2010.Features.Application;
using SOLRAZO.EasyBox.SP2010.Features.Configuration;
using SOLRAZO.EasyBox.SPCommon;
using SOLRAZO.EasyBox.Workflow;

namespace HostExample
{
    /// <summary>
    /// Activates and deactivates the solution's features against the SharePoint stand-in, as SharePoint does, and shows what each
    /// left behind. Usage: HostExample (activate|deactivate) (Configuration|Application|WebParts|Workflow) ... — the steps run in
    /// order, in one process; the Configuration and Workflow features write the Web.config of the site folder in
    /// EASYBOX_SHAREPOINT_SITE. Or: HostExample send-message TO CC BCC SUBJECT BODY — runs the workflow action in a workflow of the
    /// example site, as SharePoint's workflow engine does, with the users or groups named in TO, CC and BCC (separated by ';').
    /// </summary>
    public static class Program
    {
        public const string SiteUrl = "http://127.0.0.1:8081";

        public static int Main(string[] args)
        {
            if (args.Length == 6 && args[0] == "send-message")
                return SendMessage(args[1], args[2], args[3], args[4], args[5]);
            if (args.Length == 0 || args.Length % 2 != 0)
            {
                Console.Error.WriteLine("usage: HostExample (activate|deactivate) (Configuration|Application|WebParts|Workflow) ...");
                Console.Error.WriteLine("       HostExample send-message TO CC BCC SUBJECT BODY");
                return 2;
            }
            using (var site = new SPSite(SiteUrl))
            using (var web = site.OpenWeb())
            {
                for (int i = 0; i < args.Length; i += 2)
                {
                    SPFeatureReceiver receiver;
                    object parent;
                    switch (args[i + 1])
                    {
                        case "Configuration": receiver = new EasyBoxConfigurationEventReceiver(); parent = site.WebApplication; break;
                        case "Application": receiver = new EasyBoxApplicationEventReceiver(); parent = web; break;
                        case "WebParts": receiver = new EasyBoxWebPartsEventReceiver(); parent = site; break;
                        case "Workflow": receiver = new ActionIntegrationEventReceiver(); parent = site.WebApplication; break;
                        default: Console.Error.WriteLine("unknown feature " + args[i + 1]); return 2;
                    }
                    var properties = new SPFeatureReceiverProperties(new SPFeature(parent));
                    if (args[i] == "activate")
                        receiver.FeatureActivated(properties);
                    else
                        receiver.FeatureDeactivating(properties);
                    Console.WriteLine("{0} {1}: {2}", args[i], args[i + 1], State(site, web, args[i + 1]));
                }
            }
            return 0;
        }

        /// <summary>Runs the workflow action bound to the example site's web, and prints the status it ended in.</summary>
        private static int SendMessage(string to, string cc, string bcc, string subject, string body)
        {
            using (var site = new SPSite(SiteUrl))
            using (var web = site.OpenWeb())
            {
                var action = new SendSecureMessageAction
                {
                    __Context = new WorkflowContext(web),
                    To = Names(to),
                    Cc = Names(cc),
                    Bcc = Names(bcc),
                    Subject = subject,
                    Body = body
                };
                ActivityExecutionStatus status = WorkflowEngine.Run(action);
                Console.WriteLine("send-message: " + status);
                return status == ActivityExecutionStatus.Closed ? 0 : 1;
            }
        }

        private static ArrayList Names(string names)
        {
            return new ArrayList(names.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
        }

        private static string State(SPSite site, SPWeb web, string feature)
        {
            switch (feature)
            {
                case "Configuration":
                    return site.WebApplication.WebConfigModifications.Count + " web.config entries";
                case "Workflow":
                    return site.WebApplication.WebConfigModifications.Count(m => m.Name.StartsWith("authorizedType")) + " authorizedType entries";
                case "Application":
                    var configuration = site.WebApplication.GetChild<SPWebApplicationConfiguration>(Utility.ConfigurationName);
                    bool easyPages = web.Lists.Cast<SPList>().Any(l => l.Title == "EasyPages");
                    return (configuration == null ? "no configuration" : "configuration for site " + configuration.SPSiteId + ", web " + configuration.SPWebId)
                        + (easyPages ? ", EasyPages list present" : ", no EasyPages list");
                default:
                    SPList gallery = web.Lists["Web Part Gallery"];
                    return "gallery holds " + string.Join(", ", Enumerable.Range(0, gallery.ItemCount).Select(n => gallery.Items[n].Name));
            }
        }
    }
}
