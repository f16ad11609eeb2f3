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

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        GetFolderResponse GetFolder(GetFolderRequest request);

        [OperationContract]
        [FaultContract(typeof(ServiceFault))]
        SendMessageResponse SendMessage(SendMessageRequest request);
    }
}
