/*
 * Integration tests that run MessageRepository against a live database through DataAccessAdapter,
 * using fresh users from TestDatabase in each test. Send repeats the store-then-propagate sequence
 * the tests depend on. Folder and Links resolve a user's folder by name and list its message
 * links. Each test sends through Send or the repository and then checks inboxes, Sent folders,
 * delivery reports, quota, notices or draft cleanup. Every test makes its own users, so assertions
 * that expect exactly one link hold without clearing data between tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.Repository;
using SOLRAZO.EasyBox.DataProvider;
using Xunit;

namespace SOLRAZO.EasyBox.Tests.Business
{
    // With the tests that change the client's configuration: the notices, and the SMTP sink's port one test at a time.
    [Collection("Client configuration")]
    public class MessageRepositoryTests
    {
        /// <summary>Stores and sends a message the way the service does: message and attachments, the three recipient types and their
        /// recipients, the link in the sender's Sent folder, then the copies in the recipients' inboxes.</summary>
        internal static MessageEntity Send(UserEntity sender, string subject, string body, int[] to, int[] cc, int[] bcc, params string[] attachments)
        {
            // Each helper opens and disposes its own adapter, and every repository call inside
            // Send shares this one.
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new MessageRepository(adapter);
                var message = new MessageEntity { SenderId = sender.Id, Subject = subject, Body = body, IsDraft = false, IsImportant = false };
                // Each attachment gets fresh GUIDs so no two collide; the title is the only value
                // the tests later compare.
                foreach (string title in attachments)
                    message.Attachments.Add(new MessageSharePointAttachmentEntity { Title = title, ItemGuid = Guid.NewGuid(), ListGuid = Guid.NewGuid(), SiteGuid = Guid.NewGuid(), WebGuid = Guid.NewGuid() });
                // CreateMessage comes first because message.Id is needed for the recipient types,
                // the Sent link and propagation. CreateRecipientTypes then fills
                // message.MessageRecipientTypes.
                repository.CreateMessage(message);
                repository.CreateRecipientTypes(message);
                // The lookup below expects every created type's TypeId to be TO, CC or BCC; any
                // other id makes the dictionary indexer throw KeyNotFoundException. An empty array
                // leaves that type with no recipients, but it is still saved.
                var principals = new Dictionary<string, int[]> { { "TO", to }, { "CC", cc }, { "BCC", bcc } };
                foreach (MessageRecipientTypeEntity type in message.MessageRecipientTypes)
                {
                    foreach (int principal in principals[type.TypeId])
                        type.MessageRecipients.Add(new MessageRecipientEntity { PrincipalId = principal });
                    repository.SaveMessageRecipients(type.MessageRecipients);
                }
                // The sender's copy goes into Sent already marked read; Folder throws unless
                // exactly one current Sent folder exists.
                repository.SaveMessageFolderEntity(new MessageFolderEntity { FolderId = Folder(sender, "Sent"), MessageId = message.Id, HasRead = true, IsFlagged = false });
                // Runs last, after all recipients are saved. The inbox copies, quota use and
                // notices that later tests check all follow from this call.
                repository.PropogateMessageToInboxFolders(message.Id, "http://pages");
                return message;
            }
        }

        /// <summary>
        /// A version whose ExpiryTime equals RepositoryBase.EndOfTime is the folder's current one.
        /// Single throws on none, and also on two current folders with the same name for this
        /// owner.
        /// </summary>
        internal static int Folder(UserEntity owner, string name)
        {
            using (var adapter = new DataAccessAdapter())
            {
                var versions = new EntityCollection<FolderTemporalEntity>();
                adapter.FetchEntityCollection(versions, new RelationPredicateBucket(FolderTemporalFields.OwnerId == owner.Id & FolderTemporalFields.Name == name & FolderTemporalFields.ExpiryTime == RepositoryBase.EndOfTime));
                return versions.Single().FolderId;
            }
        }

        private static List<MessageFolderEntity> Links(UserEntity owner, string folder)
        {
            using (var adapter = new DataAccessAdapter())
            {
                int total;
                // Reads only the first page of up to 50 links, sorted by subject, and discards the
                // total. Folder opens a second adapter while this one is still open.
                return new MessageRepository(adapter).GetMessageCollectionByFolderId(owner, Folder(owner, folder), 1, 50, "Subject ASC", out total).ToList();
            }
        }

        private static DistributionListEntity NewList(UserEntity owner, params UserEntity[] members)
        {
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new DistributionListRepository(adapter);
                var list = new DistributionListEntity();
                // The Guid in "N" format makes each list name unique. First throws unless a
                // distribution list type described as "Local" exists.
                list.Versions.Add(new DistributionListTemporalEntity { Name = "List " + Guid.NewGuid().ToString("N"), DistributionListType = repository.GetDistributionListTypes().First(t => t.Description == "Local") });
                // Members are added after creation because they need list.Id.
                repository.CreateDistributionList(owner, list);
                var added = new EntityCollection<DistributionListMemberEntity>();
                foreach (UserEntity member in members)
                    added.Add(new DistributionListMemberEntity { DistributionListId = list.Id, UserId = member.Id, ModifiedById = owner.Id });
                repository.AddDistributionListMembers(added);
                return list;
            }
        }

        /// <summary>
        /// The list's id is passed as a CC principal, so "listed" should receive a copy only
        /// through the list's membership.
        /// </summary>
        [Fact]
        public void ASentMessageReachesEachRecipientsInboxOnceWithItsDeliveryReports()
        {
            UserEntity sender = TestDatabase.NewUser("sender"), to = TestDatabase.NewUser("to"), listed = TestDatabase.NewUser("listed"), hidden = TestDatabase.NewUser("bcc");
            DistributionListEntity list = NewList(sender, to, listed);

            MessageEntity message = Send(sender, "Quarterly report", "The figures are attached", new[] { to.Id }, new[] { list.Id }, new[] { hidden.Id }, "figures.xlsx");

            foreach (UserEntity recipient in new[] { to, listed, hidden })
            {
                MessageFolderEntity link = Assert.Single(Links(recipient, "Inbox"));
                Assert.Equal(message.Id, link.MessageId);
                Assert.False(link.HasRead);
                Assert.Equal("Quarterly report", link.Message.Subject);
                // Inbox listings come back without the body; the read test shows that opening the
                // link loads it.
                Assert.Null(link.Message.Body);
                Assert.Equal("figures.xlsx", Assert.Single(link.Message.Attachments).Title);
            }
            Assert.Equal(message.Id, Assert.Single(Links(sender, "Sent")).MessageId);
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new MessageRepository(adapter);
                int total;
                EntityCollection<DeliveryReportEntity> report = repository.GetDeliveryReport(sender, message.Id, 1, 50, out total);
                // Six rows: one per recipient for the message (3) plus one per recipient for the
                // single attachment (3 × 1).
                Assert.Equal(6, total);
                // Rows without an AttachmentId are the per-recipient message rows. Both sides are
                // sorted so the comparison ignores report order.
                Assert.Equal(new[] { to.Id, listed.Id, hidden.Id }.OrderBy(i => i), report.Where(r => r.AttachmentId == null).Select(r => r.User.Id).OrderBy(i => i));
                Assert.All(report.Where(r => r.AttachmentId != null), r => Assert.Equal("figures.xlsx", r.MessageSharePointAttachment.Title));
                // The count is of resolved users (to, listed, hidden), not of the three principals
                // named when sending.
                Assert.Equal(3, repository.GetRecipientCount(sender, message.Id));
                // A recipient who is not the sender may not read the delivery report.
                Assert.Throws<ApplicationException>(() => repository.GetDeliveryReport(to, message.Id, 1, 50, out total));
            }
        }

        [Fact]
        public void ReadingMarksTheLinkReadStampsTheReceiptAndHidesBccFromOthers()
        {
            UserEntity sender = TestDatabase.NewUser("sender"), to = TestDatabase.NewUser("to"), hidden = TestDatabase.NewUser("bcc");
            MessageEntity message = Send(sender, "Read me", "Body text", new[] { to.Id }, new int[0], new[] { hidden.Id }, "notes.docx");
            int link = Links(to, "Inbox").Single().Id;

            using (var adapter = new DataAccessAdapter())
            {
                var repository = new MessageRepository(adapter);
                // After this call with true, the fetch with false at 123 shows the link as read,
                // and the sender's read count becomes 1.
                MessageFolderEntity read = repository.GetMessageById(to, link, true);
                Assert.Equal("Body text", read.Message.Body);
                // To the TO recipient, the BCC type is present but empty, while the sender's own
                // copy at 127 still lists the hidden recipient.
                Assert.Empty(read.Message.MessageRecipientTypes.Single(t => t.TypeId == "BCC").MessageRecipients);
                Assert.Equal(to.Id, read.Message.MessageRecipientTypes.Single(t => t.TypeId == "TO").MessageRecipients.Single().PrincipalId);
                Assert.True(repository.GetMessageById(to, link, false).HasRead);
                Assert.Equal(1, repository.GetReadCount(sender, message.Id));

                MessageFolderEntity own = repository.GetMessageById(sender, Links(sender, "Sent").Single().Id, false);
                Assert.Equal(hidden.Id, own.Message.MessageRecipientTypes.Single(t => t.TypeId == "BCC").MessageRecipients.Single().PrincipalId);

                // Only the owner of the folder opens the link.
                Assert.True(repository.GetMessageById(hidden, link, true).IsNew);

                int attachment = read.Message.Attachments.Single().Id;
                repository.MarkAttachmentAsOpened(to, attachment);
                int total;
                // Even with page arguments 0 and 0, the row for this attachment and reader is
                // expected in the result, with Opened set by MarkAttachmentAsOpened.
                DeliveryReportEntity opened = repository.GetDeliveryReport(sender, message.Id, 0, 0, out total).Single(r => r.AttachmentId == attachment && r.UserId == to.Id);
                Assert.NotNull(opened.Opened);
            }
        }

        [Fact]
        public void LinksAreSearchedMovedAndDeletedByTheirOwnerOnly()
        {
            UserEntity sender = TestDatabase.NewUser("sender"), to = TestDatabase.NewUser("to");
            Send(sender, "Holiday plans", "We travel to Lisbon in spring", new[] { to.Id }, new int[0], new int[0]);
            Send(sender, "Invoice", "Payment is due", new[] { to.Id }, new int[0], new int[0]);
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new MessageRepository(adapter);
                int total;
                // "lisbon" appears only in the body and in another case ("Lisbon"), so the search
                // must cover the body without regard to case. A null sort is accepted.
                var found = repository.SearchMessageCollecitonByFolderId(to, Folder(to, "Inbox"), "lisbon", 1, 10, null, out total);
                Assert.Equal(1, total);
                Assert.Equal("Holiday plans", found.Single().Message.Subject);
                // Under the From sort, which is on the sender's user row.
                Assert.Equal("Holiday plans", repository.SearchMessageCollecitonByFolderId(to, Folder(to, "Inbox"), "lisbon", 1, 10, "From ASC", out total).Single().Message.Subject);

                // Both inbox links are fetched by id, then moved by changing FolderId and saving
                // the collection.
                var links = repository.GetMessaFolderCollectionByIds(to, Links(to, "Inbox").Select(l => l.Id).ToList());
                Assert.Equal(2, links.Count);
                foreach (MessageFolderEntity link in links)
                    link.FolderId = Folder(to, "Trash");
                repository.UpdateMessageCollection(links);
                Assert.Empty(Links(to, "Inbox"));
                Assert.Equal(2, Links(to, "Trash").Count);

                // Only the folder's owner may delete a link: the sender gets ApplicationException,
                // and the owner gets true with one link left in Trash.
                Assert.Throws<ApplicationException>(() => repository.DeleteMessageFolder(sender, new MessageFolderEntity(links[0].Id)));
                Assert.True(repository.DeleteMessageFolder(to, new MessageFolderEntity(links[0].Id)));
                Assert.Single(Links(to, "Trash"));

                // When the folder's current version is another user's, its former owner neither opens nor moves its links.
                var folders = new FolderRepository(adapter);
                // The current Trash version is closed, and a new version owned by the sender
                // starts exactly when it ends. This hands the folder to the sender without a gap
                // or overlap in time.
                FolderTemporalEntity trash = folders.GetFolderById(to, Folder(to, "Trash"));
                trash.ExpiryTime = DateTime.Now.ToUniversalTime();
                adapter.SaveEntity(trash);
                adapter.SaveEntity(new FolderTemporalEntity { FolderId = trash.FolderId, OwnerId = sender.Id, Name = "Shared", CanDelete = true, EffectiveTime = trash.ExpiryTime, ExpiryTime = RepositoryBase.EndOfTime });
                // For the former owner, the fetch returns an entity that is still new rather than
                // throwing, and the id lookup returns nothing. The new owner reads the link
                // normally.
                Assert.True(repository.GetMessageById(to, links[1].Id, false).IsNew);
                Assert.Empty(repository.GetMessaFolderCollectionByIds(to, new[] { links[1].Id }));
                Assert.Equal("Invoice", repository.GetMessageById(sender, links[1].Id, false).Message.Subject);
            }
        }

        [Fact]
        public void QuotaAllowsUpToTheLimitAndOverQuotaRecipientsGetNoCopy()
        {
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new MessageRepository(adapter);
                // Configuration limit 100, and the user has no limit of its own. The asserted
                // values match a check of twice the size against the limit: 50 gives 100, at the
                // limit, and passes; 51 gives 102 and fails.
                var enabled = new QuotaConfigurationEntity { AreUserQuotasEnabled = true, QuotaLimit = 100 };
                var user = new UserEntity();
                Assert.True(repository.IsQuotaAvailable(user, 50, enabled));
                Assert.False(repository.IsQuotaAvailable(user, 51, enabled));
                // The user's own limit of 200 is used instead of the configuration's: 51 gives
                // 102, which fits.
                user.QuotaLimit = 200;
                Assert.True(repository.IsQuotaAvailable(user, 51, enabled));
                // With quotas disabled, even 5000 against a limit of 1 is allowed.
                Assert.True(repository.IsQuotaAvailable(user, 5000, new QuotaConfigurationEntity { AreUserQuotasEnabled = false, QuotaLimit = 1 }));
            }

            UserEntity sender = TestDatabase.NewUser("sender"), full = TestDatabase.NewUser("full"), roomy = TestDatabase.NewUser("roomy");
            // Limit 10 is below what a ten-character body uses (20 at 205), so "full" gets no copy
            // while "roomy" does.
            full.QuotaLimit = 10;
            using (var adapter = new DataAccessAdapter())
                new UserRepository(adapter).UpdateUser(full);

            Send(sender, "Big", "0123456789", new[] { full.Id, roomy.Id }, new int[0], new int[0]);

            Assert.Empty(Links(full, "Inbox"));
            Assert.Single(Links(roomy, "Inbox"));
            using (var adapter = new DataAccessAdapter())
                Assert.Equal(20, new UserRepository(adapter).GetUserById(roomy.Id).QuotaUsed);
        }

        [Fact]
        public void ANoticeGoesToRecipientsWhoWantOne()
        {
            UserEntity sender = TestDatabase.NewUser("sender"), wants = TestDatabase.NewUser("wants");
            wants.IsNotificationEnabled = true;
            // Putting the user id in the address and subject lets the sink pick out this test's
            // mail among others.
            wants.Email = "wants" + wants.Id + "@example.org";
            using (var adapter = new DataAccessAdapter())
                new UserRepository(adapter).UpdateUser(wants);

            // The sink collects outgoing mail while it is open, so sending has to happen inside
            // this block.
            using (var sink = new SmtpSink())
            {
                Send(sender, "Notice " + wants.Id, "Hello", new[] { wants.Id }, new int[0], new int[0]);

                // WaitFor returns the captured mail text for the address, or null, which fails the
                // next assertion.
                string mail = sink.WaitFor(wants.Email);
                Assert.NotNull(mail);
                Assert.Contains("Notice " + wants.Id, mail);
            }
        }

        [Fact]
        public void AMalformedAddressSkipsThatNoticeOnly()
        {
            UserEntity sender = TestDatabase.NewUser("sender"), malformed = TestDatabase.NewUser("malformed"), wants = TestDatabase.NewUser("wants");
            // Notices are enabled for both users below, so the unusable address is the only
            // difference between them.
            malformed.Email = "not-an-address";
            wants.Email = "wants" + wants.Id + "@example.org";
            using (var adapter = new DataAccessAdapter())
                foreach (UserEntity user in new[] { malformed, wants })
                {
                    user.IsNotificationEnabled = true;
                    new UserRepository(adapter).UpdateUser(user);
                }

            using (var sink = new SmtpSink())
            {
                Send(sender, "Notice " + wants.Id, "Hello", new[] { malformed.Id, wants.Id }, new int[0], new int[0]);

                // The bad address does not stop the other notice, and both users still get their
                // inbox copy.
                Assert.NotNull(sink.WaitFor(wants.Email));
                Assert.Single(Links(malformed, "Inbox"));
                Assert.Single(Links(wants, "Inbox"));
            }
        }

        [Fact]
        public void RecipientsAndAttachmentsOfADraftAreRemoved()
        {
            UserEntity sender = TestDatabase.NewUser("sender"), to = TestDatabase.NewUser("to");
            using (var adapter = new DataAccessAdapter())
            {
                var repository = new MessageRepository(adapter);
                // A draft is built by hand without propagation, so only its recipient rows and
                // attachment are created.
                var message = new MessageEntity { SenderId = sender.Id, Subject = "Draft", Body = "Later", IsDraft = true };
                message.Attachments.Add(new MessageSharePointAttachmentEntity { Title = "a.docx", ItemGuid = Guid.NewGuid(), ListGuid = Guid.NewGuid(), SiteGuid = Guid.NewGuid(), WebGuid = Guid.NewGuid() });
                repository.CreateMessage(message);
                repository.CreateRecipientTypes(message);
                MessageRecipientTypeEntity type = message.MessageRecipientTypes.First();
                type.MessageRecipients.Add(new MessageRecipientEntity { PrincipalId = to.Id });
                repository.SaveMessageRecipients(type.MessageRecipients);

                // Removing principals deletes the recipient rows but leaves the attachment, as the
                // next two counts show.
                repository.DeletePrincipalsFromMessage(message.Id);
                Assert.Equal(0, Count<MessageRecipientEntity>(adapter, MessageRecipientFields.TypeId == type.Id));
                Assert.Equal(1, Count<MessageSharePointAttachmentEntity>(adapter, MessageSharePointAttachmentFields.MessageId == message.Id));

                // An entity holding only the message id is enough to remove every attachment of
                // that message.
                repository.RemoveAllAttachments(new MessageEntity(message.Id));
                Assert.Equal(0, Count<MessageSharePointAttachmentEntity>(adapter, MessageSharePointAttachmentFields.MessageId == message.Id));
            }
        }

        /// <summary>
        /// Counts matching rows in T's table through GetDbCount without fetching any entities; the
        /// empty collection only tells the adapter which table to query.
        /// </summary>
        private static int Count<T>(DataAccessAdapter adapter, IPredicate filter) where T : EntityBase2, IEntity2
        {
            return adapter.GetDbCount(new EntityCollection<T>(), new RelationPredicateBucket(filter));
        }
    }
}
