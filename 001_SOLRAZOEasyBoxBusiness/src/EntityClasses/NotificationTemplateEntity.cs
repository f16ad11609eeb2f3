using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using SOLRAZO.EasyBox.Business;
using SOLRAZO.EasyBox.Business.FactoryClasses;
using SOLRAZO.EasyBox.Business.HelperClasses; 
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.RelationClasses;

namespace SOLRAZO.EasyBox.Business.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'NotificationTemplate'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class NotificationTemplateEntity : CommonEntityBase
	{
		private EntityCollection<NotificationConfigurationEntity>	_notificationConfigurations;
		private ClientInformationEntity _clientInformation;

		private static Dictionary<string, string>	_customProperties;
		private static Dictionary<string, Dictionary<string, string>>	_fieldsCustomProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static class MemberNames
		{
			/// <summary>Member name ClientInformation</summary>
			public static readonly string ClientInformation = "ClientInformation";
			/// <summary>Member name NotificationConfigurations</summary>
			public static readonly string NotificationConfigurations = "NotificationConfigurations";
		}

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed.</summary>
		static NotificationTemplateEntity()
		{
			// The dictionaries must exist before any instance reads CustomPropertiesOfType or
			// FieldsCustomPropertiesOfType.
			SetupCustomPropertyHashtables();
		}

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();

			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			// There is one empty dictionary per mapped field, keyed by field name. A field added
			// to the entity needs a matching line here, or a lookup by its name finds no entry.
			_fieldsCustomProperties.Add("CanDelete", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ClientId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("HtmlTemplate", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("LastModified", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Title", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Version", fieldHashtable);
		}
		#endregion

		/// <summary>Constructor</summary>
		public NotificationTemplateEntity():base("NotificationTemplateEntity")
		{
			InitClassEmpty(null, null);
		}

		/// <summary>Constructor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public NotificationTemplateEntity(IEntityFields2 fields):base("NotificationTemplateEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary>Constructor</summary>
		/// <param name="validator">The custom validator object for this NotificationTemplateEntity</param>
		public NotificationTemplateEntity(IValidator validator):base("NotificationTemplateEntity")
		{
			InitClassEmpty(validator, null);

		}
		
		/// <summary>Constructor</summary>
		/// <param name="id">PK value for NotificationTemplate which data should be fetched into this NotificationTemplate object</param>
		public NotificationTemplateEntity(System.Int32 id):base("NotificationTemplateEntity")
		{
			InitClassEmpty(null, null);
			// Id is set only after initialization has created the fields. This marks the key value
			// and does not fetch anything.
			this.Id = id;
		}

		/// <summary>Constructor</summary>
		/// <param name="id">PK value for NotificationTemplate which data should be fetched into this NotificationTemplate object</param>
		/// <param name="validator">The custom validator object for this NotificationTemplateEntity</param>
		public NotificationTemplateEntity(System.Int32 id, IValidator validator):base("NotificationTemplateEntity")
		{
			InitClassEmpty(validator, null);
			this.Id = id;
		}

		/// <summary>Protected constructor, for serialization purposes.</summary>
		/// <param name="info">The info to deserialize from.</param>
		/// <param name="context">The context to deserialize from.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected NotificationTemplateEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// Related data is read from the stream only when serialization is not in Fast
				// mode. This must mirror GetObjectData, which writes these same names under the
				// same condition, or the reads find no matching entries.
				_notificationConfigurations = (EntityCollection<NotificationConfigurationEntity>)info.GetValue("_notificationConfigurations", typeof(EntityCollection<NotificationConfigurationEntity>));
				_clientInformation = (ClientInformationEntity)info.GetValue("_clientInformation", typeof(ClientInformationEntity));
				// A deserialized client is not wired up through the normal setter, so its
				// AfterSave event is hooked here by hand. A null client leaves nothing to hook.
				if(_clientInformation!=null)
				{
					_clientInformation.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				// This runs last, after both related members are restored, so the fixup sees the
				// complete graph.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}


		/// <summary>Performs the desync setup when a FK field in the entity has changed, and it has fields inside the entity which are mapped to the referenced entity's pk fields. It will sync those fields.</summary>
		/// <param name="fieldIndex">Index of the field which was changed</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((NotificationTemplateFieldIndex)fieldIndex)
			{
				// Changing ClientId breaks the link to the current ClientInformation object and
				// tells that object, but leaves the FK value alone. Resetting it here would undo
				// the change that triggered this call.
				case NotificationTemplateFieldIndex.ClientId:
					DesetupSyncClientInformation(true, false);
					break;
				default:
					// Other field indexes have no relation mapped on them in this class and go to
					// the base.
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}


		/// <summary>Gets called from the constructor when a related entity is set, but only if the entity set is non-null.</summary>
		/// <param name="propertyName">The property which represents the relation</param>
		/// <param name="entity">Related entity to set (as IEntityCore). In a non-generic entity it's the instance of an object specified by the relation's referenced entity. Must be castable to the entity of the <paramref name="propertyName"/> property. CollectionBase instances are not allowed.</param>
		protected override void SetRelatedEntityProperty(string propertyName, IEntityCore entity)
		{
			switch(propertyName)
			{
				case "ClientInformation":
					// The assignment goes through the property so the relation sync runs. A null
					// entity never reaches this method.
					this.ClientInformation = (ClientInformationEntity)entity;
					break;
				case "NotificationConfigurations":
					this.NotificationConfigurations.Add((NotificationConfigurationEntity)entity);
					break;
				default:
					// Names not handled here are passed on to the partial-class hook.
					this.OnSetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}
		
		/// <summary>Gets the relation objects which represent the relation the fieldName specified is mapped on. </summary>
		/// <param name="fieldName">Name of the field mapped onto the relation of which the relation objects have to be obtained.</param>
		/// <returns>RelationCollection with relation object(s) which represent the relation the field is maped on</returns>
		protected override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relation objects which represent the relation the fieldName specified is mapped on. </summary>
		/// <param name="fieldName">Name of the field mapped onto the relation of which the relation objects have to be obtained.</param>
		/// <returns>RelationCollection with relation object(s) which represent the relation the field is maped on</returns>
		internal static RelationCollection GetRelationsForField(string fieldName)
		{
			// An unknown name returns an empty collection rather than failing, so callers that
			// index it must pass a known name.
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "ClientInformation":
					toReturn.Add(NotificationTemplateEntity.Relations.ClientInformationEntityUsingClientId);
					break;
				case "NotificationConfigurations":
					toReturn.Add(NotificationTemplateEntity.Relations.NotificationConfigurationEntityUsingNotificationTemplateId);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary> CheckOnewayRelations checks if oneway relations are unmodified in relation to each other. For example:
		/// Order.Employee, and then pass this Order object to the AddressValidator.AddressValidator will then change order.Employee to something else,
		/// which isn't noticed by Employee.Orders. If after the custom code was executed this situation is detected, the employee which is now different than
		/// employee which was pointed to by order.Employee is synched with the order object, to avoid inconsistent situaties. </summary>
		/// <param name="propertyName">Name of the property for which the entity was set. Can be String.Empty or null.</param>
		/// <remarks>This method can be implemented in generated partial classes.</remarks>
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfFoundInconsistencies = 0;
			switch(propertyName)
			{
				default:
					break;
			}
			// No one-way relations are checked in this class, so the result comes only from the
			// base.
			return (numberOfFoundInconsistencies > 0) || base.CheckOneWayRelations(propertyName);
		}

		/// <summary>Sets a related entity property to the passed entity. Looks up in the relation info for the correct property</summary>
		/// <param name="relatedEntity">Entity which is to be set as an related entity. If null, the relation is unset.</param>
		/// <param name="fieldName">Name of the field which has to be used to walk from this entity to the related entity.</param>
		protected override void SetRelatedEntity(IEntityCore relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ClientInformation":
					SetupSyncClientInformation(relatedEntity);
					break;
				case "NotificationConfigurations":
					// A null relatedEntity added here would place null in the collection.
					this.NotificationConfigurations.Add((NotificationConfigurationEntity)relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity property which points to the passed entity. Looks up in the relation info for the correct property</summary>
		/// <param name="relatedEntity">Entity which is to be unset as an related entity.</param>
		/// <param name="fieldName">Name of the property to set to null</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		protected override void UnsetRelatedEntity(IEntityCore relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "ClientInformation":
					// Here the FK field is reset as well, but the related entity is not signalled,
					// because this call comes from the relation side.
					DesetupSyncClientInformation(false, true);
					break;
				case "NotificationConfigurations":
					base.PerformRelatedEntityRemoval(this.NotificationConfigurations, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}


		/// <summary>Gets a list of all entities which depend on this entity.</summary>
		/// <returns>List with entities which depend on this entity</returns>
		protected override List<IEntity2> GetDependingRelatedEntities()
		{
			// Nothing depends on a template here, so the list is always empty.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}


		/// <summary>Gets a list of all entities referenced by this entity (entities this entity depends on).</summary>
		/// <returns>List with entities this entity depends on</returns>
		protected override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// Only the client is returned, and only when it is loaded. A template whose client is
			// not loaded reports no dependencies.
			if(_clientInformation!=null)
			{
				toReturn.Add(_clientInformation);
			}
			return toReturn;
		}

		
		/// <summary>Returns a list with all member entity collections of this entity.</summary>
		/// <returns></returns>
		protected override List<IEntityCollection2> GetMemberEntityCollections()
		{
			// The NotificationConfigurations getter creates the collection when needed, so this
			// list never holds null.
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			toReturn.Add(this.NotificationConfigurations);
			return toReturn;
		}
		

		/// <summary>ISerializable member. Does custom serialization of the related entities.</summary>
		/// <param name="info">The info to serialize to.</param>
		/// <param name="context">The context to serialize to.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// The collection is written as null when it is missing, empty or this entity is
				// marked for deletion. A reader therefore gets null rather than an empty
				// collection, and a deleted template carries no related configurations with it.
				info.AddValue("_notificationConfigurations", ((_notificationConfigurations!=null) && (_notificationConfigurations.Count>0) && !this.MarkedForDeletion)?_notificationConfigurations:null);
				// A template marked for deletion is serialized without its client, matching the
				// rule for the collection above.
				info.AddValue("_clientInformation", (!this.MarkedForDeletion?_clientInformation:null));
			}
			// The base data is added after the related members, under the same streaming context.
			base.GetObjectData(info, context);
		}



		/// <summary>Gets all the available relations stored in this entity's RelationFactory. </summary>
		/// <returns>List of IEntityRelation objects for this entity</returns>
		protected override List<IEntityRelation> GetAllRelations()
		{
			return new NotificationTemplateRelations().GetAllRelations();
		}

		/// <summary> Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entities of type 'NotificationConfiguration' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoNotificationConfigurations()
		{
			IRelationPredicateBucket relationPredicateBucket = new RelationPredicateBucket();

			// The predicate uses the Id value at the moment of the call. On a new, unsaved
			// template it holds the field's current default.
			relationPredicateBucket.PredicateExpression.Add(new FieldCompareValuePredicate(NotificationConfigurationFields.NotificationTemplateId, null, ComparisonOperator.Equal, this.Id));


			return relationPredicateBucket;
		}
		
		/// <summary> Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'ClientInformation' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoClientInformation()
		{
			IRelationPredicateBucket relationPredicateBucket = new RelationPredicateBucket();

			// The filter is built from the ClientId field value, not from the loaded
			// ClientInformation object.
			relationPredicateBucket.PredicateExpression.Add(new FieldCompareValuePredicate(ClientInformationFields.Id, null, ComparisonOperator.Equal, this.ClientId));


			return relationPredicateBucket;
		}
	
		/// <summary> Creates a new IEntityFactory2 instance which is capable of creating instances of NotificationTemplateEntity</summary>
		/// <returns></returns>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(NotificationTemplateEntityFactory));
		}


		/// <summary>Adds the member entity collections queue with all IEntityCollections which are stored on this entity.</summary>
		/// <param name="collectionsQueue">The queue to add the IEntityCollections to</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// Queue order must match GetFromMemberEntityCollectionsQueue and
			// CreateMemberEntityCollectionsQueue exactly: base entries first, then this one
			// collection. Adding a collection means adding it at the same position in all three
			// methods.
			collectionsQueue.Enqueue(_notificationConfigurations);
		}

		/// <summary>Gets the member entity collections queue from the passed queue. By design, the passed queue has to contain IEntityCollection2 instances</summary>
		/// <param name="collectionsQueue">The queue with IEntityCollection instances.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// This dequeues exactly one entry after the base has taken its own, mirroring the
			// enqueue order above.
			this._notificationConfigurations = (EntityCollection<NotificationConfigurationEntity>)collectionsQueue.Dequeue();
		}


		/// <summary>Determines whether this entity has populated member entity collections.</summary>
		/// <returns>true if the entity has populated member collections.</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			bool hasPopulatedMemberEntityCollections = false;
			// A collection counts as populated as soon as it exists, even if it is empty.
			hasPopulatedMemberEntityCollections |= this._notificationConfigurations != null;
			return hasPopulatedMemberEntityCollections || base.HasPopulatedMemberEntityCollections();
		}


		/// <summary>Creates a queue with all member entity collections which have to be created. </summary>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// One flag is consumed from requiredQueue for this collection. When the flag is false,
			// null is queued in its place, so the positions stay aligned.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<NotificationConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(NotificationConfigurationEntityFactory))) : null);
		}


		/// <summary>Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.</summary>
		/// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
		protected override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("ClientInformation", _clientInformation);
			toReturn.Add("NotificationConfigurations", _notificationConfigurations);
			return toReturn;
		}
		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
			this.PerformDependencyInjection();

			OnInitClassMembersComplete();
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this NotificationTemplateEntity</param>
		/// <param name="fields">Fields of this entity</param>
		private void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();

			// Fields are set before the validator and before dependency injection, which may rely
			// on the fields existing. A null fields argument gets a fresh set.
			this.Fields = fields ?? CreateFields();
            this.Validator = validator;
			InitClassMembers();
	

			OnInitialized();
		}

		/// <summary> Removes the sync logic for member _clientInformation</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncClientInformation(bool signalRelatedEntity, bool resetFKFields)
		{
			// The handler passed in must be the same method used at setup so it can be detached.
			// The single FK index listed is ClientId, which is reset only when resetFKFields is
			// true.
			this.PerformDesetupSyncRelatedEntity( _clientInformation, new PropertyChangedEventHandler(OnClientInformationPropertyChanged), "ClientInformation", StaticNotificationTemplateRelations.ClientInformationEntityUsingClientIdStatic, true, signalRelatedEntity, "NotificationTemplates", resetFKFields, new int[] { (int)NotificationTemplateFieldIndex.ClientId } );
			// The member is cleared after the framework call, which still needs the old instance
			// to detach from.
			_clientInformation = null;
		}

		/// <summary> setups the sync logic for member _clientInformation</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncClientInformation(IEntityCore relatedEntity)
		{
			// Assigning the client already held is a no-op, so events are not detached and
			// re-attached and the FK is not reset for nothing.
			if(_clientInformation!=relatedEntity)
			{		
				// The old client is fully detached, with its FK reset and the old client
				// signalled, before the new one is stored. A null relatedEntity therefore just
				// clears the relation.
				DesetupSyncClientInformation(true, true);
				_clientInformation = (ClientInformationEntity)relatedEntity;
				// The empty array means no fields of the client are copied into this entity beyond
				// the relation sync.
				this.PerformSetupSyncRelatedEntity( _clientInformation, new PropertyChangedEventHandler( OnClientInformationPropertyChanged ), "ClientInformation", StaticNotificationTemplateRelations.ClientInformationEntityUsingClientIdStatic, true, new string[] { } );
			}
		}
		

		/// <summary> Handles property change events of properties in a related entity.</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event args, containing the property name.</param>
		private void OnClientInformationPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// No client property change is acted upon. The handler exists so setup and desetup can
			// attach and detach it.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static NotificationTemplateRelations Relations
		{
			// A new relations object is returned on every read. Nothing is cached.
			get	{ return new NotificationTemplateRelations(); }
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'NotificationConfiguration' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathNotificationConfigurations
		{
			// Index 0 is valid because GetRelationsForField always adds exactly one relation for
			// this name.
			get	{ return new PrefetchPathElement2(new EntityCollection<NotificationConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(NotificationConfigurationEntityFactory))), (IEntityRelation)GetRelationsForField("NotificationConfigurations")[0], (int)SOLRAZO.EasyBox.Business.EntityType.NotificationTemplateEntity, (int)SOLRAZO.EasyBox.Business.EntityType.NotificationConfigurationEntity, 0, null, null, null, null, "NotificationConfigurations", RelationType.OneToMany); }
		}

		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'ClientInformation' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement2 implementation.</returns>
		public static IPrefetchPathElement2 PrefetchPathClientInformation
		{
			// The ManyToOne element still uses a collection as its fetch target, since prefetch
			// results are gathered per path element.
			get	{ return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(ClientInformationEntityFactory))), (IEntityRelation)GetRelationsForField("ClientInformation")[0], (int)SOLRAZO.EasyBox.Business.EntityType.NotificationTemplateEntity, (int)SOLRAZO.EasyBox.Business.EntityType.ClientInformationEntity, 0, null, null, null, null, "ClientInformation", RelationType.ManyToOne); }
		}
		
		#region Custom Property Hashtable Setup
		/// <summary>
		/// Contains custom properties which can be set per entity instance at runtime. Only the values of an entity can differ per entity instance. Property value is default if not set yet.
		/// </summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>
		/// Contains custom properties which can be set per entity field instance at runtime. Only the values of an entity can differ per entity instance. Property value is default if not set yet.
		/// </summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}


		
		/// <summary>
		/// Contains custom properties which can be set per entity instance at runtime. Only the values of an entity can differ per entity instance. Property value is default if not set yet.
		/// </summary>
		[Browsable(false), XmlIgnore]
		protected override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return NotificationTemplateEntity.CustomProperties;}
		}
		
		/// <summary>
		/// Contains custom properties which can be set per entity field instance at runtime. Only the values of an entity can differ per entity instance. Property value is default if not set yet.
		/// </summary>
		[Browsable(false), XmlIgnore]
		protected override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return NotificationTemplateEntity.FieldsCustomProperties;}
		}

		#endregion

		#region Class Property Declarations
		/// <summary> The setting of the 'CanDelete' field.<br/><br/></summary>
		public virtual System.Boolean CanDelete
		{
			get { return (System.Boolean)GetValue((int)NotificationTemplateFieldIndex.CanDelete, true); }
			set	{ SetValue((int)NotificationTemplateFieldIndex.CanDelete, value); }
		}

		/// <summary> The setting of the 'ClientId' field.<br/><br/></summary>
		public virtual System.Guid ClientId
		{
			get { return (System.Guid)GetValue((int)NotificationTemplateFieldIndex.ClientId, true); }
			set	{ SetValue((int)NotificationTemplateFieldIndex.ClientId, value); }
		}

		/// <summary> The setting of the 'HtmlTemplate' field.<br/><br/></summary>
		public virtual System.String HtmlTemplate
		{
			get { return (System.String)GetValue((int)NotificationTemplateFieldIndex.HtmlTemplate, true); }
			set	{ SetValue((int)NotificationTemplateFieldIndex.HtmlTemplate, value); }
		}

		/// <summary> The setting of the 'Id' field.<br/>Primary key field in 'NotificationTemplate'.<br/><br/></summary>
		public virtual System.Int32 Id
		{
			get { return (System.Int32)GetValue((int)NotificationTemplateFieldIndex.Id, true); }
			set	{ SetValue((int)NotificationTemplateFieldIndex.Id, value); }
		}

		/// <summary> The setting of the 'LastModified' field.<br/><br/></summary>
		public virtual System.DateTime LastModified
		{
			get { return (System.DateTime)GetValue((int)NotificationTemplateFieldIndex.LastModified, true); }
			set	{ SetValue((int)NotificationTemplateFieldIndex.LastModified, value); }
		}

		/// <summary> The setting of the 'Title' field.<br/><br/></summary>
		public virtual System.String Title
		{
			get { return (System.String)GetValue((int)NotificationTemplateFieldIndex.Title, true); }
			set	{ SetValue((int)NotificationTemplateFieldIndex.Title, value); }
		}

		/// <summary> The setting of the 'Version' field.<br/><br/></summary>
		public virtual System.Byte[] Version
		{
			// Version has no setter. The value is only read from the stored row.
			get { return (System.Byte[])GetValue((int)NotificationTemplateFieldIndex.Version, true); }
		}

		/// <summary> Gets the EntityCollection with the related entities of type 'NotificationConfigurationEntity' which are related to this entity via a relation of type '1:n'. If the EntityCollection hasn't been fetched yet, the collection returned will be empty.<br/><br/></summary>
		[TypeContainedAttribute(typeof(NotificationConfigurationEntity))]
		public virtual EntityCollection<NotificationConfigurationEntity> NotificationConfigurations
		{
			// The collection is created on first access, so reading this property never returns
			// null. "NotificationTemplate" names the navigator on NotificationConfigurationEntity
			// that points back here.
			get { return GetOrCreateEntityCollection<NotificationConfigurationEntity, NotificationConfigurationEntityFactory>("NotificationTemplate", true, false, ref _notificationConfigurations);	}
		}

		/// <summary> Gets / sets related entity of type 'ClientInformationEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual ClientInformationEntity ClientInformation
		{
			get
			{
				return _clientInformation;
			}
			set
			{
				// While deserializing, the sync is set up directly and bypasses the navigator,
				// which would otherwise signal the other side of a graph that is only half
				// rebuilt.
				if(this.IsDeserializing)
				{
					SetupSyncClientInformation(value);
				}
				else
				{
					// "NotificationTemplates" is the name of the navigator on the client side that
					// is kept in step with this one.
					SetSingleRelatedEntityNavigator(value, "NotificationTemplates", "ClientInformation", _clientInformation, true);
				}
			}
		}

		/// <summary> Gets the type of the hierarchy this entity is in. </summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
		
		/// <summary> Gets or sets a value indicating whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}
		
		/// <summary>Returns the SOLRAZO.EasyBox.Business.EntityType enum value for this entity.</summary>
		[Browsable(false), XmlIgnore]
		protected override int LLBLGenProEntityTypeValue 
		{ 
			get { return (int)SOLRAZO.EasyBox.Business.EntityType.NotificationTemplateEntity; }
		}

		#endregion
	}
}
