/*
 * Posts the Compose page's form through Browser as freshly created users and checks the result
 * with the Messages helper's folder listings. Form fills the To, Subject and body fields, and the
 * toolbar arguments Send and SaveDraft choose the action. One test adds a distribution list
 * through the repository, one reopens a draft from the Inbox page, and one starts from
 * Redirect.aspx to bring list items in as attachments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.Repository;
using SOLRAZO.EasyBox.DataProvider;
using SOLRAZO.EasyBox.Tests.Business;
using Xunit;
using static SOLRAZO.EasyBox.Tests.Service.ServiceClient;
using static SOLRAZO.EasyBox.Tests.SharePoint.InboxTests;

namespace SOLRAZO.EasyBox.Tests.SharePoint
{
    /// <summary>The Compose page of the example site, each test with users of its own.</summary>
    public class ComposeTests
    {
        private const string Toolbar = "ComposeDetail$ComposeToolBar";
        /// <summary>
        /// Toolbar event arguments, posted as strings.
        /// </summary>
        private const string Send = "0", SaveDraft = "1";

        private static Dictionary<string, string> Form(string to, string subject, string body)
        {
            // The body goes to the editor's content field; recipients in the To field are
            // separated by "; ".
            return new Dictionary<string, string> { { "ComposeDetail$ToTextBox", to }, { "ComposeDetail$SubjectTextBox", subject }, { "ComposeDetail$BodyEditor$Content", body } };
        }

        [Fact]
        public void AMessageSentToAUserAndADistributionListArrives()
        {
            UserEntity sender = TestDatabase.NewUser("sender"), reader = TestDatabase.NewUser("reader"), member = TestDatabase.NewUser("member");
            string listName = "Team " + Guid.NewGuid().ToString("N");
            using (var adapter = new DataAccessAdapter())
            {
                var lists = new DistributionListRepository(adapter);
                // A local list owned by the sender, with the member added directly through the
                // repository.
                DistributionListEntity list = DistributionListRepositoryTests.Create(lists, sender, listName, "Local");
                lists.AddDistributionListMembers(new EntityCollection<DistributionListMemberEntity> { new DistributionListMemberEntity { DistributionListId = list.Id, UserId = member.Id, ModifiedById = sender.Id } });
            }

            // One recipient is a login and the other a list name, so delivery through both kinds
            // is checked with one send.
            string page = new Browser("EasyPages/Compose.aspx", sender.LoginName).PostBack(Toolbar, Send, Form(reader.LoginName + "; " + listName, "Fish & chips", "<p>Friday</p>"));

            Assert.Contains("EasyBox - Inbox", page);
            // Stored HTML-encoded, as the pages decode it.
            Assert.Equal("Fish &amp; chips", Messages(reader.LoginName, "Inbox").Single().Subject);
            // The member receives the message only through the list.
            Assert.Single(Messages(member.LoginName, "Inbox"));
            Assert.Single(Messages(sender.LoginName, "Sent"));
        }

        [Fact]
        public void ADraftSavedTwiceIsOneDraftThatTheInboxOpensToSendLater()
        {
            string sender = NewLogin("sender"), reader = TestDatabase.NewUser("reader").LoginName;
            var compose = new Browser("EasyPages/Compose.aspx", sender);
            compose.PostBack(Toolbar, SaveDraft, Form(reader, "Plan", "Soon"));
            compose.PostBack(Toolbar, SaveDraft, Form(reader, "Plan B", "Soon"));
            // One draft holding the second subject shows that the second save updated the first
            // draft instead of adding another.
            Assert.Equal("Plan B", Messages(sender, "Drafts").Single().Subject);
            // Saving a draft delivers nothing.
            Assert.Empty(Messages(reader, "Inbox"));

            var inbox = new Browser("EasyPages/Inbox.aspx", sender);
            // Opens the Drafts folder through its tree node, found by the label "Drafts (0)".
            inbox.PostBack("Navigation$FolderTreeView", inbox.NodeArgument("Drafts (0)"));
            string selected = inbox.PostBack("MessagesGridView$MessagesGrid", "", new Dictionary<string, string> { { "MessagesGridView$MessagesGrid$sel", "0" } });
            // The Compose link of the selected draft carries its Id; Groups[1] is the href value.
            var draft = new Browser(Regex.Match(selected, "href=\"([^\"]*/Compose\\.aspx\\?Id=\\d+)\"").Groups[1].Value, sender);
            Assert.Contains("value=\"Plan B\"", draft.Page);
            Assert.Contains("value=\"" + reader + "\"", draft.Page);
            draft.PostBack(Toolbar, Send, Form(reader, "Plan C", "Now"));

            // Sending the reopened draft removes it from Drafts.
            Assert.Empty(Messages(sender, "Drafts"));
            Assert.Equal("Plan C", Messages(reader, "Inbox").Single().Subject);
        }

        [Fact]
        public void ListItemsBecomeAttachmentsThatCanBeRemovedBeforeSending()
        {
            string sender = NewLogin("sender"), reader = TestDatabase.NewUser("reader").LoginName;
            // Items 1 and 3 of the documents list arrive as attachments, shown by title as
            // "Budget" and "Plan".
            var compose = new Browser(string.Format("Redirect.aspx?To=Message&Type=Attachments&Source={0}&ListId={1}&ItemIds=1,3", Uri.EscapeDataString(ExampleSite.BaseAddress.ToString()), RedirectTests.DocumentsListId()), sender);
            Assert.Contains("<li>Budget ", compose.Page);
            Assert.Contains("<li>Plan ", compose.Page);

            // Takes the first Remove button on the page; the next assert confirms that it belongs
            // to Budget.
            string removeBudget = Regex.Match(compose.Page, "name=\"([^\"]*\\$RemoveButton)\"").Groups[1].Value;
            Assert.DoesNotContain("<li>Budget ", compose.PostBack("", "", new Dictionary<string, string> { { removeBudget, "Remove" } }));
            compose.PostBack(Toolbar, Send, Form(reader, "Files", "Attached"));

            // Only Plan is left as an attachment when the message is sent.
            Assert.Equal("Plan", Messages(reader, "Inbox").Single().Attachments.Single().Title);
        }

        [Fact]
        public void AnUnknownRecipientIsRefusedAndNothingIsSent()
        {
            string sender = NewLogin("sender"), reader = TestDatabase.NewUser("reader").LoginName, unknown = "nobody" + Guid.NewGuid().ToString("N");

            string page = new Browser("EasyPages/Compose.aspx", sender).PostBack(Toolbar, Send, Form(reader + "; " + unknown, "Hello", "Text"));

            // The unknown name is expected right before a closing tag in the page's error text.
            Assert.Contains("Unknown recipient: " + unknown + "<", page);
            // The known recipient gets nothing either: one unknown recipient stops the whole send.
            Assert.Empty(Messages(sender, "Sent"));
            Assert.Empty(Messages(reader, "Inbox"));
        }
    }
}
