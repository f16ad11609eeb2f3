using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;

namespace SOLRAZO.EasyBox.Business.EntityClasses
{
	/// <summary>Entity class which represents the entity 'MessageFolderReport'. It has no primary key and no relations.</summary>
	[Serializable]
	public class MessageFolderReportEntity : CommonEntityBase
	{
		/// <summary>CTor</summary>
		public MessageFolderReportEntity():base("MessageFolderReportEntity")
		{
			InitClassEmpty(null, null);
		}

		/// <summary>CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public MessageFolderReportEntity(IEntityFields2 fields):base("MessageFolderReportEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary>CTor</summary>
		/// <param name="validator">The custom validator object for this MessageFolderReportEntity</param>
		public MessageFolderReportEntity(IValidator validator):base("MessageFolderReportEntity")
		{
			InitClassEmpty(validator, null);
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
			return MessageFolderReportEntity.GetRelationsForField(fieldName);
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

		/// <summary>Gets all relations of the MessageFolderReportEntity</summary>
		protected override List<IEntityRelation> GetAllRelations()
		{
			return new RelationClasses.MessageFolderReportRelations().GetAllRelations();
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(MessageFolderReportEntityFactory));
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this MessageFolderReportEntity</param>
		/// <param name="fields">Fields of this entity</param>
		private void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields ?? CreateFields();
			this.Validator = validator;
			InitClassMembers();
			OnInitialized();
		}

		/// <summary>The EffectiveDateTime property of the Entity MessageFolderReport</summary>
		public virtual System.DateTime EffectiveDateTime
		{
			get { return (System.DateTime)GetValue((int)MessageFolderReportFieldIndex.EffectiveDateTime, true); }
			set { SetValue((int)MessageFolderReportFieldIndex.EffectiveDateTime, value); }
		}

		/// <summary>The ExpiryDateTime property of the Entity MessageFolderReport</summary>
		public virtual System.DateTime ExpiryDateTime
		{
			get { return (System.DateTime)GetValue((int)MessageFolderReportFieldIndex.ExpiryDateTime, true); }
			set { SetValue((int)MessageFolderReportFieldIndex.ExpiryDateTime, value); }
		}

		/// <summary>The FolderId property of the Entity MessageFolderReport</summary>
		public virtual System.Int32 FolderId
		{
			get { return (System.Int32)GetValue((int)MessageFolderReportFieldIndex.FolderId, true); }
			set { SetValue((int)MessageFolderReportFieldIndex.FolderId, value); }
		}

		/// <summary>The Id property of the Entity MessageFolderReport</summary>
		public virtual System.Int32 Id
		{
			get { return (System.Int32)GetValue((int)MessageFolderReportFieldIndex.Id, true); }
			set { SetValue((int)MessageFolderReportFieldIndex.Id, value); }
		}

		/// <summary>The MessageId property of the Entity MessageFolderReport</summary>
		public virtual System.Int32 MessageId
		{
			get { return (System.Int32)GetValue((int)MessageFolderReportFieldIndex.MessageId, true); }
			set { SetValue((int)MessageFolderReportFieldIndex.MessageId, value); }
		}

		/// <summary>The Size property of the Entity MessageFolderReport</summary>
		public virtual Nullable<System.Int64> Size
		{
			get { return (Nullable<System.Int64>)GetValue((int)MessageFolderReportFieldIndex.Size, false); }
			set { SetValue((int)MessageFolderReportFieldIndex.Size, value); }
		}

		/// <summary>Gets the inheritance hierarchy type this entity is in.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None; }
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
			get { return (int)SOLRAZO.EasyBox.Business.EntityType.MessageFolderReportEntity; }
		}
	}
}
