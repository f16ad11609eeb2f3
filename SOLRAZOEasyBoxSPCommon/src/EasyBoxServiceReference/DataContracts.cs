using System;
using System.Runtime.Serialization;

namespace SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference
{
    internal static class ContractNamespace
    {
        public const string Data = "http://schemas.datacontract.org/2004/07/SOLRAZO.EasyBox.Service.Contracts";
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    [KnownType(typeof(User))]
    [KnownType(typeof(DistributionList))]
    public class Principal
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public Guid ClientId { get; set; }

        [DataMember]
        public bool IsActive { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class User : Principal
    {
        [DataMember]
        public string LoginName { get; set; }

        [DataMember]
        public bool IsAdmin { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class DistributionList : Principal
    {
    }

    [Serializable]
    [DataContract(Namespace = ContractNamespace.Data)]
    public class Folder
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class Message
    {
        [DataMember]
        public int? Id { get; set; }

        [DataMember]
        public string Subject { get; set; }

        [DataMember]
        public string Body { get; set; }

        [DataMember]
        public Principal[] To { get; set; }

        [DataMember]
        public Principal[] Cc { get; set; }

        [DataMember]
        public Principal[] Bcc { get; set; }
    }

    /// <summary>A SharePoint list item attached to a message or a note.</summary>
    [Serializable]
    [DataContract(Namespace = ContractNamespace.Data)]
    public class SharePointAttachment
    {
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
    public class ServiceFault
    {
        [DataMember]
        public string Message { get; set; }
    }

    [DataContract(Namespace = ContractNamespace.Data)]
    public class GetUserRequest
    {
        [DataMember]
        public string UserLoginName { get; set; }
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

    [DataContract(Namespace = ContractNamespace.Data)]
    public class SendMessageResponse
    {
    }
}
