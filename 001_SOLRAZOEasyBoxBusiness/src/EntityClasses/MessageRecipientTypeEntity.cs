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
	/// <summary>Entity class which represents the entity 'MessageRecipientType'.</summary>
	[Serializable]
	public class MessageRecipientTypeEntity : CommonEntityBase
	{
		private EntityCollection<MessageRecipientEntity> _messageRecipients;
		private MessageEntity _message;

		/// <summary>CTor</summary>
		public MessageRecipientTypeEntity():base("MessageRecipientTypeEntity")
		{
			InitClassEmpty(null, null);
		}

		/// <summary>CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public MessageRecipientTypeEntity(IEntityFields2 fields):base("MessageRecipientTypeEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary>CTor</summary>
		/// <param name="validator">The custom validator object for this MessageRecipientTypeEntity</param>
		public MessageRecipientTypeEntity(IValidator validator):base("MessageRecipientTypeEntity")
		{
			InitClassEmpty(validator, null);
		}

		/// <summary>CTor</summary>
		/// <param name="id">PK value for MessageRecipientType which data should be fetched into this MessageRecipientType object</param>
		public MessageRecipientTypeEntity(System.Int32 id):base("MessageRecipientTypeEntity")
		{
			InitClassEmpty(null, null);
			this.Id = id;
		}

		/// <summary>CTor</summary>
		/// <param name="id">PK value for MessageRecipientType which data should be fetched into this MessageRecipientType object</param>
		/// <param name="validator">The custom validator object for this MessageRecipientTypeEntity</param>
		public MessageRecipientTypeEntity(System.Int32 id, IValidator validator):base("MessageRecipientTypeEntity")
		{
			InitClassEmpty(validator, null);
			this.Id = id;
		}

		/// <summary>Performs the desync setup when a FK field changes value, after that value has been changed.</summary>
		/// <param name="fieldIndex">Index of the field which value changed</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((MessageRecipientTypeFieldIndex)fieldIndex)
			{
				case MessageRecipientTypeFieldIndex.MessageId:
					DesetupSyncMessage(true, false);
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
				case "Message":
					this.Message = (MessageEntity)entity;
					break;
				case "MessageRecipients":
					this.MessageRecipients.Add((MessageRecipientEntity)entity);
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
			return MessageRecipientTypeEntity.GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations of this entity for the field specified. An unknown name gives an empty collection.</summary>
		/// <param name="fieldName">Name of the field.</param>
		internal static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "Message":
					toReturn.Add(MessageRecipientTypeEntity.Relations.MessageEntityUsingMessageId);
					break;
				case "MessageRecipients":
					toReturn.Add(MessageRecipientTypeEntity.Relations.MessageRecipientEntityUsingTypeId);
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
				case "Message":
					SetupSyncMessage(relatedEntity);
					break;
				case "MessageRecipients":
					this.MessageRecipients.Add((MessageRecipientEntity)relatedEntity);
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
				case "Message":
					// The related entity started the unset, so it is not signalled back; the FK field is
					// cleared because the link is gone.
					DesetupSyncMessage(false, true);
					break;
				case "MessageRecipients":
					this.PerformRelatedEntityRemoval(this.MessageRecipients, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets the related entities this entity depends on (its FK fields point at them). These are saved before this entity during a recursive save.</summary>
		protected override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			if(_message!=null)
			{
				toReturn.Add(_message);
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
			toReturn.Add(this.MessageRecipients);
			return toReturn;
		}

		/// <summary>Gets all relations of the MessageRecipientTypeEntity</summary>
		protected override List<IEntityRelation> GetAllRelations()
		{
			return new MessageRecipientTypeRelations().GetAllRelations();
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(MessageRecipientTypeEntityFactory));
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary>Removes the sync logic for member _message</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncMessage(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _message, new PropertyChangedEventHandler( OnMessagePropertyChanged ), "Message", StaticMessageRecipientTypeRelations.MessageEntityUsingMessageIdStatic, true, signalRelatedEntity, "MessageRecipientTypes", resetFKFields, new int[] { (int)MessageRecipientTypeFieldIndex.MessageId } );
			_message = null;
		}

		/// <summary>Sets up the sync logic for member _message</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncMessage(IEntityCore relatedEntity)
		{
			if(_message!=relatedEntity)
			{
				DesetupSyncMessage(true, true);
				_message = (MessageEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _message, new PropertyChangedEventHandler( OnMessagePropertyChanged ), "Message", StaticMessageRecipientTypeRelations.MessageEntityUsingMessageIdStatic, true, new string[] { } );
			}
		}

		/// <summary>Handles property change notifications which are forwarded by the related entity of type 'MessageEntity'</summary>
		/// <param name="sender">The object which fired the event</param>
		/// <param name="e">The PropertyChangedEventArgs instance holding the information about the event</param>
		private void OnMessagePropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this MessageRecipientTypeEntity</param>
		/// <param name="fields">Fields of this entity</param>
		private void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields ?? CreateFields();
			this.Validator = validator;
			InitClassMembers();
			OnInitialized();
		}

		/// <summary>Returns a new MessageRecipientTypeRelations object, which contains all the relations of this entity.</summary>
		public static MessageRecipientTypeRelations Relations
		{
			get { return new MessageRecipientTypeRelations(); }
		}

		/// <summary>Returns a prefetch path element for the related 'MessageRecipients'.</summary>
		public static IPrefetchPathElement2 PrefetchPathMessageRecipients
		{
			get { return new PrefetchPathElement2((IEntityCollection2)new EntityCollection<MessageRecipientEntity>(EntityFactoryCache2.GetEntityFactory(typeof(MessageRecipientEntityFactory))), (IEntityRelation)GetRelationsForField("MessageRecipients")[0], (int)SOLRAZO.EasyBox.Business.EntityType.MessageRecipientTypeEntity, (int)SOLRAZO.EasyBox.Business.EntityType.MessageRecipientEntity, 0, null, null, null, null, "MessageRecipients", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>The Id property of the Entity MessageRecipientType</summary>
		public virtual System.Int32 Id
		{
			get { return (System.Int32)GetValue((int)MessageRecipientTypeFieldIndex.Id, true); }
			set { SetValue((int)MessageRecipientTypeFieldIndex.Id, value); }
		}

		/// <summary>The MessageId property of the Entity MessageRecipientType</summary>
		public virtual System.Int32 MessageId
		{
			get { return (System.Int32)GetValue((int)MessageRecipientTypeFieldIndex.MessageId, true); }
			set { SetValue((int)MessageRecipientTypeFieldIndex.MessageId, value); }
		}

		/// <summary>The TypeId property of the Entity MessageRecipientType</summary>
		public virtual System.String TypeId
		{
			get { return (System.String)GetValue((int)MessageRecipientTypeFieldIndex.TypeId, true); }
			set { SetValue((int)MessageRecipientTypeFieldIndex.TypeId, value); }
		}

		/// <summary>Gets the EntityCollection with the related entities of type 'MessageRecipientEntity' which are related to this entity via a relation of type '1:n'.</summary>
		[TypeContainedAttribute(typeof(MessageRecipientEntity))]
		public virtual EntityCollection<MessageRecipientEntity> MessageRecipients
		{
			get { return GetOrCreateEntityCollection<MessageRecipientEntity, MessageRecipientEntityFactory>("MessageRecipientType", true, false, ref _messageRecipients); }
		}

		/// <summary>Represents the navigator which is mapped onto the association 'MessageRecipientType.Message - Message.MessageRecipientTypes (m:1)'</summary>
		[Browsable(false)]
		public virtual MessageEntity Message
		{
			get { return _message; }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncMessage(value);
				}
				else
				{
					SetSingleRelatedEntityNavigator(value, "MessageRecipientTypes", "Message", _message, true);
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
			get { return (int)SOLRAZO.EasyBox.Business.EntityType.MessageRecipientTypeEntity; }
		}
	}
}
