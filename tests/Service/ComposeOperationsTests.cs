/*
 * Drives the Compose page's operations through the service. It saves a draft twice in place and
 * then sends it, resolves typed names to users and distribution lists, and checks the refusals for
 * quota, missing recipients and lists the sender may not use. Messages looks up a folder by name
 * and returns its first page of up to 10; LocalList creates a "Local" distribution list directly
 * through the repository.
 */
using System;
using System.Linq;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.Repository;
using SOLRAZO.EasyBox.DataProvider;
using SOLRAZO.EasyBox.Service.Contracts;
using SOLRAZO.EasyBox.Tests.Business;
using Xunit;
using static SOLRAZO.EasyBox.Tests.Service.InboxOperationsTests;
using static SOLRAZO.EasyBox.Tests.Service.ServiceClient;

namespace SOLRAZO.EasyBox.Tests.Service
{
    /// <summary>The operations of the Compose page, called over net.tcp.</summary>
    public class ComposeOperationsTests
    {
        /// <summary>
        /// The folder name is turned into an id first, because GetMessages takes a FolderId.
        /// </summary>
        private static Message[] Messages(string login, string folder)
        {
            int folderId = Call(login, s => s.GetFolder(new GetFolderRequest { FolderName = folder })).Folder.Id;
            return Call(login, s => s.GetMessages(new GetMessagesRequest { FolderId = folderId, PageNumber = 1, PageSize = 10 })).Messages;
        }

        private static DistributionListEntity LocalList(UserEntity owner, string name)
        {
            using (var adapter = new DataAccessAdapter())
                return DistributionListRepositoryTests.Create(new DistributionListRepository(adapter), owner, name, "Local");
        }

        [Fact]
        public void ADraftIsSavedAgainInPlaceThenSentWithItsAttachment()
        {
            string sender = NewLogin("sender"), reader = NewLogin("reader");
            var attachment = new SharePointAttachment { ItemGuid = Guid.NewGuid(), ListGuid = Guid.NewGuid(), WebGuid = Guid.NewGuid(), SiteGuid = Guid.NewGuid(), Title = "Plan" };
            var draft = new Message { Subject = "Draft", Body = "Soon", Cc = new Principal[] { new User { LoginName = reader } }, Attachments = new[] { attachment } };
            // The first save has no Id and returns a new one. Keeping it on draft makes the next
            // SaveDraft update the same draft.
            draft.Id = Call(sender, s => s.SaveDraft(new SaveDraftRequest { Message = draft })).Id;
            draft.Subject = "Final";
            draft.IsImportant = true;
            // The same Id and a single draft with the new subject show the draft was saved in
            // place; the reader's empty Inbox shows a draft is not delivered.
            Assert.Equal(draft.Id, Call(sender, s => s.SaveDraft(new SaveDraftRequest { Message = draft })).Id);
            Assert.Equal("Final", Messages(sender, "Drafts").Single().Subject);
            Assert.Empty(Messages(reader, "Inbox"));

            // Sending with the draft's Id empties Drafts and puts the message with that same Id in
            // Sent.
            Call(sender, s => s.SendMessage(new SendMessageRequest { Message = draft }));

            Assert.Empty(Messages(sender, "Drafts"));
            Assert.Equal(draft.Id, Messages(sender, "Sent").Single().Id);
            // The reader receives a message of his own in his Inbox, read by its own id.
            int received = Messages(reader, "Inbox").Single().Id.Value;
            Message read = Call(reader, s => s.GetMessage(new GetMessageRequest { Id = received })).Message;
            // Subject, importance, attachment title and Cc login are compared in one assertion.
            Assert.Equal(new object[] { "Final", true, "Plan", reader }, new object[] { read.Subject, read.IsImportant, read.Attachments.Single().Title, ((User)read.Cc.Single()).LoginName });
        }

        [Fact]
        public void NamesResolveToUsersAndUsableLists()
        {
            UserEntity owner = TestDatabase.NewUser("owner"), other = TestDatabase.NewUser("other");
            string listName = "Team " + Guid.NewGuid().ToString("N");
            DistributionListEntity list = LocalList(owner, listName);
            LocalList(other, "Other " + listName);

            // The names are another user's login, the owner's list, a list belonging to the other
            // user, and a name that matches nothing.
            ResolveRecipientsResponse resolved = Call(owner.LoginName, s => s.ResolveRecipients(new ResolveRecipientsRequest { Names = new[] { other.LoginName, listName, "Other " + listName, "nobody" } }));

            // Resolved principals come back in request order. The other user's list is not usable
            // by the owner, so it is returned in UnknownNames together with "nobody".
            Assert.Equal(other.Id, resolved.Principals[0].Id);
            Assert.Equal(list.Id, ((DistributionList)resolved.Principals[1]).Id);
            Assert.Equal(new[] { "Other " + listName, "nobody" }, resolved.UnknownNames);
        }

        [Fact]
        public void AListNameWithMarkupCharactersResolves()
        {
            UserEntity owner = TestDatabase.NewUser("owner");
            string listName = "R&D <team> " + Guid.NewGuid().ToString("N");
            // The list is stored under its HTML-encoded name while the request uses the raw name,
            // and it still resolves.
            DistributionListEntity list = LocalList(owner, System.Web.HttpUtility.HtmlEncode(listName));

            ResolveRecipientsResponse resolved = Call(owner.LoginName, s => s.ResolveRecipients(new ResolveRecipientsRequest { Names = new[] { listName } }));

            Assert.Equal(list.Id, Assert.Single(resolved.Principals).Id);
        }

        [Fact]
        public void SendingIsRefusedOverQuotaWithoutRecipientsOrToAListTheSenderMayNotUse()
        {
            UserEntity sender = TestDatabase.NewUser("sender"), other = TestDatabase.NewUser("other");
            // A quota limit of 10 is saved through the repository before any send.
            sender.QuotaLimit = 10;
            using (var adapter = new DataAccessAdapter())
                new UserRepository(adapter).UpdateUser(sender);
            Principal[] to = { new User { LoginName = other.LoginName } };
            Principal[] othersList = { new DistributionList { Id = LocalList(other, "Private " + Guid.NewGuid().ToString("N")).Id } };

            // The message is refused against the limit of 10.
            Assert.Equal("The message does not fit in the sender's quota.", Refused(sender.LoginName, s => s.SendMessage(new SendMessageRequest { Message = new Message { Subject = "Long", Body = "Six chars", To = to } })));
            // No To, Cc or Bcc means there is nobody to deliver to.
            Assert.Equal("The message has no recipients.", Refused(sender.LoginName, s => s.SendMessage(new SendMessageRequest { Message = new Message { Subject = "None", Body = "" } })));
            // A list owned by the other user is refused even as Bcc; only the start of the message
            // is checked.
            Assert.StartsWith("The distribution list", Refused(sender.LoginName, s => s.SendMessage(new SendMessageRequest { Message = new Message { Subject = "List", Body = "", Bcc = othersList } })));
            // None of the refused sends left a message in Sent.
            Assert.Empty(Messages(sender.LoginName, "Sent"));
        }
    }
}
