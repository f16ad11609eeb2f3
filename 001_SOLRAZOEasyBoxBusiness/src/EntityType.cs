using System;
using System.Linq.Expressions;

using SOLRAZO.EasyBox.Business.FactoryClasses;
using SOLRAZO.EasyBox.Business.RelationClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SOLRAZO.EasyBox.Business
{
	/// <summary>Enum to represent the various types of entities which are defined for this module.</summary>
	public enum EntityType
	{ 
		/// <summary>Indicates that the entity is a ClientInformationEntity type</summary>
		ClientInformationEntity,
		/// <summary>Indicates that the entity is a DeliveryReportEntity type</summary>
		DeliveryReportEntity,
		/// <summary>Indicates that the entity is a DistributionListEntity type</summary>
		DistributionListEntity,
		/// <summary>Indicates that the entity is a DistributionListConfigurationEntity type</summary>
		DistributionListConfigurationEntity,
		/// <summary>Indicates that the entity is a DistributionListMemberEntity type</summary>
		DistributionListMemberEntity,
		/// <summary>Indicates that the entity is a DistributionListTemporalEntity type</summary>
		DistributionListTemporalEntity,
		/// <summary>Indicates that the entity is a DistributionListTypeEntity type</summary>
		DistributionListTypeEntity,
		/// <summary>Indicates that the entity is a FolderEntity type</summary>
		FolderEntity,
		/// <summary>Indicates that the entity is a FolderTemporalEntity type</summary>
		FolderTemporalEntity,
		/// <summary>Indicates that the entity is a GeneralConfigurationEntity type</summary>
		GeneralConfigurationEntity,
		/// <summary>Indicates that the entity is a MessageEntity type</summary>
		MessageEntity,
		/// <summary>Indicates that the entity is a MessageFolderEntity type</summary>
		MessageFolderEntity,
		/// <summary>Indicates that the entity is a MessageFolderReportEntity type</summary>
		MessageFolderReportEntity,
		/// <summary>Indicates that the entity is a MessageRecipientEntity type</summary>
		MessageRecipientEntity,
		/// <summary>Indicates that the entity is a MessageRecipientTypeEntity type</summary>
		MessageRecipientTypeEntity,
		/// <summary>Indicates that the entity is a MessageSharePointAttachmentEntity type</summary>
		MessageSharePointAttachmentEntity,
		/// <summary>Indicates that the entity is a NoteEntity type</summary>
		NoteEntity,
		/// <summary>Indicates that the entity is a NoteSharePointAttachmentEntity type</summary>
		NoteSharePointAttachmentEntity,
		/// <summary>Indicates that the entity is a NotificationConfigurationEntity type</summary>
		NotificationConfigurationEntity,
		/// <summary>Indicates that the entity is a NotificationTemplateEntity type</summary>
		NotificationTemplateEntity,
		/// <summary>Indicates that the entity is a PrincipalEntity type</summary>
		PrincipalEntity,
		/// <summary>Indicates that the entity is a QuotaConfigurationEntity type</summary>
		QuotaConfigurationEntity,
		/// <summary>Indicates that the entity is a SharePointAttachmentEntity type</summary>
		SharePointAttachmentEntity,
		/// <summary>Indicates that the entity is a SmtpServerConfigurationEntity type</summary>
		SmtpServerConfigurationEntity,
		/// <summary>Indicates that the entity is a UserEntity type</summary>
		UserEntity,
		/// <summary>Indicates that the entity is a UserReportEntity type</summary>
		UserReportEntity }
}
