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
	/// <summary>Entity class which represents the entity 'MessageFolder'.</summary>
	[Serializable]
	public class MessageFolderEntity : CommonEntityBase
	{
		private FolderEntity _folder;
		private MessageEntity _message;

		/// <summary>CTor</summary>
		public MessageFolderEntity():base("MessageFolderEntity")
		{
			InitClassEmpty(null, null);
		}

		/// <summary>CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public MessageFolderEntity(IEntityFields2 fields):base("MessageFolderEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary>CTor</summary>
		/// <param name="validator">The custom validator object for this MessageFolderEntity</param>
		public MessageFolderEntity(IValidator validator):base("MessageFolderEntity")
		{
			InitClassEmpty(validator, null);
		}

		/// <summary>CTor</summary>
		/// <param name="id">PK value for MessageFolder which data should be fetched into this MessageFolder object</param>
		public MessageFolderEntity(System.Int32 id):base("MessageFolderEntity")
		{
			InitClassEmpty(null, null);
			this.Id = id;
		}

		/// <summary>CTor</summary>
		/// <param name="id">PK value for MessageFolder which data should be fetched into this MessageFolder object</param>
		/// <param name="validator">The custom validator object for this MessageFolderEntity</param>
		public MessageFolderEntity(System.Int32 id, IValidator validator):base("MessageFolderEntity")
		{
			InitClassEmpty(validator, null);
			this.Id = id;
		}

		/// <summary>Performs the desync setup when a FK field changes value, after that value has been changed.</summary>
		/// <param name="fieldIndex">Index of the field which value changed</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((MessageFolderFieldIndex)fieldIndex)
			{
				case MessageFolderFieldIndex.FolderId:
					DesetupSyncFolder(true, false);
					break;
				case MessageFolderFieldIndex.MessageId:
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
				case "Folder":
					this.Folder = (FolderEntity)entity;
					break;
				case "Message":
					this.Message = (MessageEntity)entity;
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
			return MessageFolderEntity.GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations of this entity for the field specified. An unknown name gives an empty collection.</summary>
		/// <param name="fieldName">Name of the field.</param>
		internal static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "Folder":
					toReturn.Add(MessageFolderEntity.Relations.FolderEntityUsingFolderId);
					break;
				case "Message":
					toReturn.Add(MessageFolderEntity.Relations.MessageEntityUsingMessageId);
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
				case "Folder":
					SetupSyncFolder(relatedEntity);
					break;
				case "Message":
					SetupSyncMessage(relatedEntity);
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
				case "Folder":
					// The related entity started the unset, so it is not signalled back; the FK field is
					// cleared because the link is gone.
					DesetupSyncFolder(false, true);
					break;
				case "Message":
					DesetupSyncMessage(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets the related entities this entity depends on (its FK fields point at them). These are saved before this entity during a recursive save.</summary>
		protected override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			if(_folder!=null)
			{
				toReturn.Add(_folder);
			}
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
			return toReturn;
		}

		/// <summary>Gets all relations of the MessageFolderEntity</summary>
		protected override List<IEntityRelation> GetAllRelations()
		{
			return new MessageFolderRelations().GetAllRelations();
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(MessageFolderEntityFactory));
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary>Removes the sync logic for member _folder</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncFolder(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _folder, new PropertyChangedEventHandler( OnFolderPropertyChanged ), "Folder", StaticMessageFolderRelations.FolderEntityUsingFolderIdStatic, true, signalRelatedEntity, "MessageFolders", resetFKFields, new int[] { (int)MessageFolderFieldIndex.FolderId } );
			_folder = null;
		}

		/// <summary>Sets up the sync logic for member _folder</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncFolder(IEntityCore relatedEntity)
		{
			if(_folder!=relatedEntity)
			{
				DesetupSyncFolder(true, true);
				_folder = (FolderEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _folder, new PropertyChangedEventHandler( OnFolderPropertyChanged ), "Folder", StaticMessageFolderRelations.FolderEntityUsingFolderIdStatic, true, new string[] { } );
			}
		}

		/// <summary>Handles property change notifications which are forwarded by the related entity of type 'FolderEntity'</summary>
		/// <param name="sender">The object which fired the event</param>
		/// <param name="e">The PropertyChangedEventArgs instance holding the information about the event</param>
		private void OnFolderPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary>Removes the sync logic for member _message</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncMessage(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _message, new PropertyChangedEventHandler( OnMessagePropertyChanged ), "Message", StaticMessageFolderRelations.MessageEntityUsingMessageIdStatic, true, signalRelatedEntity, "MessageFolders", resetFKFields, new int[] { (int)MessageFolderFieldIndex.MessageId } );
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
				this.PerformSetupSyncRelatedEntity( _message, new PropertyChangedEventHandler( OnMessagePropertyChanged ), "Message", StaticMessageFolderRelations.MessageEntityUsingMessageIdStatic, true, new string[] { } );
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
		/// <param name="validator">The validator object for this MessageFolderEntity</param>
		/// <param name="fields">Fields of this entity</param>
		private void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields ?? CreateFields();
			this.Validator = validator;
			InitClassMembers();
			OnInitialized();
		}

		/// <summary>Returns a new MessageFolderRelations object, which contains all the relations of this entity.</summary>
		public static MessageFolderRelations Relations
		{
			get { return new MessageFolderRelations(); }
		}

		/// <summary>Returns a prefetch path element for the related 'Message'.</summary>
		public static IPrefetchPathElement2 PrefetchPathMessage
		{
			get { return new PrefetchPathElement2((IEntityCollection2)new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(MessageEntityFactory))), (IEntityRelation)GetRelationsForField("Message")[0], (int)SOLRAZO.EasyBox.Business.EntityType.MessageFolderEntity, (int)SOLRAZO.EasyBox.Business.EntityType.MessageEntity, 0, null, null, null, null, "Message", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>The EffectiveDateTime property of the Entity MessageFolder</summary>
		public virtual System.DateTime EffectiveDateTime
		{
			get { return (System.DateTime)GetValue((int)MessageFolderFieldIndex.EffectiveDateTime, true); }
			set { SetValue((int)MessageFolderFieldIndex.EffectiveDateTime, value); }
		}

		/// <summary>The ExpiryDateTime property of the Entity MessageFolder</summary>
		public virtual System.DateTime ExpiryDateTime
		{
			get { return (System.DateTime)GetValue((int)MessageFolderFieldIndex.ExpiryDateTime, true); }
			set { SetValue((int)MessageFolderFieldIndex.ExpiryDateTime, value); }
		}

		/// <summary>The FolderId property of the Entity MessageFolder</summary>
		public virtual System.Int32 FolderId
		{
			get { return (System.Int32)GetValue((int)MessageFolderFieldIndex.FolderId, true); }
			set { SetValue((int)MessageFolderFieldIndex.FolderId, value); }
		}

		/// <summary>The HasRead property of the Entity MessageFolder</summary>
		public virtual System.Boolean HasRead
		{
			get { return (System.Boolean)GetValue((int)MessageFolderFieldIndex.HasRead, true); }
			set { SetValue((int)MessageFolderFieldIndex.HasRead, value); }
		}

		/// <summary>The Id property of the Entity MessageFolder</summary>
		public virtual System.Int32 Id
		{
			get { return (System.Int32)GetValue((int)MessageFolderFieldIndex.Id, true); }
			set { SetValue((int)MessageFolderFieldIndex.Id, value); }
		}

		/// <summary>The IsFlagged property of the Entity MessageFolder</summary>
		public virtual System.Boolean IsFlagged
		{
			get { return (System.Boolean)GetValue((int)MessageFolderFieldIndex.IsFlagged, true); }
			set { SetValue((int)MessageFolderFieldIndex.IsFlagged, value); }
		}

		/// <summary>The MessageId property of the Entity MessageFolder</summary>
		public virtual System.Int32 MessageId
		{
			get { return (System.Int32)GetValue((int)MessageFolderFieldIndex.MessageId, true); }
			set { SetValue((int)MessageFolderFieldIndex.MessageId, value); }
		}

		/// <summary>The Version property of the Entity MessageFolder</summary>
		public virtual System.Byte[] Version
		{
			get { return (System.Byte[])GetValue((int)MessageFolderFieldIndex.Version, true); }
		}

		/// <summary>Represents the navigator which is mapped onto the association 'MessageFolder.Folder - Folder.MessageFolders (m:1)'</summary>
		[Browsable(false)]
		public virtual FolderEntity Folder
		{
			get { return _folder; }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncFolder(value);
				}
				else
				{
					SetSingleRelatedEntityNavigator(value, "MessageFolders", "Folder", _folder, true);
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'MessageFolder.Message - Message.MessageFolders (m:1)'</summary>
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
					SetSingleRelatedEntityNavigator(value, "MessageFolders", "Message", _message, true);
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
			get { return (int)SOLRAZO.EasyBox.Business.EntityType.MessageFolderEntity; }
		}
	}
}
