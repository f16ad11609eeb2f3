namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: MessageFolder. </summary>
	public partial class MessageFolderRelations
	{
		/// <summary>CTor</summary>
		public MessageFolderRelations()
		{
		}

		/// <summary>Gets all relations of the MessageFolderEntity as a list of IEntityRelation objects.</summary>
		/// <remarks>This method should not be used for actual querying, 
		/// it is meant for gathering relation information for database maintenance tasks in the domain layer</remarks>
		/// <returns>A list of all relations this entity has, embedded in IEntityRelation objects</returns>
		public virtual System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			// The order of adds fixes the order of the returned list: the folder relation first,
			// then the message relation.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>();
			toReturn.Add(this.FolderEntityUsingFolderId);
			toReturn.Add(this.MessageEntityUsingMessageId);
			
			return toReturn;
		}


		/// <summary>Returns a new IEntityRelation object, between MessageFolderEntity and FolderEntity over the m:1 relation they have, using the relation between the fields:
		/// MessageFolder.FolderId - Folder.Id
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation FolderEntityUsingFolderId
		{
			get
			{
				// ManyToOne with the "Folder" mapping name; the false flag marks this side as the
				// foreign key side, so MessageFolder.FolderId points at Folder.Id.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "Folder", false);
				// The primary key field goes first and the foreign key field second; swapping them
				// would reverse the join direction.
				relation.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.FolderFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.MessageFolderFields.FolderId);

				// The true and false flags passed with each entity name are mirrored for the two
				// sides, and they flip again in the inverse 1:n relation defined on the other
				// entity.
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FolderEntity", false);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageFolderEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between MessageFolderEntity and MessageEntity over the m:1 relation they have, using the relation between the fields:
		/// MessageFolder.MessageId - Message.Id
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MessageEntityUsingMessageId
		{
			get
			{
				// The getter builds a new relation on every read, so changes made to a returned
				// instance never reach later callers.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "Message", false);
				relation.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.MessageFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.MessageFolderFields.MessageId);

				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageEntity", false);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageFolderEntity", true);
				return relation;
			}
		}
		/// <summary>Returns a new IEntityRelation object for subtypes in the type hierarchy.</summary>
		/// <param name="subTypeEntityName">Name of the related entity or with schema prefix (preferred), e.g. "dbo.Customer".</param>
		/// <returns>IEntityRelation instance describing the subtype relation, or null if not present</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// MessageFolder has no subtypes, so every name, null included, yields null.
			return null;
		}
		
		/// <summary>Returns a new IEntityRelation object for its supertype in the type hierarchy.</summary>
		/// <returns>IEntityRelation instance describing the relation with the super type, or null if not present</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			// No supertype exists, so callers must treat null as a valid result.
			return null;
		}
	}

	/// <summary>Static class which holds relation instances of MessageFolderRelations for reuse</summary>
	internal static class StaticMessageFolderRelations
	{
		/// <summary>
		/// These cached instances come from the same getters, so they match whatever those getters
		/// build when the class is first used.
		/// </summary>
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation FolderEntityUsingFolderIdStatic = new MessageFolderRelations().FolderEntityUsingFolderId;
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation MessageEntityUsingMessageIdStatic = new MessageFolderRelations().MessageEntityUsingMessageId;

		/// <summary>CTor</summary>
		static StaticMessageFolderRelations()
		{
		}
	}
}
