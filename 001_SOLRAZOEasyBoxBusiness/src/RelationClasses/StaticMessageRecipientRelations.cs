namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: MessageRecipient. </summary>
	public partial class MessageRecipientRelations
	{
		/// <summary>CTor</summary>
		public MessageRecipientRelations()
		{
		}

		/// <summary>Gets all relations of the MessageRecipientEntity as a list of IEntityRelation objects.</summary>
		/// <remarks>This method should not be used for actual querying, 
		/// it is meant for gathering relation information for database maintenance tasks in the domain layer</remarks>
		/// <returns>A list of all relations this entity has, embedded in IEntityRelation objects</returns>
		public virtual System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			// Only the many-to-one links are listed; the type relation comes before the principal
			// relation.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>();
			toReturn.Add(this.MessageRecipientTypeEntityUsingTypeId);
			toReturn.Add(this.PrincipalEntityUsingPrincipalId);
			
			return toReturn;
		}


		/// <summary>Returns a new IEntityRelation object, between MessageRecipientEntity and MessageRecipientTypeEntity over the m:1 relation they have, using the relation between the fields:
		/// MessageRecipient.TypeId - MessageRecipientType.Id
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MessageRecipientTypeEntityUsingTypeId
		{
			get
			{
				// The "MessageRecipientType" mapping name must match the navigator on the entity,
				// or prefetching and joins through that name fail to resolve.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "MessageRecipientType", false);
				// MessageRecipientType.Id is the primary key side and MessageRecipient.TypeId is
				// the foreign key side.
				relation.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.MessageRecipientTypeFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.MessageRecipientFields.TypeId);

				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageRecipientTypeEntity", false);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageRecipientEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between MessageRecipientEntity and PrincipalEntity over the m:1 relation they have, using the relation between the fields:
		/// MessageRecipient.PrincipalId - Principal.Id
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation PrincipalEntityUsingPrincipalId
		{
			get
			{
				// A recipient points at a Principal rather than a User, so joins reach whatever
				// the Principal table holds.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "Principal", false);
				relation.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.PrincipalFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.MessageRecipientFields.PrincipalId);

				// The FK side (MessageRecipient) gets true and the PK side (Principal) gets false,
				// the same pattern as every other m:1 relation in these files.
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("PrincipalEntity", false);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageRecipientEntity", true);
				return relation;
			}
		}
		/// <summary>Returns a new IEntityRelation object for subtypes in the type hierarchy.</summary>
		/// <param name="subTypeEntityName">Name of the related entity or with schema prefix (preferred), e.g. "dbo.Customer".</param>
		/// <returns>IEntityRelation instance describing the subtype relation, or null if not present</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// No subtype relation exists for any name.
			return null;
		}
		
		/// <summary>Returns a new IEntityRelation object for its supertype in the type hierarchy.</summary>
		/// <returns>IEntityRelation instance describing the relation with the super type, or null if not present</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
	}

	/// <summary>Static class which holds relation instances of MessageRecipientRelations for reuse</summary>
	internal static class StaticMessageRecipientRelations
	{
		/// <summary>
		/// Built once and shared by every caller.
		/// </summary>
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MessageRecipientTypeEntityUsingTypeIdStatic = new MessageRecipientRelations().MessageRecipientTypeEntityUsingTypeId;
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation PrincipalEntityUsingPrincipalIdStatic = new MessageRecipientRelations().PrincipalEntityUsingPrincipalId;

		/// <summary>CTor</summary>
		static StaticMessageRecipientRelations()
		{
		}
	}
}
