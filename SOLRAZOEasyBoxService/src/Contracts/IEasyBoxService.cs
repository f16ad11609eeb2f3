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

        /// <summary>The caller's current folder with the name given.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetFolderResponse GetFolder(GetFolderRequest request);

        /// <summary>Stores the message, links it to the sender's Sent folder and delivers it to the recipients' inboxes.</summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        SendMessageResponse SendMessage(SendMessageRequest request);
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
