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
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>Local (a user's own) or Global (the client's, kept by administrators).</summary>
        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public int MemberCount { get; set; }

        /// <summary>The stored version of the list; an update must send it back unchanged.</summary>
        [DataMember]
        public byte[] Version { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class Folder
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>False for the folders every user gets: Inbox, Sent, Drafts and Trash.</summary>
        [DataMember]
        public bool CanDelete { get; set; }

        /// <summary>The stored version of the folder; a rename must send it back unchanged.</summary>
        [DataMember]
        public byte[] Version { get; set; }

        [DataMember]
        public int UnreadCount { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class Message
    {
        /// <summary>The message's link in a folder.</summary>
        [DataMember]
        public int? Id { get; set; }

        [DataMember]
        public int MessageId { get; set; }

        [DataMember]
        public User From { get; set; }

        /// <summary>When the message was last modified, in UTC.</summary>
        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public bool? IsImportant { get; set; }

        [DataMember]
        public bool HasRead { get; set; }

        [DataMember]
        public string Subject { get; set; }

        /// <summary>Null in lists of messages.</summary>
        [DataMember]
        public string Body { get; set; }

        [DataMember]
        public SharePointAttachment[] Attachments { get; set; }

        /// <summary>Users by login name, or distribution lists by id.</summary>
        [DataMember]
        public Principal[] To { get; set; }

        [DataMember]
        public Principal[] Cc { get; set; }

        [DataMember]
        public Principal[] Bcc { get; set; }
    }

    /// <summary>A note of its owner, with the SharePoint documents attached to it.</summary>
    [DataContract(Namespace = Namespaces.Data)]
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

    /// <summary>A SharePoint list item attached to a message.</summary>
    [DataContract(Namespace = Namespaces.Data)]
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

    /// <summary>One recipient's opening of a message, or of one of its attachments.</summary>
    [DataContract(Namespace = Namespaces.Data)]
    public class DeliveryReportEntry
    {
        [DataMember]
        public User Recipient { get; set; }

        /// <summary>Null for the message itself.</summary>
        [DataMember]
        public string AttachmentTitle { get; set; }

        /// <summary>When it was first opened, in UTC; null while unopened.</summary>
        [DataMember]
        public DateTime? Opened { get; set; }
    }

    /// <summary>Why a request was refused.</summary>
    [DataContract(Namespace = Namespaces.Data)]
    public class ServiceFault
    {
        [DataMember]
        public string Message { get; set; }
    }
}
