namespace SOLRAZO.EasyBox.Business.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	using System;
	using System.Collections;
	using System.Collections.Generic; 
	using System.ComponentModel;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Runtime.Serialization; 
	using System.Xml.Serialization;
	using System.Data;
	using System.Data.SqlTypes;
	using SD.LLBLGen.Pro.ORMSupportClasses;
	
	using SOLRAZO.EasyBox.Business.HelperClasses;
	using SOLRAZO.EasyBox.Business.RelationClasses;
	using SD.LLBLGen.Pro.LinqSupportClasses;
	using SD.LLBLGen.Pro.QuerySpec;
	// __LLBLGENPRO_USER_CODE_REGION_END
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalUsings
	// __LLBLGENPRO_USER_CODE_REGION_END 

	/// <summary>Entity class which represents the entity 'NotificationConfiguration'.<br/><br/></summary>
	[Serializable]
	public class NotificationConfigurationEntity : CommonEntityBase
		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
		// __LLBLGENPRO_USER_CODE_REGION_END	
	{
		private ClientInformationEntity _clientInformation;
		private NotificationTemplateEntity _notificationTemplate;
		private UserEntity _modifiedBy;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>
		static NotificationConfigurationEntity()
		{
			SetupCustomPropertyHashtables();
		}


		/// <summary> CTor</summary>
		public NotificationConfigurationEntity():base("NotificationConfigurationEntity")
		{
			InitClassEmpty(null, null);
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object. The new entity will use this object as its Fields container.</param>
		public NotificationConfigurationEntity(IEntityFields2 fields):base("NotificationConfigurationEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this NotificationConfigurationEntity</param>
		public NotificationConfigurationEntity(IValidator validator):base("NotificationConfigurationEntity")
		{
			InitClassEmpty(validator, null);
		}
				
		/// <summary> CTor</summary>
		/// <param name="clientId">PK value for NotificationConfiguration which data should be fetched into this NotificationConfiguration object</param>
		/// <param name="id">PK value for NotificationConfiguration which data should be fetched into this NotificationConfiguration object</param>
		public NotificationConfigurationEntity(System.Guid clientId, System.Int32 id):base("NotificationConfigurationEntity")
		{
			InitClassEmpty(null, null);
			this.ClientId = clientId;
			this.Id = id;
		}

		/// <summary> CTor</summary>
		/// <param name="clientId">PK value for NotificationConfiguration which data should be fetched into this NotificationConfiguration object</param>
		/// <param name="id">PK value for NotificationConfiguration which data should be fetched into this NotificationConfiguration object</param>
		/// <param name="validator">The custom validator object for this NotificationConfigurationEntity</param>
		public NotificationConfigurationEntity(System.Guid clientId, System.Int32 id, IValidator validator):base("NotificationConfigurationEntity")
		{
			InitClassEmpty(validator, null);
			this.ClientId = clientId;
			this.Id = id;
		}

		/// <summary> Private CTor, for (de-)serialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected NotificationConfigurationEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Under Fast serialization optimization the three related entities are not read back
			// here; this branch must mirror the matching test in GetObjectData, or the reader will
			// ask for keys that were never written.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// Each related entity is read back from the key GetObjectData wrote for it. A null
				// value means none was set, or this entity was marked for deletion when it was
				// serialized.
				_clientInformation = (ClientInformationEntity)info.GetValue("_clientInformation", typeof(ClientInformationEntity));
				if(_clientInformation!=null)
				{
					// The AfterSave handler is attached again by hand because the related entity
					// is restored straight into the field, not through SetupSyncClientInformation.
					_clientInformation.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				_notificationTemplate = (NotificationTemplateEntity)info.GetValue("_notificationTemplate", typeof(NotificationTemplateEntity));
				if(_notificationTemplate!=null)
				{
					_notificationTemplate.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				_modifiedBy = (UserEntity)info.GetValue("_modifiedBy", typeof(UserEntity));
				if(_modifiedBy!=null)
				{
					_modifiedBy.AfterSave+=new EventHandler(OnEntityAfterSave);
				}

				// Fixup runs only after all three references are back in place, so that the base
				// class sees the full object graph.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
				// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
		}

		/// <summary> Performs the desync setup when a FK field has been set. </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// Only the three foreign key fields need special handling. A change to ClientId,
			// ModifiedById or NotificationTemplateId cuts the link to the related entity that
			// field points at, so that the cached object cannot disagree with the new key value.
			switch((NotificationConfigurationFieldIndex)fieldIndex)
			{
				case NotificationConfigurationFieldIndex.ClientId:
					// The arguments are (true, false): the related side is told that this entity
					// has left its collection, and the foreign key field is not reset, because it
					// already holds the new value.
					DesetupSyncClientInformation(true, false);
					break;
				case NotificationConfigurationFieldIndex.ModifiedById:
					DesetupSyncModifiedBy(true, false);
					break;
				case NotificationConfigurationFieldIndex.NotificationTemplateId:
					DesetupSyncNotificationTemplate(true, false);
					break;
				default:
					// The other fields, including Id and Version, are not foreign keys here, so
					// the base class handles them.
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary> Sets a single related entity property to the value specified and optionally sets up the
		/// inverse relationship</summary>
		/// <param name="propertyName">Name of the property to set.</param>
		/// <param name="entity">Entity to set</param>
		protected override void SetRelatedEntityProperty(string propertyName, IEntityCore entity)
		{
			// The case labels must match the navigator names used in MemberNames,
			// GetRelationsForField and GetRelatedData. A name with no case here goes to
			// OnSetRelatedEntityProperty.
			switch(propertyName)
			{
				
				case "ClientInformation":
					this.ClientInformation = (ClientInformationEntity)entity;
					break;
				case "NotificationTemplate":
					this.NotificationTemplate = (NotificationTemplateEntity)entity;
					break;
				case "ModifiedBy":
					this.ModifiedBy = (UserEntity)entity;
					break;
				default:
					// Names this class does not know go to the partial hook, so that user code can
					// handle extra navigators.
					OnSetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}

		/// <summary> Gets the relations a fieldname is used in. </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>RelationCollection with relations the field</returns>
		protected override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			// This forwards to the static version so that the same lookup can serve prefetch paths
			// without an instance.
			return NotificationConfigurationEntity.GetRelationsForField(fieldName);
		}

		/// <summary> Gets the relations a fieldname is used in. </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>RelationCollection with relations the field</returns>
		internal static RelationCollection GetRelationsForField(string fieldName)
		{
			// For an unknown field name this returns an empty collection, not null. The
			// PrefetchPath properties index [0] on the result, so they depend on their names
			// having a case here.
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				
				case "ClientInformation":
					toReturn.Add(NotificationConfigurationEntity.Relations.ClientInformationEntityUsingClientId);
					break;
				case "NotificationTemplate":
					toReturn.Add(NotificationConfigurationEntity.Relations.NotificationTemplateEntityUsingNotificationTemplateId);
					break;
				case "ModifiedBy":
					toReturn.Add(NotificationConfigurationEntity.Relations.UserEntityUsingModifiedById);
					break;
				default:
					break;
			}
			return toReturn;
		}


		/// <summary>Determines whether along the lines of the passed in property name are indirect relationships between this entity and the field names escaped in the passed in property name.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <returns>true if a 1-way field is affected, false otherwise</returns>
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// No navigator of this entity is one-way, so the count stays 0 and the answer comes
			// only from the base class.
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				default:
					break;
			}
			return (numberOfOneWayRelations > 0 || base.CheckOneWayRelations(propertyName));
		}


		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		/// <param name="fieldName">Name of the property.</param>
		/// <param name="relatedEntity">Related entity.</param>
		protected override void SetRelatedEntity(IEntityCore relatedEntity, string fieldName)
		{
			// Prefetch fills each navigator by calling its SetupSync method directly. That method
			// does nothing when the same instance is already set.
			switch(fieldName)
			{
				case "ClientInformation":
					SetupSyncClientInformation(relatedEntity);
					break;
				case "NotificationTemplate":
					SetupSyncNotificationTemplate(relatedEntity);
					break;
				case "ModifiedBy":
					SetupSyncModifiedBy(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property whichas of type entity, or removes the entity from the collection property if the related entity property is an EntityCollection. Will also set the fields making up the relation between the two entities to null, if the relation type is 1:1 or 1:n.</summary>
		/// <param name="relatedEntity">Entity to unset</param>
		/// <param name="fieldName">Name of the property.</param>
		/// <param name="signalRelatedEntityManyToOne">If true it will notify the manytoone side, if applicable</param>
		protected override void UnsetRelatedEntity(IEntityCore relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			// The arguments are (false, true): the related side has already removed this entity
			// itself, and the foreign key field is reset so that it no longer points at the
			// removed entity.
			switch(fieldName)
			{
				case "ClientInformation":
					DesetupSyncClientInformation(false, true);				
					break;
				case "NotificationTemplate":
					DesetupSyncNotificationTemplate(false, true);				
					break;
				case "ModifiedBy":
					DesetupSyncModifiedBy(false, true);				
					break;
				default:
					break;
			}
		}


		/// <summary> Gets a list of all entities, contained in this Entity and all Entities referenced by this Entity. </summary>
		/// <remarks>Used by entity persistence logic.</remarks>
		/// <returns>A list of IEntity references.</returns>
		protected override List<IEntity2> GetDependingRelatedEntities()
		{
			// Nothing here depends on this entity: it holds only many-to-one references and has no
			// collections. So the list is always empty.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}
		
		/// <summary> Gets a list of all entities, referenced by this Entity. </summary>
		/// <remarks>Used by entity persistence logic.</remarks>
		/// <returns>A list of IEntity references.</returns>
		protected override List<IEntity2> GetDependentRelatedEntities()
		{
			// Every related entity that is set goes in this list. The persistence logic can then
			// save the client, template and user before this row, whose foreign keys refer to
			// them.
			List<IEntity2> toReturn = new List<IEntity2>();
			if(_clientInformation != null)
			{
				toReturn.Add(_clientInformation);
			}
			if(_notificationTemplate != null)
			{
				toReturn.Add(_notificationTemplate);
			}
			if(_modifiedBy != null)
			{
				toReturn.Add(_modifiedBy);
			}

			return toReturn;
		}
		
		/// <summary> Gets a list of all entity collections, contained in this Entity. </summary>
		/// <remarks>Used by refresh functionality.</remarks>
		/// <returns>A list of IEntityCollection references.</returns>
		protected override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			return toReturn;
		}


		/// <summary> Adds the members to the info object.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// With Fast optimization the related entities are left out, and the deserializing
			// constructor skips reading them in the same case.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// An entity marked for deletion is written without its related entities, so the
				// deserialized copy does not pull them back in with it.
				info.AddValue("_clientInformation", (!this.MarkedForDeletion?_clientInformation:null));
				info.AddValue("_notificationTemplate", (!this.MarkedForDeletion?_notificationTemplate:null));
				info.AddValue("_modifiedBy", (!this.MarkedForDeletion?_modifiedBy:null));

				// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
				// __LLBLGENPRO_USER_CODE_REGION_END
			}

			// The base call comes after the related entities are added and always runs, whatever
			// the optimization setting.
			base.GetObjectData(info, context);
		}
		
		/// <summary> Gets all relations of this entity, whether they're used or not</summary>
		protected override List<IEntityRelation> GetAllRelations()
		{
			return new NotificationConfigurationRelations().GetAllRelations();
		}


		/// <summary>Returns the relation information for the related Entity which is related to this Entity using the fieldname and predicate values passed in. </summary>
		public virtual IRelationPredicateBucket GetRelationInfoClientInformation()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// The filter matches ClientInformation.Id against this entity's ClientId. If ClientId
			// has not been set, it uses whatever value GetValue returns for an unset field.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(HelperClasses.ClientInformationFields.Id, null, ComparisonOperator.Equal, this.ClientId));
			return bucket;
		}

		/// <summary>Returns the relation information for the related Entity which is related to this Entity using the fieldname and predicate values passed in. </summary>
		public virtual IRelationPredicateBucket GetRelationInfoNotificationTemplate()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(HelperClasses.NotificationTemplateFields.Id, null, ComparisonOperator.Equal, this.NotificationTemplateId));
			return bucket;
		}

		/// <summary>Returns the relation information for the related Entity which is related to this Entity using the fieldname and predicate values passed in. </summary>
		public virtual IRelationPredicateBucket GetRelationInfoModifiedBy()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// ModifiedById is nullable. When it is null, the compare value passed to the predicate
			// is null.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(HelperClasses.UserFields.Id, null, ComparisonOperator.Equal, this.ModifiedById));
			return bucket;
		}
	

		/// <summary>Creates the EntityFactory instance used to produce new Entity objects during a .Clone() method call.</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			// Clone uses this factory to create the new instance, so the copy has the same
			// concrete entity type.
			return EntityFactoryCache2.GetEntityFactory(typeof(SOLRAZO.EasyBox.Business.FactoryClasses.NotificationConfigurationEntityFactory));
		}

		/// <summary> Adds the member entity collections to collection queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}
		
		/// <summary> Gets the member entity collections from collection queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}
		
		/// <summary> Determines whether this entity has populated member entity collections.</summary>
		protected override bool HasPopulatedMemberEntityCollections() 
		{
			bool toReturn = false;
			// This entity has no member collections of its own, so the result depends only on the
			// base class.
			return toReturn || base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates a queue with all the member EntityCollections of this entity, which are not in a relation set and therefore require special handling during a fetch.</summary>
		/// <param name="collectionsQueue">The queue to add the collections to. Add the elements in the order you want them to be processed.</param>
		/// <param name="requiredQueue">Responding queue. For every collection in collectionsQueue, it has to enqueue a value: true, if the collection has to be processed, false if not. Has to have the same amount of elements as collectionsQueue.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}
		
		/// <summary> Gets the relateddata of the entity</summary>
		protected override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			// The keys must match the navigator names used in SetRelatedEntityProperty. Each null
			// navigator is still added, with a null value.
			toReturn.Add("ClientInformation", _clientInformation);
			toReturn.Add("NotificationTemplate", _notificationTemplate);
			toReturn.Add("ModifiedBy", _modifiedBy);
			return toReturn;
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
			// Dependency injection runs before the user region and before
			// OnInitClassMembersComplete, so both can use the injected members.
			PerformDependencyInjection();
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembers
			// __LLBLGENPRO_USER_CODE_REGION_END
			
			OnInitClassMembersComplete();
		}

		/// <summary> Static CTor for setting up custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// This runs once, from the static constructor. Every field name gets its own empty
			// dictionary, so a lookup by field name never misses for these fields.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			// Each field name must be added only once. Dictionary.Add throws on a duplicate key,
			// and here that would make the type initializer fail.
			_fieldsCustomProperties.Add("AreNotificationsEnabled", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ClientId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("EffectiveDateTime", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ExpiryDateTime", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ModifiedById", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("NotificationFrom", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("NotificationSubject", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("NotificationTemplateId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Version", fieldHashtable);
		}

		/// <summary> Desynchronize the related entity ClientInformation. This event is reentrant.</summary>
		private void DesetupSyncClientInformation(bool signalRelatedEntity, bool resetFKFields)
		{
			// The related entity's property-changed handler is removed, and the reverse collection
			// named "NotificationConfigurations" is updated when signalRelatedEntity is true. The
			// ClientId field is reset when resetFKFields is true.
			base.PerformDesetupSyncRelatedEntity( _clientInformation, new PropertyChangedEventHandler( OnClientInformationPropertyChanged ), "ClientInformation", SOLRAZO.EasyBox.Business.RelationClasses.StaticNotificationConfigurationRelations.ClientInformationEntityUsingClientIdStatic, true, signalRelatedEntity, "NotificationConfigurations", resetFKFields, new int[] { (int)NotificationConfigurationFieldIndex.ClientId } );		
			// The field is cleared only after the base call, because that call still needs the old
			// instance in order to unhook from it.
			_clientInformation = null;
		}
		
		/// <summary> setups the sync logic for member _clientInformation</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncClientInformation(IEntityCore relatedEntity)
		{
			// Assigning the instance already set returns early. Otherwise the link would be torn
			// down and rebuilt, and the related side would be told about a change that did not
			// happen.
			if(_clientInformation==relatedEntity)
			{
				return;
			}		
			// Any old link is removed first, signalling the old related entity and resetting the
			// foreign key. Setting a new one then does not leave this entity in two related
			// collections.
			DesetupSyncClientInformation(true, true);
			_clientInformation = (ClientInformationEntity)relatedEntity;
			// The empty string array means no property of the client entity is synced into this
			// entity's fields. For that reason the handler below has no cases.
			base.PerformSetupSyncRelatedEntity( _clientInformation, new PropertyChangedEventHandler( OnClientInformationPropertyChanged ), "ClientInformation", SOLRAZO.EasyBox.Business.RelationClasses.StaticNotificationConfigurationRelations.ClientInformationEntityUsingClientIdStatic, true, new string[] {  } );
		}
		
		/// <summary> Handles property change notifications which came from related entity ClientInformation. When the property which changed is in the field mapping, it will synchronize that field with the related entities' pk field</summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">event arguments.</param>
		private void OnClientInformationPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// No field mapping exists for this relation, so every property change falls through
			// and is ignored.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		/// <summary> Desynchronize the related entity NotificationTemplate. This event is reentrant.</summary>
		private void DesetupSyncNotificationTemplate(bool signalRelatedEntity, bool resetFKFields)
		{
			// The template-side reverse collection is also named "NotificationConfigurations".
			// Only NotificationTemplateId is reset.
			base.PerformDesetupSyncRelatedEntity( _notificationTemplate, new PropertyChangedEventHandler( OnNotificationTemplatePropertyChanged ), "NotificationTemplate", SOLRAZO.EasyBox.Business.RelationClasses.StaticNotificationConfigurationRelations.NotificationTemplateEntityUsingNotificationTemplateIdStatic, true, signalRelatedEntity, "NotificationConfigurations", resetFKFields, new int[] { (int)NotificationConfigurationFieldIndex.NotificationTemplateId } );		
			_notificationTemplate = null;
		}
		
		/// <summary> setups the sync logic for member _notificationTemplate</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncNotificationTemplate(IEntityCore relatedEntity)
		{
			// The same instance returns early, with no desync or resync.
			if(_notificationTemplate==relatedEntity)
			{
				return;
			}		
			// The old template is unhooked and this entity's foreign key is reset before the new
			// template is assigned.
			DesetupSyncNotificationTemplate(true, true);
			_notificationTemplate = (NotificationTemplateEntity)relatedEntity;
			base.PerformSetupSyncRelatedEntity( _notificationTemplate, new PropertyChangedEventHandler( OnNotificationTemplatePropertyChanged ), "NotificationTemplate", SOLRAZO.EasyBox.Business.RelationClasses.StaticNotificationConfigurationRelations.NotificationTemplateEntityUsingNotificationTemplateIdStatic, true, new string[] {  } );
		}
		
		/// <summary> Handles property change notifications which came from related entity NotificationTemplate. When the property which changed is in the field mapping, it will synchronize that field with the related entities' pk field</summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">event arguments.</param>
		private void OnNotificationTemplatePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// There is no synced field, so changes on the template are ignored.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		/// <summary> Desynchronize the related entity ModifiedBy. This event is reentrant.</summary>
		private void DesetupSyncModifiedBy(bool signalRelatedEntity, bool resetFKFields)
		{
			// The reverse collection on the user side is "ModifiedNotificationConfigurations", not
			// "NotificationConfigurations". It must match what the ModifiedBy setter passes.
			base.PerformDesetupSyncRelatedEntity( _modifiedBy, new PropertyChangedEventHandler( OnModifiedByPropertyChanged ), "ModifiedBy", SOLRAZO.EasyBox.Business.RelationClasses.StaticNotificationConfigurationRelations.UserEntityUsingModifiedByIdStatic, true, signalRelatedEntity, "ModifiedNotificationConfigurations", resetFKFields, new int[] { (int)NotificationConfigurationFieldIndex.ModifiedById } );		
			_modifiedBy = null;
		}
		
		/// <summary> setups the sync logic for member _modifiedBy</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncModifiedBy(IEntityCore relatedEntity)
		{
			// The same instance returns early, with no desync or resync.
			if(_modifiedBy==relatedEntity)
			{
				return;
			}		
			// The old user is unhooked first. ModifiedById is nullable, so resetting it leaves a
			// valid unset state.
			DesetupSyncModifiedBy(true, true);
			_modifiedBy = (UserEntity)relatedEntity;
			base.PerformSetupSyncRelatedEntity( _modifiedBy, new PropertyChangedEventHandler( OnModifiedByPropertyChanged ), "ModifiedBy", SOLRAZO.EasyBox.Business.RelationClasses.StaticNotificationConfigurationRelations.UserEntityUsingModifiedByIdStatic, true, new string[] {  } );
		}
		
		/// <summary> Handles property change notifications which came from related entity ModifiedBy. When the property which changed is in the field mapping, it will synchronize that field with the related entities' pk field</summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">event arguments.</param>
		private void OnModifiedByPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// There is no synced field, so changes on the user are ignored.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this NotificationConfigurationEntity</param>
		/// <param name="fields">Fields of this entity</param>
		private void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{ 
			// The order matters: the fields must exist before the validator and InitClassMembers
			// run, and OnInitialized fires last, once the entity is fully set up.
			OnInitializing();
			// When no fields object is passed, a fresh set is created, so that the entity starts
			// as new and empty.
			this.Fields = fields ?? CreateFields();
			this.Validator = validator;
			InitClassMembers();

			OnInitialized();
		}

		#region Custom Property Hashtable Setup

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static NotificationConfigurationRelations Relations
		{
			// Each read builds a new relations object, so callers may hold or change the result
			// without affecting other callers.
			get	{ return new NotificationConfigurationRelations(); }
		}
		/// <summary> The custom properties for this entity type.</summary>
		public static System.Collections.Generic.Dictionary<string, string> CustomProperties
		{
			// This is the one shared dictionary that the static constructor filled, not a copy.
			get { return _customProperties;}
		}


		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'ClientInformation' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathClientInformation { get  { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(SOLRAZO.EasyBox.Business.FactoryClasses.ClientInformationEntityFactory))), (IEntityRelation)GetRelationsForField("ClientInformation")[0], (int)SOLRAZO.EasyBox.Business.EntityType.NotificationConfigurationEntity, (int)SOLRAZO.EasyBox.Business.EntityType.ClientInformationEntity, 0, null, null, null, null, "ClientInformation", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); } }
		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'NotificationTemplate' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathNotificationTemplate { get  { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(SOLRAZO.EasyBox.Business.FactoryClasses.NotificationTemplateEntityFactory))), (IEntityRelation)GetRelationsForField("NotificationTemplate")[0], (int)SOLRAZO.EasyBox.Business.EntityType.NotificationConfigurationEntity, (int)SOLRAZO.EasyBox.Business.EntityType.NotificationTemplateEntity, 0, null, null, null, null, "NotificationTemplate", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); } }
		/// <summary> Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'User' for this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathModifiedBy { get  { return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(SOLRAZO.EasyBox.Business.FactoryClasses.UserEntityFactory))), (IEntityRelation)GetRelationsForField("ModifiedBy")[0], (int)SOLRAZO.EasyBox.Business.EntityType.NotificationConfigurationEntity, (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, 0, null, null, null, null, "ModifiedBy", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); } }
		

		/// <summary> The custom properties for this entity type.</summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		[Browsable(false), XmlIgnore]
		protected override System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType
		{ 
			get { return NotificationConfigurationEntity.CustomProperties; }
		}

		/// <summary> The custom properties for the type of this entity instance.</summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary> The custom properties for the type of this entity instance.</summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		[Browsable(false), XmlIgnore]
		protected override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{ 
			get { return NotificationConfigurationEntity.FieldsCustomProperties;}
		}

		#endregion

		

		/// <summary> Gets / sets the value of the entity field 'NotificationConfiguration.AreNotificationsEnabled'.<br/><br/></summary>
		/// <remarks>Mapped on  table field: "NotificationConfiguration"."AreNotificationsEnabled".<br/>Table field type characteristics (type, precision, scale, length): BIT, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Boolean AreNotificationsEnabled
		{
			// The value is cast straight to bool, so an unset non-nullable field depends on
			// GetValue returning a default value rather than null.
			get { return (System.Boolean)GetValue((int)NotificationConfigurationFieldIndex.AreNotificationsEnabled, true); }
			set	{ SetValue((int)NotificationConfigurationFieldIndex.AreNotificationsEnabled, value); }
		}

		/// <summary> Gets / sets the value of the entity field 'NotificationConfiguration.ClientId'.<br/><br/></summary>
		/// <remarks>Mapped on  table field: "NotificationConfiguration"."ClientId".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Guid ClientId
		{
			get { return (System.Guid)GetValue((int)NotificationConfigurationFieldIndex.ClientId, true); }
			set	{ SetValue((int)NotificationConfigurationFieldIndex.ClientId, value); }
		}

		/// <summary> Gets / sets the value of the entity field 'NotificationConfiguration.EffectiveDateTime'.<br/><br/></summary>
		/// <remarks>Mapped on  table field: "NotificationConfiguration"."EffectiveDateTime".<br/>Table field type characteristics (type, precision, scale, length): DateTime, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.DateTime EffectiveDateTime
		{
			get { return (System.DateTime)GetValue((int)NotificationConfigurationFieldIndex.EffectiveDateTime, true); }
			set	{ SetValue((int)NotificationConfigurationFieldIndex.EffectiveDateTime, value); }
		}

		/// <summary> Gets / sets the value of the entity field 'NotificationConfiguration.ExpiryDateTime'.<br/><br/></summary>
		/// <remarks>Mapped on  table field: "NotificationConfiguration"."ExpiryDateTime".<br/>Table field type characteristics (type, precision, scale, length): DateTime, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.DateTime ExpiryDateTime
		{
			get { return (System.DateTime)GetValue((int)NotificationConfigurationFieldIndex.ExpiryDateTime, true); }
			set	{ SetValue((int)NotificationConfigurationFieldIndex.ExpiryDateTime, value); }
		}

		/// <summary> Gets / sets the value of the entity field 'NotificationConfiguration.Id'.<br/><br/></summary>
		/// <remarks>Mapped on  table field: "NotificationConfiguration"."Id".<br/>Table field type characteristics (type, precision, scale, length): Int, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Int32 Id
		{
			get { return (System.Int32)GetValue((int)NotificationConfigurationFieldIndex.Id, true); }
			set	{ SetValue((int)NotificationConfigurationFieldIndex.Id, value); }
		}

		/// <summary> Gets / sets the value of the entity field 'NotificationConfiguration.ModifiedById'.<br/><br/></summary>
		/// <remarks>Mapped on  table field: "NotificationConfiguration"."ModifiedById".<br/>Table field type characteristics (type, precision, scale, length): Int, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Int32> ModifiedById
		{
			// This getter passes false, unlike the non-nullable fields, so an unset or DB-null
			// value comes back as null and the cast to int? still works.
			get { return (Nullable<System.Int32>)GetValue((int)NotificationConfigurationFieldIndex.ModifiedById, false); }
			set	{ SetValue((int)NotificationConfigurationFieldIndex.ModifiedById, value); }
		}

		/// <summary> Gets / sets the value of the entity field 'NotificationConfiguration.NotificationFrom'.<br/><br/></summary>
		/// <remarks>Mapped on  table field: "NotificationConfiguration"."NotificationFrom".<br/>Table field type characteristics (type, precision, scale, length): NChar, 0, 0, 34.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String NotificationFrom
		{
			// The column is NChar(34), fixed length, so values read back from the database may be
			// padded with trailing spaces up to 34 characters.
			get { return (System.String)GetValue((int)NotificationConfigurationFieldIndex.NotificationFrom, true); }
			set	{ SetValue((int)NotificationConfigurationFieldIndex.NotificationFrom, value); }
		}

		/// <summary> Gets / sets the value of the entity field 'NotificationConfiguration.NotificationSubject'.<br/><br/></summary>
		/// <remarks>Mapped on  table field: "NotificationConfiguration"."NotificationSubject".<br/>Table field type characteristics (type, precision, scale, length): NChar, 0, 0, 50.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String NotificationSubject
		{
			// The column is NChar(50), so stored subjects are padded the same way, to 50
			// characters.
			get { return (System.String)GetValue((int)NotificationConfigurationFieldIndex.NotificationSubject, true); }
			set	{ SetValue((int)NotificationConfigurationFieldIndex.NotificationSubject, value); }
		}

		/// <summary> Gets / sets the value of the entity field 'NotificationConfiguration.NotificationTemplateId'.<br/><br/></summary>
		/// <remarks>Mapped on  table field: "NotificationConfiguration"."NotificationTemplateId".<br/>Table field type characteristics (type, precision, scale, length): Int, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 NotificationTemplateId
		{
			get { return (System.Int32)GetValue((int)NotificationConfigurationFieldIndex.NotificationTemplateId, true); }
			set	{ SetValue((int)NotificationConfigurationFieldIndex.NotificationTemplateId, value); }
		}

		/// <summary> Gets the value of the entity field 'NotificationConfiguration.Version'.<br/><br/></summary>
		/// <remarks>Mapped on  table field: "NotificationConfiguration"."Version".<br/>Table field type characteristics (type, precision, scale, length): Timestamp, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Byte[] Version
		{
			// Version has only a getter. It is a database Timestamp, so the application never sets
			// it.
			get { return (System.Byte[])GetValue((int)NotificationConfigurationFieldIndex.Version, true); }
		}

		/// <summary> Gets / sets related entity of type 'ClientInformationEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..</summary>
		[Browsable(false)]
		public virtual ClientInformationEntity ClientInformation
		{
			get { return _clientInformation; }
			set
			{
				// During deserialization the link is set up directly, without going through
				// SetSingleRelatedEntityNavigator, so that reverse collections which are still
				// half-built are not signalled.
				if(this.IsDeserializing)
				{
					SetupSyncClientInformation(value);
				}
				else
				{
					// Outside deserialization this both sets the reference and adds this entity to
					// the client's "NotificationConfigurations" collection, or removes it from
					// that collection.
					SetSingleRelatedEntityNavigator(value, "NotificationConfigurations", "ClientInformation", _clientInformation, true); 
				}
			}
		}

		/// <summary> Gets / sets related entity of type 'NotificationTemplateEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..</summary>
		[Browsable(false)]
		public virtual NotificationTemplateEntity NotificationTemplate
		{
			get { return _notificationTemplate; }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncNotificationTemplate(value);
				}
				else
				{
					SetSingleRelatedEntityNavigator(value, "NotificationConfigurations", "NotificationTemplate", _notificationTemplate, true); 
				}
			}
		}

		/// <summary> Gets / sets related entity of type 'UserEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..</summary>
		[Browsable(false)]
		public virtual UserEntity ModifiedBy
		{
			get { return _modifiedBy; }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncModifiedBy(value);
				}
				else
				{
					// The reverse navigator name here must match the one passed in
					// DesetupSyncModifiedBy.
					SetSingleRelatedEntityNavigator(value, "ModifiedNotificationConfigurations", "ModifiedBy", _modifiedBy, true); 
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
			// The entity type value must match the one passed as the source type to the
			// PrefetchPath elements above.
			get { return (int)SOLRAZO.EasyBox.Business.EntityType.NotificationConfigurationEntity; }
		}

		/// <summary>The member names of the related entities of this entity.</summary>
		public static class MemberNames
		{
			/// <summary>Member name ClientInformation. </summary>
			public static readonly string ClientInformation = "ClientInformation";
			/// <summary>Member name NotificationTemplate. </summary>
			public static readonly string NotificationTemplate = "NotificationTemplate";
			/// <summary>Member name ModifiedBy. </summary>
			public static readonly string ModifiedBy = "ModifiedBy";
		}

		#region Included Code

		#endregion

		#region Custom Entity code
		
		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode
		// __LLBLGENPRO_USER_CODE_REGION_END
		#endregion
	}
}
