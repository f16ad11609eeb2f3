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
	/// <summary>Entity class which represents the entity 'MessageRecipient'.</summary>
	[Serializable]
	public class MessageRecipientEntity : CommonEntityBase
	{
		private MessageRecipientTypeEntity _messageRecipientType;
		private PrincipalEntity _principal;

		/// <summary>CTor</summary>
		public MessageRecipientEntity():base("MessageRecipientEntity")
		{
			InitClassEmpty(null, null);
		}

		/// <summary>CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public MessageRecipientEntity(IEntityFields2 fields):base("MessageRecipientEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary>CTor</summary>
		/// <param name="validator">The custom validator object for this MessageRecipientEntity</param>
		public MessageRecipientEntity(IValidator validator):base("MessageRecipientEntity")
		{
			InitClassEmpty(validator, null);
		}

		/// <summary>CTor</summary>
		/// <param name="id">PK value for MessageRecipient which data should be fetched into this MessageRecipient object</param>
		public MessageRecipientEntity(System.Int32 id):base("MessageRecipientEntity")
		{
			InitClassEmpty(null, null);
			this.Id = id;
		}

		/// <summary>CTor</summary>
		/// <param name="id">PK value for MessageRecipient which data should be fetched into this MessageRecipient object</param>
		/// <param name="validator">The custom validator object for this MessageRecipientEntity</param>
		public MessageRecipientEntity(System.Int32 id, IValidator validator):base("MessageRecipientEntity")
		{
			InitClassEmpty(validator, null);
			this.Id = id;
		}

		/// <summary>Performs the desync setup when a FK field changes value, after that value has been changed.</summary>
		/// <param name="fieldIndex">Index of the field which value changed</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((MessageRecipientFieldIndex)fieldIndex)
			{
				case MessageRecipientFieldIndex.TypeId:
					DesetupSyncMessageRecipientType(true, false);
					break;
				case MessageRecipientFieldIndex.PrincipalId:
					DesetupSyncPrincipal(true, false);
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
				case "MessageRecipientType":
					this.MessageRecipientType = (MessageRecipientTypeEntity)entity;
					break;
				case "Principal":
					this.Principal = (PrincipalEntity)entity;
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
			return MessageRecipientEntity.GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations of this entity for the field specified. An unknown name gives an empty collection.</summary>
		/// <param name="fieldName">Name of the field.</param>
		internal static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "MessageRecipientType":
					toReturn.Add(MessageRecipientEntity.Relations.MessageRecipientTypeEntityUsingTypeId);
					break;
				case "Principal":
					toReturn.Add(MessageRecipientEntity.Relations.PrincipalEntityUsingPrincipalId);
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
				case "MessageRecipientType":
					SetupSyncMessageRecipientType(relatedEntity);
					break;
				case "Principal":
					SetupSyncPrincipal(relatedEntity);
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
				case "MessageRecipientType":
					// The related entity started the unset, so it is not signalled back; the FK field is
					// cleared because the link is gone.
					DesetupSyncMessageRecipientType(false, true);
					break;
				case "Principal":
					DesetupSyncPrincipal(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets the related entities this entity depends on (its FK fields point at them). These are saved before this entity during a recursive save.</summary>
		protected override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			if(_messageRecipientType!=null)
			{
				toReturn.Add(_messageRecipientType);
			}
			if(_principal!=null)
			{
				toReturn.Add(_principal);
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
			return toReturn;
		}

		/// <summary>Gets all relations of the MessageRecipientEntity</summary>
		protected override List<IEntityRelation> GetAllRelations()
		{
			return new MessageRecipientRelations().GetAllRelations();
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(MessageRecipientEntityFactory));
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary>Removes the sync logic for member _messageRecipientType</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncMessageRecipientType(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _messageRecipientType, new PropertyChangedEventHandler( OnMessageRecipientTypePropertyChanged ), "MessageRecipientType", StaticMessageRecipientRelations.MessageRecipientTypeEntityUsingTypeIdStatic, true, signalRelatedEntity, "MessageRecipients", resetFKFields, new int[] { (int)MessageRecipientFieldIndex.TypeId } );
			_messageRecipientType = null;
		}

		/// <summary>Sets up the sync logic for member _messageRecipientType</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncMessageRecipientType(IEntityCore relatedEntity)
		{
			if(_messageRecipientType!=relatedEntity)
			{
				DesetupSyncMessageRecipientType(true, true);
				_messageRecipientType = (MessageRecipientTypeEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _messageRecipientType, new PropertyChangedEventHandler( OnMessageRecipientTypePropertyChanged ), "MessageRecipientType", StaticMessageRecipientRelations.MessageRecipientTypeEntityUsingTypeIdStatic, true, new string[] { } );
			}
		}

		/// <summary>Handles property change notifications which are forwarded by the related entity of type 'MessageRecipientTypeEntity'</summary>
		/// <param name="sender">The object which fired the event</param>
		/// <param name="e">The PropertyChangedEventArgs instance holding the information about the event</param>
		private void OnMessageRecipientTypePropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary>Removes the sync logic for member _principal</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncPrincipal(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _principal, new PropertyChangedEventHandler( OnPrincipalPropertyChanged ), "Principal", StaticMessageRecipientRelations.PrincipalEntityUsingPrincipalIdStatic, true, signalRelatedEntity, "MessageRecipients", resetFKFields, new int[] { (int)MessageRecipientFieldIndex.PrincipalId } );
			_principal = null;
		}

		/// <summary>Sets up the sync logic for member _principal</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncPrincipal(IEntityCore relatedEntity)
		{
			if(_principal!=relatedEntity)
			{
				DesetupSyncPrincipal(true, true);
				_principal = (PrincipalEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _principal, new PropertyChangedEventHandler( OnPrincipalPropertyChanged ), "Principal", StaticMessageRecipientRelations.PrincipalEntityUsingPrincipalIdStatic, true, new string[] { } );
			}
		}

		/// <summary>Handles property change notifications which are forwarded by the related entity of type 'PrincipalEntity'</summary>
		/// <param name="sender">The object which fired the event</param>
		/// <param name="e">The PropertyChangedEventArgs instance holding the information about the event</param>
		private void OnPrincipalPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this MessageRecipientEntity</param>
		/// <param name="fields">Fields of this entity</param>
		private void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields ?? CreateFields();
			this.Validator = validator;
			InitClassMembers();
			OnInitialized();
		}

		/// <summary>Returns a new MessageRecipientRelations object, which contains all the relations of this entity.</summary>
		public static MessageRecipientRelations Relations
		{
			get { return new MessageRecipientRelations(); }
		}

		/// <summary>Returns a prefetch path element for the related 'Principal'.</summary>
		public static IPrefetchPathElement2 PrefetchPathPrincipal
		{
			get { return new PrefetchPathElement2((IEntityCollection2)new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(PrincipalEntityFactory))), (IEntityRelation)GetRelationsForField("Principal")[0], (int)SOLRAZO.EasyBox.Business.EntityType.MessageRecipientEntity, (int)SOLRAZO.EasyBox.Business.EntityType.PrincipalEntity, 0, null, null, null, null, "Principal", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>The Id property of the Entity MessageRecipient</summary>
		public virtual System.Int32 Id
		{
			get { return (System.Int32)GetValue((int)MessageRecipientFieldIndex.Id, true); }
			set { SetValue((int)MessageRecipientFieldIndex.Id, value); }
		}

		/// <summary>The PrincipalId property of the Entity MessageRecipient</summary>
		public virtual System.Int32 PrincipalId
		{
			get { return (System.Int32)GetValue((int)MessageRecipientFieldIndex.PrincipalId, true); }
			set { SetValue((int)MessageRecipientFieldIndex.PrincipalId, value); }
		}

		/// <summary>The TypeId property of the Entity MessageRecipient</summary>
		public virtual System.Int32 TypeId
		{
			get { return (System.Int32)GetValue((int)MessageRecipientFieldIndex.TypeId, true); }
			set { SetValue((int)MessageRecipientFieldIndex.TypeId, value); }
		}

		/// <summary>Represents the navigator which is mapped onto the association 'MessageRecipient.MessageRecipientType - MessageRecipientType.MessageRecipients (m:1)'</summary>
		[Browsable(false)]
		public virtual MessageRecipientTypeEntity MessageRecipientType
		{
			get { return _messageRecipientType; }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncMessageRecipientType(value);
				}
				else
				{
					SetSingleRelatedEntityNavigator(value, "MessageRecipients", "MessageRecipientType", _messageRecipientType, true);
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'MessageRecipient.Principal - Principal.MessageRecipients (m:1)'</summary>
		[Browsable(false)]
		public virtual PrincipalEntity Principal
		{
			get { return _principal; }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncPrincipal(value);
				}
				else
				{
					SetSingleRelatedEntityNavigator(value, "MessageRecipients", "Principal", _principal, true);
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
			get { return (int)SOLRAZO.EasyBox.Business.EntityType.MessageRecipientEntity; }
		}
	}
}
