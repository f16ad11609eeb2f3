namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Note. </summary>
	public partial class NoteRelations
	{
		/// <summary>CTor</summary>
		public NoteRelations()
		{
		}

		/// <summary>Gets all relations of the NoteEntity as a list of IEntityRelation objects.</summary>
		/// <remarks>This method should not be used for actual querying, 
		/// it is meant for gathering relation information for database maintenance tasks in the domain layer</remarks>
		/// <returns>A list of all relations this entity has, embedded in IEntityRelation objects</returns>
		public virtual System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>();
			// The attachment relation is listed before the owner relation.
			toReturn.Add(this.NoteSharePointAttachmentEntityUsingNoteId);
			toReturn.Add(this.UserEntityUsingOwnerId);
			
			return toReturn;
		}


		/// <summary>Returns a new IEntityRelation object, between NoteEntity and NoteSharePointAttachmentEntity over the 1:n relation they have, using the relation between the fields:
		/// Note.Id - NoteSharePointAttachment.NoteId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation NoteSharePointAttachmentEntityUsingNoteId
		{
			get
			{
				// The "Attachments" mapping name matches the one on Message, but it joins to
				// NoteSharePointAttachment.NoteId.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Attachments", true);
				// Note.Id is the primary key side.
				relation.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.NoteFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.NoteSharePointAttachmentFields.NoteId);

				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("NoteEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("NoteSharePointAttachmentEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between NoteEntity and UserEntity over the m:1 relation they have, using the relation between the fields:
		/// Note.OwnerId - User.Id
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation UserEntityUsingOwnerId
		{
			get
			{
				// The owner is a User reached through OwnerId under the "Owner" mapping name.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "Owner", false);
				relation.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.UserFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.NoteFields.OwnerId);

				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", false);
				// The FK side (Note) gets true and the PK side (User) gets false.
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("NoteEntity", true);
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

	/// <summary>Static class which holds relation instances of NoteRelations for reuse</summary>
	internal static class StaticNoteRelations
	{
		/// <summary>
		/// Shared instances, built once when the class is first touched.
		/// </summary>
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation NoteSharePointAttachmentEntityUsingNoteIdStatic = new NoteRelations().NoteSharePointAttachmentEntityUsingNoteId;
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation UserEntityUsingOwnerIdStatic = new NoteRelations().UserEntityUsingOwnerId;

		/// <summary>CTor</summary>
		static StaticNoteRelations()
		{
		}
	}
}
