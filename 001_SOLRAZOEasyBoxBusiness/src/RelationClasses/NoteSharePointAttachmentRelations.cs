namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: NoteSharePointAttachment. </summary>
	public partial class NoteSharePointAttachmentRelations: SharePointAttachmentRelations
	{
		/// <summary>CTor</summary>
		public NoteSharePointAttachmentRelations()
		{
		}

		/// <summary>Gets all relations of the NoteSharePointAttachmentEntity as a list of IEntityRelation objects.</summary>
		/// <remarks>This method should not be used for actual querying, 
		/// it is meant for gathering relation information for database maintenance tasks in the domain layer</remarks>
		/// <returns>A list of all relations this entity has, embedded in IEntityRelation objects</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			// The inherited SharePointAttachment relations come first, then the note link.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>();
			toReturn.AddRange(base.GetAllRelations());
			toReturn.Add(this.NoteEntityUsingNoteId);
			
			return toReturn;
		}


		/// <summary>Returns a new IEntityRelation object, between NoteSharePointAttachmentEntity and NoteEntity over the m:1 relation they have, using the relation between the fields:
		/// NoteSharePointAttachment.NoteId - Note.Id
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation NoteEntityUsingNoteId
		{
			get
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "Note", false);
				// The inverse of NoteRelations.NoteSharePointAttachmentEntityUsingNoteId.
				relation.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.NoteFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.NoteSharePointAttachmentFields.NoteId);

				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("NoteEntity", false);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("NoteSharePointAttachmentEntity", true);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object for the relation between the sub type NoteSharePointAttachmentEntity and its super type SharePointAttachmentEntity in the inheritance hierarchy.</summary>
		internal SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation RelationToSuperTypeSharePointAttachmentEntity
		{
			get
			{
				// The subtype-to-supertype join has no mapping name and no inheritance info.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, false);
				// The subtype Id equals the SharePointAttachment Id, so the two rows share one
				// key.
				relation.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.SharePointAttachmentFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.NoteSharePointAttachmentFields.Id);
				relation.IsHierarchyRelation = true;

				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object for subtypes in the type hierarchy.</summary>
		/// <param name="subTypeEntityName">Name of the related entity or with schema prefix (preferred), e.g. "dbo.Customer".</param>
		/// <returns>IEntityRelation instance describing the subtype relation, or null if not present</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// This entity is a leaf, so no subtypes exist.
			return null;
		}
		
		/// <summary>Returns a new IEntityRelation object for its supertype in the type hierarchy.</summary>
		/// <returns>IEntityRelation instance describing the relation with the super type, or null if not present</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			// A new hierarchy relation is built on every call.
			return this.RelationToSuperTypeSharePointAttachmentEntity;
		}
	}
}
