namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: MessageSharePointAttachment. </summary>
	public partial class MessageSharePointAttachmentRelations: SharePointAttachmentRelations
	{
		/// <summary>CTor</summary>
		public MessageSharePointAttachmentRelations()
		{
		}

		/// <summary>Gets all relations of the MessageSharePointAttachmentEntity as a list of IEntityRelation objects.</summary>
		/// <remarks>This method should not be used for actual querying, 
		/// it is meant for gathering relation information for database maintenance tasks in the domain layer</remarks>
		/// <returns>A list of all relations this entity has, embedded in IEntityRelation objects</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			// The supertype's relations are added first, so attachment links inherited from
			// SharePointAttachment come before the subtype's own links.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>();
			toReturn.AddRange(base.GetAllRelations());
			toReturn.Add(this.DeliveryReportEntityUsingAttachmentId);
			toReturn.Add(this.MessageEntityUsingMessageId);
			
			return toReturn;
		}


		/// <summary>Returns a new IEntityRelation object, between MessageSharePointAttachmentEntity and DeliveryReportEntity over the 1:n relation they have, using the relation between the fields:
		/// MessageSharePointAttachment.Id - DeliveryReport.AttachmentId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation DeliveryReportEntityUsingAttachmentId
		{
			get
			{
				// A delivery report can point at a single attachment through AttachmentId,
				// separate from its MessageId link.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "DeliveryReports", true);
				// This joins on the subtype's Id, which is equal to the supertype Id through the
				// hierarchy relation below.
				relation.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.MessageSharePointAttachmentFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.DeliveryReportFields.AttachmentId);

				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageSharePointAttachmentEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DeliveryReportEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between MessageSharePointAttachmentEntity and MessageEntity over the m:1 relation they have, using the relation between the fields:
		/// MessageSharePointAttachment.MessageId - Message.Id
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MessageEntityUsingMessageId
		{
			get
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "Message", false);
				// The inverse of MessageRelations.MessageSharePointAttachmentEntityUsingMessageId.
				relation.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.MessageFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.MessageSharePointAttachmentFields.MessageId);

				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageEntity", false);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageSharePointAttachmentEntity", true);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object for the relation between the sub type MessageSharePointAttachmentEntity and its super type SharePointAttachmentEntity in the inheritance hierarchy.</summary>
		internal SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation RelationToSuperTypeSharePointAttachmentEntity
		{
			get
			{
				// OneToOne with no mapping name and no inheritance info; this relation only joins
				// the subtype row to its supertype row on a shared Id.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, false);
				relation.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.SharePointAttachmentFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.MessageSharePointAttachmentFields.Id);
				// IsHierarchyRelation marks this relation as the inheritance join rather than a
				// navigator.
				relation.IsHierarchyRelation = true;

				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object for subtypes in the type hierarchy.</summary>
		/// <param name="subTypeEntityName">Name of the related entity or with schema prefix (preferred), e.g. "dbo.Customer".</param>
		/// <returns>IEntityRelation instance describing the subtype relation, or null if not present</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// This entity is a leaf in the hierarchy, so it has no subtypes.
			return null;
		}
		
		/// <summary>Returns a new IEntityRelation object for its supertype in the type hierarchy.</summary>
		/// <returns>IEntityRelation instance describing the relation with the super type, or null if not present</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			// This relation is returned so that queries on this entity can join in the
			// SharePointAttachment supertype row.
			return this.RelationToSuperTypeSharePointAttachmentEntity;
		}
	}

	/// <summary>Static class which holds relation instances of MessageSharePointAttachmentRelations for reuse</summary>
	internal static class StaticMessageSharePointAttachmentRelations
	{
		/// <summary>
		/// Cached instances; the hierarchy relation is not cached and gets rebuilt on every call.
		/// </summary>
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation DeliveryReportEntityUsingAttachmentIdStatic = new MessageSharePointAttachmentRelations().DeliveryReportEntityUsingAttachmentId;
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MessageEntityUsingMessageIdStatic = new MessageSharePointAttachmentRelations().MessageEntityUsingMessageId;

		/// <summary>CTor</summary>
		static StaticMessageSharePointAttachmentRelations()
		{
		}
	}
}
