using System;
using System.Linq.Expressions;

using SOLRAZO.EasyBox.Business.FactoryClasses;
using SOLRAZO.EasyBox.Business.RelationClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business;


namespace SOLRAZO.EasyBox.Business
{
	#region Enums (generated code, do not edit)

	/// <summary>Field Index enum for the ClientInformation Entity</summary>
	public enum ClientInformationFieldIndex : int
	{
		///<summary>Id. </summary>
		Id,
		///<summary>Name. </summary>
		Name,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the DeliveryReport Entity</summary>
	public enum DeliveryReportFieldIndex : int
	{
		///<summary>AttachmentId. </summary>
		AttachmentId,
		///<summary>Id. </summary>
		Id,
		///<summary>MessageId. </summary>
		MessageId,
		///<summary>Opened. </summary>
		Opened,
		///<summary>UserId. </summary>
		UserId,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the DistributionListConfiguration Entity</summary>
	public enum DistributionListConfigurationFieldIndex : int
	{
		///<summary>AreUserDefinedDistributionListsEnabled. </summary>
		AreUserDefinedDistributionListsEnabled,
		///<summary>ClientId. </summary>
		ClientId,
		///<summary>EffectiveDateTime. </summary>
		EffectiveDateTime,
		///<summary>ExpiryDateTime. </summary>
		ExpiryDateTime,
		///<summary>Id. </summary>
		Id,
		///<summary>ModifiedById. </summary>
		ModifiedById,
		///<summary>Version. </summary>
		Version,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the DistributionList Entity</summary>
	public enum DistributionListFieldIndex : int
	{
		///<summary>ClientId. </summary>
		ClientId,
		///<summary>Id_Principal. </summary>
		Id_Principal,
		///<summary>IsActive. </summary>
		IsActive,
		///<summary>LastModified. </summary>
		LastModified,
		///<summary>ModifiedById. </summary>
		ModifiedById,
		///<summary>Type. </summary>
		Type,
		///<summary>Version. </summary>
		Version,
		///<summary>Id. </summary>
		Id,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the DistributionListMember Entity</summary>
	public enum DistributionListMemberFieldIndex : int
	{
		///<summary>DistributionListId. </summary>
		DistributionListId,
		///<summary>EffectiveDateTime. </summary>
		EffectiveDateTime,
		///<summary>ExpiryDateTime. </summary>
		ExpiryDateTime,
		///<summary>Id. </summary>
		Id,
		///<summary>ModifiedById. </summary>
		ModifiedById,
		///<summary>UserId. </summary>
		UserId,
		///<summary>Version. </summary>
		Version,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the DistributionListTemporal Entity</summary>
	public enum DistributionListTemporalFieldIndex : int
	{
		///<summary>Description. </summary>
		Description,
		///<summary>DistributionListId. </summary>
		DistributionListId,
		///<summary>EffectiveDateTime. </summary>
		EffectiveDateTime,
		///<summary>ExpiryDateTime. </summary>
		ExpiryDateTime,
		///<summary>Id. </summary>
		Id,
		///<summary>MemberCount. </summary>
		MemberCount,
		///<summary>ModifiedById. </summary>
		ModifiedById,
		///<summary>Name. </summary>
		Name,
		///<summary>OwnerId. </summary>
		OwnerId,
		///<summary>TypeId. </summary>
		TypeId,
		///<summary>Version. </summary>
		Version,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the DistributionListType Entity</summary>
	public enum DistributionListTypeFieldIndex : int
	{
		///<summary>Description. </summary>
		Description,
		///<summary>Id. </summary>
		Id,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the Folder Entity</summary>
	public enum FolderFieldIndex : int
	{
		///<summary>Id. </summary>
		Id,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the FolderTemporal Entity</summary>
	public enum FolderTemporalFieldIndex : int
	{
		///<summary>CanDelete. </summary>
		CanDelete,
		///<summary>Description. </summary>
		Description,
		///<summary>EffectiveTime. </summary>
		EffectiveTime,
		///<summary>ExpiryTime. </summary>
		ExpiryTime,
		///<summary>FolderId. </summary>
		FolderId,
		///<summary>Id. </summary>
		Id,
		///<summary>ModifiedById. </summary>
		ModifiedById,
		///<summary>Name. </summary>
		Name,
		///<summary>OwnerId. </summary>
		OwnerId,
		///<summary>Version. </summary>
		Version,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the GeneralConfiguration Entity</summary>
	public enum GeneralConfigurationFieldIndex : int
	{
		///<summary>ClientId. </summary>
		ClientId,
		///<summary>DefaultEasyBoxPath. </summary>
		DefaultEasyBoxPath,
		///<summary>EffectiveDateTime. </summary>
		EffectiveDateTime,
		///<summary>ExpiryDateTime. </summary>
		ExpiryDateTime,
		///<summary>Id. </summary>
		Id,
		///<summary>IsBodyEncryptionEnabled. </summary>
		IsBodyEncryptionEnabled,
		///<summary>ModifiedById. </summary>
		ModifiedById,
		///<summary>Version. </summary>
		Version,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the Message Entity</summary>
	public enum MessageFieldIndex : int
	{
		///<summary>Body. </summary>
		Body,
		///<summary>Id. </summary>
		Id,
		///<summary>IsDraft. </summary>
		IsDraft,
		///<summary>IsImportant. </summary>
		IsImportant,
		///<summary>LastModified. </summary>
		LastModified,
		///<summary>SenderId. </summary>
		SenderId,
		///<summary>Subject. </summary>
		Subject,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the MessageFolder Entity</summary>
	public enum MessageFolderFieldIndex : int
	{
		///<summary>EffectiveDateTime. </summary>
		EffectiveDateTime,
		///<summary>ExpiryDateTime. </summary>
		ExpiryDateTime,
		///<summary>FolderId. </summary>
		FolderId,
		///<summary>HasRead. </summary>
		HasRead,
		///<summary>Id. </summary>
		Id,
		///<summary>IsFlagged. </summary>
		IsFlagged,
		///<summary>MessageId. </summary>
		MessageId,
		///<summary>Version. </summary>
		Version,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the MessageFolderReport Entity</summary>
	public enum MessageFolderReportFieldIndex : int
	{
		///<summary>EffectiveDateTime. </summary>
		EffectiveDateTime,
		///<summary>ExpiryDateTime. </summary>
		ExpiryDateTime,
		///<summary>FolderId. </summary>
		FolderId,
		///<summary>Id. </summary>
		Id,
		///<summary>MessageId. </summary>
		MessageId,
		///<summary>Size. </summary>
		Size,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the MessageRecipient Entity</summary>
	public enum MessageRecipientFieldIndex : int
	{
		///<summary>Id. </summary>
		Id,
		///<summary>PrincipalId. </summary>
		PrincipalId,
		///<summary>TypeId. </summary>
		TypeId,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the MessageRecipientType Entity</summary>
	public enum MessageRecipientTypeFieldIndex : int
	{
		///<summary>Id. </summary>
		Id,
		///<summary>MessageId. </summary>
		MessageId,
		///<summary>TypeId. </summary>
		TypeId,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the MessageSharePointAttachment Entity</summary>
	public enum MessageSharePointAttachmentFieldIndex : int
	{
		///<summary>Id_SharePointAttachment. </summary>
		Id_SharePointAttachment,
		///<summary>ItemGuid. </summary>
		ItemGuid,
		///<summary>ListGuid. </summary>
		ListGuid,
		///<summary>SiteGuid. </summary>
		SiteGuid,
		///<summary>Title. </summary>
		Title,
		///<summary>WebGuid. </summary>
		WebGuid,
		///<summary>Id. </summary>
		Id,
		///<summary>MessageId. </summary>
		MessageId,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the Note Entity</summary>
	public enum NoteFieldIndex : int
	{
		///<summary>Description. </summary>
		Description,
		///<summary>Id. </summary>
		Id,
		///<summary>IsDeleted. </summary>
		IsDeleted,
		///<summary>LastModified. </summary>
		LastModified,
		///<summary>OwnerId. </summary>
		OwnerId,
		///<summary>Title. </summary>
		Title,
		///<summary>Version. </summary>
		Version,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the NoteSharePointAttachment Entity</summary>
	public enum NoteSharePointAttachmentFieldIndex : int
	{
		///<summary>Id_SharePointAttachment. </summary>
		Id_SharePointAttachment,
		///<summary>ItemGuid. </summary>
		ItemGuid,
		///<summary>ListGuid. </summary>
		ListGuid,
		///<summary>SiteGuid. </summary>
		SiteGuid,
		///<summary>Title. </summary>
		Title,
		///<summary>WebGuid. </summary>
		WebGuid,
		///<summary>Id. </summary>
		Id,
		///<summary>NoteId. </summary>
		NoteId,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the NotificationConfiguration Entity</summary>
	public enum NotificationConfigurationFieldIndex : int
	{
		///<summary>AreNotificationsEnabled. </summary>
		AreNotificationsEnabled,
		///<summary>ClientId. </summary>
		ClientId,
		///<summary>EffectiveDateTime. </summary>
		EffectiveDateTime,
		///<summary>ExpiryDateTime. </summary>
		ExpiryDateTime,
		///<summary>Id. </summary>
		Id,
		///<summary>ModifiedById. </summary>
		ModifiedById,
		///<summary>NotificationFrom. </summary>
		NotificationFrom,
		///<summary>NotificationSubject. </summary>
		NotificationSubject,
		///<summary>NotificationTemplateId. </summary>
		NotificationTemplateId,
		///<summary>Version. </summary>
		Version,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the NotificationTemplate Entity</summary>
	public enum NotificationTemplateFieldIndex : int
	{
		///<summary>CanDelete. </summary>
		CanDelete,
		///<summary>ClientId. </summary>
		ClientId,
		///<summary>HtmlTemplate. </summary>
		HtmlTemplate,
		///<summary>Id. </summary>
		Id,
		///<summary>LastModified. </summary>
		LastModified,
		///<summary>Title. </summary>
		Title,
		///<summary>Version. </summary>
		Version,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the Principal Entity</summary>
	public enum PrincipalFieldIndex : int
	{
		///<summary>ClientId. </summary>
		ClientId,
		///<summary>Id. </summary>
		Id,
		///<summary>IsActive. </summary>
		IsActive,
		///<summary>LastModified. </summary>
		LastModified,
		///<summary>ModifiedById. </summary>
		ModifiedById,
		///<summary>Type. </summary>
		Type,
		///<summary>Version. </summary>
		Version,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the QuotaConfiguration Entity</summary>
	public enum QuotaConfigurationFieldIndex : int
	{
		///<summary>AreUserQuotasEnabled. </summary>
		AreUserQuotasEnabled,
		///<summary>ClientId. </summary>
		ClientId,
		///<summary>EffectiveDateTime. </summary>
		EffectiveDateTime,
		///<summary>ExpiryDateTime. </summary>
		ExpiryDateTime,
		///<summary>Id. </summary>
		Id,
		///<summary>ModifiedById. </summary>
		ModifiedById,
		///<summary>QuotaLimit. </summary>
		QuotaLimit,
		///<summary>Version. </summary>
		Version,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the SharePointAttachment Entity</summary>
	public enum SharePointAttachmentFieldIndex : int
	{
		///<summary>Id. </summary>
		Id,
		///<summary>ItemGuid. </summary>
		ItemGuid,
		///<summary>ListGuid. </summary>
		ListGuid,
		///<summary>SiteGuid. </summary>
		SiteGuid,
		///<summary>Title. </summary>
		Title,
		///<summary>WebGuid. </summary>
		WebGuid,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the SmtpServerConfiguration Entity</summary>
	public enum SmtpServerConfigurationFieldIndex : int
	{
		///<summary>ClientId. </summary>
		ClientId,
		///<summary>EffectiveDateTime. </summary>
		EffectiveDateTime,
		///<summary>ExpiryDateTime. </summary>
		ExpiryDateTime,
		///<summary>Id. </summary>
		Id,
		///<summary>IsSmtpAuthAnonymous. </summary>
		IsSmtpAuthAnonymous,
		///<summary>ModifiedById. </summary>
		ModifiedById,
		///<summary>Port. </summary>
		Port,
		///<summary>SmtpLogin. </summary>
		SmtpLogin,
		///<summary>SmtpPassword. </summary>
		SmtpPassword,
		///<summary>SmtpServer. </summary>
		SmtpServer,
		///<summary>Version. </summary>
		Version,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the User Entity</summary>
	public enum UserFieldIndex : int
	{
		///<summary>ClientId. </summary>
		ClientId,
		///<summary>Id_Principal. </summary>
		Id_Principal,
		///<summary>IsActive. </summary>
		IsActive,
		///<summary>LastModified. </summary>
		LastModified,
		///<summary>ModifiedById. </summary>
		ModifiedById,
		///<summary>Type. </summary>
		Type,
		///<summary>Version. </summary>
		Version,
		///<summary>Id. </summary>
		Id,
		///<summary>CommonName. </summary>
		CommonName,
		///<summary>DefaultToApplicationCommonData. </summary>
		DefaultToApplicationCommonData,
		///<summary>Email. </summary>
		Email,
		///<summary>FirstName. </summary>
		FirstName,
		///<summary>IsAdmin. </summary>
		IsAdmin,
		///<summary>IsNotificationEnabled. </summary>
		IsNotificationEnabled,
		///<summary>LastName. </summary>
		LastName,
		///<summary>LoginName. </summary>
		LoginName,
		///<summary>QuotaLimit. </summary>
		QuotaLimit,
		///<summary>QuotaUsed. </summary>
		QuotaUsed,
		/// <summary></summary>
		AmountOfFields
	};
	/// <summary>Field Index enum for the UserReport Entity</summary>
	public enum UserReportFieldIndex : int
	{
		///<summary>ClientId. </summary>
		ClientId,
		///<summary>CommonName. </summary>
		CommonName,
		///<summary>Id. </summary>
		Id,
		///<summary>LoginName. </summary>
		LoginName,
		///<summary>MessageReceivedCount. </summary>
		MessageReceivedCount,
		///<summary>MessageSentCount. </summary>
		MessageSentCount,
		///<summary>QuotaLimit. </summary>
		QuotaLimit,
		///<summary>QuotaPercentage. </summary>
		QuotaPercentage,
		///<summary>QuotaUsed. </summary>
		QuotaUsed,
		/// <summary></summary>
		AmountOfFields
	};
	#endregion


}
