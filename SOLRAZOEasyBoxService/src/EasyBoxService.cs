/*
 * Implements the EasyBox WCF service contract on top of the business repositories, with one new
 * instance per call and only static helpers, so no state is shared between calls. Each operation
 * except Ping first calls HostTransaction.Clear, opens one DataAccessAdapter for the whole call,
 * and resolves the caller from the ClientId and LoginName message headers. Access rules are
 * applied through shared guards: Administrator, ClientUser, UsableList, EditableList, OwnNote and
 * ClientTemplate each return the entity or throw a refusal. Saves of versioned data compare the
 * version the client read with the stored one through Unchanged. Repository ApplicationExceptions
 * and guard failures all reach the client as FaultException<ServiceFault>, and results leave
 * through the To* mappers that turn entities into contract types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
using System.Web;
using SOLRAZO.EasyBox.Business;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.Repository;
using SOLRAZO.EasyBox.DataProvider;
using SOLRAZO.EasyBox.Service.Contracts;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SOLRAZO.EasyBox.Service
{
    /// <summary>The EasyBox service over the repositories. The caller is the user its message headers name, created on first use.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class EasyBoxService : IEasyBoxService
    {
        /// <summary>
        /// Returns at once without reading headers or touching the database, so it also succeeds
        /// for a call that carries no caller headers.
        /// </summary>
        public void Ping()
        {
        }

        public GetUserResponse GetUser(GetUserRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                // With a UserId, ClientUser limits the lookup to the caller himself unless he is
                // an administrator. Without one, the user is looked up by login name in the
                // caller's client, and only the ClientId header is read on that path.
                UserEntity user = request.UserId.HasValue
                    ? ClientUser(adapter, Caller(adapter), request.UserId.Value)
                    : new UserRepository(adapter).GetUserEntity(CallerClientId(), request.UserLoginName, true);
                return new GetUserResponse { User = ToUser(user) };
            }
        }

        public GetFoldersResponse GetFolders(GetFoldersRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                var folders = new FolderRepository(adapter);
                EntityCollection<FolderTemporalEntity> versions = folders.GetFolderCollectionByOwner(Caller(adapter), "Name ASC");
                // Folders come sorted by name, and each folder's unread count is fetched
                // separately through the same adapter before it is mapped.
                return new GetFoldersResponse { Folders = versions.Select(version => ToFolder(version, folders.GetUnreadCount(version.FolderId))).ToArray() };
            }
        }

        public GetFolderResponse GetFolder(GetFolderRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                var folders = new FolderRepository(adapter);
                // The id takes precedence when both are given; the name is used only when FolderId
                // is null. Both lookups are limited to the caller's own folders.
                FolderTemporalEntity folder = request.FolderId.HasValue
                    ? folders.GetFolderById(Caller(adapter), request.FolderId.Value)
                    : folders.GetFolderByName(Caller(adapter), request.FolderName);
                // The repository returns a new, unsaved entity rather than null when nothing
                // matches, so IsNew is the not-found test used throughout this class.
                if (folder.IsNew)
                    throw Refusal(string.Format("The folder {0} was not found.", request.FolderId.HasValue ? request.FolderId.ToString() : request.FolderName));
                return new GetFolderResponse { Folder = ToFolder(folder, folders.GetUnreadCount(folder.FolderId)) };
            }
        }

        public SaveFolderResponse SaveFolder(SaveFolderRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity owner = Caller(adapter);
                var folders = new FolderRepository(adapter);
                FolderTemporalEntity folder;
                try
                {
                    // An Id of 0 means a new folder. Any other Id updates that folder using the
                    // Version the client read, which the repository checks. The repository reports
                    // a rejected change as an ApplicationException, which becomes a fault message
                    // below.
                    if (request.Folder.Id == 0)
                        folder = folders.CreateFolder(owner, request.Folder.Name, request.Folder.Description);
                    else
                    {
                        // Only the id, name and description are set on this detached entity. The
                        // repository is given the owner and the client's version separately.
                        folder = new FolderTemporalEntity { FolderId = request.Folder.Id, Name = request.Folder.Name, Description = request.Folder.Description };
                        folders.UpdateFolder(owner, folder, request.Folder.Version);
                    }
                }
                catch (ApplicationException ex)
                {
                    throw Refusal(ex.Message);
                }
                return new SaveFolderResponse { Folder = ToFolder(folder, folders.GetUnreadCount(folder.FolderId)) };
            }
        }

        public EmptyTrashResponse EmptyTrash(EmptyTrashRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity owner = Caller(adapter);
                var messages = new MessageRepository(adapter);
                // The caller's folder named "Trash" is looked up by name; every message link in it
                // is deleted one at a time inside the try.
                FolderTemporalEntity trash = new FolderRepository(adapter).GetFolderByName(owner, "Trash");
                int totalCount;
                try
                {
                    foreach (MessageFolderEntity link in messages.GetMessageCollectionByFolderId(owner, trash.FolderId, 0, 0, null, out totalCount))
                        messages.DeleteMessageFolder(owner, link);
                }
                catch (ApplicationException ex)
                {
                    throw Refusal(ex.Message);
                }
                return new EmptyTrashResponse();
            }
        }

        public GetMessagesResponse GetMessages(GetMessagesRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity owner = Caller(adapter);
                var messages = new MessageRepository(adapter);
                int totalCount;
                // An empty or null SearchText lists the folder page. Any other text runs the
                // search variant with the same paging and sort arguments. Both report the full
                // match count through totalCount, so the client can page.
                EntityCollection<MessageFolderEntity> links = string.IsNullOrEmpty(request.SearchText)
                    ? messages.GetMessageCollectionByFolderId(owner, request.FolderId, request.PageNumber, request.PageSize, request.SortExpression, out totalCount)
                    : messages.SearchMessageCollecitonByFolderId(owner, request.FolderId, request.SearchText, request.PageNumber, request.PageSize, request.SortExpression, out totalCount);
                return new GetMessagesResponse { Messages = links.Select(ToMessage).ToArray(), TotalCount = totalCount };
            }
        }

        public GetMessageResponse GetMessage(GetMessageRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                // The MarkAsRead flag is passed to the repository lookup, which decides whether
                // reading the message marks its link as read.
                MessageFolderEntity link = new MessageRepository(adapter).GetMessageById(Caller(adapter), request.Id, request.MarkAsRead);
                if (link.IsNew)
                    throw Refusal(string.Format("The message {0} was not found.", request.Id));
                Message message = ToMessage(link);
                var lists = new DistributionListRepository(adapter);
                // ToMessage always builds the To, Cc and Bcc arrays, so the Concat never sees
                // null. Distribution lists come out of ToPrincipal without a name, so each one's
                // name is filled in here from its current version.
                foreach (DistributionList list in message.To.Concat(message.Cc).Concat(message.Bcc).OfType<DistributionList>())
                    list.Name = lists.GetDistributionListTemporalEntityByDistributionListId(list.Id).Name;
                return new GetMessageResponse { Message = message };
            }
        }

        public DeleteMessagesResponse DeleteMessages(DeleteMessagesRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity owner = Caller(adapter);
                var messages = new MessageRepository(adapter);
                FolderTemporalEntity trash = new FolderRepository(adapter).GetFolderByName(owner, "Trash");
                var toTrash = new EntityCollection<MessageFolderEntity>();
                try
                {
                    // A link already in the Trash is deleted outright. Any other link is moved to
                    // the Trash. For example, ids 4 (in Inbox) and 9 (in Trash) delete link 9 and
                    // move link 4.
                    foreach (MessageFolderEntity link in messages.GetMessaFolderCollectionByIds(owner, request.Ids))
                    {
                        if (link.FolderId == trash.FolderId)
                            messages.DeleteMessageFolder(owner, link);
                        else
                        {
                            link.FolderId = trash.FolderId;
                            toTrash.Add(link);
                        }
                    }
                }
                catch (ApplicationException ex)
                {
                    throw Refusal(ex.Message);
                }
                // All moved links are saved together in one update after the loop, so a refusal
                // raised inside the loop stops the call before any moves are written.
                messages.UpdateMessageCollection(toTrash);
                return new DeleteMessagesResponse();
            }
        }

        public MoveMessagesResponse MoveMessages(MoveMessagesRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity owner = Caller(adapter);
                var messages = new MessageRepository(adapter);
                // The target must be one of the caller's own folders. The links are then fetched
                // for the owner by id and all saved in one update.
                FolderTemporalEntity target = new FolderRepository(adapter).GetFolderById(owner, request.FolderId);
                if (target.IsNew)
                    throw Refusal(string.Format("The folder {0} was not found.", request.FolderId));
                EntityCollection<MessageFolderEntity> links = messages.GetMessaFolderCollectionByIds(owner, request.Ids);
                foreach (MessageFolderEntity link in links)
                    link.FolderId = target.FolderId;
                messages.UpdateMessageCollection(links);
                return new MoveMessagesResponse();
            }
        }

        public MarkAttachmentOpenedResponse MarkAttachmentOpened(MarkAttachmentOpenedRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                new MessageRepository(adapter).MarkAttachmentAsOpened(Caller(adapter), request.AttachmentId);
                return new MarkAttachmentOpenedResponse();
            }
        }

        public GetDeliveryReportResponse GetDeliveryReport(GetDeliveryReportRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                int totalCount;
                EntityCollection<DeliveryReportEntity> report;
                try
                {
                    // The repository checks the caller against the message and paginates. It
                    // signals a refusal as an ApplicationException, which becomes a fault.
                    report = new MessageRepository(adapter).GetDeliveryReport(Caller(adapter), request.MessageId, request.PageNumber, request.PageSize, out totalCount);
                }
                catch (ApplicationException ex)
                {
                    throw Refusal(ex.Message);
                }
                return new GetDeliveryReportResponse { Entries = report.Select(ToDeliveryReportEntry).ToArray(), TotalCount = totalCount };
            }
        }

        public SendMessageResponse SendMessage(SendMessageRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity sender = Caller(adapter);
                var messages = new MessageRepository(adapter);
                Message message = request.Message;
                // At least one of To, Cc and Bcc must be non-null and non-empty. For example, To
                // null, Cc empty and Bcc with one list passes, while all three empty are refused.
                if (!new[] { message.To, message.Cc, message.Bcc }.Any(principals => principals != null && principals.Length > 0))
                    throw Refusal("The message has no recipients.");
                // The quota check counts the body's length in characters, with a null body counted
                // as 0. It runs before the transaction opens.
                if (!messages.IsQuotaAvailable(sender, (message.Body ?? "").Length))
                    throw Refusal("The message does not fit in the sender's quota.");

                // The scope covers storing the message and fanning it out to the recipients'
                // inboxes. If either throws, Complete is never reached and disposing the scope
                // rolls back.
                using (var scope = new TransactionScope())
                {
                    MessageFolderEntity link = Store(adapter, sender, message, false, "Sent");
                    // The sender's client's DefaultEasyBoxPath from the general configuration is
                    // passed along with the message id when the message is propagated.
                    string easyPagesUrl = new ConfigurationRepository(adapter).GetGeneralConfiguration(sender.ClientId).DefaultEasyBoxPath;
                    messages.PropogateMessageToInboxFolders(link.MessageId, easyPagesUrl);
                    scope.Complete();
                }
                return new SendMessageResponse();
            }
        }

        public SaveDraftResponse SaveDraft(SaveDraftRequest request)
        {
            HostTransaction.Clear();
            // The scope spans the whole Store call, so a refusal part way through, such as an
            // unknown distribution list, rolls back the draft's partial changes.
            using (var adapter = new DataAccessAdapter())
            using (var scope = new TransactionScope())
            {
                MessageFolderEntity link = Store(adapter, Caller(adapter), request.Message, true, "Drafts");
                scope.Complete();
                // The returned Id is the draft's folder link id, the same id a later SaveDraft or
                // SendMessage passes back in Message.Id to update this draft.
                return new SaveDraftResponse { Id = link.Id };
            }
        }

        public ResolveRecipientsResponse ResolveRecipients(ResolveRecipientsRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity caller = Caller(adapter);
                var users = new UserRepository(adapter);
                int total;
                // Page 1 with int.MaxValue as the page size loads all lists the caller may use in
                // one page, so each name can be matched in memory.
                EntityCollection<DistributionListEntity> lists = new DistributionListRepository(adapter)
                    .GetLocalAndGlobalDistributionListsByUser(caller, 1, int.MaxValue, null, out total);
                var principals = new List<Principal>();
                var unknownNames = new List<string>();
                foreach (string name in request.Names ?? new string[0])
                {
                    UserEntity user = UserNamed(users, caller.ClientId, name);
                    // List names are compared after HTML decoding, against any stored version of
                    // the list. For example, a stored "R&amp;D" matches the name "R&D".
                    DistributionListEntity list = lists.FirstOrDefault(candidate => candidate.Versions.Any(version => HttpUtility.HtmlDecode(version.Name) == name));
                    // A user match takes precedence over a list with the same name. A name that
                    // matches neither is returned in UnknownNames instead of failing the call.
                    if (!user.IsNew)
                        principals.Add(ToUser(user));
                    else if (list != null)
                        principals.Add(new DistributionList { Id = list.Id, ClientId = list.ClientId, IsActive = list.IsActive, Name = name });
                    else
                        unknownNames.Add(name);
                }
                return new ResolveRecipientsResponse { Principals = principals.ToArray(), UnknownNames = unknownNames.ToArray() };
            }
        }

        public GetNotesResponse GetNotes(GetNotesRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity owner = Caller(adapter);
                var notes = new NoteRepository(adapter);
                int totalCount;
                // An empty SearchText pages the caller's notes; otherwise the search variant is
                // used, and totalCount carries the full match count either way.
                EntityCollection<NoteEntity> page = string.IsNullOrEmpty(request.SearchText)
                    ? notes.GetNoteCollectionByUser(owner, request.PageNumber, request.PageSize, request.SortExpression, out totalCount)
                    : notes.SearchNoteCollectionByUser(owner, request.SearchText, request.PageNumber, request.PageSize, request.SortExpression, out totalCount);
                return new GetNotesResponse { Notes = page.Select(ToNote).ToArray(), TotalCount = totalCount };
            }
        }

        public GetNoteResponse GetNote(GetNoteRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
                return new GetNoteResponse { Note = ToNote(OwnNote(adapter, Caller(adapter), request.Id)) };
        }

        public SaveNoteResponse SaveNote(SaveNoteRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity owner = Caller(adapter);
                var notes = new NoteRepository(adapter);
                Note note = request.Note;
                // An existing note is loaded with its attachments and must belong to the caller
                // and not be deleted. Without an Id, a new entity is filled and then created.
                NoteEntity entity = note.Id.HasValue ? OwnNote(adapter, owner, note.Id.Value) : new NoteEntity();
                if (note.Id.HasValue)
                    Unchanged(entity.Version, note.Version, "note");
                entity.Title = note.Title;
                entity.Description = note.Description;
                // The request's attachments become new rows added to the entity's Attachments
                // collection. For an existing note, that collection already holds the attachments
                // loaded by OwnNote.
                foreach (SharePointAttachment attachment in note.Attachments ?? new SharePointAttachment[0])
                    entity.Attachments.Add(ToAttachmentEntity<NoteSharePointAttachmentEntity>(attachment));
                try
                {
                    if (note.Id.HasValue)
                        notes.UpdateNote(owner, entity);
                    else
                        notes.CreateNote(owner, entity);
                }
                catch (ApplicationException ex)
                {
                    throw Refusal(ex.Message);
                }
                // The note is read back through OwnNote so the response carries the stored id,
                // version and attachments after the save.
                return new SaveNoteResponse { Note = ToNote(OwnNote(adapter, owner, entity.Id)) };
            }
        }

        public DeleteNotesResponse DeleteNotes(DeleteNotesRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity owner = Caller(adapter);
                var notes = new NoteRepository(adapter);
                // Comparing a field with a list builds an IN predicate, so only the caller's live
                // notes among the given ids are deleted. Other ids are skipped without error, and
                // a null Ids list deletes nothing.
                notes.DeleteNoteCollection(notes.GetNoteCollectionByFilter(new RelationPredicateBucket(
                    NoteFields.Id == (request.Ids ?? new int[0]).ToList() & NoteFields.OwnerId == owner.Id & NoteFields.IsDeleted == false)));
                return new DeleteNotesResponse();
            }
        }

        public GetDistributionListsResponse GetDistributionLists(GetDistributionListsRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity caller = Caller(adapter);
                var lists = new DistributionListRepository(adapter);
                int totalCount;
                EntityCollection<DistributionListEntity> page;
                // There are four paths: with or without search text, crossed with global lists of
                // the client only or local and global lists for the caller. The search variants
                // take an extra argument passed as null here.
                if (string.IsNullOrEmpty(request.SearchText))
                    page = request.GlobalOnly
                        ? lists.GetGlobalDistributionListsByClientId(caller.ClientId, request.PageNumber, request.PageSize, request.SortExpression, out totalCount)
                        : lists.GetLocalAndGlobalDistributionListsByUser(caller, request.PageNumber, request.PageSize, request.SortExpression, out totalCount);
                else
                    page = request.GlobalOnly
                        ? lists.SearchGlobalDistributionListsByClientId(caller.ClientId, request.SearchText, request.PageNumber, request.PageSize, null, request.SortExpression, out totalCount)
                        : lists.SearchLocalAndGlobalDistributionListsByUser(caller, request.SearchText, request.PageNumber, request.PageSize, null, request.SortExpression, out totalCount);
                // Each list is mapped from the first version in its fetched Versions collection.
                return new GetDistributionListsResponse { DistributionLists = page.Select(list => ToDistributionList(list.Versions[0])).ToArray(), TotalCount = totalCount };
            }
        }

        public GetDistributionListResponse GetDistributionList(GetDistributionListRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
                return new GetDistributionListResponse { DistributionList = ToDistributionList(UsableList(adapter, Caller(adapter), request.Id)) };
        }

        public SaveDistributionListResponse SaveDistributionList(SaveDistributionListRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity caller = Caller(adapter);
                var lists = new DistributionListRepository(adapter);
                DistributionList list = request.DistributionList;
                DistributionListEntity entity;
                string type = list.Type;
                if (list.Id != 0)
                {
                    // An existing list must be editable by the caller, and the version the client
                    // read must match the current one, before the list entity is loaded for
                    // update.
                    DistributionListTemporalEntity current = EditableList(adapter, caller, list.Id);
                    Unchanged(current.Version, list.Version, "distribution list");
                    entity = lists.GetDistributionListEntityByFilter(new RelationPredicateBucket(DistributionListFields.Id == list.Id));
                    // A missing Type keeps the list's current type on update. On create it falls
                    // back to "Local" below.
                    type = type ?? current.DistributionListType.Description;
                }
                else
                    entity = new DistributionListEntity();
                // Saving adds a new version row to the list rather than editing the current one.
                // The type is found by its description with Single, which throws if no type, or
                // more than one, has that description.
                entity.Versions.Add(new DistributionListTemporalEntity
                {
                    Name = list.Name,
                    Description = list.Description,
                    DistributionListType = lists.GetDistributionListTypes().Single(candidate => candidate.Description == (type ?? "Local"))
                });
                try
                {
                    if (list.Id != 0)
                        lists.UpdateDistributionList(caller, entity);
                    else
                        lists.CreateDistributionList(caller, entity);
                }
                catch (ApplicationException ex)
                {
                    throw Refusal(ex.Message);
                }
                // The current version is read back through UsableList, so the response shows the
                // version just stored.
                return new SaveDistributionListResponse { DistributionList = ToDistributionList(UsableList(adapter, caller, entity.Id)) };
            }
        }

        public DeleteDistributionListsResponse DeleteDistributionLists(DeleteDistributionListsRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity caller = Caller(adapter);
                var versions = new EntityCollection<DistributionListTemporalEntity>();
                // Every id is checked with EditableList before anything is deleted. One refusal
                // stops the whole call with no list deleted; a null Ids list deletes nothing.
                foreach (int id in request.Ids ?? new int[0])
                    versions.Add(EditableList(adapter, caller, id));
                new DistributionListRepository(adapter).DeleteDistributionListCollection(versions);
                return new DeleteDistributionListsResponse();
            }
        }

        public GetDistributionListMembersResponse GetDistributionListMembers(GetDistributionListMembersRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                bool isGlobal;
                int totalCount;
                EntityCollection<DistributionListMemberEntity> members;
                try
                {
                    // The repository applies its own access check and paging. Its
                    // ApplicationException becomes a fault, and each member row is mapped through
                    // its User.
                    members = new DistributionListRepository(adapter).GetDistributionListMemberCollection(Caller(adapter), request.DistributionListId,
                        request.PageNumber, request.PageSize, request.SortExpression, out isGlobal, out totalCount);
                }
                catch (ApplicationException ex)
                {
                    throw Refusal(ex.Message);
                }
                return new GetDistributionListMembersResponse { Members = members.Select(member => ToUser(member.User)).ToArray(), TotalCount = totalCount };
            }
        }

        public AddDistributionListMembersResponse AddDistributionListMembers(AddDistributionListMembersRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity caller = Caller(adapter);
                // The result is discarded; the call is made only so that it refuses a caller who
                // may not edit the list.
                EditableList(adapter, caller, request.DistributionListId);
                var users = new UserRepository(adapter);
                var members = new EntityCollection<DistributionListMemberEntity>();
                var unknownNames = new List<string>();
                foreach (string name in request.Names ?? new string[0])
                {
                    UserEntity user = UserNamed(users, caller.ClientId, name);
                    // Names are resolved by login or common name within the caller's client. A
                    // repeat within this request is skipped, so ["ann", "ann", "bob"] adds two
                    // members.
                    if (user.IsNew)
                        unknownNames.Add(name);
                    else if (!members.Any(member => member.UserId == user.Id))
                        members.Add(new DistributionListMemberEntity { DistributionListId = request.DistributionListId, UserId = user.Id, ModifiedById = caller.Id });
                }
                new DistributionListRepository(adapter).AddDistributionListMembers(members);
                return new AddDistributionListMembersResponse { UnknownNames = unknownNames.ToArray() };
            }
        }

        public RemoveDistributionListMembersResponse RemoveDistributionListMembers(RemoveDistributionListMembersRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                EditableList(adapter, Caller(adapter), request.DistributionListId);
                var lists = new DistributionListRepository(adapter);
                // Only current memberships are removed: those whose ExpiryDateTime equals
                // RepositoryBase.EndOfTime for the given user ids. A null UserIds list matches
                // nothing.
                lists.DeleteDistributionListMemberCollection(lists.GetDistributionListMemberCollectionByFilter(new RelationPredicateBucket(
                    DistributionListMemberFields.DistributionListId == request.DistributionListId
                    & DistributionListMemberFields.UserId == (request.UserIds ?? new int[0]).ToList()
                    & DistributionListMemberFields.ExpiryDateTime == RepositoryBase.EndOfTime)));
                return new RemoveDistributionListMembersResponse();
            }
        }

        public GetConfigurationResponse GetConfiguration(GetConfigurationRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                // Only an administrator may read the configuration, and only for his own client.
                Guid clientId = Administrator(adapter).ClientId;
                var configurations = new ConfigurationRepository(adapter);
                return CurrentConfiguration<GetConfigurationResponse>(configurations, clientId);
            }
        }

        public SaveConfigurationResponse SaveConfiguration(SaveConfigurationRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity administrator = Administrator(adapter);
                Guid clientId = administrator.ClientId;
                var configurations = new ConfigurationRepository(adapter);
                // Each configuration part is optional and handled on its own. A null part is left
                // untouched, and each present part is version-checked just before its own update.
                if (request.General != null)
                {
                    Unchanged(configurations.GetGeneralConfiguration(clientId).Version, request.General.Version, "general configuration");
                    // The general part is written from a new entity built from the request,
                    // whereas the other parts load the stored entity and change its fields.
                    configurations.UpdateGeneralConfiguration(new GeneralConfigurationEntity
                    {
                        ClientId = clientId,
                        DefaultEasyBoxPath = request.General.DefaultEasyBoxPath,
                        IsBodyEncryptionEnabled = request.General.IsBodyEncryptionEnabled,
                        ModifiedById = administrator.Id
                    });
                }
                if (request.Quota != null)
                {
                    QuotaConfigurationEntity quota = configurations.GetQuotaConfiguration(clientId);
                    Unchanged(quota.Version, request.Quota.Version, "quota configuration");
                    quota.AreUserQuotasEnabled = request.Quota.AreUserQuotasEnabled;
                    quota.QuotaLimit = request.Quota.QuotaLimit;
                    quota.ModifiedById = administrator.Id;
                    configurations.UpdateQuotaConfiguration(quota);
                }
                if (request.DistributionList != null)
                {
                    DistributionListConfigurationEntity lists = configurations.GetDistributionListConfiguration(clientId);
                    Unchanged(lists.Version, request.DistributionList.Version, "distribution list configuration");
                    lists.AreUserDefinedDistributionListsEnabled = request.DistributionList.AreUserDefinedDistributionListsEnabled;
                    lists.ModifiedById = administrator.Id;
                    configurations.UpdateDistributionListConfiguration(lists);
                }
                if (request.SmtpServer != null)
                {
                    SmtpServerConfigurationEntity smtp = configurations.GetSmtpServerConfiguration(clientId);
                    Unchanged(smtp.Version, request.SmtpServer.Version, "SMTP configuration");
                    smtp.SmtpServer = request.SmtpServer.SmtpServer;
                    smtp.Port = request.SmtpServer.Port;
                    smtp.IsSmtpAuthAnonymous = request.SmtpServer.IsSmtpAuthAnonymous;
                    smtp.SmtpLogin = request.SmtpServer.SmtpLogin;
                    smtp.SmtpPassword = request.SmtpServer.SmtpPassword;
                    smtp.ModifiedById = administrator.Id;
                    configurations.UpdateSmtpServerConfiguration(smtp);
                }
                if (request.Notification != null)
                {
                    NotificationConfigurationEntity notification = configurations.GetNotificationConfiguration(clientId);
                    Unchanged(notification.Version, request.Notification.Version, "notification configuration");
                    // The chosen template must exist and belong to the administrator's client;
                    // otherwise the call is refused before any notification field changes.
                    ClientTemplate(adapter, clientId, request.Notification.NotificationTemplateId);
                    notification.AreNotificationsEnabled = request.Notification.AreNotificationsEnabled;
                    notification.NotificationFrom = request.Notification.NotificationFrom;
                    notification.NotificationSubject = request.Notification.NotificationSubject;
                    notification.NotificationTemplateId = request.Notification.NotificationTemplateId;
                    notification.ModifiedById = administrator.Id;
                    configurations.UpdateNotificationConfiguration(notification);
                }
                // The response is built by re-reading every part, so it carries the new versions
                // the client needs for its next save.
                return CurrentConfiguration<SaveConfigurationResponse>(configurations, clientId);
            }
        }

        public GetUsersResponse GetUsers(GetUsersRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                Guid clientId = Administrator(adapter).ClientId;
                var users = new UserRepository(adapter);
                int totalCount;
                // The plain listing filters users by the administrator's client id, and the search
                // variant is given the same client id.
                EntityCollection<UserEntity> page = string.IsNullOrEmpty(request.SearchText)
                    ? users.GetUserCollectionByFilter(new RelationPredicateBucket(UserFields.ClientId == clientId), request.PageNumber, request.PageSize, request.SortExpression, out totalCount)
                    : users.SearchUserCollection(clientId, request.SearchText, request.PageNumber, request.PageSize, request.SortExpression, out totalCount);
                return new GetUsersResponse { Users = page.Select(ToUser).ToArray(), TotalCount = totalCount };
            }
        }

        public SaveUserResponse SaveUser(SaveUserRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity caller = Caller(adapter);
                User user = request.User;
                // ClientUser allows a user to save only himself and an administrator any user of
                // his client. The stored Version must still match the one the client read.
                UserEntity entity = ClientUser(adapter, caller, user.Id);
                Unchanged(entity.Version, user.Version, "user");
                entity.FirstName = user.FirstName;
                entity.LastName = user.LastName;
                entity.CommonName = user.CommonName;
                entity.Email = user.Email;
                entity.IsNotificationEnabled = user.IsNotificationEnabled;
                // Only an administrator may change activity, admin rights and the quota limit. For
                // others these request fields are ignored and the stored values are kept.
                if (caller.IsAdmin)
                {
                    entity.IsActive = user.IsActive;
                    entity.IsAdmin = user.IsAdmin;
                    entity.QuotaLimit = user.QuotaLimit;
                }
                entity.ModifiedById = caller.Id;
                new UserRepository(adapter).UpdateUser(entity);
                return new SaveUserResponse { User = ToUser(entity) };
            }
        }

        public GetNotificationTemplatesResponse GetNotificationTemplates(GetNotificationTemplatesRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                Guid clientId = Administrator(adapter).ClientId;
                EntityCollection<NotificationTemplateEntity> templates = new NotificationTemplateRepository(adapter)
                    .GetNotificationTemplateCollectionByFilter(new RelationPredicateBucket(NotificationTemplateFields.ClientId == clientId));
                return new GetNotificationTemplatesResponse { NotificationTemplates = templates.OrderBy(template => template.Title).Select(ToNotificationTemplate).ToArray() };
            }
        }

        public GetNotificationTemplateResponse GetNotificationTemplate(GetNotificationTemplateRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
                return new GetNotificationTemplateResponse { NotificationTemplate = ToNotificationTemplate(ClientTemplate(adapter, Administrator(adapter).ClientId, request.Id)) };
        }

        public SaveNotificationTemplateResponse SaveNotificationTemplate(SaveNotificationTemplateRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                Guid clientId = Administrator(adapter).ClientId;
                var templates = new NotificationTemplateRepository(adapter);
                NotificationTemplate template = request.NotificationTemplate;
                NotificationTemplateEntity entity;
                // An Id of 0 creates a template for the administrator's client. Any other Id must
                // name a template of that client.
                if (template.Id == 0)
                    entity = new NotificationTemplateEntity { ClientId = clientId };
                else
                {
                    entity = ClientTemplate(adapter, clientId, template.Id);
                    // A template whose CanDelete is false is refused for changes as well as for
                    // deletion.
                    if (!entity.CanDelete)
                        throw Refusal("The notification template cannot be changed.");
                    Unchanged(entity.Version, template.Version, "notification template");
                }
                entity.Title = template.Title;
                entity.HtmlTemplate = template.HtmlTemplate;
                if (template.Id == 0)
                    templates.CreateNotificationTemplate(entity);
                else
                    templates.UpdateNotificationTemplate(entity);
                // The template is re-read by id so the response carries the stored version and
                // LastModified.
                return new SaveNotificationTemplateResponse { NotificationTemplate = ToNotificationTemplate(templates.GetNotificationTemplateById(entity.Id)) };
            }
        }

        public DeleteNotificationTemplatesResponse DeleteNotificationTemplates(DeleteNotificationTemplatesRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                Guid clientId = Administrator(adapter).ClientId;
                // The id of the template that the client's notification configuration uses, which
                // may not be deleted.
                int inUse = new ConfigurationRepository(adapter).GetNotificationConfiguration(clientId).NotificationTemplateId;
                var deleted = new EntityCollection<NotificationTemplateEntity>();
                foreach (int id in request.Ids ?? new int[0])
                {
                    NotificationTemplateEntity template = ClientTemplate(adapter, clientId, id);
                    // Every id is checked before any deletion, so one template that cannot be
                    // deleted, or is in use, stops the whole call with nothing removed.
                    if (!template.CanDelete || template.Id == inUse)
                        throw Refusal(string.Format("The notification template {0} cannot be deleted.", template.Title));
                    deleted.Add(template);
                }
                new NotificationTemplateRepository(adapter).DeleteNotificationTemplateCollection(deleted);
                return new DeleteNotificationTemplatesResponse();
            }
        }

        public GetUserReportsResponse GetUserReports(GetUserReportsRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                Guid clientId = Administrator(adapter).ClientId;
                var users = new UserRepository(adapter);
                int totalCount;
                EntityCollection<UserReportEntity> page = string.IsNullOrEmpty(request.SearchText)
                    ? users.GetUserReportCollection(clientId, request.PageNumber, request.PageSize, request.SortExpression, out totalCount)
                    : users.SearchUserReportCollection(clientId, request.SearchText, request.PageNumber, request.PageSize, request.SortExpression, out totalCount);
                return new GetUserReportsResponse { Reports = page.Select(ToUserReportEntry).ToArray(), TotalCount = totalCount };
            }
        }

        public GetUserReportResponse GetUserReport(GetUserReportRequest request)
        {
            HostTransaction.Clear();
            using (var adapter = new DataAccessAdapter())
            {
                UserEntity user = ClientUser(adapter, Administrator(adapter), request.UserId);
                var users = new UserRepository(adapter);
                EntityCollection<FolderTemporalEntity> folders = new FolderRepository(adapter).GetFolderCollectionByOwner(user, "Name ASC");
                // Links are grouped by folder id, counted and summed with a null Size taken as 0.
                // For example, folder 3 with sizes 10 and null and folder 7 with size 5 give (3: 2
                // messages, 10) and (7: 1 message, 5). A folder id missing from the user's folders
                // shows as its number.
                FolderReportEntry[] entries = users.GetFolderReportByUser(user.Id, request.From, request.To)
                    .GroupBy(link => link.FolderId)
                    .Select(folder => new FolderReportEntry
                    {
                        FolderName = folders.Where(version => version.FolderId == folder.Key).Select(version => version.Name).FirstOrDefault() ?? folder.Key.ToString(),
                        MessageCount = folder.Count(),
                        Size = folder.Sum(link => link.Size ?? 0)
                    })
                    .OrderBy(entry => entry.FolderName)
                    .ToArray();
                return new GetUserReportResponse { Report = ToUserReportEntry(users.GetUserReport(user.Id)), Folders = entries };
            }
        }

        /// <summary>The client's current configuration, each part with its stored version.</summary>
        private static TResponse CurrentConfiguration<TResponse>(ConfigurationRepository configurations, Guid clientId) where TResponse : GetConfigurationResponse, new()
        {
            // The generic type lets GetConfiguration and SaveConfiguration share one builder.
            // Every part is re-read from the repository, so each version is the stored one.
            return new TResponse
            {
                General = ToGeneralConfiguration(configurations.GetGeneralConfiguration(clientId)),
                Quota = ToQuotaConfiguration(configurations.GetQuotaConfiguration(clientId)),
                DistributionList = ToDistributionListConfiguration(configurations.GetDistributionListConfiguration(clientId)),
                SmtpServer = ToSmtpServerConfiguration(configurations.GetSmtpServerConfiguration(clientId)),
                Notification = ToNotificationConfiguration(configurations.GetNotificationConfiguration(clientId))
            };
        }

        /// <summary>The caller, when an administrator.</summary>
        private static UserEntity Administrator(DataAccessAdapter adapter)
        {
            UserEntity caller = Caller(adapter);
            if (!caller.IsAdmin)
                throw Refusal("Permission denied.");
            return caller;
        }

        /// <summary>The user of the caller's client with the id given: for an administrator any, for a user himself.</summary>
        private static UserEntity ClientUser(DataAccessAdapter adapter, UserEntity caller, int id)
        {
            // A non-administrator may only name himself. For example, user 5 asking for user 7 is
            // refused before any lookup.
            if (!caller.IsAdmin && caller.Id != id)
                throw Refusal("Permission denied.");
            UserEntity user = new UserRepository(adapter).GetUserById(id);
            // A user of another client is reported as not found rather than as denied.
            if (user.IsNew || user.ClientId != caller.ClientId)
                throw Refusal(string.Format("The user {0} was not found.", id));
            return user;
        }

        private static NotificationTemplateEntity ClientTemplate(DataAccessAdapter adapter, Guid clientId, int id)
        {
            NotificationTemplateEntity template = new NotificationTemplateRepository(adapter).GetNotificationTemplateById(id);
            // A template of another client is reported as not found, just like a missing one.
            if (template.IsNew || template.ClientId != clientId)
                throw Refusal(string.Format("The notification template {0} was not found.", id));
            return template;
        }

        /// <summary>Refuses a change made to what was read when the stored version has changed since.</summary>
        private static void Unchanged(byte[] stored, byte[] read, string what)
        {
            // A null read version is always refused. Otherwise the bytes must match exactly: a
            // stored {1, 2, 3} against a read {1, 2, 4} refuses with "The note was changed since
            // it was read." when what is "note".
            if (read == null || !read.SequenceEqual(stored))
                throw Refusal(string.Format("The {0} was changed since it was read.", what));
        }

        /// <summary>The current version of a list the caller may use: an administrator any, a user his own lists and the Global ones.</summary>
        private static DistributionListTemporalEntity UsableList(DataAccessAdapter adapter, UserEntity caller, int id)
        {
            var lists = new DistributionListRepository(adapter);
            // Administrators use the lookup that is not scoped to a caller. Other users use the
            // overload that takes the caller and limits what he can see.
            DistributionListTemporalEntity current = caller.IsAdmin
                ? lists.GetDistributionListTemporalEntityByDistributionListId(id)
                : lists.GetDistributionListTemporalEntityByDistributionListId(caller, id);
            if (current.IsNew)
                throw Refusal(string.Format("The distribution list {0} was not found.", id));
            return current;
        }

        /// <summary>The current version of a list the caller may edit: an administrator any, a user his own Local lists.</summary>
        private static DistributionListTemporalEntity EditableList(DataAccessAdapter adapter, UserEntity caller, int id)
        {
            DistributionListTemporalEntity current = UsableList(adapter, caller, id);
            // A non-administrator may edit only a list he owns that is not of type "Global". For
            // example, his own Local list passes, while his own Global list or another user's
            // Local list is refused.
            if (!caller.IsAdmin && (current.OwnerId != caller.Id || current.DistributionListType.Description == "Global"))
                throw Refusal("Permission denied.");
            return current;
        }

        /// <summary>The user of the client with the login or common name given; a new entity when there is none.</summary>
        private static UserEntity UserNamed(UserRepository users, Guid clientId, string name)
        {
            // A match is on either the login name or the common name, always within the given
            // client id.
            return users.GetUserByFilter(new RelationPredicateBucket(UserFields.ClientId == clientId & (UserFields.LoginName == name | UserFields.CommonName == name)));
        }

        /// <summary>The owner's live note with its attachments; refused when there is none with that id.</summary>
        private static NoteEntity OwnNote(DataAccessAdapter adapter, UserEntity owner, int id)
        {
            // The prefetch loads the note's attachments together with the note, so ToNote can map
            // them without a further query.
            var prefetchPath = new PrefetchPath2(EntityType.NoteEntity);
            prefetchPath.Add(NoteEntity.PrefetchPathAttachments);
            NoteEntity note = new NoteRepository(adapter).GetNoteByFilter(
                new RelationPredicateBucket(NoteFields.Id == id & NoteFields.OwnerId == owner.Id & NoteFields.IsDeleted == false), prefetchPath);
            if (note.IsNew)
                throw Refusal(string.Format("The note {0} was not found.", id));
            return note;
        }

        /// <summary>
        /// Stores the caller's message, linked to the caller's folder named: a new message, or the caller's draft that the
        /// message's Id names, saved in place with its recipients and attachments replaced and its link moved to that folder.
        /// </summary>
        private static MessageFolderEntity Store(DataAccessAdapter adapter, UserEntity sender, Message message, bool isDraft, string folderName)
        {
            var messages = new MessageRepository(adapter);
            var users = new UserRepository(adapter);
            var lists = new DistributionListRepository(adapter);
            MessageFolderEntity link;
            MessageEntity entity;
            // A message Id names an existing draft. It must be a link of the sender's that points
            // to a draft message he sent, and it is looked up passing false where GetMessage
            // passes MarkAsRead.
            if (message.Id.HasValue)
            {
                link = messages.GetMessageById(sender, message.Id.Value, false);
                if (link.IsNew || !link.Message.IsDraft || link.Message.SenderId != sender.Id)
                    throw Refusal(string.Format("The draft {0} was not found.", message.Id));
                // The message is addressed by its primary key alone. Its old recipients and
                // attachments are removed first, so the ones stored below replace them instead of
                // adding to them.
                entity = new MessageEntity(link.MessageId);
                messages.RemoveAllRecipients(entity);
                messages.RemoveAllAttachments(entity);
            }
            else
            {
                // A new message gets a new link that is marked read and not flagged, with the
                // sender as the message's sender.
                link = new MessageFolderEntity { HasRead = true, IsFlagged = false };
                entity = new MessageEntity { SenderId = sender.Id };
            }
            entity.Subject = message.Subject;
            entity.Body = message.Body ?? "";
            entity.IsImportant = message.IsImportant;
            entity.IsDraft = isDraft;
            // CreateMessage is called for both a new message and an existing draft. Recipient type
            // rows are created only for a new message.
            messages.CreateMessage(entity);
            if (!message.Id.HasValue)
                messages.CreateRecipientTypes(entity);

            foreach (MessageRecipientTypeEntity type in entity.MessageRecipientTypes)
            {
                // TypeId "TO" takes the To list, "CC" takes Cc, and any other type takes Bcc; a
                // null list adds no recipients.
                Principal[] principals = type.TypeId == "TO" ? message.To : type.TypeId == "CC" ? message.Cc : message.Bcc;
                foreach (Principal principal in principals ?? new Principal[0])
                {
                    User user = principal as User;
                    // A principal that is not a User must be a distribution list the sender may
                    // use, or the message is refused. A User is resolved by login name within the
                    // sender's client, and the id sent by the client is not used.
                    if (user == null && lists.GetDistributionListTemporalEntityByDistributionListId(sender, principal.Id).IsNew)
                        throw Refusal(string.Format("The distribution list {0} is unknown.", principal.Id));
                    int principalId = user == null ? principal.Id : users.GetUserEntity(sender.ClientId, user.LoginName, true).Id;
                    type.MessageRecipients.Add(new MessageRecipientEntity { PrincipalId = principalId });
                }
                messages.SaveMessageRecipients(type.MessageRecipients);
            }
            var attachments = new EntityCollection<MessageSharePointAttachmentEntity>();
            foreach (SharePointAttachment attachment in message.Attachments ?? new SharePointAttachment[0])
            {
                var stored = ToAttachmentEntity<MessageSharePointAttachmentEntity>(attachment);
                // Attachment rows are linked by entity.Id, which is set only after CreateMessage
                // has stored the message.
                stored.MessageId = entity.Id;
                attachments.Add(stored);
            }
            messages.SaveAttachments(attachments);

            // The link is pointed at the sender's folder of the given name, so a draft moves to
            // "Drafts" or to "Sent" when it is sent.
            link.FolderId = new FolderRepository(adapter).GetFolderByName(sender, folderName).FolderId;
            link.MessageId = entity.Id;
            messages.SaveMessageFolderEntity(link);
            return link;
        }

        private static FaultException<ServiceFault> Refusal(string reason)
        {
            // The reason is used both as the fault detail's Message and as the fault reason text
            // the client sees.
            return new FaultException<ServiceFault>(new ServiceFault { Message = reason }, reason);
        }

        /// <summary>The user the call's headers name.</summary>
        private static UserEntity Caller(DataAccessAdapter adapter)
        {
            // The caller's identity comes entirely from the ClientId and LoginName headers; the
            // third argument true is passed to GetUserEntity with them.
            return new UserRepository(adapter).GetUserEntity(CallerClientId(), Header(CallerHeaders.LoginName), true);
        }

        private static Guid CallerClientId()
        {
            // The ClientId header must hold a GUID; new Guid throws FormatException on text that
            // does not parse.
            return new Guid(Header(CallerHeaders.ClientId));
        }

        private static string Header(string name)
        {
            var headers = OperationContext.Current.IncomingMessageHeaders;
            // FindHeader returns -1 when no header with that name exists in the CallerHeaders
            // namespace, and that case is refused.
            int index = headers.FindHeader(name, CallerHeaders.Namespace);
            if (index < 0)
                throw Refusal(string.Format("The call has no {0} header.", name));
            return headers.GetHeader<string>(index);
        }

        private static Folder ToFolder(FolderTemporalEntity folder, int unreadCount)
        {
            return new Folder
            {
                Id = folder.FolderId,
                Name = folder.Name,
                Description = folder.Description,
                CanDelete = folder.CanDelete,
                Version = folder.Version,
                UnreadCount = unreadCount
            };
        }

        private static Message ToMessage(MessageFolderEntity link)
        {
            // Id is the folder link's id and MessageId is the message's id; the message's
            // LastModified is reported as its Date.
            MessageEntity message = link.Message;
            return new Message
            {
                Id = link.Id,
                MessageId = message.Id,
                From = ToUser(message.Sender),
                Date = message.LastModified,
                IsImportant = message.IsImportant,
                HasRead = link.HasRead,
                Subject = message.Subject,
                Body = message.Body,
                Attachments = message.Attachments.Select(ToAttachment).ToArray(),
                To = ToPrincipals(message, "TO"),
                Cc = ToPrincipals(message, "CC"),
                Bcc = ToPrincipals(message, "BCC")
            };
        }

        /// <summary>The message's recipients of one type: TO, CC or BCC.</summary>
        private static Principal[] ToPrincipals(MessageEntity message, string typeId)
        {
            // All recipient type rows with the given TypeId are flattened into one array of
            // principals, in the order they are stored.
            return message.MessageRecipientTypes.Where(type => type.TypeId == typeId)
                .SelectMany(type => type.MessageRecipients)
                .Select(recipient => ToPrincipal(recipient.Principal))
                .ToArray();
        }

        private static Principal ToPrincipal(PrincipalEntity principal)
        {
            UserEntity user = principal as UserEntity;
            if (user != null)
                return ToUser(user);
            // Any principal that is not a user is mapped as a distribution list without a name;
            // GetMessage fills the name in afterwards.
            return new DistributionList { Id = principal.Id, ClientId = principal.ClientId, IsActive = principal.IsActive };
        }

        private static SharePointAttachment ToAttachment(SharePointAttachmentEntity attachment)
        {
            return new SharePointAttachment
            {
                Id = attachment.Id,
                ItemGuid = attachment.ItemGuid,
                ListGuid = attachment.ListGuid,
                WebGuid = attachment.WebGuid,
                SiteGuid = attachment.SiteGuid,
                Title = attachment.Title
            };
        }

        private static GeneralConfiguration ToGeneralConfiguration(GeneralConfigurationEntity general)
        {
            return new GeneralConfiguration { DefaultEasyBoxPath = general.DefaultEasyBoxPath, IsBodyEncryptionEnabled = general.IsBodyEncryptionEnabled, Version = general.Version };
        }

        private static QuotaConfiguration ToQuotaConfiguration(QuotaConfigurationEntity quota)
        {
            return new QuotaConfiguration { AreUserQuotasEnabled = quota.AreUserQuotasEnabled, QuotaLimit = quota.QuotaLimit, Version = quota.Version };
        }

        private static DistributionListConfiguration ToDistributionListConfiguration(DistributionListConfigurationEntity lists)
        {
            return new DistributionListConfiguration { AreUserDefinedDistributionListsEnabled = lists.AreUserDefinedDistributionListsEnabled, Version = lists.Version };
        }

        private static SmtpServerConfiguration ToSmtpServerConfiguration(SmtpServerConfigurationEntity smtp)
        {
            return new SmtpServerConfiguration
            {
                SmtpServer = smtp.SmtpServer,
                Port = smtp.Port,
                IsSmtpAuthAnonymous = smtp.IsSmtpAuthAnonymous,
                SmtpLogin = smtp.SmtpLogin,
                SmtpPassword = smtp.SmtpPassword,
                Version = smtp.Version
            };
        }

        private static NotificationConfiguration ToNotificationConfiguration(NotificationConfigurationEntity notification)
        {
            return new NotificationConfiguration
            {
                AreNotificationsEnabled = notification.AreNotificationsEnabled,
                NotificationFrom = notification.NotificationFrom,
                NotificationSubject = notification.NotificationSubject,
                NotificationTemplateId = notification.NotificationTemplateId,
                Version = notification.Version
            };
        }

        private static NotificationTemplate ToNotificationTemplate(NotificationTemplateEntity template)
        {
            return new NotificationTemplate
            {
                Id = template.Id,
                Title = template.Title,
                HtmlTemplate = template.HtmlTemplate,
                CanDelete = template.CanDelete,
                LastModified = template.LastModified,
                Version = template.Version
            };
        }

        private static UserReportEntry ToUserReportEntry(UserReportEntity report)
        {
            return new UserReportEntry
            {
                UserId = report.Id,
                LoginName = report.LoginName,
                CommonName = report.CommonName,
                MessageReceivedCount = report.MessageReceivedCount ?? 0,
                MessageSentCount = report.MessageSentCount ?? 0,
                QuotaLimit = report.QuotaLimit,
                QuotaUsed = report.QuotaUsed,
                QuotaPercentage = report.QuotaPercentage
            };
        }

        private static DistributionList ToDistributionList(DistributionListTemporalEntity version)
        {
            return new DistributionList
            {
                Id = version.DistributionListId,
                Name = version.Name,
                Description = version.Description,
                Type = version.DistributionListType.Description,
                MemberCount = version.MemberCount ?? 0,
                Version = version.Version
            };
        }

        private static Note ToNote(NoteEntity note)
        {
            return new Note
            {
                Id = note.Id,
                Title = note.Title,
                Description = note.Description,
                LastModified = note.LastModified,
                Version = note.Version,
                Attachments = note.Attachments.Select(ToAttachment).ToArray()
            };
        }

        /// <summary>The attachment as a new row of the message's or the note's attachments.</summary>
        private static TEntity ToAttachmentEntity<TEntity>(SharePointAttachment attachment) where TEntity : SharePointAttachmentEntity, new()
        {
            // The attachment's Id is not copied, so the result is always a new row; the caller
            // sets the owning message or note.
            return new TEntity
            {
                ItemGuid = attachment.ItemGuid,
                ListGuid = attachment.ListGuid,
                WebGuid = attachment.WebGuid,
                SiteGuid = attachment.SiteGuid,
                Title = attachment.Title
            };
        }

        private static DeliveryReportEntry ToDeliveryReportEntry(DeliveryReportEntity entry)
        {
            return new DeliveryReportEntry
            {
                Recipient = ToUser(entry.User),
                AttachmentTitle = entry.AttachmentId == null ? null : entry.MessageSharePointAttachment.Title,
                Opened = entry.Opened
            };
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
                IsAdmin = user.IsAdmin,
                FirstName = user.FirstName,
                LastName = user.LastName,
                IsNotificationEnabled = user.IsNotificationEnabled,
                QuotaLimit = user.QuotaLimit,
                QuotaUsed = user.QuotaUsed,
                Version = user.Version
            };
        }
    }
}
