/*
 * Checks the message dialog and the delivery report pages of the example site, with senders and
 * recipients made fresh for each test. Messages are sent through the service client, or through
 * the repository when an attachment must be tied to a SharePoint item. The pages are then fetched
 * as one user or another and matched by cell id or raw HTML. PostBackLink drives the one postback
 * whose redirect must not be followed, so the test can read its Location header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Microsoft.SharePoint;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.Repository;
using SOLRAZO.EasyBox.DataProvider;
using SOLRAZO.EasyBox.Service.Contracts;
using SOLRAZO.EasyBox.Tests.Business;
using Xunit;
using static SOLRAZO.EasyBox.Tests.Service.ServiceClient;

namespace SOLRAZO.EasyBox.Tests.SharePoint
{
    /// <summary>The message dialog and the delivery report dialog of the example site.</summary>
    public class MessageDetailTests
    {
        private static void Send(string sender, string subject, string body, string[] to, params string[] bcc)
        {
            // To and Bcc use the same login-to-User projection; bcc is a params array, so it is
            // empty when none is given.
            Func<string, Principal> user = login => new User { LoginName = login };
            var message = new Message { Subject = subject, Body = body, To = to.Select(user).ToArray(), Bcc = bcc.Select(user).ToArray() };
            Call(sender, s => s.SendMessage(new SendMessageRequest { Message = message }));
        }

        private static Message Single(string login, string folder)
        {
            int folderId = Call(login, s => s.GetFolder(new GetFolderRequest { FolderName = folder })).Folder.Id;
            // Single throws unless the folder holds exactly one message, so each test needs users
            // of its own.
            return Call(login, s => s.GetMessages(new GetMessagesRequest { FolderId = folderId, PageNumber = 1, PageSize = 10 })).Messages.Single();
        }

        private static string Page(string path, string signInAs)
        {
            return ExampleSite.Get(path, signInAs).Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void TheDialogShowsAReceivedMessageAndMarksItRead()
        {
            string sender = NewLogin("sender"), reader = NewLogin("reader");
            // Subject and body are passed already HTML-encoded; the asserts expect the subject
            // shown still encoded and the body rendered as markup.
            Send(sender, "Budget &amp; plan", "&lt;p&gt;See &lt;b&gt;the figures&lt;/b&gt;&lt;/p&gt;", new[] { reader });

            string page = Page("EasyPages/MessageDetail.aspx?Id=" + Single(reader, "Inbox").Id, reader);

            Assert.Equal("Budget &amp; plan", ServiceSite.Cell(page, "MessageDetailsView_SubjectLabel"));
            Assert.Equal(sender, ServiceSite.Cell(page, "MessageDetailsView_FromLabel"));
            Assert.Contains("<p>See <b>the figures</b></p>", page);
            Assert.DoesNotContain("OpenButton", page);
            // Read again from the service after the dialog was opened, to see the read flag it
            // set.
            Assert.True(Single(reader, "Inbox").HasRead);
        }

        [Fact]
        public void AListAmongTheRecipientsShowsByItsName()
        {
            string sender = NewLogin("sender"), reader = NewLogin("reader");
            string listName = "Readers " + Guid.NewGuid().ToString("N");
            int list;
            using (var adapter = new DataAccessAdapter())
            {
                var lists = new DistributionListRepository(adapter);
                var users = new UserRepository(adapter);
                UserEntity owner = users.GetUserEntity(TestDatabase.ClientId, sender, true);
                // The name is passed encoded as "R&amp;D ..."; the GUID keeps it unique per run.
                list = DistributionListRepositoryTests.Create(lists, owner, "R&amp;D " + listName, "Local").Id;
                // The reader is added as a member, so sending to the list delivers to the reader's
                // inbox.
                var member = new DistributionListMemberEntity { DistributionListId = list, UserId = users.GetUserEntity(TestDatabase.ClientId, reader, true).Id, ModifiedById = owner.Id };
                lists.AddDistributionListMembers(new EntityCollection<DistributionListMemberEntity> { member });
            }
            // Only the list's id is given as recipient; the page must resolve it to the list's
            // name.
            Call(sender, s => s.SendMessage(new SendMessageRequest { Message = new Message { Subject = "To the list", Body = "Text", To = new Principal[] { new DistributionList { Id = list } } } }));

            string page = Page("EasyPages/MessageDetail.aspx?Id=" + Single(reader, "Inbox").Id, reader);

            Assert.Equal("R&amp;D " + listName, ServiceSite.Cell(page, "MessageDetailsView_ToLabel"));
        }

        [Fact]
        public void OpeningAnAttachmentMarksItOpenedAndLeadsToTheItem()
        {
            string sender = NewLogin("sender"), reader = NewLogin("reader");
            using (var adapter = new DataAccessAdapter())
            using (var site = new SPSite(ExampleSite.BaseAddress.ToString()))
            using (SPWeb web = site.OpenWeb())
            {
                var users = new UserRepository(adapter);
                UserEntity from = users.GetUserEntity(TestDatabase.ClientId, sender, true), to = users.GetUserEntity(TestDatabase.ClientId, reader, true);
                // The repository send returns the message, whose single attachment, titled Budget,
                // is the one linked below.
                MessageSharePointAttachmentEntity attachment = MessageRepositoryTests.Send(from, "Figures", "Attached", new[] { to.Id }, new int[0], new int[0], "Budget").Attachments.Single();
                // The attachment becomes the example site's first document, the item its link leads to.
                SPList list = web.Lists["Shared Documents"];
                // The four GUIDs together locate the item: site collection, web, list and list
                // item.
                attachment.SiteGuid = site.ID;
                attachment.WebGuid = web.ID;
                attachment.ListGuid = list.ID;
                attachment.ItemGuid = list.Items[0].UniqueId;
                // Saved before the reader fetches the message, so the dialog's link points at this
                // item.
                adapter.SaveEntity(attachment);
            }
            Message received = Single(reader, "Inbox");

            HttpResponseMessage opened = PostBackLink("EasyPages/MessageDetail.aspx?Id=" + received.Id + "&SignInAs=" + Uri.EscapeDataString(reader), "AttachmentLink");

            // 302 Found: the link's postback redirects to the document instead of serving it.
            Assert.Equal(HttpStatusCode.Found, opened.StatusCode);
            Assert.Equal(new Uri(ExampleSite.BaseAddress, "Shared%20Documents/Budget.xlsx"), opened.Headers.Location);
            string report = Page("EasyPages/MessageReport.aspx?MessageId=" + received.MessageId, sender);
            // After opening, the report row for Budget shows a second cell that starts with a
            // digit.
            Assert.Matches("<td>Budget</td><td>\\d[^<]*</td>", report);
        }

        [Fact]
        public void TheDeliveryReportListsTheRecipientsForTheSenderOnly()
        {
            string sender = NewLogin("sender"), reader = NewLogin("reader");
            Send(sender, "Report", "Who read it", new[] { reader });
            // The report is addressed by MessageId, while the dialog is addressed by Id; these are
            // two distinct fields of the received message.
            int message = Single(reader, "Inbox").MessageId;

            string report = Page("EasyPages/MessageReport.aspx?MessageId=" + message, sender);
            Assert.Contains("<td>" + reader + "</td><td>Message</td><td>Not opened</td>", report);

            // The reader asking for the same report is refused and sees no recipient rows.
            string refused = Page("EasyPages/MessageReport.aspx?MessageId=" + message, reader);
            Assert.Contains("Permission denied.", refused);
            Assert.DoesNotContain("Not opened", refused);
        }

        [Fact]
        public void BccRecipientsAreShownToTheSenderOnly()
        {
            string sender = NewLogin("sender"), reader = NewLogin("reader"), hidden = NewLogin("hidden");
            Send(sender, "Plans", "Text", new[] { reader }, hidden);

            // The hidden recipient must be absent from the reader's copy but present in the
            // sender's Sent copy.
            Assert.DoesNotContain(hidden, Page("EasyPages/MessageDetail.aspx?Id=" + Single(reader, "Inbox").Id, reader));
            Assert.Contains(hidden, Page("EasyPages/MessageDetail.aspx?Id=" + Single(sender, "Sent").Id, sender));
        }

        /// <summary>Opens the page and posts it back through the first link whose control id ends with the name given, as a browser does.</summary>
        private static HttpResponseMessage PostBackLink(string path, string link)
        {
            // Redirects are not followed, so the 302 and its Location can be checked; the cookie
            // container carries the session from the GET to the POST.
            var handler = new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() };
            using (var client = new HttpClient(handler) { BaseAddress = ExampleSite.BaseAddress })
            {
                // The path already holds SignInAs, so this GET signs in.
                string page = client.GetStringAsync(path).Result;
                var fields = new Dictionary<string, string>();
                foreach (Match input in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                    fields[input.Groups[1].Value] = WebUtility.HtmlDecode(input.Groups[2].Value);
                // The target is read from the decoded page, where the link calls __doPostBack with
                // its full unique id; the pattern takes the first id ending in $ followed by the
                // given name.
                fields["__EVENTTARGET"] = Regex.Match(WebUtility.HtmlDecode(page), "__doPostBack\\('([^']*\\$" + link + ")'").Groups[1].Value;
                fields["__EVENTARGUMENT"] = "";
                string action = WebUtility.HtmlDecode(Regex.Match(page, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
                // The form action is resolved against the page's own address, not the site's base
                // address.
                return client.PostAsync(new Uri(new Uri(ExampleSite.BaseAddress, path), action), new FormUrlEncodedContent(fields)).Result;
            }
        }
    }
}
