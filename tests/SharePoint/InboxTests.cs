/*
 * Exercises the Inbox page (folder tree, message grid and toolbar) and the web part on the site's
 * default page. Each test sends messages through the service client, then reads or posts back
 * pages as the receiving user. The nested Browser keeps one cookie session per user: its
 * constructor signs in through the SignInAs query parameter, and both PostBack and NodeArgument
 * read the last page received. So each PostBack must follow a page that holds the targeted
 * control. Messages reads a folder back from the service to confirm what the pages did.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.Repository;
using SOLRAZO.EasyBox.DataProvider;
using SOLRAZO.EasyBox.Service.Contracts;
using SOLRAZO.EasyBox.Tests.Business;
using Xunit;
using static SOLRAZO.EasyBox.Tests.Service.ServiceClient;

namespace SOLRAZO.EasyBox.Tests.SharePoint
{
    /// <summary>The Inbox page (folder navigation and message grid) and the web part page of the example site, each test with users of its own.</summary>
    public class InboxTests
    {
        /// <summary>
        /// Event targets are the controls' unique ids, with $ between naming containers, as
        /// __doPostBack posts them.
        /// </summary>
        private const string Toolbar = "MessagesGridView$MessagesToolBar";
        private const string Grid = "MessagesGridView$MessagesGrid";

        /// <summary>
        /// Each message comes from a new sender login, so only the recipient is shared between
        /// calls.
        /// </summary>
        private static void Send(string subject, string body, string to)
        {
            var message = new Message { Subject = subject, Body = body, To = new Principal[] { new User { LoginName = to } } };
            Call(NewLogin("sender"), s => s.SendMessage(new SendMessageRequest { Message = message }));
        }

        internal static Message[] Messages(string login, string folder)
        {
            // The folder is looked up by display name for the signed-in user, then the first 50 of
            // its messages are fetched; any beyond 50 would be cut off.
            int folderId = Call(login, s => s.GetFolder(new GetFolderRequest { FolderName = folder })).Folder.Id;
            return Call(login, s => s.GetMessages(new GetMessagesRequest { FolderId = folderId, PageNumber = 1, PageSize = 50 })).Messages;
        }

        [Fact]
        public void TheInboxListsAMessageSentToTheUserAndTheFolders()
        {
            string reader = NewLogin("reader");
            // As the compose page stores it: HTML-encoded.
            Send("Fish &amp; chips", "Friday", reader);

            string page = new Browser("EasyPages/Inbox.aspx", reader).Page;

            Assert.Contains(">Fish &amp; chips<", page);
            // The tree shows each folder with its message count in brackets; only the inbox holds
            // the message sent.
            foreach (string folder in new[] { "Drafts (0)", "Inbox (1)", "Sent (0)", "Trash (0)" })
                Assert.Contains(">" + folder + "<", page);
        }

        [Fact]
        public void PagingSortAndSearchReachTheService()
        {
            string reader = NewLogin("reader");
            // Eleven messages, because the asserts expect ten rows per page: sorted by subject, 01
            // to 10 fill the first page and 11 is alone on the second. Only 07 holds the search
            // word.
            for (int i = 1; i <= 11; i++)
                Send(string.Format("Message {0:00}", i), i == 7 ? "The needle" : "Hay", reader);
            var browser = new Browser("EasyPages/Inbox.aspx", reader);

            // Sort$Subject and Page$1 are GridView postback arguments; page indexes start at zero,
            // so Page$1 is the second page.
            string sorted = browser.PostBack(Grid, "Sort$Subject");
            Assert.Contains(">Message 01<", sorted);
            Assert.DoesNotContain(">Message 11<", sorted);

            string secondPage = browser.PostBack(Grid, "Page$1");
            Assert.Contains(">Message 11<", secondPage);
            Assert.DoesNotContain(">Message 01<", secondPage);

            // "2" is the toolbar item index of the search button; the search box value travels
            // with the postback.
            string found = browser.PostBack(Toolbar, "2", new Dictionary<string, string> { { "MessagesGridView$SearchTextBox", "needle" } });
            Assert.Contains(">Message 07<", found);
            Assert.DoesNotContain(">Message 11<", found);
        }

        [Fact]
        public void DeletingASelectedMessageMovesItToTheTrash()
        {
            string reader = NewLogin("reader");
            Send("Old news", "Yesterday", reader);
            var browser = new Browser("EasyPages/Inbox.aspx", reader);

            // The sel field set to "0" ticks the grid's first row; toolbar item "0" is the one
            // expected to move ticked rows to the trash.
            string page = browser.PostBack(Toolbar, "0", new Dictionary<string, string> { { Grid + "$sel", "0" } });

            Assert.DoesNotContain("Old news", page);
            Assert.Contains(">Trash (1)<", page);
            Assert.Empty(Messages(reader, "Inbox"));
            Assert.Equal("Old news", Messages(reader, "Trash").Single().Subject);
        }

        [Fact]
        public void EmptyingTheTrashDeletesItsMessages()
        {
            string reader = NewLogin("reader");
            Send("Spam", "Buy now", reader);
            // The message is moved to the trash through the service rather than the page, so this
            // test covers only emptying it.
            int[] inbox = { Messages(reader, "Inbox").Single().Id.Value };
            Call(reader, s => s.DeleteMessages(new DeleteMessagesRequest { Ids = inbox }));
            var browser = new Browser("EasyPages/Inbox.aspx", reader);

            // Clicking a tree node posts back the argument read from that node's rendered link.
            string trash = browser.PostBack("Navigation$FolderTreeView", browser.NodeArgument("Trash (1)"));
            Assert.Contains(">Spam<", trash);
            Assert.Contains(">Empty Trash<", trash);

            // The button's own postback takes an empty argument.
            string emptied = browser.PostBack("Navigation$EmptyTrashButton", "");
            Assert.DoesNotContain(">Spam<", emptied);
            Assert.Contains(">Trash (0)<", emptied);
            Assert.Empty(Messages(reader, "Trash"));
        }

        [Fact]
        public void AFolderClickedOnAnotherPageOpensTheInboxOnIt()
        {
            string writer = NewLogin("writer");
            Call(writer, s => s.SendMessage(new SendMessageRequest { Message = new Message { Subject = "Posted", Body = "Text", To = new Principal[] { new User { LoginName = NewLogin("reader") } } } }));
            var browser = new Browser("EasyPages/Compose.aspx", writer);

            // The tree on the Compose page posts back there, and the answer is the Inbox page
            // opened on the Sent folder, which holds the writer's message.
            string page = browser.PostBack("Navigation$FolderTreeView", browser.NodeArgument("Sent (0)"));

            Assert.Contains(">Posted<", page);
        }

        [Fact]
        public void TheWebPartShowsTheNewestInboxMessages()
        {
            string reader = NewLogin("reader");
            // Six messages, while the asserts expect the web part to show five: Notes 2 to 6,
            // leaving out Note 1, the oldest.
            for (int i = 1; i <= 6; i++)
                Send("Note " + i, "Text", reader);

            string page = new Browser("Default.aspx", reader).Page;

            for (int i = 2; i <= 6; i++)
                Assert.Contains(">Note " + i + "<", page);
            Assert.DoesNotContain(">Note 1<", page);
            Assert.Contains("href=\"/_layouts/Styles/SOLRAZO.EasyBox.SP2010/easyboxgrid.css\"", page);
            Assert.Contains("<a href=\"EasyPages/Compose.aspx\">Compose</a>", page);
        }

        [Fact]
        public void AnInactiveUserIsToldSoByTheWebPart()
        {
            string login = NewLogin("inactive");
            using (var adapter = new DataAccessAdapter())
            {
                var users = new UserRepository(adapter);
                UserEntity user = users.GetUserEntity(TestDatabase.ClientId, login, true);
                // The user is deactivated in the database before the first page request.
                user.IsActive = false;
                users.UpdateUser(user);
            }

            string page = new Browser("Default.aspx", login).Page;

            Assert.Contains("Your account is inactive. Please contact an administrator for assistance.", page);
        }

        /// <summary>A browser signed in as one user: it keeps its cookies (the session) and posts the page's form back as __doPostBack does.</summary>
        internal sealed class Browser
        {
            /// <summary>
            /// One client per browser; its cookie container carries the session between requests.
            /// </summary>
            private readonly HttpClient _client;
            /// <summary>
            /// Address of the last page received, against which relative form actions are resolved.
            /// </summary>
            private Uri _address;

            public Browser(string path, string signInAs)
            {
                _client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = ExampleSite.BaseAddress };
                // Appends the sign-in parameter with ? or &, depending on whether the path already
                // has a query.
                Open(path + (path.Contains("?") ? "&" : "?") + "SignInAs=" + Uri.EscapeDataString(signInAs));
            }

            /// <summary>Opens a page in the same session, as a dialog does.</summary>
            public string Open(string path)
            {
                // The address the page came from, after any redirect: its form posts back relative to it.
                HttpResponseMessage response = _client.GetAsync(new Uri(ExampleSite.BaseAddress, path)).Result;
                _address = response.RequestMessage.RequestUri;
                Page = response.Content.ReadAsStringAsync().Result;
                return Page;
            }

            /// <summary>The page last received.</summary>
            public string Page { get; private set; }

            /// <summary>The postback argument of the folder tree's node with the text given.</summary>
            public string NodeArgument(string text)
            {
                // Matches the node link's script call with quotes either raw or encoded as &#39;,
                // and captures the argument of digits and underscores. Regex.Escape keeps the
                // brackets in text such as "Trash (1)" literal.
                Match node = Regex.Match(Page, @"FolderTreeView(?:'|&#39;),(?:'|&#39;)([0-9_]+)(?:'|&#39;)\)""[^>]*>" + Regex.Escape(text) + "<");
                Assert.True(node.Success, "no folder " + text);
                return node.Groups[1].Value;
            }

            /// <summary>Posts the form back with its hidden fields, the event target and argument, and the fields given.</summary>
            public string PostBack(string target, string argument, IDictionary<string, string> values = null)
            {
                var fields = new Dictionary<string, string>();
                // Copies every hidden input, decoded, as a browser would send it; the pattern
                // requires the attributes in type, name, id, value order.
                foreach (Match input in Regex.Matches(Page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                    fields[input.Groups[1].Value] = WebUtility.HtmlDecode(input.Groups[2].Value);
                // Set after the hidden fields so they override any hidden __EVENTTARGET or
                // __EVENTARGUMENT value on the page.
                fields["__EVENTTARGET"] = target;
                fields["__EVENTARGUMENT"] = argument;
                // The given fields go last, so they win over hidden fields of the same name; null
                // means none.
                foreach (KeyValuePair<string, string> value in values ?? new Dictionary<string, string>())
                    fields[value.Key] = value.Value;
                string action = Regex.Match(Page, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value;
                // The action is resolved against the current address and becomes the address for
                // the next postback.
                _address = new Uri(_address, WebUtility.HtmlDecode(action));
                HttpResponseMessage response = _client.PostAsync(_address, new FormUrlEncodedContent(fields)).Result;
                Page = response.Content.ReadAsStringAsync().Result;
                // Checked after Page is set, so a failing status shows the response body as the
                // assert message.
                Assert.True(response.IsSuccessStatusCode, Page);
                return Page;
            }
        }
    }
}
