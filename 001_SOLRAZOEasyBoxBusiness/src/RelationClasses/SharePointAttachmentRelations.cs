using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;

namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: SharePointAttachment. </summary>
	public class SharePointAttachmentRelations: IRelationFactory
	{
		/// <summary>
		/// Stateless factory for the root of the SharePointAttachment hierarchy.
		/// </summary>
		public SharePointAttachmentRelations()
		{
		}
		/// <summary>Returns all IEntityRelation objects, for all relations defined for this entity, including all sub type relations. </summary>
		/// <returns>List with IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// The root has no relations of its own, so the list is always empty; links such as the
			// one to Note are defined on the subtypes.
			var toReturn = new List<IEntityRelation>();

			return toReturn;
		}

		#region Included code

		#endregion
		/// <summary>Gets / Creates the IEntityRelation object to a sub type of the current entity</summary>
		/// <param name="subTypeEntityName">Name of the sub type entity.</param>
		/// <returns>IEntityRelation object which has to be used for prefetch paths</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Only the two attachment subtypes are recognised here; any other name, including
			// null, returns null.
			switch(subTypeEntityName)
			{
				case "MessageSharePointAttachmentEntity":
					return RelationToSubTypeMessageSharePointAttachmentEntity;
				case "NoteSharePointAttachmentEntity":
					return RelationToSubTypeNoteSharePointAttachmentEntity;
				default:
					return null;
			}
		}

		/// <summary>Gets / Creates the IEntityRelation object to the current entity. </summary>
		/// <returns>IEntityRelation object which has to be used for prefetch paths. If the entity itself is a sub type entity, the insert
		/// into parent relation is used as a m:1 relation. </returns>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// no super type, so return null.
			return null;
		}
		internal IEntityRelation RelationToSubTypeMessageSharePointAttachmentEntity
		{
			get
			{
				// One-to-one on the shared Id between the base row and the message subtype row.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, true);
				toReturn.AddEntityFieldPair(SharePointAttachmentFields.Id, MessageSharePointAttachmentFields.Id);
				// Mark the relation as a hierarchy relation. This is necessary for QuerySpec. 
				toReturn.IsHierarchyRelation=true;
				return toReturn;
			}
		}

		internal IEntityRelation RelationToSubTypeNoteSharePointAttachmentEntity
		{
			get
			{
				// Note attachments are linked the same way, by equal Id values in both tables.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, true);
				toReturn.AddEntityFieldPair(SharePointAttachmentFields.Id, NoteSharePointAttachmentFields.Id);
				// Mark the relation as a hierarchy relation. This is necessary for QuerySpec. 
				toReturn.IsHierarchyRelation=true;
				return toReturn;
			}
		}

	}
	/// <summary>Used to get relation objects for the type based entity inheritance hierarchy with root type SharePointAttachmentEntity.</summary>
	internal static class StaticSharePointAttachmentRelations
	{
		/// <summary>CTor</summary>
		static StaticSharePointAttachmentRelations()
		{
		}
	}
}
