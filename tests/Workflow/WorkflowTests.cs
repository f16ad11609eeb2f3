/*
 * Tests a workflow action and its feature by running the example site host and checking three
 * things: the host's output, the recipients' inboxes read through the service, and the site's
 * web.config. Each send is found by a unique subject. The feature test activates twice and then
 * deactivates once on a new site folder.
 */
using System;
using System.Linq;
using System.Xml;
using SOLRAZO.EasyBox.Service.Contracts;
using SOLRAZO.EasyBox.Tests.SharePoint;
using Xunit;
using static SOLRAZO.EasyBox.Tests.Service.ServiceClient;

namespace SOLRAZO.EasyBox.Tests.Workflow
{
    /// <summary>The workflow action and its feature as the host example runs them, each in a process of its own.</summary>
    public class WorkflowTests
    {
        /// <summary>
        /// Looks up the login's Inbox folder id, then returns the first page of up to 10 messages
        /// whose search text matches the subject.
        /// </summary>
        private static Message[] Inbox(string login, string subject)
        {
            int inbox = Call(login, s => s.GetFolder(new GetFolderRequest { FolderName = "Inbox" })).Folder.Id;
            return Call(login, s => s.GetMessages(new GetMessagesRequest { FolderId = inbox, PageNumber = 1, PageSize = 10, SearchText = subject })).Messages;
        }

        private static string SendMessage(string to, string cc, string subject)
        {
            // Runs send-message on a new site folder with each value wrapped in quotes, an empty
            // third value and a fixed last value.
            return ExampleSite.Host(FeatureTests.NewSiteFolder(), "send-message", "\"" + to + "\"", "\"" + cc + "\"", "\"\"", "\"" + subject + "\"", "\"Sent by a workflow\"");
        }

        [Fact]
        public void TheActionSendsToTheUsersAndTheMembersOfTheGroupsNamed()
        {
            // A GUID in the subject keeps the inbox search from matching messages left by other
            // runs.
            string user = NewLogin("workflow"), subject = "Workflow " + Guid.NewGuid().ToString("N");

            string output = SendMessage("Team", user, subject);

            Assert.Contains("send-message: Closed", output);
            // Single asserts exactly one match, so a duplicate delivery to the cc user fails the
            // test.
            Assert.Single(Inbox(user, subject));
            Assert.Single(Inbox("i:0#.w|easybox\\ann", subject));
            Assert.Single(Inbox("i:0#.w|easybox\\bob", subject));
        }

        [Fact]
        public void AServiceRefusalIsLoggedAndTheActionStillCloses()
        {
            // Empty to and cc values leave no recipients, so the service refuses; the test expects
            // that refusal logged while the action still reports Closed.
            string output = SendMessage("", "", "Nobody");

            Assert.Contains("Workflows: The message has no recipients.", output);
            Assert.Contains("send-message: Closed", output);
        }

        [Fact]
        public void TheFeatureWritesItsAuthorizedTypeOnceAndRemovesIt()
        {
            string folder = FeatureTests.NewSiteFolder();
            const string entry = "configuration/System.Workflow.ComponentModel.WorkflowCompiler/authorizedTypes/authorizedType[@Namespace='SOLRAZO.EasyBox.Workflow'][@TypeName='*']";

            // Activating twice is what lets the Single check below catch a duplicated entry.
            ExampleSite.Host(folder, "activate", "Workflow", "activate", "Workflow");
            Assert.Single(FeatureTests.WebConfig(folder).SelectNodes(entry).Cast<XmlNode>());

            ExampleSite.Host(folder, "deactivate", "Workflow");
            // One deactivation must remove the entry completely.
            Assert.Null(FeatureTests.WebConfig(folder).SelectSingleNode(entry));
        }
    }
}
