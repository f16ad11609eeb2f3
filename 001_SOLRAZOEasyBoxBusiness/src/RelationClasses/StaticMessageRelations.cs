namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Message. </summary>
	public partial class MessageRelations
	{
		/// <summary>CTor</summary>
		public MessageRelations()
		{
		}

		/// <summary>Gets all relations of the MessageEntity as a list of IEntityRelation objects.</summary>
		/// <remarks>This method should not be used for actual querying, 
		/// it is meant for gathering relation information for database maintenance tasks in the domain layer</remarks>
		/// <returns>A list of all relations this entity has, embedded in IEntityRelation objects</returns>
		public virtual System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			// Four 1:n relations come first in the list, and the m:1 sender relation comes last.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>();
			toReturn.Add(this.DeliveryReportEntityUsingMessageId);
			toReturn.Add(this.MessageFolderEntityUsingMessageId);
			toReturn.Add(this.MessageRecipientTypeEntityUsingMessageId);
			toReturn.Add(this.MessageSharePointAttachmentEntityUsingMessageId);
			toReturn.Add(this.UserEntityUsingSenderId);
			
			return toReturn;
		}


		/// <summary>Returns a new IEntityRelation object, between MessageEntity and DeliveryReportEntity over the 1:n relation they have, using the relation between the fields:
		/// Message.Id - DeliveryReport.MessageId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation DeliveryReportEntityUsingMessageId
		{
			get
			{
				// The "DeliveryReports" mapping name names the collection navigator on the
				// message.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "DeliveryReports", true);
				// Message.Id is the key that DeliveryReport.MessageId refers to.
				relation.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.MessageFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.DeliveryReportFields.MessageId);

				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DeliveryReportEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between MessageEntity and MessageFolderEntity over the 1:n relation they have, using the relation between the fields:
		/// Message.Id - MessageFolder.MessageId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MessageFolderEntityUsingMessageId
		{
			get
			{
				// The "MessageFolders" mapping name is the inverse of
				// MessageFolderRelations.MessageEntityUsingMessageId.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "MessageFolders", true);
				relation.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.MessageFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.MessageFolderFields.MessageId);

				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageFolderEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between MessageEntity and MessageRecipientTypeEntity over the 1:n relation they have, using the relation between the fields:
		/// Message.Id - MessageRecipientType.MessageId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MessageRecipientTypeEntityUsingMessageId
		{
			get
			{
				// The "MessageRecipientTypes" mapping name is the inverse of
				// MessageRecipientTypeRelations.MessageEntityUsingMessageId.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "MessageRecipientTypes", true);
				relation.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.MessageFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.MessageRecipientTypeFields.MessageId);

				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageRecipientTypeEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between MessageEntity and MessageSharePointAttachmentEntity over the 1:n relation they have, using the relation between the fields:
		/// Message.Id - MessageSharePointAttachment.MessageId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MessageSharePointAttachmentEntityUsingMessageId
		{
			get
			{
				// The navigator is named "Attachments" here even though the entity is
				// MessageSharePointAttachment; NoteRelations reuses the same name.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Attachments", true);
				// The join runs against the subtype's MessageId field and not against the
				// SharePointAttachment supertype.
				relation.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.MessageFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.MessageSharePointAttachmentFields.MessageId);

				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageSharePointAttachmentEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between MessageEntity and UserEntity over the m:1 relation they have, using the relation between the fields:
		/// Message.SenderId - User.Id
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation UserEntityUsingSenderId
		{
			get
			{
				// The sender is a User joined through SenderId under the "Sender" mapping name.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "Sender", false);
				relation.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.UserFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.MessageFields.SenderId);

				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", false);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageEntity", true);
				return relation;
			}
		}
		/// <summary>Returns a new IEntityRelation object for subtypes in the type hierarchy.</summary>
		/// <param name="subTypeEntityName">Name of the related entity or with schema prefix (preferred), e.g. "dbo.Customer".</param>
		/// <returns>IEntityRelation instance describing the subtype relation, or null if not present</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// No subtypes.
			return null;
		}
		
		/// <summary>Returns a new IEntityRelation object for its supertype in the type hierarchy.</summary>
		/// <returns>IEntityRelation instance describing the relation with the super type, or null if not present</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			// No supertype.
			return null;
		}
	}

	/// <summary>Static class which holds relation instances of MessageRelations for reuse</summary>
	internal static class StaticMessageRelations
	{
		/// <summary>
		/// Each static field holds one shared instance of the matching getter's relation.
		/// </summary>
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation DeliveryReportEntityUsingMessageIdStatic = new MessageRelations().DeliveryReportEntityUsingMessageId;
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MessageFolderEntityUsingMessageIdStatic = new MessageRelations().MessageFolderEntityUsingMessageId;
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MessageRecipientTypeEntityUsingMessageIdStatic = new MessageRelations().MessageRecipientTypeEntityUsingMessageId;
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MessageSharePointAttachmentEntityUsingMessageIdStatic = new MessageRelations().MessageSharePointAttachmentEntityUsingMessageId;
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation UserEntityUsingSenderIdStatic = new MessageRelations().UserEntityUsingSenderId;

		/// <summary>CTor</summary>
		static StaticMessageRelations()
		{
		}
	}
}
