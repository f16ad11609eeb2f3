using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.RelationClasses;

namespace SOLRAZO.EasyBox.Business.EntityClasses
{
	/// <summary>Entity class which represents the entity 'Note'.</summary>
	[Serializable]
	public class NoteEntity : CommonEntityBase
	{
		private EntityCollection<NoteSharePointAttachmentEntity> _attachments;
		private UserEntity _owner;

		/// <summary>CTor</summary>
		public NoteEntity():base("NoteEntity")
		{
			InitClassEmpty(null, null);
		}

		/// <summary>CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public NoteEntity(IEntityFields2 fields):base("NoteEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary>CTor</summary>
		/// <param name="validator">The custom validator object for this NoteEntity</param>
		public NoteEntity(IValidator validator):base("NoteEntity")
		{
			InitClassEmpty(validator, null);
		}

		/// <summary>CTor</summary>
		/// <param name="id">PK value for Note which data should be fetched into this Note object</param>
		public NoteEntity(System.Int32 id):base("NoteEntity")
		{
			InitClassEmpty(null, null);
			this.Id = id;
		}

		/// <summary>CTor</summary>
		/// <param name="id">PK value for Note which data should be fetched into this Note object</param>
		/// <param name="validator">The custom validator object for this NoteEntity</param>
		public NoteEntity(System.Int32 id, IValidator validator):base("NoteEntity")
		{
			InitClassEmpty(validator, null);
			this.Id = id;
		}

		/// <summary>Performs the desync setup when a FK field changes value, after that value has been changed.</summary>
		/// <param name="fieldIndex">Index of the field which value changed</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((NoteFieldIndex)fieldIndex)
			{
				case NoteFieldIndex.OwnerId:
					DesetupSyncOwner(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		protected override void SetRelatedEntityProperty(string propertyName, IEntityCore entity)
		{
			switch(propertyName)
			{
				case "Owner":
					this.Owner = (UserEntity)entity;
					break;
				case "Attachments":
					this.Attachments.Add((NoteSharePointAttachmentEntity)entity);
					break;
				default:
					this.OnSetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}

		/// <summary>Gets the relations of this entity for the field specified.</summary>
		/// <param name="fieldName">Name of the field.</param>
		protected override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return NoteEntity.GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations of this entity for the field specified. An unknown name gives an empty collection.</summary>
		/// <param name="fieldName">Name of the field.</param>
		internal static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "Owner":
					toReturn.Add(NoteEntity.Relations.UserEntityUsingOwnerId);
					break;
				case "Attachments":
					toReturn.Add(NoteEntity.Relations.NoteSharePointAttachmentEntityUsingNoteId);
					break;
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
				case "Owner":
					SetupSyncOwner(relatedEntity);
					break;
				case "Attachments":
					this.Attachments.Add((NoteSharePointAttachmentEntity)relatedEntity);
					break;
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
				case "Owner":
					// The related entity started the unset, so it is not signalled back; the FK field is
					// cleared because the link is gone.
					DesetupSyncOwner(false, true);
					break;
				case "Attachments":
					this.PerformRelatedEntityRemoval(this.Attachments, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets the related entities this entity depends on (its FK fields point at them). These are saved before this entity during a recursive save.</summary>
		protected override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			if(_owner!=null)
			{
				toReturn.Add(_owner);
			}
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
			toReturn.Add(this.Attachments);
			return toReturn;
		}

		/// <summary>Gets all relations of the NoteEntity</summary>
		protected override List<IEntityRelation> GetAllRelations()
		{
			return new NoteRelations().GetAllRelations();
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(NoteEntityFactory));
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary>Removes the sync logic for member _owner</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncOwner(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _owner, new PropertyChangedEventHandler( OnOwnerPropertyChanged ), "Owner", StaticNoteRelations.UserEntityUsingOwnerIdStatic, true, signalRelatedEntity, "Notes", resetFKFields, new int[] { (int)NoteFieldIndex.OwnerId } );
			_owner = null;
		}

		/// <summary>Sets up the sync logic for member _owner</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncOwner(IEntityCore relatedEntity)
		{
			if(_owner!=relatedEntity)
			{
				DesetupSyncOwner(true, true);
				_owner = (UserEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _owner, new PropertyChangedEventHandler( OnOwnerPropertyChanged ), "Owner", StaticNoteRelations.UserEntityUsingOwnerIdStatic, true, new string[] { } );
			}
		}

		/// <summary>Handles property change notifications which are forwarded by the related entity of type 'UserEntity'</summary>
		/// <param name="sender">The object which fired the event</param>
		/// <param name="e">The PropertyChangedEventArgs instance holding the information about the event</param>
		private void OnOwnerPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this NoteEntity</param>
		/// <param name="fields">Fields of this entity</param>
		private void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields ?? CreateFields();
			this.Validator = validator;
			InitClassMembers();
			OnInitialized();
		}

		/// <summary>Returns a new NoteRelations object, which contains all the relations of this entity.</summary>
		public static NoteRelations Relations
		{
			get { return new NoteRelations(); }
		}

		/// <summary>Returns a prefetch path element for the related 'Attachments'.</summary>
		public static IPrefetchPathElement2 PrefetchPathAttachments
		{
			get { return new PrefetchPathElement2((IEntityCollection2)new EntityCollection<NoteSharePointAttachmentEntity>(EntityFactoryCache2.GetEntityFactory(typeof(NoteSharePointAttachmentEntityFactory))), (IEntityRelation)GetRelationsForField("Attachments")[0], (int)SOLRAZO.EasyBox.Business.EntityType.NoteEntity, (int)SOLRAZO.EasyBox.Business.EntityType.NoteSharePointAttachmentEntity, 0, null, null, null, null, "Attachments", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>The Description property of the Entity Note</summary>
		public virtual System.String Description
		{
			get { return (System.String)GetValue((int)NoteFieldIndex.Description, true); }
			set { SetValue((int)NoteFieldIndex.Description, value); }
		}

		/// <summary>The Id property of the Entity Note</summary>
		public virtual System.Int32 Id
		{
			get { return (System.Int32)GetValue((int)NoteFieldIndex.Id, true); }
			set { SetValue((int)NoteFieldIndex.Id, value); }
		}

		/// <summary>The IsDeleted property of the Entity Note</summary>
		public virtual System.Boolean IsDeleted
		{
			get { return (System.Boolean)GetValue((int)NoteFieldIndex.IsDeleted, true); }
			set { SetValue((int)NoteFieldIndex.IsDeleted, value); }
		}

		/// <summary>The LastModified property of the Entity Note</summary>
		public virtual System.DateTime LastModified
		{
			get { return (System.DateTime)GetValue((int)NoteFieldIndex.LastModified, true); }
			set { SetValue((int)NoteFieldIndex.LastModified, value); }
		}

		/// <summary>The OwnerId property of the Entity Note</summary>
		public virtual System.Int32 OwnerId
		{
			get { return (System.Int32)GetValue((int)NoteFieldIndex.OwnerId, true); }
			set { SetValue((int)NoteFieldIndex.OwnerId, value); }
		}

		/// <summary>The Title property of the Entity Note</summary>
		public virtual System.String Title
		{
			get { return (System.String)GetValue((int)NoteFieldIndex.Title, true); }
			set { SetValue((int)NoteFieldIndex.Title, value); }
		}

		/// <summary>The Version property of the Entity Note</summary>
		public virtual System.Byte[] Version
		{
			get { return (System.Byte[])GetValue((int)NoteFieldIndex.Version, true); }
		}

		/// <summary>Gets the EntityCollection with the related entities of type 'NoteSharePointAttachmentEntity' which are related to this entity via a relation of type '1:n'.</summary>
		[TypeContainedAttribute(typeof(NoteSharePointAttachmentEntity))]
		public virtual EntityCollection<NoteSharePointAttachmentEntity> Attachments
		{
			get { return GetOrCreateEntityCollection<NoteSharePointAttachmentEntity, NoteSharePointAttachmentEntityFactory>("Note", true, false, ref _attachments); }
		}

		/// <summary>Represents the navigator which is mapped onto the association 'Note.Owner - User.Notes (m:1)'</summary>
		[Browsable(false)]
		public virtual UserEntity Owner
		{
			get { return _owner; }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncOwner(value);
				}
				else
				{
					SetSingleRelatedEntityNavigator(value, "Notes", "Owner", _owner, true);
				}
			}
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
			get { return (int)SOLRAZO.EasyBox.Business.EntityType.NoteEntity; }
		}
	}
}
