namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: MessageRecipientType. </summary>
	public partial class MessageRecipientTypeRelations
	{
		/// <summary>CTor</summary>
		public MessageRecipientTypeRelations()
		{
		}

		/// <summary>Gets all relations of the MessageRecipientTypeEntity as a list of IEntityRelation objects.</summary>
		/// <remarks>This method should not be used for actual querying, 
		/// it is meant for gathering relation information for database maintenance tasks in the domain layer</remarks>
		/// <returns>A list of all relations this entity has, embedded in IEntityRelation objects</returns>
		public virtual System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			// This entity is on the primary key side of MessageRecipient and on the foreign key
			// side of Message, so the list mixes a 1:n and an m:1 relation.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>();
			toReturn.Add(this.MessageRecipientEntityUsingTypeId);
			toReturn.Add(this.MessageEntityUsingMessageId);
			
			return toReturn;
		}


		/// <summary>Returns a new IEntityRelation object, between MessageRecipientTypeEntity and MessageRecipientEntity over the 1:n relation they have, using the relation between the fields:
		/// MessageRecipientType.Id - MessageRecipient.TypeId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MessageRecipientEntityUsingTypeId
		{
			get
			{
				// OneToMany under the "MessageRecipients" mapping name; this is the inverse of
				// MessageRecipientRelations.MessageRecipientTypeEntityUsingTypeId, with the same
				// field pair.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "MessageRecipients", true);
				// The field pair order stays primary key then foreign key even in the 1:n
				// direction.
				relation.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.MessageRecipientTypeFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.MessageRecipientFields.TypeId);

				// The inheritance flags are reversed against the m:1 form of this link: true for
				// the PK side and false for the FK side.
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageRecipientTypeEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageRecipientEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between MessageRecipientTypeEntity and MessageEntity over the m:1 relation they have, using the relation between the fields:
		/// MessageRecipientType.MessageId - Message.Id
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MessageEntityUsingMessageId
		{
			get
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "Message", false);
				// A recipient type row carries its own MessageId, so recipient types are scoped to
				// one message.
				relation.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.MessageFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.MessageRecipientTypeFields.MessageId);

				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageEntity", false);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageRecipientTypeEntity", true);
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
			return null;
		}
	}

	/// <summary>Static class which holds relation instances of MessageRecipientTypeRelations for reuse</summary>
	internal static class StaticMessageRecipientTypeRelations
	{
		/// <summary>
		/// Cached shared instances, built once when the class is first touched.
		/// </summary>
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MessageRecipientEntityUsingTypeIdStatic = new MessageRecipientTypeRelations().MessageRecipientEntityUsingTypeId;
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MessageEntityUsingMessageIdStatic = new MessageRecipientTypeRelations().MessageEntityUsingMessageId;

		/// <summary>CTor</summary>
		static StaticMessageRecipientTypeRelations()
		{
		}
	}
}
