using System;
using System.Linq;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using SOLRAZO.EasyBox.SP2010.Features;
using SOLRAZO.EasyBox.SP2010.Features.Application;
using SOLRAZO.EasyBox.SP2010.Features.Configuration;
using SOLRAZO.EasyBox.SPCommon;

namespace HostExample
{
    /// <summary>
    /// Activates and deactivates the solution's features against the SharePoint stand-in, as SharePoint does, and shows what each
    /// left behind. Usage: HostExample (activate|deactivate) (Configuration|Application|WebParts) ... — the steps run in order, in one
    /// process; the Configuration feature writes the Web.config of the site folder in EASYBOX_SHAREPOINT_SITE.
    /// </summary>
    public static class Program
    {
        public const string SiteUrl = "http://127.0.0.1:8081";

        public static int Main(string[] args)
        {
            if (args.Length == 0 || args.Length % 2 != 0)
            {
                Console.Error.WriteLine("usage: HostExample (activate|deactivate) (Configuration|Application|WebParts) ...");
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

        private static string State(SPSite site, SPWeb web, string feature)
        {
            switch (feature)
            {
                case "Configuration":
                    return site.WebApplication.WebConfigModifications.Count + " web.config entries";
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
