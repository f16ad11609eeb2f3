using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;

namespace SOLRAZO.EasyBox.Business.EntityClasses
{
	/// <summary>Entity class which represents the entity 'SharePointAttachment'. Root of the hierarchy with the subtypes MessageSharePointAttachment and NoteSharePointAttachment.</summary>
	[Serializable]
	public class SharePointAttachmentEntity : CommonEntityBase
	{
		/// <summary>CTor</summary>
		public SharePointAttachmentEntity():base("SharePointAttachmentEntity")
		{
			InitClassEmpty(null, null);
		}

		/// <summary>CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public SharePointAttachmentEntity(IEntityFields2 fields):base("SharePointAttachmentEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary>CTor</summary>
		/// <param name="validator">The custom validator object for this SharePointAttachmentEntity</param>
		public SharePointAttachmentEntity(IValidator validator):base("SharePointAttachmentEntity")
		{
			InitClassEmpty(validator, null);
		}

		/// <summary>CTor</summary>
		/// <param name="id">PK value for SharePointAttachment which data should be fetched into this SharePointAttachment object</param>
		public SharePointAttachmentEntity(System.Int32 id):base("SharePointAttachmentEntity")
		{
			InitClassEmpty(null, null);
			this.Id = id;
		}

		/// <summary>CTor</summary>
		/// <param name="id">PK value for SharePointAttachment which data should be fetched into this SharePointAttachment object</param>
		/// <param name="validator">The custom validator object for this SharePointAttachmentEntity</param>
		public SharePointAttachmentEntity(System.Int32 id, IValidator validator):base("SharePointAttachmentEntity")
		{
			InitClassEmpty(validator, null);
			this.Id = id;
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		protected override void SetRelatedEntityProperty(string propertyName, IEntityCore entity)
		{
			switch(propertyName)
			{
				default:
					this.OnSetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}

		/// <summary>Gets the relations of this entity for the field specified.</summary>
		/// <param name="fieldName">Name of the field.</param>
		protected override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return SharePointAttachmentEntity.GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations of this entity for the field specified. An unknown name gives an empty collection.</summary>
		/// <param name="fieldName">Name of the field.</param>
		internal static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				default:
					break;
			}
			return toReturn;
		}

		/// <summary>Sets the internal parameter related to the fieldname passed to the instance relatedEntity.</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		protected override void SetRelatedEntity(IEntityCore relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				default:
					break;
			}
		}

		/// <summary>Unsets the internal parameter related to the fieldname passed to the instance relatedEntity. Reverses the actions taken by SetRelatedEntity().</summary>
		/// <param name="relatedEntity">Instance to unset as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		protected override void UnsetRelatedEntity(IEntityCore relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				default:
					break;
			}
		}

		/// <summary>Gets the related entities this entity depends on (its FK fields point at them). These are saved before this entity during a recursive save.</summary>
		protected override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets the related entities which depend on this entity. None are held as single references here; the 1:n collections are returned by GetMemberEntityCollections.</summary>
		protected override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets all member entity collections of this entity.</summary>
		protected override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			return toReturn;
		}

		/// <summary>Gets all relations of the SharePointAttachmentEntity</summary>
		protected override List<IEntityRelation> GetAllRelations()
		{
			return new RelationClasses.SharePointAttachmentRelations().GetAllRelations();
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(SharePointAttachmentEntityFactory));
		}

		/// <summary>Checks if the passed in entity type represents a subtype of this entity's type.</summary>
		/// <param name="typeOfEntity">EntityType value of the type to check</param>
		protected override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			return InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("SharePointAttachmentEntity", ((EntityType)typeOfEntity).ToString());
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this SharePointAttachmentEntity</param>
		/// <param name="fields">Fields of this entity</param>
		private void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields ?? CreateFields();
			this.Validator = validator;
			InitClassMembers();
			OnInitialized();
		}

		/// <summary>The Id property of the Entity SharePointAttachment</summary>
		public virtual System.Int32 Id
		{
			get { return (System.Int32)GetValue((int)SharePointAttachmentFieldIndex.Id, true); }
			set { SetValue((int)SharePointAttachmentFieldIndex.Id, value); }
		}

		/// <summary>The ItemGuid property of the Entity SharePointAttachment</summary>
		public virtual System.Guid ItemGuid
		{
			get { return (System.Guid)GetValue((int)SharePointAttachmentFieldIndex.ItemGuid, true); }
			set { SetValue((int)SharePointAttachmentFieldIndex.ItemGuid, value); }
		}

		/// <summary>The ListGuid property of the Entity SharePointAttachment</summary>
		public virtual System.Guid ListGuid
		{
			get { return (System.Guid)GetValue((int)SharePointAttachmentFieldIndex.ListGuid, true); }
			set { SetValue((int)SharePointAttachmentFieldIndex.ListGuid, value); }
		}

		/// <summary>The SiteGuid property of the Entity SharePointAttachment</summary>
		public virtual System.Guid SiteGuid
		{
			get { return (System.Guid)GetValue((int)SharePointAttachmentFieldIndex.SiteGuid, true); }
			set { SetValue((int)SharePointAttachmentFieldIndex.SiteGuid, value); }
		}

		/// <summary>The Title property of the Entity SharePointAttachment</summary>
		public virtual System.String Title
		{
			get { return (System.String)GetValue((int)SharePointAttachmentFieldIndex.Title, true); }
			set { SetValue((int)SharePointAttachmentFieldIndex.Title, value); }
		}

		/// <summary>The WebGuid property of the Entity SharePointAttachment</summary>
		public virtual System.Guid WebGuid
		{
			get { return (System.Guid)GetValue((int)SharePointAttachmentFieldIndex.WebGuid, true); }
			set { SetValue((int)SharePointAttachmentFieldIndex.WebGuid, value); }
		}

		/// <summary>Gets the inheritance hierarchy type this entity is in.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.TargetPerEntityHierarchy; }
		}

		/// <summary>Determines whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false; }
		}

		/// <summary>Gets the EntityType value of this entity.</summary>
		[Browsable(false), XmlIgnore]
		protected override int LLBLGenProEntityTypeValue
		{
			get { return (int)SOLRAZO.EasyBox.Business.EntityType.SharePointAttachmentEntity; }
		}
	}
}
