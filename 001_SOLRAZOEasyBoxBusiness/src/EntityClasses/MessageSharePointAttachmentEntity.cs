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
	/// <summary>Entity class which represents the entity 'MessageSharePointAttachment'. Subtype of SharePointAttachment.</summary>
	[Serializable]
	public class MessageSharePointAttachmentEntity : SharePointAttachmentEntity
	{
		private EntityCollection<DeliveryReportEntity> _deliveryReports;
		private MessageEntity _message;

		/// <summary>CTor</summary>
		public MessageSharePointAttachmentEntity()
		{
			// The supertype constructor has built this subtype's fields (CreateFields goes through
			// this class's factory); the name must match the one CheckIfIsSubTypeOf uses.
			SetName("MessageSharePointAttachmentEntity");
		}

		/// <summary>CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public MessageSharePointAttachmentEntity(IEntityFields2 fields):base(fields)
		{
			SetName("MessageSharePointAttachmentEntity");
		}

		/// <summary>CTor</summary>
		/// <param name="validator">The custom validator object for this MessageSharePointAttachmentEntity</param>
		public MessageSharePointAttachmentEntity(IValidator validator):base(validator)
		{
			SetName("MessageSharePointAttachmentEntity");
		}

		/// <summary>CTor</summary>
		/// <param name="id">PK value for MessageSharePointAttachment which data should be fetched into this MessageSharePointAttachment object</param>
		public MessageSharePointAttachmentEntity(System.Int32 id):base(id)
		{
			SetName("MessageSharePointAttachmentEntity");
		}

		/// <summary>CTor</summary>
		/// <param name="id">PK value for MessageSharePointAttachment which data should be fetched into this MessageSharePointAttachment object</param>
		/// <param name="validator">The custom validator object for this MessageSharePointAttachmentEntity</param>
		public MessageSharePointAttachmentEntity(System.Int32 id, IValidator validator):base(id, validator)
		{
			SetName("MessageSharePointAttachmentEntity");
		}

		/// <summary>Performs the desync setup when a FK field changes value, after that value has been changed.</summary>
		/// <param name="fieldIndex">Index of the field which value changed</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((MessageSharePointAttachmentFieldIndex)fieldIndex)
			{
				case MessageSharePointAttachmentFieldIndex.MessageId:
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
				case "DeliveryReports":
					this.DeliveryReports.Add((DeliveryReportEntity)entity);
					break;
				default:
					base.SetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}

		/// <summary>Gets the relations of this entity for the field specified.</summary>
		/// <param name="fieldName">Name of the field.</param>
		protected override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return MessageSharePointAttachmentEntity.GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations of this entity for the field specified. An unknown name gives an empty collection.</summary>
		/// <param name="fieldName">Name of the field.</param>
		internal static new RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "Message":
					toReturn.Add(MessageSharePointAttachmentEntity.Relations.MessageEntityUsingMessageId);
					break;
				case "DeliveryReports":
					toReturn.Add(MessageSharePointAttachmentEntity.Relations.DeliveryReportEntityUsingAttachmentId);
					break;
				default:
					toReturn = SharePointAttachmentEntity.GetRelationsForField(fieldName);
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
				case "DeliveryReports":
					this.DeliveryReports.Add((DeliveryReportEntity)relatedEntity);
					break;
				default:
					base.SetRelatedEntity(relatedEntity, fieldName);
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
				case "DeliveryReports":
					this.PerformRelatedEntityRemoval(this.DeliveryReports, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					base.UnsetRelatedEntity(relatedEntity, fieldName, signalRelatedEntityManyToOne);
					break;
			}
		}

		/// <summary>Gets the related entities this entity depends on (its FK fields point at them). These are saved before this entity during a recursive save.</summary>
		protected override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			toReturn.AddRange(base.GetDependingRelatedEntities());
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
			toReturn.AddRange(base.GetDependentRelatedEntities());
			return toReturn;
		}

		/// <summary>Gets all member entity collections of this entity.</summary>
		protected override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			toReturn.Add(this.DeliveryReports);
			toReturn.AddRange(base.GetMemberEntityCollections());
			return toReturn;
		}

		/// <summary>Gets all relations of the MessageSharePointAttachmentEntity</summary>
		protected override List<IEntityRelation> GetAllRelations()
		{
			return new MessageSharePointAttachmentRelations().GetAllRelations();
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(MessageSharePointAttachmentEntityFactory));
		}

		/// <summary>Checks if the passed in entity type represents a subtype of this entity's type.</summary>
		/// <param name="typeOfEntity">EntityType value of the type to check</param>
		protected override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			return InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("MessageSharePointAttachmentEntity", ((EntityType)typeOfEntity).ToString());
		}

		/// <summary>Removes the sync logic for member _message</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncMessage(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _message, new PropertyChangedEventHandler( OnMessagePropertyChanged ), "Message", StaticMessageSharePointAttachmentRelations.MessageEntityUsingMessageIdStatic, true, signalRelatedEntity, "Attachments", resetFKFields, new int[] { (int)MessageSharePointAttachmentFieldIndex.MessageId } );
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
				this.PerformSetupSyncRelatedEntity( _message, new PropertyChangedEventHandler( OnMessagePropertyChanged ), "Message", StaticMessageSharePointAttachmentRelations.MessageEntityUsingMessageIdStatic, true, new string[] { } );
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

		/// <summary>Returns a new MessageSharePointAttachmentRelations object, which contains all the relations of this entity.</summary>
		public static MessageSharePointAttachmentRelations Relations
		{
			get { return new MessageSharePointAttachmentRelations(); }
		}

		/// <summary>The MessageId property of the Entity MessageSharePointAttachment</summary>
		public virtual System.Int32 MessageId
		{
			get { return (System.Int32)GetValue((int)MessageSharePointAttachmentFieldIndex.MessageId, true); }
			set { SetValue((int)MessageSharePointAttachmentFieldIndex.MessageId, value); }
		}

		/// <summary>Gets the EntityCollection with the related entities of type 'DeliveryReportEntity' which are related to this entity via a relation of type '1:n'.</summary>
		[TypeContainedAttribute(typeof(DeliveryReportEntity))]
		public virtual EntityCollection<DeliveryReportEntity> DeliveryReports
		{
			get { return GetOrCreateEntityCollection<DeliveryReportEntity, DeliveryReportEntityFactory>("MessageSharePointAttachment", true, false, ref _deliveryReports); }
		}

		/// <summary>Represents the navigator which is mapped onto the association 'MessageSharePointAttachment.Message - Message.Attachments (m:1)'</summary>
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
					SetSingleRelatedEntityNavigator(value, "Attachments", "Message", _message, true);
				}
			}
		}

		/// <summary>Gets the inheritance hierarchy type this entity is in.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.TargetPerEntityHierarchy; }
		}

		/// <summary>Determines whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return true; }
		}

		/// <summary>Gets the EntityType value of this entity.</summary>
		[Browsable(false), XmlIgnore]
		protected override int LLBLGenProEntityTypeValue
		{
			get { return (int)SOLRAZO.EasyBox.Business.EntityType.MessageSharePointAttachmentEntity; }
		}
	}
}
