using System;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.Repository;
using SOLRAZO.EasyBox.DataProvider;
using SOLRAZO.EasyBox.Service.Contracts;

namespace SOLRAZO.EasyBox.Service
{
    /// <summary>The EasyBox service over the repositories. The caller is the user its message headers name, created on first use.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class EasyBoxService : IEasyBoxService
    {
        public void Ping()
        {
        }

        public GetUserResponse GetUser(GetUserRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity user = new UserRepository(adapter).GetUserEntity(CallerClientId(), request.UserLoginName, true);
                return new GetUserResponse { User = ToUser(user) };
            }
        }

        public GetFolderResponse GetFolder(GetFolderRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                FolderTemporalEntity folder = new FolderRepository(adapter).GetFolderByName(Caller(adapter), request.FolderName);
                if (folder.IsNew)
                    throw Refusal(string.Format("The folder {0} was not found.", request.FolderName));
                return new GetFolderResponse { Folder = new Folder { Id = folder.FolderId, Name = folder.Name } };
            }
        }

        public SendMessageResponse SendMessage(SendMessageRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity sender = Caller(adapter);
                var messages = new MessageRepository(adapter);
                var users = new UserRepository(adapter);
                var message = new MessageEntity { SenderId = sender.Id, Subject = request.Message.Subject, Body = request.Message.Body, IsDraft = false };
                if (!messages.IsQuotaAvailable(sender, message))
                    throw Refusal("The message does not fit in the sender's quota.");

                using (var scope = new TransactionScope())
                {
                    messages.CreateMessage(message);
                    messages.CreateRecipientTypes(message);
                    foreach (MessageRecipientTypeEntity type in message.MessageRecipientTypes)
                    {
                        Principal[] principals = type.TypeId == "TO" ? request.Message.To : type.TypeId == "CC" ? request.Message.Cc : request.Message.Bcc;
                        foreach (Principal principal in principals ?? new Principal[0])
                        {
                            User user = principal as User;
                            int principalId = user == null ? principal.Id : users.GetUserEntity(sender.ClientId, user.LoginName, true).Id;
                            type.MessageRecipients.Add(new MessageRecipientEntity { PrincipalId = principalId });
                        }
                        messages.SaveMessageRecipients(type.MessageRecipients);
                    }
                    FolderTemporalEntity sent = new FolderRepository(adapter).GetFolderByName(sender, "Sent");
                    messages.SaveMessageFolderEntity(new MessageFolderEntity { FolderId = sent.FolderId, MessageId = message.Id, HasRead = true, IsFlagged = false });
                    string easyPagesUrl = new ConfigurationRepository(adapter).GetGeneralConfiguration(sender.ClientId).DefaultEasyBoxPath;
                    messages.PropogateMessageToInboxFolders(message.Id, easyPagesUrl);
                    scope.Complete();
                }
                return new SendMessageResponse();
            }
        }

        private static FaultException<ServiceFault> Refusal(string reason)
        {
            return new FaultException<ServiceFault>(new ServiceFault { Message = reason }, reason);
        }

        /// <summary>The user the call's headers name.</summary>
        private static UserEntity Caller(DataAccessAdapter adapter)
        {
            return new UserRepository(adapter).GetUserEntity(CallerClientId(), Header(CallerHeaders.LoginName), true);
        }

        private static Guid CallerClientId()
        {
            return new Guid(Header(CallerHeaders.ClientId));
        }

        private static string Header(string name)
        {
            var headers = OperationContext.Current.IncomingMessageHeaders;
            int index = headers.FindHeader(name, CallerHeaders.Namespace);
            if (index < 0)
                throw Refusal(string.Format("The call has no {0} header.", name));
            return headers.GetHeader<string>(index);
        }

        private static User ToUser(UserEntity user)
        {
            return new User
            {
                Id = user.Id,
                ClientId = user.ClientId,
                IsActive = user.IsActive,
                LoginName = user.LoginName,
                CommonName = user.CommonName,
                Email = user.Email,
                IsAdmin = user.IsAdmin
            };
        }
    }
}
