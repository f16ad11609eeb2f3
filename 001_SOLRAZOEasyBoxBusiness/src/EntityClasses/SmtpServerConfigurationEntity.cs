using System;
using System.ComponentModel;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SOLRAZO.EasyBox.Business.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'SmtpServerConfiguration'.
	/// </summary>
	[System.Serializable]
	public class SmtpServerConfigurationEntity : 
		CommonEntityBase
		{
		private ClientInformationEntity _clientInformation;
		private UserEntity _user;
		private static System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;

		#region Static CTor for setting up custom property hashtables.
		
		/// <summary>
		/// Static CTor for setting up custom property hashtables.
		/// </summary>
		static SmtpServerConfigurationEntity()
		{
			// Runs once per type, before any instance exists, so the shared custom property
			// dictionaries are never null when read.
			SetupCustomPropertyHashtables();
		}

		#endregion		

		#region Statics

		/// <summary>CTor</summary>
		public SmtpServerConfigurationEntity() : base("SmtpServerConfigurationEntity")
		{
			// Every constructor goes through InitClassEmpty, which creates fields when none are
			// passed and runs the init hooks.
			InitClassEmpty(null, null);
		}

		/// <summary>CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public SmtpServerConfigurationEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields) : base("SmtpServerConfigurationEntity")
		{
			InitClassEmpty(null, fields);
		}
		
		/// <summary>CTor</summary>
		/// <param name="validator">The validator object for this SmtpServerConfigurationEntity</param>
		public SmtpServerConfigurationEntity(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator) : base("SmtpServerConfigurationEntity")
		{
			InitClassEmpty(validator, null);
		}
		
		/// <summary>CTor</summary>
		/// <param name="id">PK value for SmtpServerConfiguration which data should be fetched into this SmtpServerConfiguration object</param>
		public SmtpServerConfigurationEntity(System.Int32 id) : base("SmtpServerConfigurationEntity")
		{
			InitClassEmpty(null, null);
			// Sets only the primary key; no data is loaded here, and fetching needs a separate
			// adapter call.
			this.Id = id;
		}
		
		/// <summary>CTor</summary>
		/// <param name="id">PK value for SmtpServerConfiguration which data should be fetched into this SmtpServerConfiguration object</param>
		/// <param name="validator">The custom validator object for this SmtpServerConfigurationEntity</param>
		public SmtpServerConfigurationEntity(System.Int32 id, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator) : base("SmtpServerConfigurationEntity")
		{
			InitClassEmpty(validator, null);
			this.Id = id;
		}

		#endregion

		#region Class Property Declarations
		
		/// <summary>All names of relations to other entity classes.</summary>
		public static class MemberNames
		{
			/// <summary>Member name ClientInformation</summary>
			public static readonly string ClientInformation = "ClientInformation";

			/// <summary>Member name User</summary>
			public static readonly string User = "User";
		}

		#endregion

		/// <summary>
		/// CTor. Used for deserialization purposes
		/// </summary>
		/// <param name="info">A SerializationInfo object which is used to deserialized this object instance.</param>
		/// <param name="context">A StreamingContext object which is used to deserialized this object instance.</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected SmtpServerConfigurationEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			// Under the Fast serialization mode the related entities are not written by
			// GetObjectData, so they are read back here only in the other modes; the two methods
			// must keep the same condition and the same key names.
			if(SD.LLBLGen.Pro.ORMSupportClasses.SerializationHelper.Optimization != SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)
			{
				// The key "_clientInformation" must match the name written in GetObjectData, or
				// GetValue throws on deserialization.
				this._clientInformation = (ClientInformationEntity)info.GetValue("_clientInformation", typeof(ClientInformationEntity));
				if(this._clientInformation!=null)
				{
					// Rehooks AfterSave on the restored client so this entity is notified when
					// that client is saved; event subscriptions are not carried by serialization.
					this._clientInformation.AfterSave+=new System.EventHandler(OnEntityAfterSave);
				}
				this._user = (UserEntity)info.GetValue("_user", typeof(UserEntity));
				if(this._user!=null)
				{
					this._user.AfterSave+=new System.EventHandler(OnEntityAfterSave);
				}


				// Field metadata is restored only after both related entities are back, and only
				// in the non-Fast path that read them.
				base.FixupDeserialization(SOLRAZO.EasyBox.Business.HelperClasses.FieldInfoProviderSingleton.GetInstance());
			}
		}

		/// <summary>Performs the desync setup when a FK field (of which this entity is the PK side) is changing its value</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// Called when a foreign key field on this entity changes value; the linked object for
			// that key is dropped without resetting the FK field, so the new key value the caller
			// set is kept.
			switch((SmtpServerConfigurationFieldIndex)fieldIndex)
			{
				case SmtpServerConfigurationFieldIndex.ClientId:
					// Arguments (true, false): tell the client to remove this entity from its
					// collection, but leave ClientId as the caller just set it.
					DesetupSyncClientInformation(true, false);
					break;
				case SmtpServerConfigurationFieldIndex.ModifiedById:
					DesetupSyncUser(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Sets the related entity property to the entity specified. For internal use only.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">The entity.</param>
		protected override void SetRelatedEntityProperty(string propertyName, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore entity)
		{
			switch(propertyName)
			{
				case "ClientInformation":
					// The cast throws InvalidCastException if the entity is not a
					// ClientInformationEntity.
					this.ClientInformation = (ClientInformationEntity)entity;
					break;
				case "User":
					this.User = (UserEntity)entity;
					break;
				default:
					// Names not handled here go to the partial-method hook, so related entities
					// added elsewhere can be set too.
					this.OnSetRelatedEntityProperty(propertyName, entity);
					break;

			}
		}

		/// <summary>Gets the relations this entity has for a field of the type ManyToOne. The returned relation object(s) can be used to determine the referenced entity.</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>a relation collection if the fieldname specified has a ManyToOne relation mapped</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return SmtpServerConfigurationEntity.GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations this entity has for a field of the type ManyToOne. The returned relation object(s) can be used to determine the referenced entity.</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>a relation collection if the fieldname specified has a ManyToOne relation mapped</returns>
		internal static SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName)
		{
			// Unknown field names give an empty collection rather than an error; callers that
			// index [0] must pass "ClientInformation" or "User".
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			switch(fieldName)
			{
				case "ClientInformation":
					toReturn.Add(Relations.ClientInformationEntityUsingClientId);
					break;
				case "User":
					toReturn.Add(Relations.UserEntityUsingModifiedById);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary>Checks whether this entity has a one-way relation for the propertyname specified in one direction. (so only from FK to referenced Entity, so this is equal to a ManyToOne relation)</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <returns>true if the property refers to a single entity, which this entity references as well</returns>
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// No one-way relations are mapped, so the count stays 0 and the result comes from the
			// base class only.
			int numberOfRelationsInRelationsWithSingleValueRelatedEntities = 0;
			switch(propertyName)
			{		
				default:
					break;
			}
			return (numberOfRelationsInRelationsWithSingleValueRelatedEntities > 0) || base.CheckOneWayRelations(propertyName);
		}
		
		/// <summary>Sets the specified related entity to the internal member referenced by the field name specified. For internal use only.</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		protected override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ClientInformation":
					SetupSyncClientInformation(relatedEntity);
					break;
				case "User":
					SetupSyncUser(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the specified related entity from the internal member referenced by the field name specified. For internal use only.</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will signal the related entity which is referenced by the entity to unset that it will be removed of the collection related entities it references.</param>
		protected override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "ClientInformation":
					// Arguments (false, true): the related entity started this unset, so it is not
					// signalled back, which avoids a loop between the two sides; the FK field is
					// reset instead.
					DesetupSyncClientInformation(false, true);
					break;
				case "User":
					DesetupSyncUser(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities referenced by this entity as a FK (so entites related with a m:1 relation), for recursive saves.</summary>
		/// <returns>a list of all entities referenced by this entity as a FK</returns>
		protected override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependingRelatedEntities()
		{
			// Both referenced entities are returned here, which the base class uses during
			// recursive saves; when a reference is null it is left out, so the list can be empty.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
			if(_clientInformation!=null)
			{
				toReturn.Add(_clientInformation);
			}
			if(_user!=null)
			{
				toReturn.Add(_user);
			}
			return toReturn;
		}

		/// <summary>Gets a list of all entities referencing this entity (so this entity is referenced by the entities in the list with a m:1 ) , for recursive saves.</summary>
		/// <returns>a list of all entities referenced by this entity as a FK</returns>
		protected override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependentRelatedEntities()
		{
			// This entity has no entities listed on this side, so the list is always empty.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all entity collections stored as member variables in this entity. </summary>
		/// <returns>A list list of all entity collections which are stored as member variables in this entity</returns>
		protected override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> GetMemberEntityCollections()
		{
			// This entity holds no member collections, so the list is always empty.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2>();
			return toReturn;
		}

		/// <summary>GetObjectData implementation, for serialization support </summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			if(SD.LLBLGen.Pro.ORMSupportClasses.SerializationHelper.Optimization != SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)
			{
				// A related entity is written only while this entity is not marked for deletion;
				// otherwise null is stored, so a deserialized copy of a deleted record comes back
				// with no ClientInformation or User attached.
				info.AddValue("_clientInformation", (!this.MarkedForDeletion?_clientInformation:null));
				info.AddValue("_user", (!this.MarkedForDeletion?_user:null));
			}
			
			// The base call runs in every mode and writes the entity's own field values; only the
			// related entities depend on the mode.
			base.GetObjectData(info, context);
		}
		
		/// <summary>Returns the relations between this entity and a related entity. These can be used to link entities together outside the context of this entity. 
		/// (The normal way is to link a related entity to the property which represents it, in this entity). </summary>
		/// <returns>IEntityRelations</returns>
		protected override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			return (new SOLRAZO.EasyBox.Business.RelationClasses.SmtpServerConfigurationRelations()).GetAllRelations();
		}
		
		/// <summary>Gets a predicateexpression which filters on this entity</summary>
		/// <returns>ready to use predicateexpression</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoClientInformation()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket bucket = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			// Filters ClientInformation on Id equal to this entity's current ClientId, so the
			// bucket reflects the value at the time of the call.
			bucket.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(SOLRAZO.EasyBox.Business.HelperClasses.ClientInformationFields.Id, null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, this.ClientId));
			return bucket;
		}
		
		/// <summary>Gets a predicateexpression which filters on this entity</summary>
		/// <returns>ready to use predicateexpression</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoUser()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket bucket = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			// ModifiedById is nullable; when it has no value, the bucket compares the user Id
			// against null.
			bucket.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(SOLRAZO.EasyBox.Business.HelperClasses.UserFields.Id, null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, this.ModifiedById));
			return bucket;
		}
		
		/// <summary>Creates a new IEntityFactory2 object which is tailored for creating new entity objects of the type this collection is for. </summary>
		/// <returns>Entity factory to create entities of the type of this collection.</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(SOLRAZO.EasyBox.Business.FactoryClasses.SmtpServerConfigurationEntityFactory));
		}
		
		/// <summary>Adds the member collections to the collections queue. Used for recursive saves</summary>
		/// <param name="collectionsQueue">Collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}
		
		/// <summary>Gets the member collections from the collections queue. Used for recursive saves</summary>
		/// <param name="collectionsQueue">Collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}
				
		/// <summary>
		/// Determines whether this entity has populated entity collections as member variables.
		/// </summary>
		/// <returns>true if this instance has populated member entity collection objects, false otherwise</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			bool toReturn = false;
			return toReturn || base.HasPopulatedMemberEntityCollections();
		}
		
		/// <summary>
		/// Creates a member entity collection queue and populates it so all the member entity collections not yet fetched are in the queue.
		/// </summary>
		/// <param name="collectionsQueue">The queue to add the required fetch actions to.</param>
		/// <param name="requiredQueue">The queue which holds the information whether an entity collection is required with all its subtrees or not.</param>
		protected override void CreateMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue, System.Collections.Generic.Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}
		
		/// <summary>
		/// Gets all related data objects, stored by name.
		/// </summary>
		/// <returns>Dictionary with per name the related referenced data element</returns>
		protected override System.Collections.Generic.Dictionary<string, object> GetRelatedData()
		{
			System.Collections.Generic.Dictionary<string, object> toReturn = new System.Collections.Generic.Dictionary<string, object>();
			// Both entries are always added, with null values when no related entity is attached.
			toReturn.Add("ClientInformation", _clientInformation);
			toReturn.Add("User", _user);
			return toReturn;
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			// Dependency injection runs before the completion hook so that hook can use the
			// injected members.
			PerformDependencyInjection();
			
			OnInitClassMembersComplete();
		}

		/// <summary>Sets up the custom property hashtables for this entity type and its fields.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Each field gets its own empty dictionary; these are shared by every instance, and a
			// write to one is seen by all.
			_customProperties = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
			System.Collections.Generic.Dictionary<string, string> fieldHashtable;
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ClientId", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("EffectiveDateTime", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ExpiryDateTime", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsSmtpAuthAnonymous", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ModifiedById", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Port", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("SmtpLogin", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("SmtpPassword", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("SmtpServer", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			// Version is listed even though the property has no setter.
			_fieldsCustomProperties.Add("Version", fieldHashtable);
        }

		/// <summary> Removes the sync logic for member _clientInformation</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncClientInformation(bool signalRelatedEntity, bool resetFKFields)
		{
			// "SmtpServerConfigurations" is the name of the collection on the client that holds
			// this entity; it must match the name used by the ClientInformation setter.
			base.PerformDesetupSyncRelatedEntity(_clientInformation, new PropertyChangedEventHandler( OnClientInformationPropertyChanged ), "ClientInformation", SOLRAZO.EasyBox.Business.RelationClasses.StaticSmtpServerConfigurationRelations.ClientInformationEntityUsingClientIdStatic, true, signalRelatedEntity, "SmtpServerConfigurations", resetFKFields, new int[] { (int)SmtpServerConfigurationFieldIndex.ClientId } );
			// The member is cleared after the base call because that call still needs the old
			// instance to unhook its handler and signal it.
			_clientInformation = null;
		}

		/// <summary> Sets the sync logic for member _clientInformation</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncClientInformation(IEntityCore relatedEntity)
		{
			// Reference comparison: assigning the same instance again is a no-op, so it never
			// drops and re-adds its own link.
			if(_clientInformation!=relatedEntity)
			{		
				// Arguments (true, true): the old client is told to drop this entity and ClientId
				// is reset, before the new client is stored and synced.
				DesetupSyncClientInformation(true, true);
				_clientInformation = (ClientInformationEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _clientInformation, new PropertyChangedEventHandler( OnClientInformationPropertyChanged ), "ClientInformation", SOLRAZO.EasyBox.Business.RelationClasses.StaticSmtpServerConfigurationRelations.ClientInformationEntityUsingClientIdStatic, true, new string[] { } );
			}
		}

		/// <summary>Handles property change notifications which are used for synchronization with a related entity</summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">event arguments</param>
		private void OnClientInformationPropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary> Removes the sync logic for member _user</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncUser(bool signalRelatedEntity, bool resetFKFields)
		{
			// "ModifiedSmtpServerConfigurations" is the collection on the user side for this
			// relation; it must match the name used by the User setter.
			base.PerformDesetupSyncRelatedEntity(_user, new PropertyChangedEventHandler( OnUserPropertyChanged ), "User", SOLRAZO.EasyBox.Business.RelationClasses.StaticSmtpServerConfigurationRelations.UserEntityUsingModifiedByIdStatic, true, signalRelatedEntity, "ModifiedSmtpServerConfigurations", resetFKFields, new int[] { (int)SmtpServerConfigurationFieldIndex.ModifiedById } );
			_user = null;
		}

		/// <summary> Sets the sync logic for member _user</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncUser(IEntityCore relatedEntity)
		{
			if(_user!=relatedEntity)
			{		
				// Same order as for the client: unlink the old User and reset ModifiedById before
				// storing the new one.
				DesetupSyncUser(true, true);
				_user = (UserEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _user, new PropertyChangedEventHandler( OnUserPropertyChanged ), "User", SOLRAZO.EasyBox.Business.RelationClasses.StaticSmtpServerConfigurationRelations.UserEntityUsingModifiedByIdStatic, true, new string[] { } );
			}
		}

		/// <summary>Handles property change notifications which are used for synchronization with a related entity</summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">event arguments</param>
		private void OnUserPropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}




		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">Validator to use for this entity</param>
		/// <param name="fields">Fields of this entity</param>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields)
		{
			OnInitializing();
			// When no fields object is given, a fresh set is created, so the entity starts as new
			// with default values.
			this.Fields = fields ?? CreateFields();
			Validator = validator;

			// Member setup runs after Fields and Validator are set, so injected dependencies and
			// the hook see a complete entity.
			InitClassMembers();
			
			OnInitialized();
		}

		/// <summary>Gets an instance of the Relations class which has all static relation objects to other entities. These are used to setup e.g. prefetch paths.</summary>
		public static SOLRAZO.EasyBox.Business.RelationClasses.SmtpServerConfigurationRelations Relations
		{get { return new SOLRAZO.EasyBox.Business.RelationClasses.SmtpServerConfigurationRelations();}}

		/// <summary>The custom properties for this entity type.</summary>
		/// <remarks>The returned Dictionary is static and shared by other entity objects of the same type, but it is not read-only. Modifying it results
		/// in modifying the custom properties for all entity objects of this type.</remarks>
		public static System.Collections.Generic.Dictionary<string, string> CustomProperties
		{get { return _customProperties;}}

		/// <summary>Returns prefetch path elements which will fetch the entities related to this entity, related to this type to the depth specified.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathClientInformation 
		{ 
			get
			{
				// Index [0] is valid only because GetRelationsForField always adds exactly one
				// relation for "ClientInformation".
				return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2(new SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(SOLRAZO.EasyBox.Business.FactoryClasses.ClientInformationEntityFactory))), (IEntityRelation)GetRelationsForField("ClientInformation")[0], (int)SOLRAZO.EasyBox.Business.EntityType.SmtpServerConfigurationEntity, (int)SOLRAZO.EasyBox.Business.EntityType.ClientInformationEntity, 0, null, null, null, null, "ClientInformation", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}
 
		/// <summary>Returns prefetch path elements which will fetch the entities related to this entity, related to this type to the depth specified.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathUser 
		{ 
			get
			{
				// Index [0] relies on the single relation that GetRelationsForField adds for
				// "User".
				return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2(new SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(SOLRAZO.EasyBox.Business.FactoryClasses.UserEntityFactory))), (IEntityRelation)GetRelationsForField("User")[0], (int)SOLRAZO.EasyBox.Business.EntityType.SmtpServerConfigurationEntity, (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, 0, null, null, null, null, "User", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}

		/// <summary> The custom properties for this entity type.</summary>
		/// <remarks>The returned Dictionary is static and shared by other entity objects of the same type, but it is not read-only. Modifying it results
		/// in modifying the custom properties for all entity objects of this type.</remarks>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		protected override System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType { get { return SmtpServerConfigurationEntity.CustomProperties;}}

		/// <summary>Returns the custom properties hashtable, per field, for this entity. (or subtype)</summary>
		public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties { get { return _fieldsCustomProperties;}}

		/// <summary> The custom properties for the type of this entity instance.</summary>
		/// <remarks>The returned Dictionary is static and shared by other entity objects of the same type, but it is not read-only. Modifying it results
		/// in modifying the custom properties for all entity objects of this type.</remarks>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		protected override System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return SmtpServerConfigurationEntity.FieldsCustomProperties;}}
	
		/// <summary>The ClientId property of the Entity SmtpServerConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "SmtpServerConfiguration"."ClientId".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Guid ClientId
		{
			// The cast to Guid is safe only because the field is not nullable; a fetched row
			// always has a value.
			get { return (System.Guid)GetValue((int)SmtpServerConfigurationFieldIndex.ClientId, true); }
			set	{ SetValue((int)SmtpServerConfigurationFieldIndex.ClientId, value); }
		}

		/// <summary>The EffectiveDateTime property of the Entity SmtpServerConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "SmtpServerConfiguration"."EffectiveDateTime".<br/>Table field type characteristics (type, precision, scale, length): DateTime, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.DateTime EffectiveDateTime
		{
			get { return (System.DateTime)GetValue((int)SmtpServerConfigurationFieldIndex.EffectiveDateTime, true); }
			set	{ SetValue((int)SmtpServerConfigurationFieldIndex.EffectiveDateTime, value); }
		}

		/// <summary>The ExpiryDateTime property of the Entity SmtpServerConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "SmtpServerConfiguration"."ExpiryDateTime".<br/>Table field type characteristics (type, precision, scale, length): DateTime, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.DateTime ExpiryDateTime
		{
			get { return (System.DateTime)GetValue((int)SmtpServerConfigurationFieldIndex.ExpiryDateTime, true); }
			set	{ SetValue((int)SmtpServerConfigurationFieldIndex.ExpiryDateTime, value); }
		}

		/// <summary>The Id property of the Entity SmtpServerConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "SmtpServerConfiguration"."Id".<br/>Table field type characteristics (type, precision, scale, length): Int, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Int32 Id
		{
			get { return (System.Int32)GetValue((int)SmtpServerConfigurationFieldIndex.Id, true); }
			set	{ SetValue((int)SmtpServerConfigurationFieldIndex.Id, value); }
		}

		/// <summary>The IsSmtpAuthAnonymous property of the Entity SmtpServerConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "SmtpServerConfiguration"."IsSmtpAuthAnonymous".<br/>Table field type characteristics (type, precision, scale, length): Bit, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Boolean IsSmtpAuthAnonymous
		{
			get { return (System.Boolean)GetValue((int)SmtpServerConfigurationFieldIndex.IsSmtpAuthAnonymous, true); }
			set	{ SetValue((int)SmtpServerConfigurationFieldIndex.IsSmtpAuthAnonymous, value); }
		}

		/// <summary>The ModifiedById property of the Entity SmtpServerConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "SmtpServerConfiguration"."ModifiedById".<br/>Table field type characteristics (type, precision, scale, length): Int, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Int32> ModifiedById
		{
			// Nullable field: the read passes false and returns null when no user is recorded.
			get { return (Nullable<System.Int32>)GetValue((int)SmtpServerConfigurationFieldIndex.ModifiedById, false); }
			set	{ SetValue((int)SmtpServerConfigurationFieldIndex.ModifiedById, value); }
		}

		/// <summary>The Port property of the Entity SmtpServerConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "SmtpServerConfiguration"."Port".<br/>Table field type characteristics (type, precision, scale, length): Int, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Int32> Port
		{
			// Port is nullable and returns null when not set; no range check is made here.
			get { return (Nullable<System.Int32>)GetValue((int)SmtpServerConfigurationFieldIndex.Port, false); }
			set	{ SetValue((int)SmtpServerConfigurationFieldIndex.Port, value); }
		}

		/// <summary>The SmtpLogin property of the Entity SmtpServerConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "SmtpServerConfiguration"."SmtpLogin".<br/>Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 50.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String SmtpLogin
		{
			get { return (System.String)GetValue((int)SmtpServerConfigurationFieldIndex.SmtpLogin, true); }
			// The column is NVarChar(50); longer values are not cut off here.
			set	{ SetValue((int)SmtpServerConfigurationFieldIndex.SmtpLogin, value); }
		}

		/// <summary>The SmtpPassword property of the Entity SmtpServerConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "SmtpServerConfiguration"."SmtpPassword".<br/>Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 50.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String SmtpPassword
		{
			get { return (System.String)GetValue((int)SmtpServerConfigurationFieldIndex.SmtpPassword, true); }
			set	{ SetValue((int)SmtpServerConfigurationFieldIndex.SmtpPassword, value); }
		}

		/// <summary>The SmtpServer property of the Entity SmtpServerConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "SmtpServerConfiguration"."SmtpServer".<br/>Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 50.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String SmtpServer
		{
			get { return (System.String)GetValue((int)SmtpServerConfigurationFieldIndex.SmtpServer, true); }
			set	{ SetValue((int)SmtpServerConfigurationFieldIndex.SmtpServer, value); }
		}

		/// <summary>The Version property of the Entity SmtpServerConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "SmtpServerConfiguration"."Version".<br/>Table field type characteristics (type, precision, scale, length): Timestamp, 0, 0, 8.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Byte[] Version
		{
			// Version is read-only here; the database stores it as an 8-byte timestamp and sets it
			// on each write.
			get { return (System.Byte[])GetValue((int)SmtpServerConfigurationFieldIndex.Version, true); }
		}

		/// <summary>Retrieves the related entity of type 'ClientInformationEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'ClientInformationEntity' which is related to this entity.</returns>
		[System.ComponentModel.Browsable(false)]
		public virtual ClientInformationEntity ClientInformation
		{
			get	{ return _clientInformation; }
			set
			{
				// While deserializing, the link is set up directly with no notifications, since
				// the other side is being rebuilt at the same time.
				if(base.IsDeserializing)
				{
					SetupSyncClientInformation(value);
				}
				else
				{
					// Outside deserialization, the base navigator updates both sides, so assigning
					// here also adds this entity to the client's "SmtpServerConfigurations"
					// collection.
					base.SetSingleRelatedEntityNavigator(value, "SmtpServerConfigurations", "ClientInformation", _clientInformation, true);
				}
			}
		}

		/// <summary>Retrieves the related entity of type 'UserEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'UserEntity' which is related to this entity.</returns>
		[System.ComponentModel.Browsable(false)]
		public virtual UserEntity User
		{
			get	{ return _user; }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncUser(value);
				}
				else
				{
					// Assigning a User also sets ModifiedById through the relation sync; assigning
					// null clears the link.
					base.SetSingleRelatedEntityNavigator(value, "ModifiedSmtpServerConfigurations", "User", _user, true);
				}
			}
		}

		/// <summary>Gets the type of the hierarchy this entity is in. </summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}}

		/// <summary>Gets whether or not this entity is a subtype. Only a subtype entity is in an inheritance hierarchy.</summary>
		protected override bool LLBLGenProIsSubType { get { return false;}}

		/// <summary>Gets the type of the entity, as a number</summary>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		protected override int LLBLGenProEntityTypeValue{ get { return (int)SOLRAZO.EasyBox.Business.EntityType.SmtpServerConfigurationEntity; } }
	}
}
