/*
 * Registers the entity types that take part in inheritance, each with its supertype name,
 * relations object and factory, then builds the hierarchy data from them.
 * InheritanceInfoProviderSingleton creates the single instance that EntityFactoryBase2 queries for
 * hierarchy relations, fields, type filters and subtype factories.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.RelationClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;
using SOLRAZO.EasyBox.Business;

namespace SOLRAZO.EasyBox.Business.HelperClasses
{
	/// <summary>Hierarchical Inheritance Info Provider core class implementation</summary>
	internal class InheritanceInfoProviderCore : InheritanceInfoProviderBase
	{
		#region Class Constructor
		/// <summary> CTor</summary>
		internal InheritanceInfoProviderCore()
		{
			Init();
		}
		
		
		/// <summary> Initializes this Provider instance</summary>
		private void Init()
		{
			// The six types registered here are the same six whose factories pass isInHierarchy
			// true. DistributionListEntity and UserEntity sit under PrincipalEntity, and the
			// message and note attachment types sit under SharePointAttachmentEntity.
			base.AddEntityInfo("DistributionListEntity", "PrincipalEntity", new DistributionListRelations(), new DistributionListEntityFactory(), new int[] { 0 } );
			base.AddEntityInfo("MessageSharePointAttachmentEntity", "SharePointAttachmentEntity", new MessageSharePointAttachmentRelations(), new MessageSharePointAttachmentEntityFactory(), new int[] { 0 } );
			base.AddEntityInfo("NoteSharePointAttachmentEntity", "SharePointAttachmentEntity", new NoteSharePointAttachmentRelations(), new NoteSharePointAttachmentEntityFactory(), new int[] { 0 } );
			// Root types pass string.Empty as the supertype name.
			base.AddEntityInfo("PrincipalEntity", string.Empty, new PrincipalRelations(), new PrincipalEntityFactory(), new int[] { } );
			base.AddEntityInfo("SharePointAttachmentEntity", string.Empty, new SharePointAttachmentRelations(), new SharePointAttachmentEntityFactory(), new int[] { } );
			base.AddEntityInfo("UserEntity", "PrincipalEntity", new UserRelations(), new UserEntityFactory(), new int[] { 0 } );

			// Runs only after every AddEntityInfo call, so it works on the complete set of
			// registered types.
			BuildHierarchyInfoStore();
		}
		#endregion

		/// <summary>Gets the entity fields for the entity type specified.</summary>
		public override IEntityFieldCore[] GetEntityFields(string entityName)
		{
			// Field sets come from EntityFieldsFactory, looked up by entity name.
			return EntityFieldsFactory.CreateFields(entityName);
		}
	}
}
