/*
 * Calls the core service operations over net.tcp: looking up a user and a folder, sending a
 * message, refusing an unknown folder, and refusing a message past the sender's quota. The result
 * of a send is checked straight in the database through the repositories. The test therefore sees
 * what was stored, not only what the service returned.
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
    /// <summary>Calls the service the service site hosts, over net.tcp, as the SharePoint side does.</summary>
    public class EasyBoxServiceTests
    {
        [Fact]
        public void ACallerGetsUsersAndFoldersAndSendsAMessage()
        {
            string caller = NewLogin("caller"), recipient = NewLogin("recipient");

            // A login the service has never seen yields an active user with a positive Id.
            User user = Call(caller, s => s.GetUser(new GetUserRequest { UserLoginName = recipient })).User;
            Assert.True(user.Id > 0);
            Assert.Equal(recipient, user.LoginName);
            Assert.True(user.IsActive);
            // A second lookup must return the same Id, so repeated lookups do not create a second
            // user.
            Assert.Equal(user.Id, Call(caller, s => s.GetUser(new GetUserRequest { UserLoginName = recipient })).User.Id);

            Folder inbox = Call(caller, s => s.GetFolder(new GetFolderRequest { FolderName = "Inbox" })).Folder;
            Assert.Equal("Inbox", inbox.Name);

            // The recipient is named by client id and login only, with no Id.
            var message = new Message { Subject = "Over the wire", Body = "Sent through the service", To = new Principal[] { new User { ClientId = TestDatabase.ClientId, LoginName = recipient } } };
            Call(caller, s => s.SendMessage(new SendMessageRequest { Message = message }));

            using (var adapter = new DataAccessAdapter())
            {
                var users = new UserRepository(adapter);
                UserEntity to = users.GetUserById(user.Id), from = users.GetUserEntity(TestDatabase.ClientId, caller, false);
                int total;
                // Reads the recipient's Inbox directly with the repository, outside the service.
                var received = new MessageRepository(adapter).GetMessageCollectionByFolderId(to, MessageRepositoryTests.Folder(to, "Inbox"), 1, 10, null, out total);
                Assert.Equal("Over the wire", received.Single().Message.Subject);
                // The stored message names the caller as its sender.
                Assert.Equal(from.Id, received.Single().Message.SenderId);
                // A copy of the message also lands in the caller's Sent folder.
                Assert.Single(new MessageRepository(adapter).GetMessageCollectionByFolderId(from, MessageRepositoryTests.Folder(from, "Sent"), 1, 10, null, out total));
            }
        }

        [Fact]
        public void AnUnknownFolderIsRefused()
        {
            // "Archive" is not a folder a new user has, so GetFolder faults, and the fault text
            // names the folder asked for.
            var fault = Assert.Throws<FaultException<ServiceFault>>(() => { Call(NewLogin("caller"), s => s.GetFolder(new GetFolderRequest { FolderName = "Archive" })); });
            Assert.Contains("Archive", fault.Message);
        }

        [Fact]
        public void AMessagePastTheSendersQuotaIsRefused()
        {
            // The service keeps a user for 60 seconds once it has looked it up, so the limit is set before its first call.
            string caller = NewLogin("caller");
            using (var adapter = new DataAccessAdapter())
            {
                var users = new UserRepository(adapter);
                UserEntity sender = users.GetUserEntity(TestDatabase.ClientId, caller, true);
                // The limit of 10 is written to the database before the service first loads this
                // caller.
                sender.QuotaLimit = 10;
                users.UpdateUser(sender);
            }

            var message = new Message { Subject = "Too big", Body = "More than five characters", To = new Principal[] { new User { LoginName = NewLogin("recipient") } } };
            // With that limit in place, the send faults with a message that mentions the quota.
            var fault = Assert.Throws<FaultException<ServiceFault>>(() => { Call(caller, s => s.SendMessage(new SendMessageRequest { Message = message })); });
            Assert.Contains("quota", fault.Message);
        }
    }
}
