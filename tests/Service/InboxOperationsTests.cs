/*
 * Drives the operations behind the inbox pages: folders, message lists, reading, moving, deleting,
 * emptying the trash, attachments and delivery reports, all through ServiceClient.Call. Each test
 * uses fresh logins, so it starts from a user's default folders and sees only its own messages.
 * The helpers build requests: Send addresses users by login only, Folder looks a folder up by
 * name, and Messages turns a folder name into its Id and then reads the first page of 50. Refused
 * returns the text of the ServiceFault a call must raise. It is internal so that the distribution
 * list and note tests reuse it through a static using.
 */
using System.Linq;
using System.ServiceModel;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.Repository;
using SOLRAZO.EasyBox.DataProvider;
using SOLRAZO.EasyBox.Service.Contracts;
using SOLRAZO.EasyBox.Tests.Business;
using Xunit;
using static SOLRAZO.EasyBox.Tests.Service.ServiceClient;

namespace SOLRAZO.EasyBox.Tests.Service
{
    /// <summary>The operations of the Inbox pages, called over net.tcp.</summary>
    public class InboxOperationsTests
    {
        private static void Send(string sender, string subject, string body, params string[] to)
        {
            // Each recipient is a User with only LoginName set, cast to Principal because To is a
            // Principal array.
            var message = new Message { Subject = subject, Body = body, To = to.Select(login => (Principal)new User { LoginName = login }).ToArray() };
            Call(sender, s => s.SendMessage(new SendMessageRequest { Message = message }));
        }

        private static Folder Folder(string login, string name)
        {
            return Call(login, s => s.GetFolder(new GetFolderRequest { FolderName = name })).Folder;
        }

        private static Message[] Messages(string login, string folder, string sortExpression = "Subject ASC")
        {
            // Two service calls are made: GetFolder resolves the Id, then GetMessages reads the
            // page. The default sort by subject gives the tests a fixed order to assert on.
            int folderId = Folder(login, folder).Id;
            return Call(login, s => s.GetMessages(new GetMessagesRequest { FolderId = folderId, PageNumber = 1, PageSize = 50, SortExpression = sortExpression })).Messages;
        }

        private static Folder SaveFolder(string login, Folder folder)
        {
            return Call(login, s => s.SaveFolder(new SaveFolderRequest { Folder = folder })).Folder;
        }

        internal static string Refused<TResponse>(string login, System.Func<IEasyBoxService, TResponse> call)
        {
            // Fails the test unless the call throws FaultException<ServiceFault>. Returns
            // Detail.Message, which is the text carried in the fault detail, not the exception's
            // own Message.
            return Assert.Throws<FaultException<ServiceFault>>(() => { Call(login, call); }).Detail.Message;
        }

        [Fact]
        public void TheFoldersAreListedByNameWithTheirUnreadCounts()
        {
            string sender = NewLogin("sender"), reader = NewLogin("reader");
            Send(sender, "First", "One", reader);
            Send(sender, "Second", "Two", reader);

            Folder[] folders = Call(reader, s => s.GetFolders(new GetFoldersRequest())).Folders;

            // A new user's four folders come back sorted by name.
            Assert.Equal(new[] { "Drafts", "Inbox", "Sent", "Trash" }, folders.Select(f => f.Name));
            // Only Inbox counts the two messages sent above as unread.
            Assert.Equal(new[] { 0, 2, 0, 0 }, folders.Select(f => f.UnreadCount));
            // No default folder can be deleted, and each one carries a Version.
            Assert.All(folders, f => { Assert.False(f.CanDelete); Assert.NotEmpty(f.Version); });
            // In the sorted order, index 1 is the Inbox.
            Assert.Equal(Folder(reader, "Inbox").Id, folders[1].Id);
        }

        [Fact]
        public void AFolderIsCreatedAndRenamed()
        {
            string owner = NewLogin("owner");

            Folder created = SaveFolder(owner, new Folder { Name = "Projects", Description = "Work" });
            Assert.True(created.Id > 0);
            // A folder the user makes, unlike the default folders, can be deleted.
            Assert.True(created.CanDelete);

            // A rename sends the Id and the Version just read. The service returns a new Version,
            // so created.Version is stale from this point on.
            Folder renamed = SaveFolder(owner, new Folder { Id = created.Id, Name = "Archive", Description = "Done", Version = created.Version });
            Assert.Equal(created.Id, renamed.Id);
            Assert.NotEqual(created.Version, renamed.Version);

            Folder read = Call(owner, s => s.GetFolder(new GetFolderRequest { FolderId = created.Id })).Folder;
            Assert.Equal(new[] { "Archive", "Done" }, new[] { read.Name, read.Description });
            // The renamed folder is sorted by name among the default folders.
            Assert.Equal(new[] { "Archive", "Drafts", "Inbox", "Sent", "Trash" }, Call(owner, s => s.GetFolders(new GetFoldersRequest())).Folders.Select(f => f.Name));
            // A new folder may not take the name of a folder the user already has.
            Assert.Contains("exists", Refused(owner, s => s.SaveFolder(new SaveFolderRequest { Folder = new Folder { Name = "Inbox" } })));
        }

        [Fact]
        public void AFolderPageIsListedAndSearched()
        {
            string sender = NewLogin("sender"), reader = NewLogin("reader");
            Send(sender, "Invoice", "Payment is due", reader);
            Send(sender, "Holiday", "We travel to Lisbon in spring", reader);

            Message[] page = Messages(reader, "Inbox");
            // Sorted by subject ascending, "Holiday" comes before "Invoice".
            Assert.Equal(new[] { "Holiday", "Invoice" }, page.Select(m => m.Subject));
            Assert.Equal(sender, page[0].From.LoginName);
            Assert.Equal(reader, ((User)page[0].To.Single()).LoginName);
            Assert.Null(page[0].Body);
            Assert.False(page[0].HasRead);

            int inbox = Folder(reader, "Inbox").Id;
            // The lower-case search text finds the "Lisbon" in the body, and TotalCount counts
            // only the match.
            GetMessagesResponse found = Call(reader, s => s.GetMessages(new GetMessagesRequest { FolderId = inbox, PageNumber = 1, PageSize = 10, SearchText = "lisbon" }));
            Assert.Equal(1, found.TotalCount);
            Assert.Equal("Holiday", found.Messages.Single().Subject);
        }

        [Fact]
        public void ReadingAMessageMarksItRead()
        {
            string sender = NewLogin("sender"), reader = NewLogin("reader");
            Send(sender, "Read me", "Body text", reader);
            // Id is the recipient's own link to the message, not its MessageId. It is nullable,
            // hence the .Value.
            int link = Messages(reader, "Inbox").Single().Id.Value;

            // MarkAsRead makes the read also record that the message was read. The list and the
            // folder's unread count both show this afterwards.
            Message read = Call(reader, s => s.GetMessage(new GetMessageRequest { Id = link, MarkAsRead = true })).Message;

            Assert.Equal("Body text", read.Body);
            Assert.True(read.HasRead);
            Assert.True(Messages(reader, "Inbox").Single().HasRead);
            Assert.Equal(0, Folder(reader, "Inbox").UnreadCount);
        }

        [Fact]
        public void MessagesAreMovedThenDeletedToTrashThenFromTrashForGood()
        {
            string sender = NewLogin("sender"), reader = NewLogin("reader");
            Send(sender, "Keep", "One", reader);
            Send(sender, "Drop", "Two", reader);
            // Sorted by subject, inbox[0] is "Drop" and inbox[1] is "Keep".
            Message[] inbox = Messages(reader, "Inbox");
            Folder kept = SaveFolder(reader, new Folder { Name = "Kept" });

            // Only "Keep" moves to the new folder.
            Call(reader, s => s.MoveMessages(new MoveMessagesRequest { Ids = new[] { inbox[1].Id.Value }, FolderId = kept.Id }));
            Assert.Equal("Keep", Messages(reader, "Kept").Single().Subject);
            Assert.Equal("Drop", Messages(reader, "Inbox").Single().Subject);

            // Every link from the original inbox is deleted, including the one just moved to Kept.
            // Both messages go to Trash, so a link Id still works after a move.
            Call(reader, s => s.DeleteMessages(new DeleteMessagesRequest { Ids = inbox.Select(m => m.Id.Value).ToArray() }));
            Assert.Empty(Messages(reader, "Inbox"));
            Assert.Empty(Messages(reader, "Kept"));
            Assert.Equal(2, Messages(reader, "Trash").Length);

            // Deleting "Drop" while it is already in Trash removes it for good, and "Keep" is
            // left.
            Call(reader, s => s.DeleteMessages(new DeleteMessagesRequest { Ids = new[] { inbox[0].Id.Value } }));
            Assert.Equal("Keep", Messages(reader, "Trash").Single().Subject);
        }

        [Fact]
        public void EmptyingTheTrashDeletesItsMessages()
        {
            string sender = NewLogin("sender"), reader = NewLogin("reader");
            Send(sender, "One", "One", reader);
            Send(sender, "Two", "Two", reader);
            int[] inbox = Messages(reader, "Inbox").Select(m => m.Id.Value).ToArray();
            Call(reader, s => s.DeleteMessages(new DeleteMessagesRequest { Ids = inbox }));
            Assert.Equal(2, Messages(reader, "Trash").Length);

            // Emptying the trash removes the two messages deleted into it above.
            Call(reader, s => s.EmptyTrash(new EmptyTrashRequest()));

            Assert.Empty(Messages(reader, "Trash"));
        }

        [Fact]
        public void AnOpenedAttachmentShowsInTheDeliveryReport()
        {
            // SendMessage takes no attachments, so this message is sent the way the service sends, through the repositories.
            string sender = NewLogin("sender"), reader = NewLogin("reader");
            using (var adapter = new DataAccessAdapter())
            {
                var users = new UserRepository(adapter);
                UserEntity from = users.GetUserEntity(TestDatabase.ClientId, sender, true), to = users.GetUserEntity(TestDatabase.ClientId, reader, true);
                // The repository helper sends to the reader's Id, with one attachment titled
                // "figures.xlsx".
                MessageRepositoryTests.Send(from, "Figures", "Attached", new[] { to.Id }, new int[0], new int[0], "figures.xlsx");
            }
            Message received = Messages(reader, "Inbox").Single();
            SharePointAttachment attachment = received.Attachments.Single();
            Assert.Equal("figures.xlsx", attachment.Title);

            // The reader marks the attachment opened through the service.
            Call(reader, s => s.MarkAttachmentOpened(new MarkAttachmentOpenedRequest { AttachmentId = attachment.Id }));

            // The report is asked for by the sender, using MessageId rather than the reader's link
            // Id.
            GetDeliveryReportResponse report = Call(sender, s => s.GetDeliveryReport(new GetDeliveryReportRequest { MessageId = received.MessageId, PageNumber = 1, PageSize = 10 }));
            // One recipient yields two entries. The message entry has no attachment title and no
            // Opened value, because only the attachment was marked. The attachment entry has an
            // Opened value.
            Assert.Equal(2, report.TotalCount);
            Assert.Null(report.Entries.Single(e => e.AttachmentTitle == null).Opened);
            DeliveryReportEntry opened = report.Entries.Single(e => e.AttachmentTitle == "figures.xlsx");
            Assert.Equal(reader, opened.Recipient.LoginName);
            Assert.NotNull(opened.Opened);
        }

        [Fact]
        public void ARenameWithAStaleVersionIsRefused()
        {
            string owner = NewLogin("owner");
            Folder created = SaveFolder(owner, new Folder { Name = "Projects" });
            // This rename changes the Version, so created.Version becomes stale.
            SaveFolder(owner, new Folder { Id = created.Id, Name = "Current", Version = created.Version });

            // The stale save is refused with text containing "changed", and the name stays
            // "Current", as the next line checks.
            Assert.Contains("changed", Refused(owner, s => s.SaveFolder(new SaveFolderRequest { Folder = new Folder { Id = created.Id, Name = "Stale", Version = created.Version } })));
            Assert.Equal("Current", Call(owner, s => s.GetFolder(new GetFolderRequest { FolderId = created.Id })).Folder.Name);
        }

        [Fact]
        public void ASystemFolderCannotBeRenamed()
        {
            string owner = NewLogin("owner");
            Folder inbox = Folder(owner, "Inbox");

            // A default folder is refused with "Permission denied." even when its current Version
            // is sent.
            Assert.Equal("Permission denied.", Refused(owner, s => s.SaveFolder(new SaveFolderRequest { Folder = new Folder { Id = inbox.Id, Name = "Mail", Version = inbox.Version } })));
            Assert.Equal("Inbox", Folder(owner, "Inbox").Name);
        }

        [Fact]
        public void AnotherUsersLinkIsRefused()
        {
            string sender = NewLogin("sender"), reader = NewLogin("reader");
            Send(sender, "Private", "For the reader", reader);
            int link = Messages(reader, "Inbox").Single().Id.Value;

            // A stranger asking for the reader's link gets the "not found" text, not a permission
            // refusal. Since that call fails, the message stays unread for the reader.
            Assert.Equal(string.Format("The message {0} was not found.", link), Refused(NewLogin("stranger"), s => s.GetMessage(new GetMessageRequest { Id = link, MarkAsRead = true })));
            Assert.False(Messages(reader, "Inbox").Single().HasRead);
        }

        [Fact]
        public void TheDeliveryReportIsRefusedToARecipient()
        {
            string sender = NewLogin("sender"), reader = NewLogin("reader");
            Send(sender, "Report", "Who read it", reader);
            int message = Messages(reader, "Inbox").Single().MessageId;

            // Only the sender may read the report. Its single entry is the one recipient, since no
            // attachment was sent.
            Assert.Equal("Permission denied.", Refused(reader, s => s.GetDeliveryReport(new GetDeliveryReportRequest { MessageId = message, PageNumber = 1, PageSize = 10 })));
            Assert.Equal(1, Call(sender, s => s.GetDeliveryReport(new GetDeliveryReportRequest { MessageId = message, PageNumber = 1, PageSize = 10 })).TotalCount);
        }

        [Fact]
        public void PagingAndSortReachTheRepository()
        {
            string sender = NewLogin("sender"), reader = NewLogin("reader");
            // The messages are sent out of subject order, so the order on the page comes from the
            // sort, not from the order of sending.
            foreach (string subject in new[] { "Charlie", "Alpha", "Bravo" })
                Send(sender, subject, "Text", reader);
            int inbox = Folder(reader, "Inbox").Id;

            // Page 2 of size 1, sorted by subject ascending, is "Bravo", the second of Alpha,
            // Bravo and Charlie.
            GetMessagesResponse page = Call(reader, s => s.GetMessages(new GetMessagesRequest { FolderId = inbox, PageNumber = 2, PageSize = 1, SortExpression = "Subject ASC" }));

            // TotalCount counts all three messages in the folder, not just the one on the page.
            Assert.Equal(3, page.TotalCount);
            Assert.Equal("Bravo", page.Messages.Single().Subject);
        }
    }
}
