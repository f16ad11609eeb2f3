using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SOLRAZO.EasyBox.Business;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;
using SOLRAZO.EasyBox.Business.RelationClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SOLRAZO.EasyBox.Business.EntityClasses
{
	/// <summary>Entity class which represents the entity 'Message'.<br/><br/></summary>
	[Serializable]
	public class MessageEntity : CommonEntityBase
	{
		private EntityCollection<DeliveryReportEntity> _deliveryReports;
		private EntityCollection<MessageFolderEntity> _messageFolders;
		private EntityCollection<MessageRecipientTypeEntity> _messageRecipientTypes;
		private EntityCollection<MessageSharePointAttachmentEntity> _attachments;
		private UserEntity _sender;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		#region Class Constructors

		static MessageEntity()
		{
			// The static custom-property tables are built once for each AppDomain and shared by
			// every instance.
			SetupCustomPropertyHashtables();
		}

		/// <summary>Initializes a new instance of the <see cref="MessageEntity"/> class.</summary>
		public MessageEntity():base("MessageEntity")
		{
			// The fields, validator and members must be initialized before any property can be
			// used. The constructors that take an id set Id only after this call.
			InitClassEmpty(null, null);

		}

		/// <summary>Initializes a new instance of the <see cref="MessageEntity"/> class.</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public MessageEntity(IEntityFields2 fields):base("MessageEntity")
		{
			InitClassEmpty(null, fields);

		}
		
		/// <summary>Initializes a new instance of the <see cref="MessageEntity"/> class.</summary>
		/// <param name="validator">The custom validator object for this MessageEntity</param>
		public MessageEntity(IValidator validator):base("MessageEntity")
		{
			InitClassEmpty(validator, null);

		}
		
		/// <summary>Initializes a new instance of the <see cref="MessageEntity"/> class.</summary>
		/// <param name="id">PK value for Message which data should be fetched into this Message object</param>
		public MessageEntity(System.Int32 id):base("MessageEntity")
		{
			InitClassEmpty(null, null);
			// Setting Id only assigns the primary key value. Nothing in this constructor fetches
			// data.
			this.Id = id;

		}
		
		/// <summary>Initializes a new instance of the <see cref="MessageEntity"/> class.</summary>
		/// <param name="id">PK value for Message which data should be fetched into this Message object</param>
		/// <param name="validator">The custom validator object for this MessageEntity</param>
		public MessageEntity(System.Int32 id, IValidator validator):base("MessageEntity")
		{
			InitClassEmpty(validator, null);
			this.Id = id;

		}

		/// <summary> Protected constructor, for (de)serialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected MessageEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Related objects are read only when the serializer is not in Fast mode, which mirrors
			// the check in GetObjectData. The key names must match the ones written there exactly,
			// or GetValue throws. A collection written as null comes back as null, and the
			// property getters create it again when it is next used.
			if(SerializationHelper.Optimization != SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)
			{
				this._deliveryReports = (EntityCollection<DeliveryReportEntity>)info.GetValue("_deliveryReports", typeof(EntityCollection<DeliveryReportEntity>));
				this._messageFolders = (EntityCollection<MessageFolderEntity>)info.GetValue("_messageFolders", typeof(EntityCollection<MessageFolderEntity>));
				this._messageRecipientTypes = (EntityCollection<MessageRecipientTypeEntity>)info.GetValue("_messageRecipientTypes", typeof(EntityCollection<MessageRecipientTypeEntity>));
				this._attachments = (EntityCollection<MessageSharePointAttachmentEntity>)info.GetValue("_attachments", typeof(EntityCollection<MessageSharePointAttachmentEntity>));
				// Event handlers are not carried across serialization, so the AfterSave
				// subscription on the restored sender is attached again here. The null check is
				// needed because the sender is written as null when it was never set or when this
				// entity was marked for deletion.
				this._sender = (UserEntity)info.GetValue("_sender", typeof(UserEntity));
				if(this._sender!=null)
				{
					this._sender.AfterSave+=new EventHandler(OnEntityAfterSave);
				}

				// This runs after every related field has been assigned, so the fixup sees the
				// complete restored graph.
				this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}
		
		#endregion

		/// <summary>Performs the desync setup when a FK field has been set. For Create() sequences.</summary>
		/// <param name="fieldIndex">Index of the field which had its value changed.</param>

		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			MessageFieldIndex fieldIndexEnum = (MessageFieldIndex)fieldIndex;
			switch(fieldIndexEnum)
			{
				case MessageFieldIndex.SenderId:
					// A direct change to SenderId detaches the Sender object so the object and the
					// key cannot disagree. The reverse side is signalled. The foreign key is not
					// reset, because it holds the value that was just assigned.
					DesetupSyncSender(true, false);
					break;
				default:
					break;
			}
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		protected override void SetRelatedEntityProperty(string propertyName, IEntityCore entity)
		{
			switch(propertyName)
			{
				// Unknown property names fall through to the hook at the default case and are not
				// ignored.
				case "Sender":
					this.Sender = (UserEntity)entity;
					break;
				case "DeliveryReports":
					this.DeliveryReports.Add((DeliveryReportEntity)entity);
					break;
				case "MessageFolders":
					this.MessageFolders.Add((MessageFolderEntity)entity);
					break;
				case "MessageRecipientTypes":
					this.MessageRecipientTypes.Add((MessageRecipientTypeEntity)entity);
					break;
				case "Attachments":
					this.Attachments.Add((MessageSharePointAttachmentEntity)entity);
					break;
				default:
					// A partial-class hook gets names this entity does not map itself.
					OnSetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, for the relation between this entity and the related entity of the type of the passed fieldname. This method is called from SetupSyncRelatedEntity and ResetPKFields.</summary>
		/// <param name="fieldName">Name of the field for which to get the IEntityRelation object which represents its relation.</param>
		/// <returns>A valid IEntityRelation object which represents the relation for the passed in fieldname with this entity as the FK side and the related entity as the PK side.</returns>

		protected override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return MessageEntity.GetRelationsForField(fieldName);
		}


		internal static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection relations = new RelationCollection();
			// A name that is not listed returns an empty collection and does not throw. Callers
			// that index [0], such as the prefetch path getters, rely on passing one of the five
			// listed names.
			switch(fieldName)
			{
				case "Sender":
					relations.Add(MessageEntity.Relations.UserEntityUsingSenderId);
					break;
				case "DeliveryReports":
					relations.Add(MessageEntity.Relations.DeliveryReportEntityUsingMessageId);
					break;
				case "MessageFolders":
					relations.Add(MessageEntity.Relations.MessageFolderEntityUsingMessageId);
					break;
				case "MessageRecipientTypes":
					relations.Add(MessageEntity.Relations.MessageRecipientTypeEntityUsingMessageId);
					break;
				case "Attachments":
					relations.Add(MessageEntity.Relations.MessageSharePointAttachmentEntityUsingMessageId);
					break;
				default: 
					break;
			}
			
			return relations;
		}
		
		/// <summary>Determines whether the given property is part of a one-way relation. This entity has none of its own.</summary>
		protected override bool CheckOneWayRelations(string propertyName) {
			int numberOfOneWayRelations = 0;
			switch(propertyName) {
				default: numberOfOneWayRelations = 0; break;
			}
			// This entity maps no one-way relations, so the answer always comes from the base
			// class.
			return ((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(propertyName));
		}
		
		/// <summary>Sets the related entity property to the entity specified.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the property to set the related entity to.</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		protected override void SetRelatedEntity(IEntityCore relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				// The sender goes through the sync setup so its events are hooked. The collections
				// are plain additions, where the collection itself maintains the back-reference.
				case "Sender":
					SetupSyncSender(relatedEntity);
					break;
				case "DeliveryReports":
					this.DeliveryReports.Add((DeliveryReportEntity)relatedEntity);
					break;
				case "MessageFolders":
					this.MessageFolders.Add((MessageFolderEntity)relatedEntity);
					break;
				case "MessageRecipientTypes":
					this.MessageRecipientTypes.Add((MessageRecipientTypeEntity)relatedEntity);
					break;
				case "Attachments":
					this.Attachments.Add((MessageSharePointAttachmentEntity)relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity property to the entity specified.</summary>
		/// <param name="relatedEntity">Entity to unset as an related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the property to unset the related entity for.</param>

		protected override void UnsetRelatedEntity(IEntityCore relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "Sender":
					// On removal through the relation, the foreign key field is reset but the user
					// side is not signalled back. That avoids a second callback into this entity.
					DesetupSyncSender(false, true);
					break;
				case "DeliveryReports":
					// The signal flag is passed through so the removed child can clear its own
					// back-reference when asked.
					this.PerformRelatedEntityRemoval(this.DeliveryReports, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "MessageFolders":
					this.PerformRelatedEntityRemoval(this.MessageFolders, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "MessageRecipientTypes":
					this.PerformRelatedEntityRemoval(this.MessageRecipientTypes, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "Attachments":
					this.PerformRelatedEntityRemoval(this.Attachments, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities this entity depends on, which have an data connection to this entity, and will be saved
		/// before this entity will be saved.</summary>
		/// <returns>A list of EntityBase objects with which this entity has a data relationship with, which will be saved first before this entity will be saved.</returns>

		protected override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();

			if(this._sender!=null)
			{
				toReturn.Add(this._sender);
			}
			return toReturn;
		}
		
		/// <summary>Gets a list of all entities which depend on this entity, and have set a referential constraint to this entity.</summary>
		/// <returns>A list of IEntity2 objects which will be saved after this entity is saved.</returns>

		protected override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();

			return toReturn;
		}
		
		/// <summary>Gets all related data objects, by reference, relateded to this entity (test (.. many) and n:1 (.. .. one)). This means directly
		/// related entities as well as entities found deeper in the graph. This method is used by contained objects to get
		/// related data from the root of that containing object, how deep the hierarchy is. </summary>
		protected override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();

			// ----------------------------------------
			// Add the member collections to the collections queue (EntityCollection fields).
			// ---------------------------------------
			toReturn.Add(DeliveryReports);
			toReturn.Add(MessageFolders);
			toReturn.Add(MessageRecipientTypes);
			toReturn.Add(Attachments);

			return toReturn;
		}

		/// <summary>Serializes this entity using the runtime serialization.</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)
			{
				// Empty collections, and every collection of an entity marked for deletion, are
				// written as null to keep the payload small. On the reading side they therefore
				// arrive as null and not as empty collections.
				info.AddValue("_deliveryReports", ((this._deliveryReports!=null) && (this._deliveryReports.Count>0) && !this.MarkedForDeletion?this._deliveryReports:null));
				info.AddValue("_messageFolders", ((this._messageFolders!=null) && (this._messageFolders.Count>0) && !this.MarkedForDeletion?this._messageFolders:null));
				info.AddValue("_messageRecipientTypes", ((this._messageRecipientTypes!=null) && (this._messageRecipientTypes.Count>0) && !this.MarkedForDeletion?this._messageRecipientTypes:null));
				info.AddValue("_attachments", ((this._attachments!=null) && (this._attachments.Count>0) && !this.MarkedForDeletion?this._attachments:null));
				// The sender is dropped only when this entity is marked for deletion. An empty or
				// unset sender is written as null anyway.
				info.AddValue("_sender", (!this.MarkedForDeletion?this._sender:null));
			}

			// The base data is written after the related members in both modes. In Fast mode only
			// the base data is written.
			base.GetObjectData(info, context);
		}

		/// <summary>Returns the list of all IEntityRelation instances which form the relationships of this entity with other entities of the domain.</summary>
		/// <returns>List of IEntityRelation instances which the domain knowns for this entity.</returns>

		protected override List<IEntityRelation> GetAllRelations()
		{
			return new MessageRelations().GetAllRelations();
		}
		
		/// <summary>Gets the related entities of type 'DeliveryReports' using relation 'FK_DeliveryReport_Message'</summary>

		public virtual IRelationPredicateBucket GetRelationInfoDeliveryReports()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			// The filter uses the current Id. On a new entity that has not been saved, Id has no
			// database value yet, so the bucket does not find the rows that will belong to it.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(DeliveryReportFields.MessageId, null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Gets the related entities of type 'MessageFolders' using relation 'FK_MessageFolder_Message'</summary>

		public virtual IRelationPredicateBucket GetRelationInfoMessageFolders()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(MessageFolderFields.MessageId, null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Gets the related entities of type 'MessageRecipientTypes' using relation 'FK_MessageRecipientType_Message'</summary>

		public virtual IRelationPredicateBucket GetRelationInfoMessageRecipientTypes()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(MessageRecipientTypeFields.MessageId, null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Gets the related entities of type 'Attachments' using relation 'FK_MessageSharePointAttachment_Message'</summary>

		public virtual IRelationPredicateBucket GetRelationInfoAttachments()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();

			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(MessageSharePointAttachmentFields.MessageId, null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Gets a predicate for the n:1 relation between this entity and a related entity of type 'User', using relation 'FK_Message_User'</summary>

		public virtual IRelationPredicateBucket GetRelationInfoSender()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			
			// This filters the User table by this message's SenderId, not by the primary key of
			// this entity.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(UserFields.Id, null, ComparisonOperator.Equal, this.SenderId));
			return bucket;
		}


		/// <summary>Creates a new instance of the factory related to this entity</summary>

		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(MessageEntityFactory));
		}

		/// <summary>Adds the member collections of this entity to the Queue passed in, for recursive save</summary>
		/// <param name="collectionsQueue">The queue.</param>

		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// The enqueue order must be the same as the dequeue order in
			// GetFromMemberEntityCollectionsQueue and the order in
			// CreateMemberEntityCollectionsQueue. The base class goes first in all three, and the
			// queue is positional, so reordering one of them without the others puts a collection
			// into the wrong field and fails the casts.
			collectionsQueue.Enqueue(_deliveryReports);
			collectionsQueue.Enqueue(_messageFolders);
			collectionsQueue.Enqueue(_messageRecipientTypes);
			collectionsQueue.Enqueue(_attachments);
		}
		
		/// <summary>Gets the member collections of this entity from the Queue passed in, for recursive save</summary>
		/// <param name="collectionsQueue">The queue.</param>

		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// Items are taken in the order AddToMemberEntityCollectionsQueue put them in, after
			// the base class has taken its own items. The casts throw if that order differs.
			_deliveryReports = (EntityCollection<DeliveryReportEntity>)collectionsQueue.Dequeue();
			_messageFolders = (EntityCollection<MessageFolderEntity>)collectionsQueue.Dequeue();
			_messageRecipientTypes = (EntityCollection<MessageRecipientTypeEntity>)collectionsQueue.Dequeue();
			_attachments = (EntityCollection<MessageSharePointAttachmentEntity>)collectionsQueue.Dequeue();
		}

		/// <summary>Determines whether this entity has datafield object graphs which have to be processed by the recursive sync or save routines.
		/// When this method returns false it is assumed that this entity's the datafields are completely free of connections to other entities</summary>
		/// <returns>True if entity needs full sync/save run (slower), false otherwise.</returns>

		protected override bool HasPopulatedMemberEntityCollections()
		{
			bool retValue = false;
			// A collection that has been created but is empty still counts as populated here, so
			// touching any collection getter once is enough to force the slower recursive path.
			retValue = retValue || (_deliveryReports!=null);
			retValue = retValue || (_messageFolders!=null);
			retValue = retValue || (_messageRecipientTypes!=null);
			retValue = retValue || (_attachments!=null);
			return retValue || base.HasPopulatedMemberEntityCollections();
		}
		
		/// <summary>Creates the array of EntityCollections necessary to save this entity, its sub-tree. The required boolean is used to filter the actual EntityCollections we need, if not required, we don't have
		/// to create a new collection, which matters in terms of processing time and memory.</summary>
		/// <param name="requiredQueue">A queue of bool which indicate which EntityCollection is required by the caller.</param>

		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			// ----------------------------------------
			// Add the member collections to the collections queue (EntityCollection fields). Use the queue of bool to determine whether we
			// have to fill the Queue with a new instance. When false, add null to the queue instead, to make sure the queue
			// structure isn't disturbed
			// ---------------------------------------
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// One flag is read for each collection, in the same order as the other queue methods.
			// When a flag is false, null is queued instead of a new collection, so every slot
			// stays in its position. With four flags of true, false, false, true, only the
			// delivery report and attachment collections are created.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DeliveryReportEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DeliveryReportEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<MessageFolderEntity>(EntityFactoryCache2.GetEntityFactory(typeof(MessageFolderEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<MessageRecipientTypeEntity>(EntityFactoryCache2.GetEntityFactory(typeof(MessageRecipientTypeEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<MessageSharePointAttachmentEntity>(EntityFactoryCache2.GetEntityFactory(typeof(MessageSharePointAttachmentEntityFactory))) : null);
		}

		/// <summary>Gets the related data of this entity, keyed by navigator name</summary>

		protected override Dictionary<string, object> GetRelatedData()
		{
			var toReturn = new Dictionary<string, object>();
			// Each entry in this dictionary may be null when that member has not been loaded or
			// created.
			toReturn.Add("Sender", _sender);
			toReturn.Add("DeliveryReports", _deliveryReports);
			toReturn.Add("MessageFolders", _messageFolders);
			toReturn.Add("MessageRecipientTypes", _messageRecipientTypes);
			toReturn.Add("Attachments", _attachments);
			return toReturn;
		}
		
		/// <summary>Initializes the class members</summary>

		private void InitClassMembers()
		{
			// Dependency injection runs before the initialization-complete hook, so that hook can
			// use injected members.
			PerformDependencyInjection();
			
			OnInitClassMembersComplete();
		}

		/// <summary>Sets up the custom properties hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Every field gets an entry, and each entry is an empty dictionary. Lookups by the
			// seven field names therefore succeed but yield no values. A field name that is not
			// listed throws KeyNotFoundException on the indexer.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Body", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsDraft", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsImportant", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("LastModified", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("SenderId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Subject", fieldHashtable);
		}

		/// <summary>Removes the sync logic for member _sender</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncSender(bool signalRelatedEntity, bool resetFKFields)
		{
			// This unhooks the property-changed handler from the current sender and, when asked,
			// clears SenderId. The "Messages" argument names the reverse navigator on the user
			// side that is signalled.
			this.PerformDesetupSyncRelatedEntity( _sender, new PropertyChangedEventHandler( OnSenderPropertyChanged ), "Sender", StaticMessageRelations.UserEntityUsingSenderIdStatic, true, signalRelatedEntity, "Messages", resetFKFields, new int[] { (int)MessageFieldIndex.SenderId } );		
			// The field is cleared only after the call above, because that call needs the old
			// instance to unhook it.
			_sender = null;
		}
		
		/// <summary>setups the sync logic for member _sender</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncSender(IEntityCore relatedEntity)
		{
			// Assigning the same instance again returns early, so handlers are not removed and
			// added back, and the foreign key field is not reset.
			if(_sender==relatedEntity)
			{
				return;
			}
			// The old sender is unhooked, and its foreign key is reset, before the new one is
			// stored. Without this step the old sender would keep raising property-changed events
			// on this entity.
			DesetupSyncSender(true, true);
			_sender = (UserEntity)relatedEntity;
			// The empty array means no property of the sender is copied back onto this entity when
			// the sender changes.
			this.PerformSetupSyncRelatedEntity( _sender, new PropertyChangedEventHandler( OnSenderPropertyChanged ), "Sender", StaticMessageRelations.UserEntityUsingSenderIdStatic, true, new string[] {} );
		}
		
		/// <summary>Handles property change events of properties for property Sender</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">Event argument object containing the event data.</param>
		private void OnSenderPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// No property of the sender is mirrored onto this entity, so every change event is
			// ignored.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this MessageEntity</param>
		/// <param name="fields">Fields of this entity</param>

		private void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();

			// Fields passed in are used as they are. Fresh fields are created only when none are
			// given.
			this.Fields = fields ?? CreateFields();

			this.Validator = validator;

			InitClassMembers();

			OnInitialized();
		}

		/// <summary>The relationships for the entity.</summary>

		public static SOLRAZO.EasyBox.Business.RelationClasses.MessageRelations Relations
		{
			// A new relations object is returned on each access and is never cached, so callers do
			// not share mutable state.
			get	{ return new SOLRAZO.EasyBox.Business.RelationClasses.MessageRelations(); }
		}

		/// <summary>Returns the custom properties hashtable which is active for this instance</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties; }
		}

		/// <summary>Prefetch Path Element, used for specifying related entities which have to be eagerly fetched (sub-types). Used for eager fetching related entities in queries.</summary>
		public static IPrefetchPathElement2 PrefetchPathDeliveryReports
		{
			// Each access builds a new prefetch element holding an empty collection. The zero
			// argument is the row limit, where 0 means no limit. The relation is taken from
			// GetRelationsForField, which must return exactly one relation for this name.
			get { return new PrefetchPathElement2((IEntityCollection2)new SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<DeliveryReportEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DeliveryReportEntityFactory))), (IEntityRelation)SOLRAZO.EasyBox.Business.EntityClasses.MessageEntity.GetRelationsForField("DeliveryReports")[0], (int)SOLRAZO.EasyBox.Business.EntityType.MessageEntity, (int)SOLRAZO.EasyBox.Business.EntityType.DeliveryReportEntity, 0, null, null, null, null, "DeliveryReports", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>Prefetch Path Element, used for specifying related entities which have to be eagerly fetched (sub-types). Used for eager fetching related entities in queries.</summary>
		public static IPrefetchPathElement2 PrefetchPathMessageFolders
		{
			get { return new PrefetchPathElement2((IEntityCollection2)new SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<MessageFolderEntity>(EntityFactoryCache2.GetEntityFactory(typeof(MessageFolderEntityFactory))), (IEntityRelation)SOLRAZO.EasyBox.Business.EntityClasses.MessageEntity.GetRelationsForField("MessageFolders")[0], (int)SOLRAZO.EasyBox.Business.EntityType.MessageEntity, (int)SOLRAZO.EasyBox.Business.EntityType.MessageFolderEntity, 0, null, null, null, null, "MessageFolders", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>Prefetch Path Element, used for specifying related entities which have to be eagerly fetched (sub-types). Used for eager fetching related entities in queries.</summary>
		public static IPrefetchPathElement2 PrefetchPathMessageRecipientTypes
		{
			get { return new PrefetchPathElement2((IEntityCollection2)new SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<MessageRecipientTypeEntity>(EntityFactoryCache2.GetEntityFactory(typeof(MessageRecipientTypeEntityFactory))), (IEntityRelation)SOLRAZO.EasyBox.Business.EntityClasses.MessageEntity.GetRelationsForField("MessageRecipientTypes")[0], (int)SOLRAZO.EasyBox.Business.EntityType.MessageEntity, (int)SOLRAZO.EasyBox.Business.EntityType.MessageRecipientTypeEntity, 0, null, null, null, null, "MessageRecipientTypes", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>Prefetch Path Element, used for specifying related entities which have to be eagerly fetched (sub-types). Used for eager fetching related entities in queries.</summary>
		public static IPrefetchPathElement2 PrefetchPathAttachments
		{
			get { return new PrefetchPathElement2((IEntityCollection2)new SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<MessageSharePointAttachmentEntity>(EntityFactoryCache2.GetEntityFactory(typeof(MessageSharePointAttachmentEntityFactory))), (IEntityRelation)SOLRAZO.EasyBox.Business.EntityClasses.MessageEntity.GetRelationsForField("Attachments")[0], (int)SOLRAZO.EasyBox.Business.EntityType.MessageEntity, (int)SOLRAZO.EasyBox.Business.EntityType.MessageSharePointAttachmentEntity, 0, null, null, null, null, "Attachments", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>Prefetch Path Element, used for specifying related entities which have to be eagerly fetched (sub-types). Used for eager fetching related entities in queries.</summary>
		public static IPrefetchPathElement2 PrefetchPathSender
		{
			// The sender is many-to-one, so this element uses the non-generic collection that is
			// meant to hold a single user.
			get { return new PrefetchPathElement2((IEntityCollection2)new SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(UserEntityFactory))), (IEntityRelation)SOLRAZO.EasyBox.Business.EntityClasses.MessageEntity.GetRelationsForField("Sender")[0], (int)SOLRAZO.EasyBox.Business.EntityType.MessageEntity, (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, 0, null, null, null, null, "Sender", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Gets the custom properties for this entity type</summary>
		[Browsable(false), XmlIgnore]
		protected override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return MessageEntity.CustomProperties;}
		}

		/// <summary>Returns the field compression hashtable which is active for this instance</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}

		/// <summary>Gets all field's custom properties.</summary>
		[Browsable(false), XmlIgnore]
		protected override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return MessageEntity.FieldsCustomProperties;}
		}

		/// <summary>The Body property of the Entity Message<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Message"."Body".<br/>Table field type characteristics (type, precision, scale, length): Varchar, 0, 0, 32768.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String Body
		{
			get { return (System.String)GetValue((int)MessageFieldIndex.Body, true); }
			set { SetValue((int)MessageFieldIndex.Body, value); }
		}

		/// <summary>The Id property of the Entity Message<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Message"."MessageId".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, true</remarks>
		/// <remarks>This property is mapped on the following fields: Id<br/></remarks>
		public virtual System.Int32 Id
		{
			get { return (System.Int32)GetValue((int)MessageFieldIndex.Id, true); }
			set { SetValue((int)MessageFieldIndex.Id, value); }
		}

		/// <summary>The IsDraft property of the Entity Message<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Message"."IsDraft".<br/>Table field type characteristics (type, precision, scale, length): Bit, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Boolean IsDraft
		{
			get { return (System.Boolean)GetValue((int)MessageFieldIndex.IsDraft, true); }
			set { SetValue((int)MessageFieldIndex.IsDraft, value); }
		}

		/// <summary>The IsImportant property of the Entity Message<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Message"."IsImportant".<br/>Table field type characteristics (type, precision, scale, length): Bit, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Boolean> IsImportant
		{
			// The false argument returns null for a database NULL where the other getters return
			// the type's default value. This matches the nullable IsImportant column.
			get { return (Nullable<System.Boolean>)GetValue((int)MessageFieldIndex.IsImportant, false); }
			set { SetValue((int)MessageFieldIndex.IsImportant, value); }
		}

		/// <summary>The LastModified property of the Entity Message<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Message"."LastModified".<br/>Table field type characteristics (type, precision, scale, length): Timestamp, 23, 3, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.DateTime LastModified
		{
			get { return (System.DateTime)GetValue((int)MessageFieldIndex.LastModified, true); }
			set { SetValue((int)MessageFieldIndex.LastModified, value); }
		}

		/// <summary>The SenderId property of the Entity Message<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Message"."SenderId".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false<br/>Foreign Key definition characteristics: FK_Message_User. <br/>Principal table: 'User' (PK name: Id)</remarks>
		/// <remarks>This property is a foreign key reference  ('See also' has a detailed list of mapped FK properties)</remarks>
		/// <see cref="MessageEntity.Sender"/>
		public virtual System.Int32 SenderId
		{
			get { return (System.Int32)GetValue((int)MessageFieldIndex.SenderId, true); }
			set	{ SetValue((int)MessageFieldIndex.SenderId, value); }
		}

		/// <summary>The Subject property of the Entity Message<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Message"."Subject".<br/>Table field type characteristics (type, precision, scale, length): Varchar, 0, 0, 256.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String Subject
		{
			get { return (System.String)GetValue((int)MessageFieldIndex.Subject, true); }
			set { SetValue((int)MessageFieldIndex.Subject, value); }
		}

		/// <summary>Gets the EntityCollection with the related entities of type 'DeliveryReportEntity' which are related to this entity via a relation of type '1:n'. If the EntityCollection hasn't been fetched yet and IsNew is false, it will lazy load the collection by executing a query.</summary>
		[TypeContainedAttribute(typeof(DeliveryReportEntity))]
		public virtual EntityCollection<DeliveryReportEntity> DeliveryReports
		{
			// With the arguments given here, a collection is created the first time it is read and
			// then kept in the field. "Message" is the name of the navigator on the child side.
			get { return GetOrCreateEntityCollection<DeliveryReportEntity, DeliveryReportEntityFactory>("Message", true, false, ref _deliveryReports); }
		}

		/// <summary>Gets the EntityCollection with the related entities of type 'MessageFolderEntity' which are related to this entity via a relation of type '1:n'. If the EntityCollection hasn't been fetched yet and IsNew is false, it will lazy load the collection by executing a query.</summary>
		[TypeContainedAttribute(typeof(MessageFolderEntity))]
		public virtual EntityCollection<MessageFolderEntity> MessageFolders
		{
			get { return GetOrCreateEntityCollection<MessageFolderEntity, MessageFolderEntityFactory>("Message", true, false, ref _messageFolders); }
		}

		/// <summary>Gets the EntityCollection with the related entities of type 'MessageRecipientTypeEntity' which are related to this entity via a relation of type '1:n'. If the EntityCollection hasn't been fetched yet and IsNew is false, it will lazy load the collection by executing a query.</summary>
		[TypeContainedAttribute(typeof(MessageRecipientTypeEntity))]
		public virtual EntityCollection<MessageRecipientTypeEntity> MessageRecipientTypes
		{
			get { return GetOrCreateEntityCollection<MessageRecipientTypeEntity, MessageRecipientTypeEntityFactory>("Message", true, false, ref _messageRecipientTypes); }
		}

		/// <summary>Gets the EntityCollection with the related entities of type 'MessageSharePointAttachmentEntity' which are related to this entity via a relation of type '1:n'. If the EntityCollection hasn't been fetched yet and IsNew is false, it will lazy load the collection by executing a query.</summary>
		[TypeContainedAttribute(typeof(MessageSharePointAttachmentEntity))]
		public virtual EntityCollection<MessageSharePointAttachmentEntity> Attachments
		{
			get { return GetOrCreateEntityCollection<MessageSharePointAttachmentEntity, MessageSharePointAttachmentEntityFactory>("Message", true, false, ref _attachments); }
		}

		/// <summary>Gets / sets related entity of type 'UserEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.<br/><br/></summary>
 		[Browsable(false)]

		public virtual UserEntity Sender
		{
			get { return _sender; }
			set
			{
				// While deserializing, the sync is set up directly and the navigator logic is
				// skipped, so the partly restored graph is not changed in both directions.
				if(base.IsDeserializing)
				{
					SetupSyncSender(value);
				}
				else
				{
					// This keeps both ends in step. It updates the user's "Messages" side and the
					// SenderId key along with _sender.
					SetSingleRelatedEntityNavigator(value, "Messages", "Sender", _sender, true);
				}
			}
		}

		/// <summary>Returns the LLBLGen Pro QuerySpec hierarchy type this entity instance is in.</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None; }
		}
		
		/// <summary>Returns if the current instance is a subtype or not. </summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false; }
		}

		/// <summary>Returns the value of the (sub) type indicator field. For entities where no subtype indicator field is defined, it returns the enum value of this entity.</summary>
		[Browsable(false), XmlIgnore]

		protected override int LLBLGenProEntityTypeValue
		{
			get { return (int)SOLRAZO.EasyBox.Business.EntityType.MessageEntity; }
		}

		/// <summary>Member names of the navigator properties</summary>
		public static class MemberNames
		{
			/// <summary>Member name Sender</summary>
			public static readonly string Sender = "Sender";
		
			/// <summary>Member name DeliveryReports</summary>
			public static readonly string DeliveryReports = "DeliveryReports";
		
			/// <summary>Member name MessageFolders</summary>
			public static readonly string MessageFolders = "MessageFolders";
		
			/// <summary>Member name MessageRecipientTypes</summary>
			public static readonly string MessageRecipientTypes = "MessageRecipientTypes";
		
			/// <summary>Member name Attachments</summary>
			public static readonly string Attachments = "Attachments";
		}
		
		#region Included code

		#endregion
	}
}
