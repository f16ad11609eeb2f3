using System;
using System.Runtime.Serialization;

namespace SOLRAZO.EasyBox.Service.Contracts
{
    /// <summary>A user or a distribution list.</summary>
    [DataContract(Namespace = Namespaces.Data)]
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

    [DataContract(Namespace = Namespaces.Data)]
    public class User : Principal
    {
        [DataMember]
        public string LoginName { get; set; }

        [DataMember]
        public string CommonName { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public bool IsAdmin { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class DistributionList : Principal
    {
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class Folder
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class Message
    {
        [DataMember]
        public int? Id { get; set; }

        [DataMember]
        public string Subject { get; set; }

        [DataMember]
        public string Body { get; set; }

        /// <summary>Users by login name, or distribution lists by id.</summary>
        [DataMember]
        public Principal[] To { get; set; }

        [DataMember]
        public Principal[] Cc { get; set; }

        [DataMember]
        public Principal[] Bcc { get; set; }
    }

    /// <summary>Why a request was refused.</summary>
    [DataContract(Namespace = Namespaces.Data)]
    public class ServiceFault
    {
        [DataMember]
        public string Message { get; set; }
    }
}
