/*
 * Tests the features by running the host example in separate processes against a fresh temporary
 * copy of the example site's Web.config. NewSiteFolder makes that copy and passes the folder to
 * ExampleSite.Host. One test reads the resulting Web.config through WebConfig and checks it with
 * XPath. The other tests check the lines the host example prints for each command.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace SOLRAZO.EasyBox.Tests.SharePoint
{
    /// <summary>The features as the host example activates them, each run in a process of its own, on a copy of the example site's Web.config.</summary>
    public class FeatureTests
    {
        internal static string NewSiteFolder()
        {
            // The GUID keeps each test's folder separate.
            string folder = Path.Combine(Path.GetTempPath(), "easybox-site-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The Web.config comes from the example project, four folders above the test output
            // folder.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "003_SOLRAZOEasyBoxSP2010", "src", "Web.config"), Path.Combine(folder, "Web.config"));
            return folder;
        }

        internal static XmlDocument WebConfig(string folder)
        {
            var document = new XmlDocument();
            document.Load(Path.Combine(folder, "Web.config"));
            return document;
        }

        [Fact]
        public void TheConfigurationFeatureWritesItsEntriesOnceAndRemovesOnlyThem()
        {
            string folder = NewSiteFolder();

            ExampleSite.Host(folder, "activate", "Configuration");
            // Activating twice checks that entries are written only once, since each XPath below
            // must match exactly one node.
            ExampleSite.Host(folder, "activate", "Configuration");

            XmlDocument activated = WebConfig(folder);
            Assert.Single(activated.SelectNodes("configuration/system.serviceModel/client/endpoint[@name='EasyBoxNetTcpEndPoint']").Cast<XmlNode>());
            Assert.Equal("net.tcp://localhost:60439/EasyBoxService.svc", activated.SelectSingleNode("configuration/system.serviceModel/client/endpoint/@address").Value);
            Assert.Single(activated.SelectNodes("configuration/system.serviceModel/bindings/netTcpBinding/binding[@name='EasyBoxNetTcpBinding']").Cast<XmlNode>());
            Assert.Single(activated.SelectNodes("configuration/appSettings/add[@key='EasyBoxClientId']").Cast<XmlNode>());

            ExampleSite.Host(folder, "deactivate", "Configuration");

            XmlDocument deactivated = WebConfig(folder);
            Assert.Null(deactivated.SelectSingleNode("configuration/system.serviceModel/client/endpoint"));
            Assert.Null(deactivated.SelectSingleNode("configuration/appSettings/add[@key='EasyBoxClientId']"));
            // SPRequestModule belongs to the copied Web.config, so deactivation must leave it in
            // place.
            Assert.NotNull(deactivated.SelectSingleNode("configuration/system.web/httpModules/add[@name='SPRequestModule']"));
        }

        [Fact]
        public void TheApplicationFeatureStoresItsConfigurationAndDeletesItWithTheEasyPagesList()
        {
            // One process runs three commands in order; the second deactivate checks that
            // deactivating again is harmless.
            string output = ExampleSite.Host(NewSiteFolder(), "activate", "Application", "deactivate", "Application", "deactivate", "Application");

            // One printed line per command, split on "\n"; Trim on each line removes a trailing
            // "\r".
            string[] lines = output.Trim().Split('\n');
            Assert.StartsWith("activate Application: configuration for site ", lines[0]);
            Assert.EndsWith(", EasyPages list present", lines[0].Trim());
            Assert.Equal("deactivate Application: no configuration, no EasyPages list", lines[1].Trim());
            Assert.Equal("deactivate Application: no configuration, no EasyPages list", lines[2].Trim());
        }

        [Fact]
        public void TheWebPartsFeatureDeletesTheWebPartFromTheGallery()
        {
            string output = ExampleSite.Host(NewSiteFolder(), "deactivate", "WebParts");

            Assert.StartsWith("deactivate WebParts: gallery holds ", output.Trim());
            // The webpart file name must not appear among what the gallery still holds.
            Assert.DoesNotContain("EasyBox.webpart", output);
        }
    }
}
