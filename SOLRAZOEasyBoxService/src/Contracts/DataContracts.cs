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

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public bool IsNotificationEnabled { get; set; }

        /// <summary>The user's own quota limit; null for the client's.</summary>
        [DataMember]
        public int? QuotaLimit { get; set; }

        [DataMember]
        public int? QuotaUsed { get; set; }

        /// <summary>The stored version of the user; a change must send it back unchanged.</summary>
        [DataMember]
        public byte[] Version { get; set; }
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

    /// <summary>The client's general configuration; each change is kept as a new version.</summary>
    [DataContract(Namespace = Namespaces.Data)]
    public class GeneralConfiguration
    {
        /// <summary>The address of the EasyBox pages, which the e-mail notices link to.</summary>
        [DataMember]
        public string DefaultEasyBoxPath { get; set; }

        [DataMember]
        public bool IsBodyEncryptionEnabled { get; set; }

        [DataMember]
        public byte[] Version { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class QuotaConfiguration
    {
        [DataMember]
        public bool AreUserQuotasEnabled { get; set; }

        /// <summary>The bytes a user's messages may take, two per character of a body, unless the user has a limit of his own.</summary>
        [DataMember]
        public int QuotaLimit { get; set; }

        [DataMember]
        public byte[] Version { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class DistributionListConfiguration
    {
        [DataMember]
        public bool AreUserDefinedDistributionListsEnabled { get; set; }

        [DataMember]
        public byte[] Version { get; set; }
    }

    [DataContract(Namespace = Namespaces.Data)]
    public class SmtpServerConfiguration
    {
        [DataMember]
        public string SmtpServer { get; set; }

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

    /// <summary>The e-mail notice a recipient gets of a new message.</summary>
    [DataContract(Namespace = Namespaces.Data)]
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

    [DataContract(Namespace = Namespaces.Data)]
    public class NotificationTemplate
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string HtmlTemplate { get; set; }

        /// <summary>False for a template that may be neither changed nor deleted.</summary>
        [DataMember]
        public bool CanDelete { get; set; }

        [DataMember]
        public DateTime LastModified { get; set; }

        [DataMember]
        public byte[] Version { get; set; }
    }

    /// <summary>One user's messages and quota.</summary>
    [DataContract(Namespace = Namespaces.Data)]
    public class UserReportEntry
    {
        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public string LoginName { get; set; }

        [DataMember]
        public string CommonName { get; set; }

        [DataMember]
        public int MessageReceivedCount { get; set; }

        [DataMember]
        public int MessageSentCount { get; set; }

        [DataMember]
        public int? QuotaLimit { get; set; }

        [DataMember]
        public int? QuotaUsed { get; set; }

        [DataMember]
        public double? QuotaPercentage { get; set; }
    }

    /// <summary>The messages one folder held in a period.</summary>
    [DataContract(Namespace = Namespaces.Data)]
    public class FolderReportEntry
    {
        [DataMember]
        public string FolderName { get; set; }

        [DataMember]
        public int MessageCount { get; set; }

        [DataMember]
        public long Size { get; set; }
    }
}
