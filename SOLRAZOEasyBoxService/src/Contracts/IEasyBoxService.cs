using System.ServiceModel;

namespace SOLRAZO.EasyBox.Service.Contracts
{
    /// <summary>
    /// The EasyBox service. Every call carries the caller's login name and client in the message headers named in
    /// <see cref="CallerHeaders"/>; a refused request ends in a <see cref="ServiceFault"/> that says why.
    /// </summary>
    [ServiceContract(Namespace = Namespaces.Service)]
    public interface IEasyBoxService
    {
        /// <summary>Answers when the service is reachable.</summary>
        [OperationContract]
        void Ping();

        /// <summary>The user of the caller's client with the login name given, created on first use.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetUserResponse GetUser(GetUserRequest request);

        /// <summary>The caller's current folders, sorted by name, with their unread counts.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetFoldersResponse GetFolders(GetFoldersRequest request);

        /// <summary>The caller's current folder with the id given, else with the name given.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetFolderResponse GetFolder(GetFolderRequest request);

        /// <summary>Creates a folder of the caller (Id 0) or renames one of the caller's own folders.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        SaveFolderResponse SaveFolder(SaveFolderRequest request);

        /// <summary>Deletes the caller's messages in the Trash folder for good.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        EmptyTrashResponse EmptyTrash(EmptyTrashRequest request);

        /// <summary>A page of the messages in one of the caller's folders, or of those that match the search text.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetMessagesResponse GetMessages(GetMessagesRequest request);

        /// <summary>The message of one of the caller's links, with its body; marks it read when asked.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetMessageResponse GetMessage(GetMessageRequest request);

        /// <summary>Moves the caller's links to the Trash folder; those already there are deleted for good.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        DeleteMessagesResponse DeleteMessages(DeleteMessagesRequest request);

        /// <summary>Moves the caller's links to one of the caller's folders.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        MoveMessagesResponse MoveMessages(MoveMessagesRequest request);

        /// <summary>Records the caller's first opening of an attachment in the delivery report.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        MarkAttachmentOpenedResponse MarkAttachmentOpened(MarkAttachmentOpenedRequest request);

        /// <summary>A page of who opened a message the caller sent, and its attachments; for the sender or an admin.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetDeliveryReportResponse GetDeliveryReport(GetDeliveryReportRequest request);

        /// <summary>
        /// Stores the message (a draft of the caller's, when its Id names one, is sent in place), links it to the sender's
        /// Sent folder and delivers it to the recipients' inboxes.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        SendMessageResponse SendMessage(SendMessageRequest request);

        /// <summary>Keeps the message in the caller's Drafts folder: a new draft, or the draft its Id names, saved in place.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        SaveDraftResponse SaveDraft(SaveDraftRequest request);

        /// <summary>
        /// Finds each name among the users of the caller's client (login or common name) and the distribution lists the
        /// caller may use; the names found by neither are returned as unknown.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        ResolveRecipientsResponse ResolveRecipients(ResolveRecipientsRequest request);

        /// <summary>A page of the caller's notes, or of those that match the search text.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetNotesResponse GetNotes(GetNotesRequest request);

        /// <summary>One of the caller's notes, with its attachments.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetNoteResponse GetNote(GetNoteRequest request);

        /// <summary>Creates a note of the caller (no Id; the title unique among the caller's notes) or updates one, with its attachments.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        SaveNoteResponse SaveNote(SaveNoteRequest request);

        /// <summary>Deletes the caller's notes with the ids given.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        DeleteNotesResponse DeleteNotes(DeleteNotesRequest request);

        /// <summary>A page of the distribution lists the caller may use (own Local lists and the client's Global lists), or of the client's Global lists, or of those that match the search text; with their member counts.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetDistributionListsResponse GetDistributionLists(GetDistributionListsRequest request);

        /// <summary>A distribution list the caller may use.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetDistributionListResponse GetDistributionList(GetDistributionListRequest request);

        /// <summary>Creates a list of the caller (no Id: Local, or Global when an administrator asks) or updates one the caller may edit: an administrator any, a user his own Local lists; a name clash is refused.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        SaveDistributionListResponse SaveDistributionList(SaveDistributionListRequest request);

        /// <summary>Deletes the lists with the ids given that the caller may edit.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        DeleteDistributionListsResponse DeleteDistributionLists(DeleteDistributionListsRequest request);

        /// <summary>A page of the current members of a list the caller may use.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetDistributionListMembersResponse GetDistributionListMembers(GetDistributionListMembersRequest request);

        /// <summary>Adds users of the caller's client to a list the caller may edit; a current member is not added twice.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        AddDistributionListMembersResponse AddDistributionListMembers(AddDistributionListMembersRequest request);

        /// <summary>Removes members from a list the caller may edit.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        RemoveDistributionListMembersResponse RemoveDistributionListMembers(RemoveDistributionListMembersRequest request);

        /// <summary>The caller's client's current configuration; for administrators.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetConfigurationResponse GetConfiguration(GetConfigurationRequest request);

        /// <summary>Saves each part of the configuration that is set, as its stored version allows; for administrators.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        SaveConfigurationResponse SaveConfiguration(SaveConfigurationRequest request);

        /// <summary>A page of the users of the caller's client, or of those that match the search text; for administrators.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetUsersResponse GetUsers(GetUsersRequest request);

        /// <summary>Saves a user: an administrator any user of the client, a user his own names, e-mail and notices.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        SaveUserResponse SaveUser(SaveUserRequest request);

        /// <summary>The notice templates of the caller's client; for administrators.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetNotificationTemplatesResponse GetNotificationTemplates(GetNotificationTemplatesRequest request);

        /// <summary>One notice template of the caller's client; for administrators.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetNotificationTemplateResponse GetNotificationTemplate(GetNotificationTemplateRequest request);

        /// <summary>Creates a notice template (Id 0) or updates one that may be changed; for administrators.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        SaveNotificationTemplateResponse SaveNotificationTemplate(SaveNotificationTemplateRequest request);

        /// <summary>Deletes notice templates that may be deleted and are not in use; for administrators.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        DeleteNotificationTemplatesResponse DeleteNotificationTemplates(DeleteNotificationTemplatesRequest request);

        /// <summary>A page of the user report of the caller's client, or of the users that match the search text; for administrators.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetUserReportsResponse GetUserReports(GetUserReportsRequest request);

        /// <summary>One user's report, with the messages of each of the user's folders in a period; for administrators.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetUserReportResponse GetUserReport(GetUserReportRequest request);
    }

    public static class Namespaces
    {
        public const string Service = "http://tempuri.org/";
        public const string Data = "http://schemas.datacontract.org/2004/07/SOLRAZO.EasyBox.Service.Contracts";
    }

    /// <summary>The message headers that name the caller.</summary>
    public static class CallerHeaders
    {
        public const string Namespace = "urn:solrazo:easybox:caller";
        public const string LoginName = "LoginName";
        public const string ClientId = "ClientId";
    }
}
