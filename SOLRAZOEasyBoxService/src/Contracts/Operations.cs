using System.Runtime.Serialization;

namespace SOLRAZO.EasyBox.Service.Contracts
{
    [DataContract(Namespace = Namespaces.Data)]
    public class GetUserRequest
    {
        [DataMember]
        public string UserLoginName { get; set; }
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
        [DataMember]
        public Message Message { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class SendMessageResponse
    {
    }
}
