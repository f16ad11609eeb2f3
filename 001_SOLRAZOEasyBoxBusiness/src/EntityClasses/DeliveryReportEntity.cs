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
	/// <summary>Entity class which represents the entity 'DeliveryReport'.</summary>
	[Serializable]
	public class DeliveryReportEntity : CommonEntityBase
	{
		private MessageEntity _message;
		private MessageSharePointAttachmentEntity _messageSharePointAttachment;
		private UserEntity _user;

		/// <summary>CTor</summary>
		public DeliveryReportEntity():base("DeliveryReportEntity")
		{
			InitClassEmpty(null, null);
		}

		/// <summary>CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public DeliveryReportEntity(IEntityFields2 fields):base("DeliveryReportEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary>CTor</summary>
		/// <param name="validator">The custom validator object for this DeliveryReportEntity</param>
		public DeliveryReportEntity(IValidator validator):base("DeliveryReportEntity")
		{
			InitClassEmpty(validator, null);
		}

		/// <summary>CTor</summary>
		/// <param name="id">PK value for DeliveryReport which data should be fetched into this DeliveryReport object</param>
		public DeliveryReportEntity(System.Int32 id):base("DeliveryReportEntity")
		{
			InitClassEmpty(null, null);
			this.Id = id;
		}

		/// <summary>CTor</summary>
		/// <param name="id">PK value for DeliveryReport which data should be fetched into this DeliveryReport object</param>
		/// <param name="validator">The custom validator object for this DeliveryReportEntity</param>
		public DeliveryReportEntity(System.Int32 id, IValidator validator):base("DeliveryReportEntity")
		{
			InitClassEmpty(validator, null);
			this.Id = id;
		}

		/// <summary>Performs the desync setup when a FK field changes value, after that value has been changed.</summary>
		/// <param name="fieldIndex">Index of the field which value changed</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((DeliveryReportFieldIndex)fieldIndex)
			{
				case DeliveryReportFieldIndex.MessageId:
					DesetupSyncMessage(true, false);
					break;
				case DeliveryReportFieldIndex.AttachmentId:
					DesetupSyncMessageSharePointAttachment(true, false);
					break;
				case DeliveryReportFieldIndex.UserId:
					DesetupSyncUser(true, false);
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
				case "MessageSharePointAttachment":
					this.MessageSharePointAttachment = (MessageSharePointAttachmentEntity)entity;
					break;
				case "User":
					this.User = (UserEntity)entity;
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
			return DeliveryReportEntity.GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations of this entity for the field specified. An unknown name gives an empty collection.</summary>
		/// <param name="fieldName">Name of the field.</param>
		internal static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "Message":
					toReturn.Add(DeliveryReportEntity.Relations.MessageEntityUsingMessageId);
					break;
				case "MessageSharePointAttachment":
					toReturn.Add(DeliveryReportEntity.Relations.MessageSharePointAttachmentEntityUsingAttachmentId);
					break;
				case "User":
					toReturn.Add(DeliveryReportEntity.Relations.UserEntityUsingUserId);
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
				case "MessageSharePointAttachment":
					SetupSyncMessageSharePointAttachment(relatedEntity);
					break;
				case "User":
					SetupSyncUser(relatedEntity);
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
				case "MessageSharePointAttachment":
					DesetupSyncMessageSharePointAttachment(false, true);
					break;
				case "User":
					DesetupSyncUser(false, true);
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
			if(_messageSharePointAttachment!=null)
			{
				toReturn.Add(_messageSharePointAttachment);
			}
			if(_user!=null)
			{
				toReturn.Add(_user);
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

		/// <summary>Gets all relations of the DeliveryReportEntity</summary>
		protected override List<IEntityRelation> GetAllRelations()
		{
			return new DeliveryReportRelations().GetAllRelations();
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(DeliveryReportEntityFactory));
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
			this.PerformDesetupSyncRelatedEntity( _message, new PropertyChangedEventHandler( OnMessagePropertyChanged ), "Message", StaticDeliveryReportRelations.MessageEntityUsingMessageIdStatic, true, signalRelatedEntity, "DeliveryReports", resetFKFields, new int[] { (int)DeliveryReportFieldIndex.MessageId } );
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
				this.PerformSetupSyncRelatedEntity( _message, new PropertyChangedEventHandler( OnMessagePropertyChanged ), "Message", StaticDeliveryReportRelations.MessageEntityUsingMessageIdStatic, true, new string[] { } );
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

		/// <summary>Removes the sync logic for member _messageSharePointAttachment</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncMessageSharePointAttachment(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _messageSharePointAttachment, new PropertyChangedEventHandler( OnMessageSharePointAttachmentPropertyChanged ), "MessageSharePointAttachment", StaticDeliveryReportRelations.MessageSharePointAttachmentEntityUsingAttachmentIdStatic, true, signalRelatedEntity, "DeliveryReports", resetFKFields, new int[] { (int)DeliveryReportFieldIndex.AttachmentId } );
			_messageSharePointAttachment = null;
		}

		/// <summary>Sets up the sync logic for member _messageSharePointAttachment</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncMessageSharePointAttachment(IEntityCore relatedEntity)
		{
			if(_messageSharePointAttachment!=relatedEntity)
			{
				DesetupSyncMessageSharePointAttachment(true, true);
				_messageSharePointAttachment = (MessageSharePointAttachmentEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _messageSharePointAttachment, new PropertyChangedEventHandler( OnMessageSharePointAttachmentPropertyChanged ), "MessageSharePointAttachment", StaticDeliveryReportRelations.MessageSharePointAttachmentEntityUsingAttachmentIdStatic, true, new string[] { } );
			}
		}

		/// <summary>Handles property change notifications which are forwarded by the related entity of type 'MessageSharePointAttachmentEntity'</summary>
		/// <param name="sender">The object which fired the event</param>
		/// <param name="e">The PropertyChangedEventArgs instance holding the information about the event</param>
		private void OnMessageSharePointAttachmentPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary>Removes the sync logic for member _user</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncUser(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _user, new PropertyChangedEventHandler( OnUserPropertyChanged ), "User", StaticDeliveryReportRelations.UserEntityUsingUserIdStatic, true, signalRelatedEntity, "DeliveryReports", resetFKFields, new int[] { (int)DeliveryReportFieldIndex.UserId } );
			_user = null;
		}

		/// <summary>Sets up the sync logic for member _user</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncUser(IEntityCore relatedEntity)
		{
			if(_user!=relatedEntity)
			{
				DesetupSyncUser(true, true);
				_user = (UserEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _user, new PropertyChangedEventHandler( OnUserPropertyChanged ), "User", StaticDeliveryReportRelations.UserEntityUsingUserIdStatic, true, new string[] { } );
			}
		}

		/// <summary>Handles property change notifications which are forwarded by the related entity of type 'UserEntity'</summary>
		/// <param name="sender">The object which fired the event</param>
		/// <param name="e">The PropertyChangedEventArgs instance holding the information about the event</param>
		private void OnUserPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this DeliveryReportEntity</param>
		/// <param name="fields">Fields of this entity</param>
		private void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields ?? CreateFields();
			this.Validator = validator;
			InitClassMembers();
			OnInitialized();
		}

		/// <summary>Returns a new DeliveryReportRelations object, which contains all the relations of this entity.</summary>
		public static DeliveryReportRelations Relations
		{
			get { return new DeliveryReportRelations(); }
		}

		/// <summary>Returns a prefetch path element for the related 'MessageSharePointAttachment'.</summary>
		public static IPrefetchPathElement2 PrefetchPathMessageSharePointAttachment
		{
			get { return new PrefetchPathElement2((IEntityCollection2)new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(MessageSharePointAttachmentEntityFactory))), (IEntityRelation)GetRelationsForField("MessageSharePointAttachment")[0], (int)SOLRAZO.EasyBox.Business.EntityType.DeliveryReportEntity, (int)SOLRAZO.EasyBox.Business.EntityType.MessageSharePointAttachmentEntity, 0, null, null, null, null, "MessageSharePointAttachment", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Returns a prefetch path element for the related 'User'.</summary>
		public static IPrefetchPathElement2 PrefetchPathUser
		{
			get { return new PrefetchPathElement2((IEntityCollection2)new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(UserEntityFactory))), (IEntityRelation)GetRelationsForField("User")[0], (int)SOLRAZO.EasyBox.Business.EntityType.DeliveryReportEntity, (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, 0, null, null, null, null, "User", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>The AttachmentId property of the Entity DeliveryReport</summary>
		public virtual Nullable<System.Int32> AttachmentId
		{
			get { return (Nullable<System.Int32>)GetValue((int)DeliveryReportFieldIndex.AttachmentId, false); }
			set { SetValue((int)DeliveryReportFieldIndex.AttachmentId, value); }
		}

		/// <summary>The Id property of the Entity DeliveryReport</summary>
		public virtual System.Int32 Id
		{
			get { return (System.Int32)GetValue((int)DeliveryReportFieldIndex.Id, true); }
			set { SetValue((int)DeliveryReportFieldIndex.Id, value); }
		}

		/// <summary>The MessageId property of the Entity DeliveryReport</summary>
		public virtual System.Int32 MessageId
		{
			get { return (System.Int32)GetValue((int)DeliveryReportFieldIndex.MessageId, true); }
			set { SetValue((int)DeliveryReportFieldIndex.MessageId, value); }
		}

		/// <summary>The Opened property of the Entity DeliveryReport</summary>
		public virtual Nullable<System.DateTime> Opened
		{
			get { return (Nullable<System.DateTime>)GetValue((int)DeliveryReportFieldIndex.Opened, false); }
			set { SetValue((int)DeliveryReportFieldIndex.Opened, value); }
		}

		/// <summary>The UserId property of the Entity DeliveryReport</summary>
		public virtual System.Int32 UserId
		{
			get { return (System.Int32)GetValue((int)DeliveryReportFieldIndex.UserId, true); }
			set { SetValue((int)DeliveryReportFieldIndex.UserId, value); }
		}

		/// <summary>Represents the navigator which is mapped onto the association 'DeliveryReport.Message - Message.DeliveryReports (m:1)'</summary>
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
					SetSingleRelatedEntityNavigator(value, "DeliveryReports", "Message", _message, true);
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'DeliveryReport.MessageSharePointAttachment - MessageSharePointAttachment.DeliveryReports (m:1)'</summary>
		[Browsable(false)]
		public virtual MessageSharePointAttachmentEntity MessageSharePointAttachment
		{
			get { return _messageSharePointAttachment; }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncMessageSharePointAttachment(value);
				}
				else
				{
					SetSingleRelatedEntityNavigator(value, "DeliveryReports", "MessageSharePointAttachment", _messageSharePointAttachment, true);
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'DeliveryReport.User - User.DeliveryReports (m:1)'</summary>
		[Browsable(false)]
		public virtual UserEntity User
		{
			get { return _user; }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncUser(value);
				}
				else
				{
					SetSingleRelatedEntityNavigator(value, "DeliveryReports", "User", _user, true);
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
			get { return (int)SOLRAZO.EasyBox.Business.EntityType.DeliveryReportEntity; }
		}
	}
}
