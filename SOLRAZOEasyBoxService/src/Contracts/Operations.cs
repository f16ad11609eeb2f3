/*
 * The data contracts passed into and out of the IEasyBoxService operations, serialized under
 * Namespaces.Data. Each operation takes one request class and returns one response class.
 * Operations with nothing to send or return use empty classes. No request names the caller: the
 * service contract reads the login name and client from the caller headers, and every lookup below
 * is scoped by them. List requests share PageNumber, PageSize, SortExpression and SearchText, and
 * their responses pair an array with a TotalCount. Save requests carry a whole entity, with its
 * Version where it has one. Their responses return the saved entity. SaveConfigurationResponse
 * reuses the read response's shape.
 */
using System;
using System.Runtime.Serialization;

namespace SOLRAZO.EasyBox.Service.Contracts
{
    [DataContract(Namespace = Namespaces.Data)]
    public class GetUserRequest
    {
        /// <summary>
        /// Looked up among the users of the caller's client when UserId is null; per the contract,
        /// such a user is created on first use.
        /// </summary>
        [DataMember]
        public string UserLoginName { get; set; }

        /// <summary>When set, the user of the caller's client with this id instead, for an administrator or the user himself.</summary>
        [DataMember]
        public int? UserId { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetUserResponse
    {
        [DataMember]
        public User User { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetFolderRequest
    {
        /// <summary>When set, the folder is found by its id instead of by <see cref="FolderName"/>.</summary>
        [DataMember]
        public int? FolderId { get; set; }

        /// <summary>
        /// Used only when FolderId is null; either way the folder must be one of the caller's
        /// current folders.
        /// </summary>
        [DataMember]
        public string FolderName { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetFolderResponse
    {
        [DataMember]
        public Folder Folder { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class SendMessageRequest
    {
        /// <summary>
        /// When Message.Id names a draft of the caller's, that draft is sent in place. To, Cc and
        /// Bcc hold users by login name or distribution lists by id.
        /// </summary>
        [DataMember]
        public Message Message { get; set; }
    }

    /// <summary>
    /// Carries nothing: a sent message is confirmed by the call returning, and a refusal arrives as
    /// a ServiceFault.
    /// </summary>
    [DataContract(Namespace = Namespaces.Data)]
    public class SendMessageResponse
    {
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetNotesRequest
    {
        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public string SortExpression { get; set; }

        /// <summary>
        /// When set, only the caller's notes that match this text are paged; otherwise all of the
        /// caller's notes are.
        /// </summary>
        [DataMember]
        public string SearchText { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetNotesResponse
    {
        [DataMember]
        public Note[] Notes { get; set; }

        [DataMember]
        public int TotalCount { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetNoteRequest
    {
        /// <summary>
        /// Must name one of the caller's own notes.
        /// </summary>
        [DataMember]
        public int Id { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetNoteResponse
    {
        [DataMember]
        public Note Note { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class SaveNoteRequest
    {
        /// <summary>
        /// A Note without Id is created, and its title must be unique among the caller's notes; a
        /// Note with an Id updates that note, attachments included.
        /// </summary>
        [DataMember]
        public Note Note { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class SaveNoteResponse
    {
        [DataMember]
        public Note Note { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class DeleteNotesRequest
    {
        /// <summary>
        /// Ids of the caller's own notes to delete.
        /// </summary>
        [DataMember]
        public int[] Ids { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class DeleteNotesResponse
    {
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetDistributionListsRequest
    {
        /// <summary>Only the Global lists of the caller's client (the administration tab); else every list the caller may use.</summary>
        [DataMember]
        public bool GlobalOnly { get; set; }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public string SortExpression { get; set; }

        /// <summary>
        /// When set, narrows the lists (all usable ones, or only Global ones under GlobalOnly) to
        /// those matching this text.
        /// </summary>
        [DataMember]
        public string SearchText { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetDistributionListsResponse
    {
        [DataMember]
        public DistributionList[] DistributionLists { get; set; }

        [DataMember]
        public int TotalCount { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetDistributionListRequest
    {
        /// <summary>
        /// Must name a list the caller may use: one of the caller's Local lists or a Global list of
        /// the client.
        /// </summary>
        [DataMember]
        public int Id { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetDistributionListResponse
    {
        [DataMember]
        public DistributionList DistributionList { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class SaveDistributionListRequest
    {
        /// <summary>
        /// Without Id, a Local list of the caller is created, or a Global one when an administrator
        /// asks. With an Id, the list must be one the caller may edit. A name that clashes with
        /// another list is refused.
        /// </summary>
        [DataMember]
        public DistributionList DistributionList { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class SaveDistributionListResponse
    {
        [DataMember]
        public DistributionList DistributionList { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class DeleteDistributionListsRequest
    {
        /// <summary>
        /// Only those lists the caller may edit are deleted: any list for an administrator, the
        /// caller's own Local lists for a user.
        /// </summary>
        [DataMember]
        public int[] Ids { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class DeleteDistributionListsResponse
    {
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetDistributionListMembersRequest
    {
        /// <summary>
        /// Must name a list the caller may use; only its current members are paged.
        /// </summary>
        [DataMember]
        public int DistributionListId { get; set; }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public string SortExpression { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetDistributionListMembersResponse
    {
        [DataMember]
        public User[] Members { get; set; }

        [DataMember]
        public int TotalCount { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class AddDistributionListMembersRequest
    {
        [DataMember]
        public int DistributionListId { get; set; }

        /// <summary>Login or common names of users of the caller's client.</summary>
        [DataMember]
        public string[] Names { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class AddDistributionListMembersResponse
    {
        /// <summary>
        /// Those of the given names that matched no user of the caller's client; a matched name
        /// that is already a member is not added twice.
        /// </summary>
        [DataMember]
        public string[] UnknownNames { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class RemoveDistributionListMembersRequest
    {
        [DataMember]
        public int DistributionListId { get; set; }

        /// <summary>
        /// Ids of users to take out of the list named by DistributionListId, which the caller must
        /// be allowed to edit.
        /// </summary>
        [DataMember]
        public int[] UserIds { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class RemoveDistributionListMembersResponse
    {
    }

    /// <summary>
    /// Empty because the client whose configuration is read comes from the caller headers, and only
    /// an administrator is answered.
    /// </summary>
    [DataContract(Namespace = Namespaces.Data)]
    public class GetConfigurationRequest
    {
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetConfigurationResponse
    {
        [DataMember]
        public GeneralConfiguration General { get; set; }

        [DataMember]
        public QuotaConfiguration Quota { get; set; }

        [DataMember]
        public DistributionListConfiguration DistributionList { get; set; }

        [DataMember]
        public SmtpServerConfiguration SmtpServer { get; set; }

        [DataMember]
        public NotificationConfiguration Notification { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class SaveConfigurationRequest
    {
        /// <summary>Each part that is set is saved.</summary>
        [DataMember]
        public GeneralConfiguration General { get; set; }

        [DataMember]
        public QuotaConfiguration Quota { get; set; }

        [DataMember]
        public DistributionListConfiguration DistributionList { get; set; }

        [DataMember]
        public SmtpServerConfiguration SmtpServer { get; set; }

        [DataMember]
        public NotificationConfiguration Notification { get; set; }
    }

    /// <summary>
    /// Derives from GetConfigurationResponse, so a save returns the same five parts that a read
    /// returns.
    /// </summary>
    [DataContract(Namespace = Namespaces.Data)]
    public class SaveConfigurationResponse : GetConfigurationResponse
    {
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetUsersRequest
    {
        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public string SortExpression { get; set; }

        [DataMember]
        public string SearchText { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetUsersResponse
    {
        [DataMember]
        public User[] Users { get; set; }

        [DataMember]
        public int TotalCount { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class SaveUserRequest
    {
        /// <summary>
        /// An administrator may save any user of the client; a user may change only his own names,
        /// e-mail and notice setting. Version must be sent back as it was read.
        /// </summary>
        [DataMember]
        public User User { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class SaveUserResponse
    {
        [DataMember]
        public User User { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetNotificationTemplatesRequest
    {
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetNotificationTemplatesResponse
    {
        [DataMember]
        public NotificationTemplate[] NotificationTemplates { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetNotificationTemplateRequest
    {
        /// <summary>
        /// Must name a notice template of the caller's client.
        /// </summary>
        [DataMember]
        public int Id { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetNotificationTemplateResponse
    {
        [DataMember]
        public NotificationTemplate NotificationTemplate { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class SaveNotificationTemplateRequest
    {
        /// <summary>
        /// Id 0 creates a template; any other Id updates that template, which is refused when its
        /// CanDelete is false.
        /// </summary>
        [DataMember]
        public NotificationTemplate NotificationTemplate { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class SaveNotificationTemplateResponse
    {
        [DataMember]
        public NotificationTemplate NotificationTemplate { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class DeleteNotificationTemplatesRequest
    {
        /// <summary>
        /// Templates whose CanDelete is false, or which are still in use, are not deleted.
        /// </summary>
        [DataMember]
        public int[] Ids { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class DeleteNotificationTemplatesResponse
    {
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetUserReportsRequest
    {
        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public string SortExpression { get; set; }

        [DataMember]
        public string SearchText { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetUserReportsResponse
    {
        [DataMember]
        public UserReportEntry[] Reports { get; set; }

        [DataMember]
        public int TotalCount { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetUserReportRequest
    {
        /// <summary>
        /// A user of the caller's client; only administrators are answered.
        /// </summary>
        [DataMember]
        public int UserId { get; set; }

        /// <summary>
        /// From and To bound the period over which the messages of each of the user's folders are
        /// gathered into Folders.
        /// </summary>
        [DataMember]
        public DateTime From { get; set; }

        [DataMember]
        public DateTime To { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetUserReportResponse
    {
        [DataMember]
        public UserReportEntry Report { get; set; }

        [DataMember]
        public FolderReportEntry[] Folders { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class SaveDraftRequest
    {
        /// <summary>
        /// A null Message.Id makes a new draft in the caller's Drafts folder; an Id that names a
        /// draft saves that draft in place.
        /// </summary>
        [DataMember]
        public Message Message { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class SaveDraftResponse
    {
        /// <summary>The draft's link in the Drafts folder.</summary>
        [DataMember]
        public int Id { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class ResolveRecipientsRequest
    {
        /// <summary>
        /// Each name is matched against login and common names of the client's users and against
        /// the distribution lists the caller may use.
        /// </summary>
        [DataMember]
        public string[] Names { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class ResolveRecipientsResponse
    {
        /// <summary>The principals found, in the order of the names.</summary>
        [DataMember]
        public Principal[] Principals { get; set; }

        /// <summary>
        /// The names that matched neither a user nor a usable distribution list.
        /// </summary>
        [DataMember]
        public string[] UnknownNames { get; set; }
    }

    /// <summary>
    /// Empty because the folders returned are the caller's own, named by the caller headers.
    /// </summary>
    [DataContract(Namespace = Namespaces.Data)]
    public class GetFoldersRequest
    {
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetFoldersResponse
    {
        [DataMember]
        public Folder[] Folders { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class SaveFolderRequest
    {
        /// <summary>Id 0 creates a folder; any other renames that folder, with the Version it was read with.</summary>
        [DataMember]
        public Folder Folder { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class SaveFolderResponse
    {
        [DataMember]
        public Folder Folder { get; set; }
    }

    /// <summary>
    /// Empty because the Trash folder emptied is the caller's own; its messages are deleted for
    /// good.
    /// </summary>
    [DataContract(Namespace = Namespaces.Data)]
    public class EmptyTrashRequest
    {
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class EmptyTrashResponse
    {
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetMessagesRequest
    {
        /// <summary>
        /// Must be one of the caller's folders; SearchText, when set, pages the matching messages
        /// instead.
        /// </summary>
        [DataMember]
        public int FolderId { get; set; }

        /// <summary>From 1.</summary>
        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        /// <summary>A field with " ASC", as "Subject ASC", or without it for descending; null leaves the order open.</summary>
        [DataMember]
        public string SortExpression { get; set; }

        [DataMember]
        public string SearchText { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetMessagesResponse
    {
        [DataMember]
        public Message[] Messages { get; set; }

        [DataMember]
        public int TotalCount { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetMessageRequest
    {
        /// <summary>The message's link in a folder.</summary>
        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// When true, the link is marked read as it is returned; false leaves HasRead as it was.
        /// </summary>
        [DataMember]
        public bool MarkAsRead { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetMessageResponse
    {
        [DataMember]
        public Message Message { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class DeleteMessagesRequest
    {
        /// <summary>The messages' links in folders.</summary>
        [DataMember]
        public int[] Ids { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class DeleteMessagesResponse
    {
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class MoveMessagesRequest
    {
        /// <summary>The messages' links in folders.</summary>
        [DataMember]
        public int[] Ids { get; set; }

        /// <summary>
        /// The target folder, which must be one of the caller's own.
        /// </summary>
        [DataMember]
        public int FolderId { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class MoveMessagesResponse
    {
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class MarkAttachmentOpenedRequest
    {
        /// <summary>
        /// Only the caller's first opening is recorded in the delivery report; later calls leave
        /// that first time in place.
        /// </summary>
        [DataMember]
        public int AttachmentId { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class MarkAttachmentOpenedResponse
    {
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetDeliveryReportRequest
    {
        /// <summary>
        /// A message the caller sent, unless the caller is an administrator.
        /// </summary>
        [DataMember]
        public int MessageId { get; set; }

        /// <summary>From 1.</summary>
        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class GetDeliveryReportResponse
    {
        /// <summary>
        /// An entry whose AttachmentTitle is null is about the message itself; its Opened stays
        /// null until the recipient opens it.
        /// </summary>
        [DataMember]
        public DeliveryReportEntry[] Entries { get; set; }

        [DataMember]
        public int TotalCount { get; set; }
    }
}
