/*
 * Declares the EasyBox service operations, each taking one request object, returning one response
 * object and able to fail with a ServiceFault. ChannelFactory finds the EasyBoxNetTcpEndPoint
 * configuration by this contract's ConfigurationName, so the endpoint's contract attribute must
 * carry that exact name. The Namespace forms each operation's SOAP action, so it must match the
 * service's. The presenters call through EasyBoxServiceProxy.Execute, which adds the caller
 * headers first, and receive a declared fault as FaultException<ServiceFault>, whose
 * Detail.Message they show in the dialog.
 */
using System.ServiceModel;

namespace SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference
{
    /// <summary>The client side of the EasyBox service contract, as a service reference holds it.</summary>
    [ServiceContract(Namespace = "http://tempuri.org/", ConfigurationName = "EasyBoxServiceReference.IEasyBoxService")]
    public interface IEasyBoxService
    {
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetUserResponse GetUser(GetUserRequest request);

        /// <summary>
        /// FolderDetailPresenter calls this only when its view has an Id, passing that nullable Id
        /// unchanged as FolderId.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetFolderResponse GetFolder(GetFolderRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        SendMessageResponse SendMessage(SendMessageRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetFoldersResponse GetFolders(GetFoldersRequest request);

        /// <summary>
        /// A folder with Id 0 is new; the Version read by GetFolder is sent back with a rename.
        /// FolderDetailPresenter ignores the response and only closes the dialog.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        SaveFolderResponse SaveFolder(SaveFolderRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        EmptyTrashResponse EmptyTrash(EmptyTrashRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetMessagesResponse GetMessages(GetMessagesRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetMessageResponse GetMessage(GetMessageRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        DeleteMessagesResponse DeleteMessages(DeleteMessagesRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        MoveMessagesResponse MoveMessages(MoveMessagesRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        MarkAttachmentOpenedResponse MarkAttachmentOpened(MarkAttachmentOpenedRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetDeliveryReportResponse GetDeliveryReport(GetDeliveryReportRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        SaveDraftResponse SaveDraft(SaveDraftRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        ResolveRecipientsResponse ResolveRecipients(ResolveRecipientsRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetNotesResponse GetNotes(GetNotesRequest request);

        /// <summary>
        /// NotePresenter copies the returned Attachments into a list, so a refusal must arrive as a
        /// fault and not as a null note.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetNoteResponse GetNote(GetNoteRequest request);

        /// <summary>
        /// The note's Id is null for a new note, not 0 as for folders and lists. Attachments is
        /// never null, at worst an empty array. The returned Id and Version replace the view's, so
        /// saving again updates the same note.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        SaveNoteResponse SaveNote(SaveNoteRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        DeleteNotesResponse DeleteNotes(DeleteNotesRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetDistributionListsResponse GetDistributionLists(GetDistributionListsRequest request);

        /// <summary>
        /// DistributionListDetailPresenter shows a refusal instead of the list and leaves the
        /// view's fields untouched.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetDistributionListResponse GetDistributionList(GetDistributionListRequest request);

        /// <summary>
        /// Id 0 creates a list of the view's type. The returned Id is kept, and
        /// DistributionListDetailPresenter.Navigate needs it to open the members page.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        SaveDistributionListResponse SaveDistributionList(SaveDistributionListRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        DeleteDistributionListsResponse DeleteDistributionLists(DeleteDistributionListsRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetDistributionListMembersResponse GetDistributionListMembers(GetDistributionListMembersRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        AddDistributionListMembersResponse AddDistributionListMembers(AddDistributionListMembersRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        RemoveDistributionListMembersResponse RemoveDistributionListMembers(RemoveDistributionListMembersRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetConfigurationResponse GetConfiguration(GetConfigurationRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        SaveConfigurationResponse SaveConfiguration(SaveConfigurationRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetUsersResponse GetUsers(GetUsersRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        SaveUserResponse SaveUser(SaveUserRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetNotificationTemplatesResponse GetNotificationTemplates(GetNotificationTemplatesRequest request);

        /// <summary>
        /// The returned CanDelete flag decides whether the page shows the template read-only; a new
        /// template gets true without a call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetNotificationTemplateResponse GetNotificationTemplate(GetNotificationTemplateRequest request);

        /// <summary>
        /// Id 0 creates a template; the title and HTML template are sent HTML-encoded, with a
        /// missing template sent as an empty string.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        SaveNotificationTemplateResponse SaveNotificationTemplate(SaveNotificationTemplateRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        DeleteNotificationTemplatesResponse DeleteNotificationTemplates(DeleteNotificationTemplatesRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetUserReportsResponse GetUserReports(GetUserReportsRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetUserReportResponse GetUserReport(GetUserReportRequest request);
    }
}
