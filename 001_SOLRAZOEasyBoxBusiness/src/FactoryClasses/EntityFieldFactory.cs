using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;

namespace SOLRAZO.EasyBox.Business.FactoryClasses
{
	/// <summary>Factory class for IEntityField2 instances, used in IEntityFields2 instances.</summary>
	public static class EntityFieldFactory
	{
		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the ClientInformationEntity.</summary>
		public static IEntityField2 Create(ClientInformationFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ClientInformationEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the DeliveryReportEntity.</summary>
		public static IEntityField2 Create(DeliveryReportFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("DeliveryReportEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the DistributionListConfigurationEntity.</summary>
		public static IEntityField2 Create(DistributionListConfigurationFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("DistributionListConfigurationEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the DistributionListEntity.</summary>
		public static IEntityField2 Create(DistributionListFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("DistributionListEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the DistributionListMemberEntity.</summary>
		public static IEntityField2 Create(DistributionListMemberFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("DistributionListMemberEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the DistributionListTemporalEntity.</summary>
		public static IEntityField2 Create(DistributionListTemporalFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("DistributionListTemporalEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the DistributionListTypeEntity.</summary>
		public static IEntityField2 Create(DistributionListTypeFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("DistributionListTypeEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the FolderEntity.</summary>
		public static IEntityField2 Create(FolderFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("FolderEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the FolderTemporalEntity.</summary>
		public static IEntityField2 Create(FolderTemporalFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("FolderTemporalEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the GeneralConfigurationEntity.</summary>
		public static IEntityField2 Create(GeneralConfigurationFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("GeneralConfigurationEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the MessageEntity.</summary>
		public static IEntityField2 Create(MessageFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("MessageEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the MessageFolderEntity.</summary>
		public static IEntityField2 Create(MessageFolderFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("MessageFolderEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the MessageFolderReportEntity.</summary>
		public static IEntityField2 Create(MessageFolderReportFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("MessageFolderReportEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the MessageRecipientEntity.</summary>
		public static IEntityField2 Create(MessageRecipientFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("MessageRecipientEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the MessageRecipientTypeEntity.</summary>
		public static IEntityField2 Create(MessageRecipientTypeFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("MessageRecipientTypeEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the MessageSharePointAttachmentEntity.</summary>
		public static IEntityField2 Create(MessageSharePointAttachmentFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("MessageSharePointAttachmentEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the NoteEntity.</summary>
		public static IEntityField2 Create(NoteFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("NoteEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the NoteSharePointAttachmentEntity.</summary>
		public static IEntityField2 Create(NoteSharePointAttachmentFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("NoteSharePointAttachmentEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the NotificationConfigurationEntity.</summary>
		public static IEntityField2 Create(NotificationConfigurationFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("NotificationConfigurationEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the NotificationTemplateEntity.</summary>
		public static IEntityField2 Create(NotificationTemplateFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("NotificationTemplateEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the PrincipalEntity.</summary>
		public static IEntityField2 Create(PrincipalFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("PrincipalEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the QuotaConfigurationEntity.</summary>
		public static IEntityField2 Create(QuotaConfigurationFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("QuotaConfigurationEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the SharePointAttachmentEntity.</summary>
		public static IEntityField2 Create(SharePointAttachmentFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("SharePointAttachmentEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the SmtpServerConfigurationEntity.</summary>
		public static IEntityField2 Create(SmtpServerConfigurationFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("SmtpServerConfigurationEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the UserEntity.</summary>
		public static IEntityField2 Create(UserFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("UserEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 instance for usage in the EntityFields object for the UserReportEntity.</summary>
		public static IEntityField2 Create(UserReportFieldIndex fieldIndex)
		{
			return new EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("UserReportEntity", (int)fieldIndex));
		}
	}
}
