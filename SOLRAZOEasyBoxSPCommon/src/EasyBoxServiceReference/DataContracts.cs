/*
 * Declares the data contracts the site exchanges with the service: the entities (users,
 * distribution lists, folders, messages, notes, configuration sections, report rows) and a
 * request/response pair per operation. The grid controls fill a paging request, pass it through
 * ServiceProxy.Execute, then bind the returned array and give its TotalCount to the grid as the
 * virtual item count. Entities that are saved carry a byte[] Version, which is read with the
 * entity, sent back with a save and replaced by the one the save returns. Each type sits in one
 * XML namespace so that it binds to the service's own contracts.
 */
using System;
using System.Runtime.Serialization;

namespace SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference
{
    /// <summary>
    /// Gives every contract in this file one shared namespace string, so the attribute on each type
    /// cannot drift from the others.
    /// </summary>
    internal static class ContractNamespace
    {
        /// <summary>
        /// The DataContractSerializer matches elements by name and namespace, so this value must
        /// equal the namespace the service serializes its contracts under. If it differs, members
        /// are not recognized and arrive at their defaults instead of failing loudly.
        /// </summary>
        public const string Data = "http://schemas.datacontract.org/2004/07/SOLRAZO.EasyBox.Service.Contracts";
    }

    /// <summary>
    /// The KnownType attributes let a Principal-typed member carry a User or a DistributionList, as
    /// Message.To/Cc/Bcc and ResolveRecipientsResponse.Principals do. Without them the serializer
    /// rejects the derived instances. A new subclass needs its own KnownType line here.
    /// </summary>
    [DataContract(Namespace = ContractNamespace.Data)]
    [KnownType(typeof(User))]
    [KnownType(typeof(DistributionList))]
    public class Principal
    {
        /// <summary>
        /// For users, the grids build their row keys from this value (RowIds), and the settings
        /// form keeps it in view state so a save targets the same user it loaded.
        /// </summary>
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public Guid ClientId { get; set; }

        /// <summary>
        /// The settings form reads this when it loads and sends it back unchanged with a save,
        /// because a User is saved whole and an omitted flag would go out as false.
        /// </summary>
        [DataMember]
        public bool IsActive { get; set; }
    }

    /// <summary>
    /// With no Name or Order on the DataMember attributes, each member travels under its property
    /// name. Base-class members come first, then the rest in alphabetical order, so renaming a
    /// property changes the wire contract.
    /// </summary>
    [DataContract(Namespace = ContractNamespace.Data)]
    public class User : Principal
    {
        /// <summary>
        /// The users and report grids pass "LoginName" to their base class as the starting sort
        /// expression, so that text must stay a sort key the service accepts.
        /// </summary>
        [DataMember]
        public string LoginName { get; set; }

        [DataMember]
        public string CommonName { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public bool IsAdmin { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public bool IsNotificationEnabled { get; set; }

        /// <summary>
        /// Nullable, so "no limit of its own" can be told apart from a limit of zero. The settings
        /// form keeps it as int? in view state and casts it back with "as int?", which keeps a null
        /// value as null.
        /// </summary>
        [DataMember]
        public int? QuotaLimit { get; set; }

        /// <summary>
        /// Read-only for the pages shown here; the users grid only displays it.
        /// </summary>
        [DataMember]
        public int? QuotaUsed { get; set; }

        /// <summary>
        /// Kept from the load and sent back with a save. UserSettingsFormView stores the Version
        /// from SaveUserResponse.User after each save; without that, a second save from the same
        /// page would send a stale value.
        /// </summary>
        [DataMember]
        public byte[] Version { get; set; }
    }

    /// <summary>
    /// Carries its own Version because Principal has none. A User and a DistributionList each
    /// round-trip their own value.
    /// </summary>
    [DataContract(Namespace = ContractNamespace.Data)]
    public class DistributionList : Principal
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public int MemberCount { get; set; }

        [DataMember]
        public byte[] Version { get; set; }
    }

    /// <summary>
    /// [Serializable] lets these instances also pass through runtime serialization, such as ASP.NET
    /// view state, in addition to the data contract serializer. Folder, Note and
    /// SharePointAttachment are the types here that carry it.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = ContractNamespace.Data)]
    public class Folder
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool CanDelete { get; set; }

        [DataMember]
        public byte[] Version { get; set; }

        [DataMember]
        public int UnreadCount { get; set; }
    }

    /// <summary>
    /// To, Cc and Bcc are typed as Principal, so each entry may be a User or a DistributionList;
    /// code reading them must check the runtime type.
    /// </summary>
    [DataContract(Namespace = ContractNamespace.Data)]
    public class Message
    {
        /// <summary>
        /// Nullable, unlike MessageId just below; the two are separate members and are not
        /// interchangeable.
        /// </summary>
        [DataMember]
        public int? Id { get; set; }

        [DataMember]
        public int MessageId { get; set; }

        /// <summary>
        /// A full User object, so a message read back carries the sender's names and e-mail, not
        /// just an id.
        /// </summary>
        [DataMember]
        public User From { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public bool? IsImportant { get; set; }

        [DataMember]
        public bool HasRead { get; set; }

        [DataMember]
        public string Subject { get; set; }

        [DataMember]
        public string Body { get; set; }

        /// <summary>
        /// Shares SharePointAttachment with Note; each entry names a list item by its site, web,
        /// list and item GUIDs.
        /// </summary>
        [DataMember]
        public SharePointAttachment[] Attachments { get; set; }

        /// <summary>
        /// Declared as Principal[] so one message can be sent to users and distribution lists
        /// together.
        /// </summary>
        [DataMember]
        public Principal[] To { get; set; }

        [DataMember]
        public Principal[] Cc { get; set; }

        [DataMember]
        public Principal[] Bcc { get; set; }
    }

    /// <summary>
    /// Id is nullable and Version travels with the note, so the same type serves both reading and
    /// saving.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = ContractNamespace.Data)]
    public class Note
    {
        [DataMember]
        public int? Id { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public DateTime LastModified { get; set; }

        [DataMember]
        public byte[] Version { get; set; }

        [DataMember]
        public SharePointAttachment[] Attachments { get; set; }
    }

    /// <summary>A SharePoint list item attached to a message or a note.</summary>
    [Serializable]
    [DataContract(Namespace = ContractNamespace.Data)]
    public class SharePointAttachment
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public Guid ItemGuid { get; set; }

        [DataMember]
        public Guid ListGuid { get; set; }

        [DataMember]
        public Guid WebGuid { get; set; }

        [DataMember]
        public Guid SiteGuid { get; set; }

        [DataMember]
        public string Title { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class DeliveryReportEntry
    {
        /// <summary>
        /// A full User per entry. Opened is null until the service records an opening of that
        /// attachment.
        /// </summary>
        [DataMember]
        public User Recipient { get; set; }

        [DataMember]
        public string AttachmentTitle { get; set; }

        [DataMember]
        public DateTime? Opened { get; set; }
    }

    /// <summary>
    /// The detail type of the typed faults the service raises. The settings form catches
    /// FaultException&lt;ServiceFault&gt;, HTML-encodes Detail.Message and shows it instead of a
    /// saved notice.
    /// </summary>
    [DataContract(Namespace = ContractNamespace.Data)]
    public class ServiceFault
    {
        /// <summary>
        /// Shown to the user as is, after HTML encoding, so it should read as a sentence for the
        /// person on the page.
        /// </summary>
        [DataMember]
        public string Message { get; set; }
    }

    /// <summary>
    /// Offers two ways to name a user, by login name or by id. Both are optional here, and nothing
    /// on this side decides which one the service uses if both are set.
    /// </summary>
    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetUserRequest
    {
        [DataMember]
        public string UserLoginName { get; set; }

        [DataMember]
        public int? UserId { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetUserResponse
    {
        [DataMember]
        public User User { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetFolderRequest
    {
        [DataMember]
        public int? FolderId { get; set; }

        [DataMember]
        public string FolderName { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetFolderResponse
    {
        [DataMember]
        public Folder Folder { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class SendMessageRequest
    {
        [DataMember]
        public Message Message { get; set; }
    }

    /// <summary>
    /// Empty replies still exist as types so that every operation keeps the same request/response
    /// shape through ServiceProxy.Execute.
    /// </summary>
    [DataContract(Namespace = ContractNamespace.Data)]
    public class SendMessageResponse
    {
    }

    /// <summary>
    /// Paging, sorting and searching are done by the service, as for users and user reports; only
    /// one page of notes travels per call.
    /// </summary>
    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetNotesRequest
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

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetNotesResponse
    {
        [DataMember]
        public Note[] Notes { get; set; }

        [DataMember]
        public int TotalCount { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetNoteRequest
    {
        [DataMember]
        public int Id { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetNoteResponse
    {
        [DataMember]
        public Note Note { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class SaveNoteRequest
    {
        [DataMember]
        public Note Note { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class SaveNoteResponse
    {
        [DataMember]
        public Note Note { get; set; }
    }

    /// <summary>
    /// Takes an array of ids, so several selected rows go in one call; the other Delete… requests
    /// follow the same pattern.
    /// </summary>
    [DataContract(Namespace = ContractNamespace.Data)]
    public class DeleteNotesRequest
    {
        [DataMember]
        public int[] Ids { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class DeleteNotesResponse
    {
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetDistributionListsRequest
    {
        [DataMember]
        public bool GlobalOnly { get; set; }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public string SortExpression { get; set; }

        [DataMember]
        public string SearchText { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetDistributionListsResponse
    {
        [DataMember]
        public DistributionList[] DistributionLists { get; set; }

        [DataMember]
        public int TotalCount { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetDistributionListRequest
    {
        [DataMember]
        public int Id { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetDistributionListResponse
    {
        [DataMember]
        public DistributionList DistributionList { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class SaveDistributionListRequest
    {
        [DataMember]
        public DistributionList DistributionList { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class SaveDistributionListResponse
    {
        [DataMember]
        public DistributionList DistributionList { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class DeleteDistributionListsRequest
    {
        [DataMember]
        public int[] Ids { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class DeleteDistributionListsResponse
    {
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetDistributionListMembersRequest
    {
        [DataMember]
        public int DistributionListId { get; set; }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public string SortExpression { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetDistributionListMembersResponse
    {
        [DataMember]
        public User[] Members { get; set; }

        [DataMember]
        public int TotalCount { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class AddDistributionListMembersRequest
    {
        /// <summary>
        /// Members are added by name, not id. Names the service cannot match come back in the
        /// response's UnknownNames instead of failing the whole request.
        /// </summary>
        [DataMember]
        public int DistributionListId { get; set; }

        [DataMember]
        public string[] Names { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class AddDistributionListMembersResponse
    {
        [DataMember]
        public string[] UnknownNames { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class RemoveDistributionListMembersRequest
    {
        [DataMember]
        public int DistributionListId { get; set; }

        [DataMember]
        public int[] UserIds { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class RemoveDistributionListMembersResponse
    {
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetConfigurationRequest
    {
    }

    [DataContract(Namespace = ContractNamespace.Data)]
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

    /// <summary>
    /// Holds all five sections, and each section carries its own Version, so every section travels
    /// with the value it was loaded with.
    /// </summary>
    [DataContract(Namespace = ContractNamespace.Data)]
    public class SaveConfigurationRequest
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

    /// <summary>
    /// Derives from GetConfigurationResponse, so a save returns the same five sections, each with
    /// the Version to use for the next save.
    /// </summary>
    [DataContract(Namespace = ContractNamespace.Data)]
    public class SaveConfigurationResponse : GetConfigurationResponse
    {
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetUsersRequest
    {
        /// <summary>
        /// One-based: the grids send CurrentPageIndex + 1, so the grid's first page, index 0, goes
        /// out as page 1.
        /// </summary>
        [DataMember]
        public int PageNumber { get; set; }

        /// <summary>
        /// Taken straight from the grid's PageSize, so the service returns at most this many rows
        /// per call.
        /// </summary>
        [DataMember]
        public int PageSize { get; set; }

        /// <summary>
        /// Held by the grid's base class and changed through Sort when a column header is clicked;
        /// the column's sort expression is passed on as is.
        /// </summary>
        [DataMember]
        public string SortExpression { get; set; }

        /// <summary>
        /// Trimmed text from the search box, or null after "RemoveSearch", which clears the box and
        /// searches with null.
        /// </summary>
        [DataMember]
        public string SearchText { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetUsersResponse
    {
        /// <summary>
        /// The users grid keeps the Id of each row as its row key, then binds an anonymous
        /// projection of seven columns, so a new column must be added to that projection as well.
        /// </summary>
        [DataMember]
        public User[] Users { get; set; }

        /// <summary>
        /// The count over all pages, not this page's length. The grid takes it as VirtualItemCount
        /// to size its pager; for example, 45 matches at a page size of 20 give three pages.
        /// </summary>
        [DataMember]
        public int TotalCount { get; set; }
    }

    /// <summary>
    /// The whole User is sent. The settings form fills every member it holds, including the flags
    /// and quota it does not let the user edit, so none of them go out at their defaults.
    /// </summary>
    [DataContract(Namespace = ContractNamespace.Data)]
    public class SaveUserRequest
    {
        [DataMember]
        public User User { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class SaveUserResponse
    {
        /// <summary>
        /// The saved user as the service returns it; its Version replaces the one the page held.
        /// </summary>
        [DataMember]
        public User User { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetNotificationTemplatesRequest
    {
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetNotificationTemplatesResponse
    {
        [DataMember]
        public NotificationTemplate[] NotificationTemplates { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetNotificationTemplateRequest
    {
        [DataMember]
        public int Id { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetNotificationTemplateResponse
    {
        [DataMember]
        public NotificationTemplate NotificationTemplate { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class SaveNotificationTemplateRequest
    {
        [DataMember]
        public NotificationTemplate NotificationTemplate { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class SaveNotificationTemplateResponse
    {
        [DataMember]
        public NotificationTemplate NotificationTemplate { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class DeleteNotificationTemplatesRequest
    {
        [DataMember]
        public int[] Ids { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class DeleteNotificationTemplatesResponse
    {
    }

    /// <summary>
    /// Same paging shape as GetUsersRequest; the report grid fills it the same way, one-based page
    /// number included.
    /// </summary>
    [DataContract(Namespace = ContractNamespace.Data)]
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

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetUserReportsResponse
    {
        /// <summary>
        /// One entry per user on the requested page. The grid binds this array directly, not a
        /// projection, so every column it shows must be a member of UserReportEntry.
        /// </summary>
        [DataMember]
        public UserReportEntry[] Reports { get; set; }

        [DataMember]
        public int TotalCount { get; set; }
    }

    /// <summary>
    /// Asks for one user's report over a From–To date range; the reply gives that user's totals and
    /// a per-folder breakdown.
    /// </summary>
    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetUserReportRequest
    {
        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public DateTime From { get; set; }

        [DataMember]
        public DateTime To { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetUserReportResponse
    {
        [DataMember]
        public UserReportEntry Report { get; set; }

        [DataMember]
        public FolderReportEntry[] Folders { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class SaveDraftRequest
    {
        [DataMember]
        public Message Message { get; set; }
    }

    /// <summary>
    /// Returns only the draft's id, not the whole message.
    /// </summary>
    [DataContract(Namespace = ContractNamespace.Data)]
    public class SaveDraftResponse
    {
        [DataMember]
        public int Id { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class ResolveRecipientsRequest
    {
        [DataMember]
        public string[] Names { get; set; }
    }

    /// <summary>
    /// Splits the typed names into resolved Principals, users or distribution lists, and the
    /// UnknownNames that matched neither.
    /// </summary>
    [DataContract(Namespace = ContractNamespace.Data)]
    public class ResolveRecipientsResponse
    {
        [DataMember]
        public Principal[] Principals { get; set; }

        [DataMember]
        public string[] UnknownNames { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetFoldersRequest
    {
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetFoldersResponse
    {
        [DataMember]
        public Folder[] Folders { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class SaveFolderRequest
    {
        [DataMember]
        public Folder Folder { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class SaveFolderResponse
    {
        [DataMember]
        public Folder Folder { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class EmptyTrashRequest
    {
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class EmptyTrashResponse
    {
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetMessagesRequest
    {
        [DataMember]
        public int FolderId { get; set; }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public string SortExpression { get; set; }

        [DataMember]
        public string SearchText { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetMessagesResponse
    {
        [DataMember]
        public Message[] Messages { get; set; }

        [DataMember]
        public int TotalCount { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetMessageRequest
    {
        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// Lets one call both fetch a message and flag it as read, so a caller that only needs the
        /// data must leave this false.
        /// </summary>
        [DataMember]
        public bool MarkAsRead { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetMessageResponse
    {
        [DataMember]
        public Message Message { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class DeleteMessagesRequest
    {
        [DataMember]
        public int[] Ids { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class DeleteMessagesResponse
    {
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class MoveMessagesRequest
    {
        [DataMember]
        public int[] Ids { get; set; }

        [DataMember]
        public int FolderId { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class MoveMessagesResponse
    {
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class MarkAttachmentOpenedRequest
    {
        [DataMember]
        public int AttachmentId { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class MarkAttachmentOpenedResponse
    {
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetDeliveryReportRequest
    {
        [DataMember]
        public int MessageId { get; set; }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetDeliveryReportResponse
    {
        [DataMember]
        public DeliveryReportEntry[] Entries { get; set; }

        [DataMember]
        public int TotalCount { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GeneralConfiguration
    {
        [DataMember]
        public string DefaultEasyBoxPath { get; set; }

        [DataMember]
        public bool IsBodyEncryptionEnabled { get; set; }

        [DataMember]
        public byte[] Version { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class QuotaConfiguration
    {
        [DataMember]
        public bool AreUserQuotasEnabled { get; set; }

        [DataMember]
        public int QuotaLimit { get; set; }

        [DataMember]
        public byte[] Version { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class DistributionListConfiguration
    {
        [DataMember]
        public bool AreUserDefinedDistributionListsEnabled { get; set; }

        [DataMember]
        public byte[] Version { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class SmtpServerConfiguration
    {
        [DataMember]
        public string SmtpServer { get; set; }

        /// <summary>
        /// Nullable, so "no port given" stays distinct from port 0.
        /// </summary>
        [DataMember]
        public int? Port { get; set; }

        [DataMember]
        public bool IsSmtpAuthAnonymous { get; set; }

        [DataMember]
        public string SmtpLogin { get; set; }

        [DataMember]
        public string SmtpPassword { get; set; }

        [DataMember]
        public byte[] Version { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class NotificationConfiguration
    {
        [DataMember]
        public bool AreNotificationsEnabled { get; set; }

        [DataMember]
        public string NotificationFrom { get; set; }

        [DataMember]
        public string NotificationSubject { get; set; }

        [DataMember]
        public int NotificationTemplateId { get; set; }

        [DataMember]
        public byte[] Version { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class NotificationTemplate
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string HtmlTemplate { get; set; }

        [DataMember]
        public bool CanDelete { get; set; }

        [DataMember]
        public DateTime LastModified { get; set; }

        [DataMember]
        public byte[] Version { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class UserReportEntry
    {
        /// <summary>
        /// The report grid takes its row keys from this and opens the detail dialog with the first
        /// selected row's value in the UserId query string.
        /// </summary>
        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public string LoginName { get; set; }

        [DataMember]
        public string CommonName { get; set; }

        /// <summary>
        /// Received and sent totals arrive as counts; the client does not compute them.
        /// </summary>
        [DataMember]
        public int MessageReceivedCount { get; set; }

        [DataMember]
        public int MessageSentCount { get; set; }

        [DataMember]
        public int? QuotaLimit { get; set; }

        [DataMember]
        public int? QuotaUsed { get; set; }

        /// <summary>
        /// Arrives with the quota figures rather than being derived from them on this side. It is
        /// nullable, like QuotaLimit and QuotaUsed.
        /// </summary>
        [DataMember]
        public double? QuotaPercentage { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class FolderReportEntry
    {
        [DataMember]
        public string FolderName { get; set; }

        [DataMember]
        public int MessageCount { get; set; }

        /// <summary>
        /// A long, unlike the int message count, so a folder's size can go beyond the int range
        /// while counts stay int.
        /// </summary>
        [DataMember]
        public long Size { get; set; }
    }
}
