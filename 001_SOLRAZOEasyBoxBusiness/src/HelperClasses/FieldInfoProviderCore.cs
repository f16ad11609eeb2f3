/*
 * Registers the LLBLGen Pro field metadata for 26 entities in the FieldInfoProviderBase storage
 * this class inherits. The constructor calls Init, which prepares the base storage and then calls
 * one method per entity. Each of those methods first links the entity's field index enum to its
 * element name. It then adds one field info per field, giving the .NET type, key, read-only and
 * nullable flags, enum index, maximum length, scale and precision. After every entity has been
 * registered, Init builds the per-element field structures from the collected data and the
 * inheritance info provider.
 */
using System.Data.SqlTypes;
using System.Transactions;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;

namespace SOLRAZO.EasyBox.Business.HelperClasses
{
	/// <summary>Singleton implementation of the FieldInfoProviderCore. This class implements all IFieldInfo instances of all fields of all entities in the database.</summary>
	internal class FieldInfoProviderCore : SD.LLBLGen.Pro.ORMSupportClasses.FieldInfoProviderBase
	{
		/// <summary>CTor</summary>
		internal FieldInfoProviderCore() : 
				base()
		{
			// Init runs from the constructor, so an instance has all of its field infos before the
			// constructor returns. Init is not called anywhere else in this class, so an instance
			// is populated exactly once.
			Init();
		}

		/// <summary>Initializes this instance of the FieldInfoProviderCore with all elements.</summary>
		private void Init()
		{
			// The 26 passed here equals the number of Init...EntityInfos calls that follow. Keep
			// the two in step when an entity method is added or removed, so the base storage is
			// prepared for the same number of elements that get registered.
			InitClass(26);
		// Each per-entity call adds only its own element's enum and fields, keyed by that
		// element's name string. None of these methods reads anything another one added.
		InitClientInformationEntityInfos();
		InitDeliveryReportEntityInfos();
		InitDistributionListEntityInfos();
		InitDistributionListConfigurationEntityInfos();
		InitDistributionListMemberEntityInfos();
		InitDistributionListTemporalEntityInfos();
		InitDistributionListTypeEntityInfos();
		InitFolderEntityInfos();
		InitFolderTemporalEntityInfos();
		InitGeneralConfigurationEntityInfos();
		InitMessageEntityInfos();
		InitMessageFolderEntityInfos();
		InitMessageFolderReportEntityInfos();
		InitMessageRecipientEntityInfos();
		InitMessageRecipientTypeEntityInfos();
		InitMessageSharePointAttachmentEntityInfos();
		InitNoteEntityInfos();
		InitNoteSharePointAttachmentEntityInfos();
		InitNotificationConfigurationEntityInfos();
		InitNotificationTemplateEntityInfos();
		InitPrincipalEntityInfos();
		InitQuotaConfigurationEntityInfos();
		InitSharePointAttachmentEntityInfos();
		InitSmtpServerConfigurationEntityInfos();
		InitUserEntityInfos();
		InitUserReportEntityInfos();
			// This call must come last because it works from everything registered above. An
			// entity registered after it would not be covered by this pass. The inheritance info
			// comes from the singleton accessor, so the structures are built against that shared
			// instance.
			ConstructElementFieldStructures(InheritanceInfoProviderSingleton.GetInstance());
		}
		
		/// <summary>Inits ClientInformationEntity's FieldInfo objects</summary>
		private void InitClientInformationEntityInfos()
		{
			// Every entity method starts by mapping its field index enum type to the element name
			// string. That string must match exactly in each AddElementFieldInfo call for the same
			// entity. Each field's enum value, cast to int, becomes its index.
			base.AddFieldIndexEnumForElementName(typeof(ClientInformationFieldIndex), "ClientInformationEntity");
			// After the type, the arguments are: primary key, foreign key, read-only, nullable,
			// field index, maximum length, scale and precision. This Guid Id is a primary key
			// without the read-only flag, so it stays writable. The Int32 primary keys below are
			// all flagged read-only. Length, scale and precision are 0 because none of them
			// applies to a Guid.
			base.AddElementFieldInfo("ClientInformationEntity", "Id", typeof(System.Guid), true, false, false, false,  (int)ClientInformationFieldIndex.Id, 0, 0, 0);
			// Name is a non-nullable string capped at 255 characters. String fields give their cap
			// in the length slot and leave scale and precision at 0.
			base.AddElementFieldInfo("ClientInformationEntity", "Name", typeof(System.String), false, false, false, false,  (int)ClientInformationFieldIndex.Name, 255, 0, 0);
		}
		/// <summary>Inits DeliveryReportEntity's FieldInfo objects</summary>
		private void InitDeliveryReportEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(DeliveryReportFieldIndex), "DeliveryReportEntity");
			// AttachmentId is a foreign key with the nullable flag set, so its type is
			// Nullable<Int32> and a report can hold no attachment value. Its precision of 10
			// matches the ten digits of Int32.MaxValue (2147483647). Every Int32 field in this
			// file, nullable or not, carries that same precision.
			base.AddElementFieldInfo("DeliveryReportEntity", "AttachmentId", typeof(System.Nullable<System.Int32>), false, true, false, true,  (int)DeliveryReportFieldIndex.AttachmentId, 0, 0, 10);
			// The flags true, false, true, false mean key, not foreign, read-only, not nullable.
			// Every Int32 primary key in this file carries the read-only flag, so entity code does
			// not set these ids.
			base.AddElementFieldInfo("DeliveryReportEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)DeliveryReportFieldIndex.Id, 0, 0, 10);
			// MessageId and UserId are non-nullable foreign keys. Each delivery report row
			// therefore carries both a message id and a user id in this metadata.
			base.AddElementFieldInfo("DeliveryReportEntity", "MessageId", typeof(System.Int32), false, true, false, false,  (int)DeliveryReportFieldIndex.MessageId, 0, 0, 10);
			// Opened is Nullable<DateTime> with the nullable flag set, so a missing value maps to
			// null rather than a default date. Like every DateTime field in this file, it has no
			// length, scale or precision.
			base.AddElementFieldInfo("DeliveryReportEntity", "Opened", typeof(System.Nullable<System.DateTime>), false, false, false, true,  (int)DeliveryReportFieldIndex.Opened, 0, 0, 0);
			base.AddElementFieldInfo("DeliveryReportEntity", "UserId", typeof(System.Int32), false, true, false, false,  (int)DeliveryReportFieldIndex.UserId, 0, 0, 10);
		}
		/// <summary>Inits DistributionListEntity's FieldInfo objects</summary>
		private void InitDistributionListEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(DistributionListFieldIndex), "DistributionListEntity");
			// Only the key is registered for this entity. The name, description, owner and type
			// fields appear on DistributionListTemporalEntity, which has a DistributionListId
			// foreign key field.
			base.AddElementFieldInfo("DistributionListEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)DistributionListFieldIndex.Id, 0, 0, 10);
		}
		/// <summary>Inits DistributionListConfigurationEntity's FieldInfo objects</summary>
		private void InitDistributionListConfigurationEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(DistributionListConfigurationFieldIndex), "DistributionListConfigurationEntity");
			// Boolean fields register with all four flags false and 0 for length, scale and
			// precision. That makes them non-nullable and writable.
			base.AddElementFieldInfo("DistributionListConfigurationEntity", "AreUserDefinedDistributionListsEnabled", typeof(System.Boolean), false, false, false, false,  (int)DistributionListConfigurationFieldIndex.AreUserDefinedDistributionListsEnabled, 0, 0, 0);
			// ClientId is a Guid foreign key without the nullable flag, so every configuration row
			// carries a client id.
			base.AddElementFieldInfo("DistributionListConfigurationEntity", "ClientId", typeof(System.Guid), false, true, false, false,  (int)DistributionListConfigurationFieldIndex.ClientId, 0, 0, 0);
			// EffectiveDateTime and ExpiryDateTime are both non-nullable, so each row always has
			// both bounds. This metadata does not require either bound to come before the other.
			base.AddElementFieldInfo("DistributionListConfigurationEntity", "EffectiveDateTime", typeof(System.DateTime), false, false, false, false,  (int)DistributionListConfigurationFieldIndex.EffectiveDateTime, 0, 0, 0);
			base.AddElementFieldInfo("DistributionListConfigurationEntity", "ExpiryDateTime", typeof(System.DateTime), false, false, false, false,  (int)DistributionListConfigurationFieldIndex.ExpiryDateTime, 0, 0, 0);
			base.AddElementFieldInfo("DistributionListConfigurationEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)DistributionListConfigurationFieldIndex.Id, 0, 0, 10);
			// ModifiedById is a nullable foreign key, so a row may have no modifier recorded.
			base.AddElementFieldInfo("DistributionListConfigurationEntity", "ModifiedById", typeof(System.Nullable<System.Int32>), false, true, false, true,  (int)DistributionListConfigurationFieldIndex.ModifiedById, 0, 0, 10);
			// Version is a read-only byte array with a maximum length of 2147483647
			// (Int32.MaxValue). Every Version field in this file uses this same setting. Being
			// read-only, it is not set through the entity.
			base.AddElementFieldInfo("DistributionListConfigurationEntity", "Version", typeof(System.Byte[]), false, false, true, false,  (int)DistributionListConfigurationFieldIndex.Version, 2147483647, 0, 0);
		}
		/// <summary>Inits DistributionListMemberEntity's FieldInfo objects</summary>
		private void InitDistributionListMemberEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(DistributionListMemberFieldIndex), "DistributionListMemberEntity");
			base.AddElementFieldInfo("DistributionListMemberEntity", "DistributionListId", typeof(System.Int32), false, true, false, false,  (int)DistributionListMemberFieldIndex.DistributionListId, 0, 0, 10);
			base.AddElementFieldInfo("DistributionListMemberEntity", "EffectiveDateTime", typeof(System.DateTime), false, false, false, false,  (int)DistributionListMemberFieldIndex.EffectiveDateTime, 0, 0, 0);
			base.AddElementFieldInfo("DistributionListMemberEntity", "ExpiryDateTime", typeof(System.DateTime), false, false, false, false,  (int)DistributionListMemberFieldIndex.ExpiryDateTime, 0, 0, 0);
			base.AddElementFieldInfo("DistributionListMemberEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)DistributionListMemberFieldIndex.Id, 0, 0, 10);
			// Unlike every other ModifiedById in this file, this one is a plain Int32 without the
			// nullable flag. A member row must therefore carry a modifier id.
			base.AddElementFieldInfo("DistributionListMemberEntity", "ModifiedById", typeof(System.Int32), false, true, false, false,  (int)DistributionListMemberFieldIndex.ModifiedById, 0, 0, 10);
			base.AddElementFieldInfo("DistributionListMemberEntity", "UserId", typeof(System.Int32), false, true, false, false,  (int)DistributionListMemberFieldIndex.UserId, 0, 0, 10);
			base.AddElementFieldInfo("DistributionListMemberEntity", "Version", typeof(System.Byte[]), false, false, true, false,  (int)DistributionListMemberFieldIndex.Version, 2147483647, 0, 0);
		}
		/// <summary>Inits DistributionListTemporalEntity's FieldInfo objects</summary>
		private void InitDistributionListTemporalEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(DistributionListTemporalFieldIndex), "DistributionListTemporalEntity");
			// Description is a nullable string of up to 1000 characters. Name below is capped at
			// 100 and is not nullable.
			base.AddElementFieldInfo("DistributionListTemporalEntity", "Description", typeof(System.String), false, false, false, true,  (int)DistributionListTemporalFieldIndex.Description, 1000, 0, 0);
			base.AddElementFieldInfo("DistributionListTemporalEntity", "DistributionListId", typeof(System.Int32), false, true, false, false,  (int)DistributionListTemporalFieldIndex.DistributionListId, 0, 0, 10);
			base.AddElementFieldInfo("DistributionListTemporalEntity", "EffectiveDateTime", typeof(System.DateTime), false, false, false, false,  (int)DistributionListTemporalFieldIndex.EffectiveDateTime, 0, 0, 0);
			base.AddElementFieldInfo("DistributionListTemporalEntity", "ExpiryDateTime", typeof(System.DateTime), false, false, false, false,  (int)DistributionListTemporalFieldIndex.ExpiryDateTime, 0, 0, 0);
			base.AddElementFieldInfo("DistributionListTemporalEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)DistributionListTemporalFieldIndex.Id, 0, 0, 10);
			// MemberCount is read-only and nullable without being a key. It is the only non-key
			// Int32 here that entity code cannot set.
			base.AddElementFieldInfo("DistributionListTemporalEntity", "MemberCount", typeof(System.Nullable<System.Int32>), false, false, true, true,  (int)DistributionListTemporalFieldIndex.MemberCount, 0, 0, 10);
			base.AddElementFieldInfo("DistributionListTemporalEntity", "ModifiedById", typeof(System.Nullable<System.Int32>), false, true, false, true,  (int)DistributionListTemporalFieldIndex.ModifiedById, 0, 0, 10);
			base.AddElementFieldInfo("DistributionListTemporalEntity", "Name", typeof(System.String), false, false, false, false,  (int)DistributionListTemporalFieldIndex.Name, 100, 0, 0);
			// OwnerId and TypeId are both non-nullable foreign keys, so a temporal list row always
			// names an owner and a type.
			base.AddElementFieldInfo("DistributionListTemporalEntity", "OwnerId", typeof(System.Int32), false, true, false, false,  (int)DistributionListTemporalFieldIndex.OwnerId, 0, 0, 10);
			base.AddElementFieldInfo("DistributionListTemporalEntity", "TypeId", typeof(System.Int32), false, true, false, false,  (int)DistributionListTemporalFieldIndex.TypeId, 0, 0, 10);
			base.AddElementFieldInfo("DistributionListTemporalEntity", "Version", typeof(System.Byte[]), false, false, true, false,  (int)DistributionListTemporalFieldIndex.Version, 2147483647, 0, 0);
		}
		/// <summary>Inits DistributionListTypeEntity's FieldInfo objects</summary>
		private void InitDistributionListTypeEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(DistributionListTypeFieldIndex), "DistributionListTypeEntity");
			// Description here is capped at 50 characters and may be null. The read-only Id is the
			// only other field of this entity.
			base.AddElementFieldInfo("DistributionListTypeEntity", "Description", typeof(System.String), false, false, false, true,  (int)DistributionListTypeFieldIndex.Description, 50, 0, 0);
			base.AddElementFieldInfo("DistributionListTypeEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)DistributionListTypeFieldIndex.Id, 0, 0, 10);
		}
		/// <summary>Inits FolderEntity's FieldInfo objects</summary>
		private void InitFolderEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(FolderFieldIndex), "FolderEntity");
			// As with DistributionListEntity, only the key is registered. The folder's descriptive
			// fields are on FolderTemporalEntity, which has a FolderId foreign key field.
			base.AddElementFieldInfo("FolderEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)FolderFieldIndex.Id, 0, 0, 10);
		}
		/// <summary>Inits FolderTemporalEntity's FieldInfo objects</summary>
		private void InitFolderTemporalEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(FolderTemporalFieldIndex), "FolderTemporalEntity");
			// CanDelete is a non-nullable Boolean, so every temporal folder row holds an explicit
			// true or false.
			base.AddElementFieldInfo("FolderTemporalEntity", "CanDelete", typeof(System.Boolean), false, false, false, false,  (int)FolderTemporalFieldIndex.CanDelete, 0, 0, 0);
			base.AddElementFieldInfo("FolderTemporalEntity", "Description", typeof(System.String), false, false, false, true,  (int)FolderTemporalFieldIndex.Description, 1000, 0, 0);
			// This entity names its bounds EffectiveTime and ExpiryTime, not EffectiveDateTime and
			// ExpiryDateTime like the other entities here. Field lookups by name must use these
			// exact spellings.
			base.AddElementFieldInfo("FolderTemporalEntity", "EffectiveTime", typeof(System.DateTime), false, false, false, false,  (int)FolderTemporalFieldIndex.EffectiveTime, 0, 0, 0);
			base.AddElementFieldInfo("FolderTemporalEntity", "ExpiryTime", typeof(System.DateTime), false, false, false, false,  (int)FolderTemporalFieldIndex.ExpiryTime, 0, 0, 0);
			base.AddElementFieldInfo("FolderTemporalEntity", "FolderId", typeof(System.Int32), false, true, false, false,  (int)FolderTemporalFieldIndex.FolderId, 0, 0, 10);
			base.AddElementFieldInfo("FolderTemporalEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)FolderTemporalFieldIndex.Id, 0, 0, 10);
			base.AddElementFieldInfo("FolderTemporalEntity", "ModifiedById", typeof(System.Nullable<System.Int32>), false, true, false, true,  (int)FolderTemporalFieldIndex.ModifiedById, 0, 0, 10);
			// Name is capped at 100 characters and is not nullable. Description above allows 1000
			// characters and null.
			base.AddElementFieldInfo("FolderTemporalEntity", "Name", typeof(System.String), false, false, false, false,  (int)FolderTemporalFieldIndex.Name, 100, 0, 0);
			base.AddElementFieldInfo("FolderTemporalEntity", "OwnerId", typeof(System.Int32), false, true, false, false,  (int)FolderTemporalFieldIndex.OwnerId, 0, 0, 10);
			base.AddElementFieldInfo("FolderTemporalEntity", "Version", typeof(System.Byte[]), false, false, true, false,  (int)FolderTemporalFieldIndex.Version, 2147483647, 0, 0);
		}
		/// <summary>Inits GeneralConfigurationEntity's FieldInfo objects</summary>
		private void InitGeneralConfigurationEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(GeneralConfigurationFieldIndex), "GeneralConfigurationEntity");
			base.AddElementFieldInfo("GeneralConfigurationEntity", "ClientId", typeof(System.Guid), false, true, false, false,  (int)GeneralConfigurationFieldIndex.ClientId, 0, 0, 0);
			// DefaultEasyBoxPath is a non-nullable string of up to 400 characters, the longest
			// capped string of this entity.
			base.AddElementFieldInfo("GeneralConfigurationEntity", "DefaultEasyBoxPath", typeof(System.String), false, false, false, false,  (int)GeneralConfigurationFieldIndex.DefaultEasyBoxPath, 400, 0, 0);
			base.AddElementFieldInfo("GeneralConfigurationEntity", "EffectiveDateTime", typeof(System.DateTime), false, false, false, false,  (int)GeneralConfigurationFieldIndex.EffectiveDateTime, 0, 0, 0);
			base.AddElementFieldInfo("GeneralConfigurationEntity", "ExpiryDateTime", typeof(System.DateTime), false, false, false, false,  (int)GeneralConfigurationFieldIndex.ExpiryDateTime, 0, 0, 0);
			base.AddElementFieldInfo("GeneralConfigurationEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)GeneralConfigurationFieldIndex.Id, 0, 0, 10);
			// IsBodyEncryptionEnabled is a plain non-nullable Boolean flag.
			base.AddElementFieldInfo("GeneralConfigurationEntity", "IsBodyEncryptionEnabled", typeof(System.Boolean), false, false, false, false,  (int)GeneralConfigurationFieldIndex.IsBodyEncryptionEnabled, 0, 0, 0);
			base.AddElementFieldInfo("GeneralConfigurationEntity", "ModifiedById", typeof(System.Nullable<System.Int32>), false, true, false, true,  (int)GeneralConfigurationFieldIndex.ModifiedById, 0, 0, 10);
			base.AddElementFieldInfo("GeneralConfigurationEntity", "Version", typeof(System.Byte[]), false, false, true, false,  (int)GeneralConfigurationFieldIndex.Version, 2147483647, 0, 0);
		}
		/// <summary>Inits MessageEntity's FieldInfo objects</summary>
		private void InitMessageEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(MessageFieldIndex), "MessageEntity");
			// Body is a nullable string with length 2147483647 (Int32.MaxValue), the largest value
			// the int length argument can hold. NotificationTemplateEntity.HtmlTemplate uses the
			// same length.
			base.AddElementFieldInfo("MessageEntity", "Body", typeof(System.String), false, false, false, true,  (int)MessageFieldIndex.Body, 2147483647, 0, 0);
			base.AddElementFieldInfo("MessageEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)MessageFieldIndex.Id, 0, 0, 10);
			base.AddElementFieldInfo("MessageEntity", "IsDraft", typeof(System.Boolean), false, false, false, false,  (int)MessageFieldIndex.IsDraft, 0, 0, 0);
			// IsImportant is Nullable<Boolean> with the nullable flag set, so it has three states:
			// true, false or null. IsDraft just above allows only true or false.
			base.AddElementFieldInfo("MessageEntity", "IsImportant", typeof(System.Nullable<System.Boolean>), false, false, false, true,  (int)MessageFieldIndex.IsImportant, 0, 0, 0);
			base.AddElementFieldInfo("MessageEntity", "LastModified", typeof(System.DateTime), false, false, false, false,  (int)MessageFieldIndex.LastModified, 0, 0, 0);
			// SenderId is a non-nullable foreign key, so every message row names a sender.
			base.AddElementFieldInfo("MessageEntity", "SenderId", typeof(System.Int32), false, true, false, false,  (int)MessageFieldIndex.SenderId, 0, 0, 10);
			// Subject may be null and is capped at 200 characters.
			base.AddElementFieldInfo("MessageEntity", "Subject", typeof(System.String), false, false, false, true,  (int)MessageFieldIndex.Subject, 200, 0, 0);
		}
		/// <summary>Inits MessageFolderEntity's FieldInfo objects</summary>
		private void InitMessageFolderEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(MessageFolderFieldIndex), "MessageFolderEntity");
			// Each message-folder row has non-nullable effective and expiry bounds, the same
			// pattern as the configuration entities.
			base.AddElementFieldInfo("MessageFolderEntity", "EffectiveDateTime", typeof(System.DateTime), false, false, false, false,  (int)MessageFolderFieldIndex.EffectiveDateTime, 0, 0, 0);
			base.AddElementFieldInfo("MessageFolderEntity", "ExpiryDateTime", typeof(System.DateTime), false, false, false, false,  (int)MessageFolderFieldIndex.ExpiryDateTime, 0, 0, 0);
			base.AddElementFieldInfo("MessageFolderEntity", "FolderId", typeof(System.Int32), false, true, false, false,  (int)MessageFolderFieldIndex.FolderId, 0, 0, 10);
			// HasRead and IsFlagged are non-nullable Booleans, so each message-folder row always
			// holds both states explicitly.
			base.AddElementFieldInfo("MessageFolderEntity", "HasRead", typeof(System.Boolean), false, false, false, false,  (int)MessageFolderFieldIndex.HasRead, 0, 0, 0);
			base.AddElementFieldInfo("MessageFolderEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)MessageFolderFieldIndex.Id, 0, 0, 10);
			base.AddElementFieldInfo("MessageFolderEntity", "IsFlagged", typeof(System.Boolean), false, false, false, false,  (int)MessageFolderFieldIndex.IsFlagged, 0, 0, 0);
			base.AddElementFieldInfo("MessageFolderEntity", "MessageId", typeof(System.Int32), false, true, false, false,  (int)MessageFolderFieldIndex.MessageId, 0, 0, 10);
			base.AddElementFieldInfo("MessageFolderEntity", "Version", typeof(System.Byte[]), false, false, true, false,  (int)MessageFolderFieldIndex.Version, 2147483647, 0, 0);
		}
		/// <summary>Inits MessageFolderReportEntity's FieldInfo objects</summary>
		private void InitMessageFolderReportEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(MessageFolderReportFieldIndex), "MessageFolderReportEntity");
			// No field of this element is flagged as a primary key, foreign key or read-only,
			// including Id below. The metadata therefore gives the runtime no key field for a row
			// of this element.
			base.AddElementFieldInfo("MessageFolderReportEntity", "EffectiveDateTime", typeof(System.DateTime), false, false, false, false,  (int)MessageFolderReportFieldIndex.EffectiveDateTime, 0, 0, 0);
			base.AddElementFieldInfo("MessageFolderReportEntity", "ExpiryDateTime", typeof(System.DateTime), false, false, false, false,  (int)MessageFolderReportFieldIndex.ExpiryDateTime, 0, 0, 0);
			// FolderId and MessageId are plain Int32 fields here. The same names on
			// MessageFolderEntity are foreign keys.
			base.AddElementFieldInfo("MessageFolderReportEntity", "FolderId", typeof(System.Int32), false, false, false, false,  (int)MessageFolderReportFieldIndex.FolderId, 0, 0, 10);
			base.AddElementFieldInfo("MessageFolderReportEntity", "Id", typeof(System.Int32), false, false, false, false,  (int)MessageFolderReportFieldIndex.Id, 0, 0, 10);
			base.AddElementFieldInfo("MessageFolderReportEntity", "MessageId", typeof(System.Int32), false, false, false, false,  (int)MessageFolderReportFieldIndex.MessageId, 0, 0, 10);
			// Size is Nullable<Int64>. Its precision of 19 matches the nineteen digits of
			// Int64.MaxValue (9223372036854775807), just as Int32 fields use 10.
			base.AddElementFieldInfo("MessageFolderReportEntity", "Size", typeof(System.Nullable<System.Int64>), false, false, false, true,  (int)MessageFolderReportFieldIndex.Size, 0, 0, 19);
		}
		/// <summary>Inits MessageRecipientEntity's FieldInfo objects</summary>
		private void InitMessageRecipientEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(MessageRecipientFieldIndex), "MessageRecipientEntity");
			// The key is read-only like the other Int32 primary keys. The two fields that follow
			// are both non-nullable foreign keys.
			base.AddElementFieldInfo("MessageRecipientEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)MessageRecipientFieldIndex.Id, 0, 0, 10);
			base.AddElementFieldInfo("MessageRecipientEntity", "PrincipalId", typeof(System.Int32), false, true, false, false,  (int)MessageRecipientFieldIndex.PrincipalId, 0, 0, 10);
			// TypeId on this entity is an Int32 foreign key. MessageRecipientTypeEntity has a
			// field with the same name but a different type.
			base.AddElementFieldInfo("MessageRecipientEntity", "TypeId", typeof(System.Int32), false, true, false, false,  (int)MessageRecipientFieldIndex.TypeId, 0, 0, 10);
		}
		/// <summary>Inits MessageRecipientTypeEntity's FieldInfo objects</summary>
		private void InitMessageRecipientTypeEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(MessageRecipientTypeFieldIndex), "MessageRecipientTypeEntity");
			base.AddElementFieldInfo("MessageRecipientTypeEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)MessageRecipientTypeFieldIndex.Id, 0, 0, 10);
			// MessageId is a non-nullable foreign key, so each row names a message.
			base.AddElementFieldInfo("MessageRecipientTypeEntity", "MessageId", typeof(System.Int32), false, true, false, false,  (int)MessageRecipientTypeFieldIndex.MessageId, 0, 0, 10);
			// TypeId here is a non-key, non-nullable string capped at 3 characters. On
			// MessageRecipientEntity, TypeId is an Int32 foreign key. The two share a name but not
			// a type.
			base.AddElementFieldInfo("MessageRecipientTypeEntity", "TypeId", typeof(System.String), false, false, false, false,  (int)MessageRecipientTypeFieldIndex.TypeId, 3, 0, 0);
		}
		/// <summary>Inits MessageSharePointAttachmentEntity's FieldInfo objects</summary>
		private void InitMessageSharePointAttachmentEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(MessageSharePointAttachmentFieldIndex), "MessageSharePointAttachmentEntity");
			// This entity holds only its read-only key and a non-nullable MessageId foreign key.
			base.AddElementFieldInfo("MessageSharePointAttachmentEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)MessageSharePointAttachmentFieldIndex.Id, 0, 0, 10);
			base.AddElementFieldInfo("MessageSharePointAttachmentEntity", "MessageId", typeof(System.Int32), false, true, false, false,  (int)MessageSharePointAttachmentFieldIndex.MessageId, 0, 0, 10);
		}
		/// <summary>Inits NoteEntity's FieldInfo objects</summary>
		private void InitNoteEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(NoteFieldIndex), "NoteEntity");
			// Description may be null and allows up to 4000 characters, the largest capped string
			// in this file.
			base.AddElementFieldInfo("NoteEntity", "Description", typeof(System.String), false, false, false, true,  (int)NoteFieldIndex.Description, 4000, 0, 0);
			base.AddElementFieldInfo("NoteEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)NoteFieldIndex.Id, 0, 0, 10);
			// IsDeleted is a non-nullable Boolean, so every note row holds an explicit deleted
			// state.
			base.AddElementFieldInfo("NoteEntity", "IsDeleted", typeof(System.Boolean), false, false, false, false,  (int)NoteFieldIndex.IsDeleted, 0, 0, 0);
			base.AddElementFieldInfo("NoteEntity", "LastModified", typeof(System.DateTime), false, false, false, false,  (int)NoteFieldIndex.LastModified, 0, 0, 0);
			// OwnerId is a non-nullable foreign key, so every note names an owner.
			base.AddElementFieldInfo("NoteEntity", "OwnerId", typeof(System.Int32), false, true, false, false,  (int)NoteFieldIndex.OwnerId, 0, 0, 10);
			// Title is required and capped at 200 characters, while Description above may be null.
			base.AddElementFieldInfo("NoteEntity", "Title", typeof(System.String), false, false, false, false,  (int)NoteFieldIndex.Title, 200, 0, 0);
			base.AddElementFieldInfo("NoteEntity", "Version", typeof(System.Byte[]), false, false, true, false,  (int)NoteFieldIndex.Version, 2147483647, 0, 0);
		}
		/// <summary>Inits NoteSharePointAttachmentEntity's FieldInfo objects</summary>
		private void InitNoteSharePointAttachmentEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(NoteSharePointAttachmentFieldIndex), "NoteSharePointAttachmentEntity");
			// Like MessageSharePointAttachmentEntity, this entity has only its key and one foreign
			// key, here NoteId.
			base.AddElementFieldInfo("NoteSharePointAttachmentEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)NoteSharePointAttachmentFieldIndex.Id, 0, 0, 10);
			base.AddElementFieldInfo("NoteSharePointAttachmentEntity", "NoteId", typeof(System.Int32), false, true, false, false,  (int)NoteSharePointAttachmentFieldIndex.NoteId, 0, 0, 10);
		}
		/// <summary>Inits NotificationConfigurationEntity's FieldInfo objects</summary>
		private void InitNotificationConfigurationEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(NotificationConfigurationFieldIndex), "NotificationConfigurationEntity");
			base.AddElementFieldInfo("NotificationConfigurationEntity", "AreNotificationsEnabled", typeof(System.Boolean), false, false, false, false,  (int)NotificationConfigurationFieldIndex.AreNotificationsEnabled, 0, 0, 0);
			// ClientId is flagged as both primary key and foreign key. Id below is also a primary
			// key, so this is the only entity in this file with a two-field key. Fetching or
			// comparing these rows by key needs both values.
			base.AddElementFieldInfo("NotificationConfigurationEntity", "ClientId", typeof(System.Guid), true, true, false, false,  (int)NotificationConfigurationFieldIndex.ClientId, 0, 0, 0);
			base.AddElementFieldInfo("NotificationConfigurationEntity", "EffectiveDateTime", typeof(System.DateTime), false, false, false, false,  (int)NotificationConfigurationFieldIndex.EffectiveDateTime, 0, 0, 0);
			base.AddElementFieldInfo("NotificationConfigurationEntity", "ExpiryDateTime", typeof(System.DateTime), false, false, false, false,  (int)NotificationConfigurationFieldIndex.ExpiryDateTime, 0, 0, 0);
			base.AddElementFieldInfo("NotificationConfigurationEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)NotificationConfigurationFieldIndex.Id, 0, 0, 10);
			base.AddElementFieldInfo("NotificationConfigurationEntity", "ModifiedById", typeof(System.Nullable<System.Int32>), false, true, false, true,  (int)NotificationConfigurationFieldIndex.ModifiedById, 0, 0, 10);
			// NotificationFrom and NotificationSubject are nullable strings capped at 200
			// characters each.
			base.AddElementFieldInfo("NotificationConfigurationEntity", "NotificationFrom", typeof(System.String), false, false, false, true,  (int)NotificationConfigurationFieldIndex.NotificationFrom, 200, 0, 0);
			base.AddElementFieldInfo("NotificationConfigurationEntity", "NotificationSubject", typeof(System.String), false, false, false, true,  (int)NotificationConfigurationFieldIndex.NotificationSubject, 200, 0, 0);
			// NotificationTemplateId is a non-nullable foreign key, so each configuration names a
			// template.
			base.AddElementFieldInfo("NotificationConfigurationEntity", "NotificationTemplateId", typeof(System.Int32), false, true, false, false,  (int)NotificationConfigurationFieldIndex.NotificationTemplateId, 0, 0, 10);
			base.AddElementFieldInfo("NotificationConfigurationEntity", "Version", typeof(System.Byte[]), false, false, true, false,  (int)NotificationConfigurationFieldIndex.Version, 2147483647, 0, 0);
		}
		/// <summary>Inits NotificationTemplateEntity's FieldInfo objects</summary>
		private void InitNotificationTemplateEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(NotificationTemplateFieldIndex), "NotificationTemplateEntity");
			// CanDelete is a non-nullable Boolean, the same as on FolderTemporalEntity.
			base.AddElementFieldInfo("NotificationTemplateEntity", "CanDelete", typeof(System.Boolean), false, false, false, false,  (int)NotificationTemplateFieldIndex.CanDelete, 0, 0, 0);
			// ClientId is a non-nullable Guid foreign key. Unlike on
			// NotificationConfigurationEntity, it is not part of the key here.
			base.AddElementFieldInfo("NotificationTemplateEntity", "ClientId", typeof(System.Guid), false, true, false, false,  (int)NotificationTemplateFieldIndex.ClientId, 0, 0, 0);
			// HtmlTemplate may be null and uses length 2147483647 (Int32.MaxValue), like
			// MessageEntity.Body.
			base.AddElementFieldInfo("NotificationTemplateEntity", "HtmlTemplate", typeof(System.String), false, false, false, true,  (int)NotificationTemplateFieldIndex.HtmlTemplate, 2147483647, 0, 0);
			base.AddElementFieldInfo("NotificationTemplateEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)NotificationTemplateFieldIndex.Id, 0, 0, 10);
			base.AddElementFieldInfo("NotificationTemplateEntity", "LastModified", typeof(System.DateTime), false, false, false, false,  (int)NotificationTemplateFieldIndex.LastModified, 0, 0, 0);
			// Title is required and capped at 200 characters.
			base.AddElementFieldInfo("NotificationTemplateEntity", "Title", typeof(System.String), false, false, false, false,  (int)NotificationTemplateFieldIndex.Title, 200, 0, 0);
			base.AddElementFieldInfo("NotificationTemplateEntity", "Version", typeof(System.Byte[]), false, false, true, false,  (int)NotificationTemplateFieldIndex.Version, 2147483647, 0, 0);
		}
		/// <summary>Inits PrincipalEntity's FieldInfo objects</summary>
		private void InitPrincipalEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(PrincipalFieldIndex), "PrincipalEntity");
			// ClientId is a non-nullable Guid foreign key, matching the other entities that carry
			// a client id.
			base.AddElementFieldInfo("PrincipalEntity", "ClientId", typeof(System.Guid), false, true, false, false,  (int)PrincipalFieldIndex.ClientId, 0, 0, 0);
			base.AddElementFieldInfo("PrincipalEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)PrincipalFieldIndex.Id, 0, 0, 10);
			// IsActive is a non-nullable Boolean, so each principal row has an explicit active
			// state.
			base.AddElementFieldInfo("PrincipalEntity", "IsActive", typeof(System.Boolean), false, false, false, false,  (int)PrincipalFieldIndex.IsActive, 0, 0, 0);
			base.AddElementFieldInfo("PrincipalEntity", "LastModified", typeof(System.DateTime), false, false, false, false,  (int)PrincipalFieldIndex.LastModified, 0, 0, 0);
			base.AddElementFieldInfo("PrincipalEntity", "ModifiedById", typeof(System.Nullable<System.Int32>), false, true, false, true,  (int)PrincipalFieldIndex.ModifiedById, 0, 0, 10);
			// Type is a non-nullable string with maximum length 1, so it holds exactly one
			// character at most.
			base.AddElementFieldInfo("PrincipalEntity", "Type", typeof(System.String), false, false, false, false,  (int)PrincipalFieldIndex.Type, 1, 0, 0);
			base.AddElementFieldInfo("PrincipalEntity", "Version", typeof(System.Byte[]), false, false, true, false,  (int)PrincipalFieldIndex.Version, 2147483647, 0, 0);
		}
		/// <summary>Inits QuotaConfigurationEntity's FieldInfo objects</summary>
		private void InitQuotaConfigurationEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(QuotaConfigurationFieldIndex), "QuotaConfigurationEntity");
			// AreUserQuotasEnabled is a plain non-nullable Boolean flag.
			base.AddElementFieldInfo("QuotaConfigurationEntity", "AreUserQuotasEnabled", typeof(System.Boolean), false, false, false, false,  (int)QuotaConfigurationFieldIndex.AreUserQuotasEnabled, 0, 0, 0);
			base.AddElementFieldInfo("QuotaConfigurationEntity", "ClientId", typeof(System.Guid), false, true, false, false,  (int)QuotaConfigurationFieldIndex.ClientId, 0, 0, 0);
			base.AddElementFieldInfo("QuotaConfigurationEntity", "EffectiveDateTime", typeof(System.DateTime), false, false, false, false,  (int)QuotaConfigurationFieldIndex.EffectiveDateTime, 0, 0, 0);
			base.AddElementFieldInfo("QuotaConfigurationEntity", "ExpiryDateTime", typeof(System.DateTime), false, false, false, false,  (int)QuotaConfigurationFieldIndex.ExpiryDateTime, 0, 0, 0);
			base.AddElementFieldInfo("QuotaConfigurationEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)QuotaConfigurationFieldIndex.Id, 0, 0, 10);
			base.AddElementFieldInfo("QuotaConfigurationEntity", "ModifiedById", typeof(System.Nullable<System.Int32>), false, true, false, true,  (int)QuotaConfigurationFieldIndex.ModifiedById, 0, 0, 10);
			// QuotaLimit is a non-nullable Int32 here. UserEntity.QuotaLimit is nullable, so a
			// user may have no limit of their own recorded.
			base.AddElementFieldInfo("QuotaConfigurationEntity", "QuotaLimit", typeof(System.Int32), false, false, false, false,  (int)QuotaConfigurationFieldIndex.QuotaLimit, 0, 0, 10);
			base.AddElementFieldInfo("QuotaConfigurationEntity", "Version", typeof(System.Byte[]), false, false, true, false,  (int)QuotaConfigurationFieldIndex.Version, 2147483647, 0, 0);
		}
		/// <summary>Inits SharePointAttachmentEntity's FieldInfo objects</summary>
		private void InitSharePointAttachmentEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(SharePointAttachmentFieldIndex), "SharePointAttachmentEntity");
			// The key is the only key field of this entity. The Guid and Title fields that follow
			// carry no key flags.
			base.AddElementFieldInfo("SharePointAttachmentEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)SharePointAttachmentFieldIndex.Id, 0, 0, 10);
			// ItemGuid, ListGuid, SiteGuid and WebGuid are four non-nullable Guids, none flagged
			// as a foreign key. This metadata declares no relation through them.
			base.AddElementFieldInfo("SharePointAttachmentEntity", "ItemGuid", typeof(System.Guid), false, false, false, false,  (int)SharePointAttachmentFieldIndex.ItemGuid, 0, 0, 0);
			base.AddElementFieldInfo("SharePointAttachmentEntity", "ListGuid", typeof(System.Guid), false, false, false, false,  (int)SharePointAttachmentFieldIndex.ListGuid, 0, 0, 0);
			base.AddElementFieldInfo("SharePointAttachmentEntity", "SiteGuid", typeof(System.Guid), false, false, false, false,  (int)SharePointAttachmentFieldIndex.SiteGuid, 0, 0, 0);
			// Title is nullable and capped at 100 characters.
			base.AddElementFieldInfo("SharePointAttachmentEntity", "Title", typeof(System.String), false, false, false, true,  (int)SharePointAttachmentFieldIndex.Title, 100, 0, 0);
			base.AddElementFieldInfo("SharePointAttachmentEntity", "WebGuid", typeof(System.Guid), false, false, false, false,  (int)SharePointAttachmentFieldIndex.WebGuid, 0, 0, 0);
		}
		/// <summary>Inits SmtpServerConfigurationEntity's FieldInfo objects</summary>
		private void InitSmtpServerConfigurationEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(SmtpServerConfigurationFieldIndex), "SmtpServerConfigurationEntity");
			// ClientId is a non-nullable Guid foreign key, the same pattern as on the other
			// configuration entities.
			base.AddElementFieldInfo("SmtpServerConfigurationEntity", "ClientId", typeof(System.Guid), false, true, false, false,  (int)SmtpServerConfigurationFieldIndex.ClientId, 0, 0, 0);
			base.AddElementFieldInfo("SmtpServerConfigurationEntity", "EffectiveDateTime", typeof(System.DateTime), false, false, false, false,  (int)SmtpServerConfigurationFieldIndex.EffectiveDateTime, 0, 0, 0);
			base.AddElementFieldInfo("SmtpServerConfigurationEntity", "ExpiryDateTime", typeof(System.DateTime), false, false, false, false,  (int)SmtpServerConfigurationFieldIndex.ExpiryDateTime, 0, 0, 0);
			base.AddElementFieldInfo("SmtpServerConfigurationEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)SmtpServerConfigurationFieldIndex.Id, 0, 0, 10);
			// IsSmtpAuthAnonymous is a non-nullable Boolean, so every row states it explicitly.
			base.AddElementFieldInfo("SmtpServerConfigurationEntity", "IsSmtpAuthAnonymous", typeof(System.Boolean), false, false, false, false,  (int)SmtpServerConfigurationFieldIndex.IsSmtpAuthAnonymous, 0, 0, 0);
			base.AddElementFieldInfo("SmtpServerConfigurationEntity", "ModifiedById", typeof(System.Nullable<System.Int32>), false, true, false, true,  (int)SmtpServerConfigurationFieldIndex.ModifiedById, 0, 0, 10);
			// Port is Nullable<Int32> with the nullable flag set, so a configuration may carry no
			// port value.
			base.AddElementFieldInfo("SmtpServerConfigurationEntity", "Port", typeof(System.Nullable<System.Int32>), false, false, false, true,  (int)SmtpServerConfigurationFieldIndex.Port, 0, 0, 10);
			// SmtpLogin, SmtpPassword and SmtpServer are all nullable strings, capped at 100, 250
			// and 100 characters.
			base.AddElementFieldInfo("SmtpServerConfigurationEntity", "SmtpLogin", typeof(System.String), false, false, false, true,  (int)SmtpServerConfigurationFieldIndex.SmtpLogin, 100, 0, 0);
			base.AddElementFieldInfo("SmtpServerConfigurationEntity", "SmtpPassword", typeof(System.String), false, false, false, true,  (int)SmtpServerConfigurationFieldIndex.SmtpPassword, 250, 0, 0);
			base.AddElementFieldInfo("SmtpServerConfigurationEntity", "SmtpServer", typeof(System.String), false, false, false, true,  (int)SmtpServerConfigurationFieldIndex.SmtpServer, 100, 0, 0);
			base.AddElementFieldInfo("SmtpServerConfigurationEntity", "Version", typeof(System.Byte[]), false, false, true, false,  (int)SmtpServerConfigurationFieldIndex.Version, 2147483647, 0, 0);
		}
		/// <summary>Inits UserEntity's FieldInfo objects</summary>
		private void InitUserEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(UserFieldIndex), "UserEntity");
			// Id is registered before the other UserEntity fields rather than in name order. Each
			// call passes its own UserFieldIndex value, so a field's index comes from the enum,
			// not from the order of the calls.
			base.AddElementFieldInfo("UserEntity", "Id", typeof(System.Int32), true, false, true, false,  (int)UserFieldIndex.Id, 0, 0, 10);
			// CommonName may be null and is capped at 100 characters.
			base.AddElementFieldInfo("UserEntity", "CommonName", typeof(System.String), false, false, false, true,  (int)UserFieldIndex.CommonName, 100, 0, 0);
			// DefaultToApplicationCommonData is a non-nullable Boolean.
			base.AddElementFieldInfo("UserEntity", "DefaultToApplicationCommonData", typeof(System.Boolean), false, false, false, false,  (int)UserFieldIndex.DefaultToApplicationCommonData, 0, 0, 0);
			// Email may be null and is capped at 150 characters.
			base.AddElementFieldInfo("UserEntity", "Email", typeof(System.String), false, false, false, true,  (int)UserFieldIndex.Email, 150, 0, 0);
			// FirstName and LastName may be null and are capped at 50 characters each.
			base.AddElementFieldInfo("UserEntity", "FirstName", typeof(System.String), false, false, false, true,  (int)UserFieldIndex.FirstName, 50, 0, 0);
			// IsAdmin and IsNotificationEnabled are non-nullable Booleans, so each user row holds
			// both explicitly.
			base.AddElementFieldInfo("UserEntity", "IsAdmin", typeof(System.Boolean), false, false, false, false,  (int)UserFieldIndex.IsAdmin, 0, 0, 0);
			base.AddElementFieldInfo("UserEntity", "IsNotificationEnabled", typeof(System.Boolean), false, false, false, false,  (int)UserFieldIndex.IsNotificationEnabled, 0, 0, 0);
			base.AddElementFieldInfo("UserEntity", "LastName", typeof(System.String), false, false, false, true,  (int)UserFieldIndex.LastName, 50, 0, 0);
			// LoginName is the only UserEntity string without the nullable flag, capped at 255
			// characters.
			base.AddElementFieldInfo("UserEntity", "LoginName", typeof(System.String), false, false, false, false,  (int)UserFieldIndex.LoginName, 255, 0, 0);
			// QuotaLimit is nullable and writable, while QuotaUsed below is nullable and
			// read-only.
			base.AddElementFieldInfo("UserEntity", "QuotaLimit", typeof(System.Nullable<System.Int32>), false, false, false, true,  (int)UserFieldIndex.QuotaLimit, 0, 0, 10);
			// QuotaUsed carries the read-only flag, so entity code does not set it.
			// UserReportEntity.QuotaUsed has no such flag.
			base.AddElementFieldInfo("UserEntity", "QuotaUsed", typeof(System.Nullable<System.Int32>), false, false, true, true,  (int)UserFieldIndex.QuotaUsed, 0, 0, 10);
		}
		/// <summary>Inits UserReportEntity's FieldInfo objects</summary>
		private void InitUserReportEntityInfos()
		{
			base.AddFieldIndexEnumForElementName(typeof(UserReportFieldIndex), "UserReportEntity");
			// Like MessageFolderReportEntity, this element has no field flagged as a key, foreign
			// key or read-only. ClientId is a plain non-nullable Guid here.
			base.AddElementFieldInfo("UserReportEntity", "ClientId", typeof(System.Guid), false, false, false, false,  (int)UserReportFieldIndex.ClientId, 0, 0, 0);
			base.AddElementFieldInfo("UserReportEntity", "CommonName", typeof(System.String), false, false, false, true,  (int)UserReportFieldIndex.CommonName, 100, 0, 0);
			// Id is a plain non-nullable Int32 with no primary key flag, so the runtime gets no
			// key for this element.
			base.AddElementFieldInfo("UserReportEntity", "Id", typeof(System.Int32), false, false, false, false,  (int)UserReportFieldIndex.Id, 0, 0, 10);
			// LoginName keeps the same required 255-character cap as on UserEntity, and CommonName
			// above keeps the same nullable 100-character cap.
			base.AddElementFieldInfo("UserReportEntity", "LoginName", typeof(System.String), false, false, false, false,  (int)UserReportFieldIndex.LoginName, 255, 0, 0);
			// MessageReceivedCount and MessageSentCount are nullable Int32 counts, so a report row
			// may hold null instead of a number.
			base.AddElementFieldInfo("UserReportEntity", "MessageReceivedCount", typeof(System.Nullable<System.Int32>), false, false, false, true,  (int)UserReportFieldIndex.MessageReceivedCount, 0, 0, 10);
			base.AddElementFieldInfo("UserReportEntity", "MessageSentCount", typeof(System.Nullable<System.Int32>), false, false, false, true,  (int)UserReportFieldIndex.MessageSentCount, 0, 0, 10);
			base.AddElementFieldInfo("UserReportEntity", "QuotaLimit", typeof(System.Nullable<System.Int32>), false, false, false, true,  (int)UserReportFieldIndex.QuotaLimit, 0, 0, 10);
			// QuotaPercentage is the only Double in this file. It is registered as
			// Nullable<Double> with scale 0 and precision 38.
			base.AddElementFieldInfo("UserReportEntity", "QuotaPercentage", typeof(System.Nullable<System.Double>), false, false, false, true,  (int)UserReportFieldIndex.QuotaPercentage, 0, 0, 38);
			// QuotaUsed here is nullable but not read-only, unlike the same-named field on
			// UserEntity.
			base.AddElementFieldInfo("UserReportEntity", "QuotaUsed", typeof(System.Nullable<System.Int32>), false, false, false, true,  (int)UserReportFieldIndex.QuotaUsed, 0, 0, 10);
		}
	}
}
