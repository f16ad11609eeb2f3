using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.ORMSupportClasses.RelationClasses;
using SOLRAZO.EasyBox.Business;
using SOLRAZO.EasyBox.Business.FactoryClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.RelationClasses;
namespace SOLRAZO.EasyBox.Business.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END

	/// <summary>
	/// Entity class which represents the entity 'FolderTemporal'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class FolderTemporalEntity : CommonEntityBase
		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
		// __LLBLGENPRO_USER_CODE_REGION_END	
	{
		private FolderEntity _folder;
		private UserEntity _modifiedBy, _owner;

		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END

		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of properties of an entity.</summary>
		public static class MemberNames
		{
			/// <summary>Member name Folder</summary>
			public static readonly string Folder = "Folder";
			/// <summary>Member name ModifiedBy</summary>
			public static readonly string ModifiedBy = "ModifiedBy";
			/// <summary>Member name Owner</summary>
			public static readonly string Owner = "Owner";

		}

		#region Static Constructor

		// __LLBLGENPRO_USER_CODE_REGION_START StaticConstructor
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>
		static FolderTemporalEntity()
		{
			SetupCustomPropertyHashtables();
			// __LLBLGENPRO_USER_CODE_REGION_START StaticConstructorRegion
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		#endregion

		/// <summary> CTor</summary>
		public FolderTemporalEntity() : base("FolderTemporalEntity")
		{
			InitClassEmpty(null, null);
			// __LLBLGENPRO_USER_CODE_REGION_START DefaultConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		/// <remarks>For framework usage.</remarks>
		public FolderTemporalEntity(IEntityFields2 fields) : base("FolderTemporalEntity")
		{
			InitClassEmpty(null, fields);
			// __LLBLGENPRO_USER_CODE_REGION_START EntityFieldsCtor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this FolderTemporalEntity</param>
		public FolderTemporalEntity(IValidator validator) : base("FolderTemporalEntity")
		{
			InitClassEmpty(validator, null);
			
		}
		
		/// <summary> CTor</summary>
		/// <param name="id">PK value for FolderTemporal which data should be fetched into this FolderTemporal object</param>
		public FolderTemporalEntity(System.Int32 id) : base("FolderTemporalEntity")
		{
			// The id is set after initialisation, because setting it before Fields exist would
			// fail.
			InitClassEmpty(null, null);
			this.Id = id;
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for FolderTemporal which data should be fetched into this FolderTemporal object</param>
		/// <param name="validator">The custom validator object for this FolderTemporalEntity</param>
		public FolderTemporalEntity(System.Int32 id, IValidator validator) : base("FolderTemporalEntity")
		{
			InitClassEmpty(validator, null);
			this.Id = id;
		}
		
		/// <summary> Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected FolderTemporalEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// In Fast serialization mode the related entities were never written by GetObjectData,
			// so there is nothing to read back; only the base state is restored.
			if(SerializationHelper.Optimization == SerializationOptimization.Fast)
			{
				return;
			}
			// The read keys must match the names written in GetObjectData exactly; a renamed key
			// throws on deserialization because GetValue finds no entry.
			_folder = (FolderEntity)info.GetValue("_folder", typeof(FolderEntity));
			if(_folder!=null)
			{
				// Event handlers are not serialized, so the AfterSave subscription on each related
				// entity is re-attached here by hand after it is read back.
				_folder.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_modifiedBy = (UserEntity)info.GetValue("_modifiedBy", typeof(UserEntity));
			if(_modifiedBy!=null)
			{
				_modifiedBy.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_owner = (UserEntity)info.GetValue("_owner", typeof(UserEntity));
			if(_owner!=null)
			{
				_owner.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			
			
			
			// Runs after all three references are restored, so the base can rebuild its field info
			// against a complete object graph.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		/// <summary>Performs the desync setup when a FK field changes value.</summary>
		/// <param name="fieldIndex">The field index.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// A change to a foreign key field makes the cached related entity stale, so the
			// matching reference is dropped; FK fields are not reset here, since the new value was
			// just set.
			switch((FolderTemporalFieldIndex)fieldIndex)
			{
				case FolderTemporalFieldIndex.FolderId:
					DesetupSyncFolder(true, false);
					break;
				case FolderTemporalFieldIndex.ModifiedById:
					DesetupSyncModifiedBy(true, false);
					break;
				case FolderTemporalFieldIndex.OwnerId:
					DesetupSyncOwner(true, false);
					break;
				// Fields that are not foreign keys are handled by the base.
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
		
		/// <summary>Sets the related entity property to the passed entity. Used by EntityFactory objects</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set, can be null.</param>
		protected override void SetRelatedEntityProperty(string propertyName, IEntityCore entity)
		{
			switch(propertyName)
			{
				case "Folder":
					this.Folder = (FolderEntity)entity;
					break;
				case "ModifiedBy":
					this.ModifiedBy = (UserEntity)entity;
					break;
				case "Owner":
					this.Owner = (UserEntity)entity;
					break;
				default:
					// Names not handled here are passed to the extension hook, not ignored.
					this.OnSetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}
		
		/// <summary>Gets the relations collection which represent the N:1 and 1:1 relations the entity has defined. By default it returns the same value as GetRelationsForField() unless
		/// the entity has more like this 1 N:1/1:1 relation is mapped onto the field.</summary>
		/// <param name="fieldName">Name of field for which the relations have to be obtained</param>
		/// <returns>the relations collection which represent the relations defined on the field mapped onto field fieldName</returns>
		protected override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return FolderTemporalEntity.GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations collection which represent the N:1 and 1:1 relations the entity has defined.</summary>
		/// <param name="fieldName">Name of field for which the relations have to be obtained</param>
		/// <returns>the relations collection which represent the relations defined on the field mapped onto field fieldName</returns>
		internal static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			// An unknown field name gives an empty collection, not an exception.
			switch(fieldName)
			{
				case "Folder":
					toReturn.Add(FolderTemporalEntity.Relations.FolderEntityUsingFolderId);
					break;
				case "ModifiedBy":
					toReturn.Add(FolderTemporalEntity.Relations.UserEntityUsingModifiedById);
					break;
				case "Owner":
					toReturn.Add(FolderTemporalEntity.Relations.UserEntityUsingOwnerId);
					break;
				default:
					break;
			}
			return toReturn;
		}
		
		/// <summary>Checks if there exists a 1:n relation for this entity which has to be monitored. </summary>
		/// <param name="propertyName">name of the 1:n related property on which to monitor the foreign key(s)</param>
		/// <returns>false if monitoring this foreign key isn't necessary OR the property name is unknown. True if monitoring this foreign key is necessary</returns>
		protected override bool CheckOneWayRelations(string propertyName)
		{			
			int relations = 0;
			switch(propertyName)
			{
				case null:
					// No one-way relations are defined here, so the null case falls straight
					// through to the base.
					return relations>0 || base.CheckOneWayRelations(null);
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}
		
		/// <summary>Sets the related entity to the property mapped by the passed relation.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the relation which should be used to set the related entity in</param>
		protected override void SetRelatedEntity(IEntityCore relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Folder":
					SetupSyncFolder(relatedEntity);
					break;
				case "ModifiedBy":
					SetupSyncModifiedBy(relatedEntity);
					break;
				case "Owner":
					SetupSyncOwner(relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity from the property mapped by the passed relation.</summary>
		/// <param name="relatedEntity">Entity to unset as an related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the relation which should be used to unset the related entity from</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		protected override void UnsetRelatedEntity(IEntityCore relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "Folder":
					// Called from the related side, so that side is not signalled back, which
					// would recurse; the FK field is reset because the link is being removed.
					DesetupSyncFolder(false, true);
					break;
				case "ModifiedBy":
					DesetupSyncModifiedBy(false, true);
					break;
				case "Owner":
					DesetupSyncOwner(false, true);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Gets a list of all entities this instance references. These entities will be considered as depending on this entity.
		/// When implemented, this method should not return dependencies with an empty key field set.</summary>
		/// <returns>List with all entities required for this entity to be saved, fetched or deleted. </returns>
		protected override List<IEntity2> GetDependingRelatedEntities()
		{
			// Nothing depends on this entity, so the list is always empty.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all entities this instance have a reference to. This is considered to be dependent related entities.
		/// When implemented this method should not return related entities with an empty key field set</summary>
		/// <returns>List with all depdenty related entities or an empty list if there aren't any</returns>
		protected override List<IEntity2> GetDependentRelatedEntities()
		{
			// The folder and both users must exist before this row can be saved, so they are
			// returned as the entities this one depends on; null references are left out.
			List<IEntity2> toReturn = new List<IEntity2>();
			if(_folder!=null)
			{
				toReturn.Add(_folder);
			}
			if(_modifiedBy!=null)
			{
				toReturn.Add(_modifiedBy);
			}
			if(_owner!=null)
			{
				toReturn.Add(_owner);
			}

			return toReturn;
		}

		/// <summary>Gets a list of all entity collections which are stored inside this entity as member (so not as related entity collection, but as an actual member)</summary>
		/// <returns>Empty list or a list with entity collections which are related to this entity.</returns>
		protected override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			return toReturn;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The related entities are written only outside Fast mode; the deserialization
			// constructor skips reading them under the same condition, so the two checks must stay
			// in step.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// A related entity is written as null when this entity is marked for deletion, so
				// a deleted entity does not carry its folder or users across the boundary.
				info.AddValue("_folder", (!this.MarkedForDeletion ? _folder : null));
				info.AddValue("_modifiedBy", (!this.MarkedForDeletion ? _modifiedBy : null));
				info.AddValue("_owner", (!this.MarkedForDeletion ? _owner : null));
			}
			base.GetObjectData(info, context);
		}

		/// <summary>Gets a list of all the EntityRelation objects the type of this instance has.</summary>
		/// <returns>A list of all the EntityRelation objects the type of this instance has.</returns>
		protected override List<IEntityRelation> GetAllRelations()
		{
			return new FolderTemporalRelations().GetAllRelations();
		}

		/// <summary> Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'Folder' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoFolder()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// Built from the FK value alone, so it works without the related entity loaded; it
			// does not check that FolderId was ever set.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(FolderFields.Id, null, ComparisonOperator.Equal, this.FolderId));
			return bucket;
		}

		/// <summary> Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'User' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoModifiedBy()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// ModifiedById is nullable; when it is null the predicate compares against null.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(UserFields.Id, null, ComparisonOperator.Equal, this.ModifiedById));
			return bucket;
		}

		/// <summary> Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'User' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoOwner()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(UserFields.Id, null, ComparisonOperator.Equal, this.OwnerId));
			return bucket;
		}

		/// <summary>Adds the member collections to queue which need a save action before this entity can be saved.</summary>
		/// <param name="collectionsQueue">The queue to add the collections to.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Gets the member collections from queue. This queue should get its elements from the GetToMemberEntityCollectionsQueue.</summary>
		/// <param name="collectionsQueue">The queue to obtain the collections from.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}
		
		/// <summary>Determines whether this entity has a populated member collection which has foreign fields which belong to fields in this entity which have been modified. Called from fields which use a data source in another entity (like UID fields)</summary>
		/// <returns>true if this entity has a populated member collection which has foreign fields which belong to fields in this entity which have been modified</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			bool toReturn = false;
			return toReturn || base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates the member entity collections queue.</summary>
		/// <param name="collectionsQueue">The queue.</param>
		/// <param name="requiredQueue">The required queue.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}

		/// <summary>Gets all related data objects, stored in a dictionary per member name of the object on which the related data object was related. If a member was null, it will not be returned in the dictionary. 
		/// Recursive, will stop with the object graph walk if an object was encountered for a second time</summary>
		/// <returns>Dictionary with per member which was not null, the related data object</returns>
		protected override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			// Unlike the dependency list, null members are added here too, so a key can map to
			// null.
			toReturn.Add("Folder", _folder);
			toReturn.Add("ModifiedBy", _modifiedBy);
			toReturn.Add("Owner", _owner);
			return toReturn;
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary>Sets up the list which contains the custom attribute hashtable filenames for the custom attribute mapping.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Runs once from the static constructor; every field gets an empty per-field
			// dictionary so lookups by field name never miss.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("CanDelete", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("EffectiveTime", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ExpiryTime", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("FolderId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ModifiedById", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("OwnerId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Version", fieldHashtable);
		}
		
		/// <summary>Desets the sync setup of Folder. </summary>
		/// <param name="signalRelatedEntity">if true it will dereference the reverse reference</param>
		/// <param name="resetFKFields">if true it will also reset the FK fields pointing to the entity to desync</param>
		private void DesetupSyncFolder(bool signalRelatedEntity, bool resetFKFields)
		{
			// The reverse collection name passed here must match the property name on the related
			// entity, otherwise this version is not removed from that side's list.
			base.PerformDesetupSyncRelatedEntity(_folder, new PropertyChangedEventHandler( OnFolderPropertyChanged ), "Folder", StaticFolderTemporalRelations.FolderEntityUsingFolderIdStatic, true, signalRelatedEntity, "Versions", resetFKFields, new int[] { (int)FolderTemporalFieldIndex.FolderId } );		
			// The reference is cleared only after the base has unhooked the change handler, which
			// needs the old instance.
			_folder = null;
		}

		/// <summary> setups the sync logic for member _folder</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncFolder(IEntityCore relatedEntity)
		{
			// Setting the same instance again is a no-op, so the handler is not hooked twice and
			// the FK field is not reset.
			if(_folder!=relatedEntity)
			{
				// The old folder is fully unhooked, with its reverse reference and FK field reset,
				// before the new one is stored.
				DesetupSyncFolder(true, true);
				_folder = (FolderEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _folder, new PropertyChangedEventHandler( OnFolderPropertyChanged ), "Folder", StaticFolderTemporalRelations.FolderEntityUsingFolderIdStatic, true, new string[] { } );
			}
		}
		
		/// <summary>Handles property change notifications on the Folder side (via the PropertyChanged event).</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The arguments of the event</param>
		private void OnFolderPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:	
					break;		
			}
		}

		/// <summary>Desets the sync setup of ModifiedBy. </summary>
		/// <param name="signalRelatedEntity">if true it will dereference the reverse reference</param>
		/// <param name="resetFKFields">if true it will also reset the FK fields pointing to the entity to desync</param>
		private void DesetupSyncModifiedBy(bool signalRelatedEntity, bool resetFKFields)
		{
			// The reverse collection name passed here must match the property name on the user
			// entity.
			base.PerformDesetupSyncRelatedEntity(_modifiedBy, new PropertyChangedEventHandler( OnModifiedByPropertyChanged ), "ModifiedBy", StaticFolderTemporalRelations.UserEntityUsingModifiedByIdStatic, true, signalRelatedEntity, "ModifiedFolderVersions", resetFKFields, new int[] { (int)FolderTemporalFieldIndex.ModifiedById } );		
			_modifiedBy = null;
		}

		/// <summary> setups the sync logic for member _modifiedBy</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncModifiedBy(IEntityCore relatedEntity)
		{
			// Same-instance assignment is skipped so the change handler is not hooked twice.
			if(_modifiedBy!=relatedEntity)
			{
				DesetupSyncModifiedBy(true, true);
				_modifiedBy = (UserEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _modifiedBy, new PropertyChangedEventHandler( OnModifiedByPropertyChanged ), "ModifiedBy", StaticFolderTemporalRelations.UserEntityUsingModifiedByIdStatic, true, new string[] { } );
			}
		}
		
		/// <summary>Handles property change notifications on the ModifiedBy side (via the PropertyChanged event).</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The arguments of the event</param>
		private void OnModifiedByPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:	
					break;		
			}
		}

		/// <summary>Desets the sync setup of Owner. </summary>
		/// <param name="signalRelatedEntity">if true it will dereference the reverse reference</param>
		/// <param name="resetFKFields">if true it will also reset the FK fields pointing to the entity to desync</param>
		private void DesetupSyncOwner(bool signalRelatedEntity, bool resetFKFields)
		{
			// The reverse collection name passed here must match the property name on the user
			// entity.
			base.PerformDesetupSyncRelatedEntity(_owner, new PropertyChangedEventHandler( OnOwnerPropertyChanged ), "Owner", StaticFolderTemporalRelations.UserEntityUsingOwnerIdStatic, true, signalRelatedEntity, "OwnedFolderVersions", resetFKFields, new int[] { (int)FolderTemporalFieldIndex.OwnerId } );		
			_owner = null;
		}

		/// <summary> setups the sync logic for member _owner</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncOwner(IEntityCore relatedEntity)
		{
			// Same-instance assignment is skipped so the change handler is not hooked twice.
			if(_owner!=relatedEntity)
			{
				DesetupSyncOwner(true, true);
				_owner = (UserEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _owner, new PropertyChangedEventHandler( OnOwnerPropertyChanged ), "Owner", StaticFolderTemporalRelations.UserEntityUsingOwnerIdStatic, true, new string[] { } );
			}
		}
		
		/// <summary>Handles property change notifications on the Owner side (via the PropertyChanged event).</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The arguments of the event</param>
		private void OnOwnerPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:	
					break;		
			}
		}
		


		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this FolderTemporalEntity</param>
		/// <param name="fields">Fields of this entity</param>
		private void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			// Given fields are used as is, for framework loading; null means a new entity with
			// fresh fields.
			this.Fields = fields ?? CreateFields();
			this.Validator = validator;
			// Members are set up after Fields and Validator are assigned, so injected code sees a
			// complete entity.
			InitClassMembers();
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END
			OnInitialized();
		}

		/// <summary> Gets an instance of the RelationsFactory class which is used to produce IRelationPredicateBucket instance. The bucket contains the predicate expression and relation collection which can be used to include or exclude related entities to the query.</summary>
		public static FolderTemporalRelations Relations { get { return new FolderTemporalRelations(); } }

		/// <summary> Gets an instance of the EntityFactory for the entity of this type, this FolderTemporalEntity is in.</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(FolderTemporalEntityFactory));
		}

		/// <summary> Gets the custom properties hashtable of this entity type</summary>
		[Browsable(false), XmlIgnore]
		protected override Dictionary<string, string> CustomPropertiesOfType { get { return FolderTemporalEntity.CustomProperties;}}
		
		/// <summary> Gets the custom properties hashtable of this entity type. </summary>
		public static Dictionary<string, string> CustomProperties {get { return _customProperties;}}

		/// <summary> Gets the custom properties hashtable per field (per element in the array a separate hashtable)</summary>
		[Browsable(false), XmlIgnore]
		protected override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return FolderTemporalEntity.FieldsCustomProperties;}}
		
		/// <summary> Gets the custom properties hashtable per field of this entity type. </summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties {get { return _fieldsCustomProperties;}}

		/// <summary> The CanDelete property of the Entity FolderTemporal<br/><br/></summary>
		public virtual System.Boolean CanDelete
		{
			get { return (System.Boolean)GetValue((int)FolderTemporalFieldIndex.CanDelete, true); }
			set { SetValue((int)FolderTemporalFieldIndex.CanDelete, value);}
		}

		/// <summary> The Description property of the Entity FolderTemporal<br/><br/></summary>
		public virtual System.String Description
		{
			get { return (System.String)GetValue((int)FolderTemporalFieldIndex.Description, true); }
			set {	SetValue((int)FolderTemporalFieldIndex.Description, value); }
		}

		/// <summary> The EffectiveTime property of the Entity FolderTemporal<br/><br/></summary>
		public virtual System.DateTime EffectiveTime
		{
			get { return (System.DateTime)GetValue((int)FolderTemporalFieldIndex.EffectiveTime, true); }
			set { SetValue((int)FolderTemporalFieldIndex.EffectiveTime, value);}
		}

		/// <summary> The ExpiryTime property of the Entity FolderTemporal<br/><br/></summary>
		public virtual System.DateTime ExpiryTime
		{
			get { return (System.DateTime)GetValue((int)FolderTemporalFieldIndex.ExpiryTime, true); }
			set { SetValue((int)FolderTemporalFieldIndex.ExpiryTime, value);}
		}

		/// <summary> The FolderId property of the Entity FolderTemporal<br/><br/></summary>
		public virtual System.Int32 FolderId
		{
			get { return (System.Int32)GetValue((int)FolderTemporalFieldIndex.FolderId, true); }
			set { SetValue((int)FolderTemporalFieldIndex.FolderId, value);}
		}

		/// <summary> The Id property of the Entity FolderTemporal<br/><br/></summary>
		public virtual System.Int32 Id
		{
			get { return (System.Int32)GetValue((int)FolderTemporalFieldIndex.Id, true); }
			set { SetValue((int)FolderTemporalFieldIndex.Id, value);}
		}

		/// <summary> The ModifiedById property of the Entity FolderTemporal<br/><br/></summary>
		public virtual Nullable<System.Int32> ModifiedById
		{
			// Read with false, unlike the other getters, because this column is nullable and null
			// must be returned as null, not a default.
			get { return (Nullable<System.Int32>)GetValue((int)FolderTemporalFieldIndex.ModifiedById, false); }
			set { SetValue((int)FolderTemporalFieldIndex.ModifiedById, value);}
		}

		/// <summary> The Name property of the Entity FolderTemporal<br/><br/></summary>
		public virtual System.String Name
		{
			get { return (System.String)GetValue((int)FolderTemporalFieldIndex.Name, true); }
			set {	SetValue((int)FolderTemporalFieldIndex.Name, value); }
		}

		/// <summary> The OwnerId property of the Entity FolderTemporal<br/><br/></summary>
		public virtual System.Int32 OwnerId
		{
			get { return (System.Int32)GetValue((int)FolderTemporalFieldIndex.OwnerId, true); }
			set { SetValue((int)FolderTemporalFieldIndex.OwnerId, value);}
		}

		/// <summary> The Version property of the Entity FolderTemporal<br/><br/></summary>
		public virtual System.Byte[] Version
		{
			// There is no setter; the value is only read back from the store.
			get { return (System.Byte[])GetValue((int)FolderTemporalFieldIndex.Version, true); }
		}

		/// <summary> Gets the FolderEntity object this entity has a N:1 relation with, using the mapped FK field which is mapped onto the related field.</summary>
		/// <remarks>This method doesn't query the database, it will return null if the FK value was null. In that case use the 'GetRelatedEntity' methods or 'no prefetch' overloads.</remarks>
		[Browsable(false)]
		public virtual FolderEntity Folder
		{
			get { return _folder; }
			set
			{
				// During deserialization the navigator bookkeeping is bypassed and only the local
				// sync is set up, since the other side's collections are being rebuilt at the same
				// time.
				if(IsDeserializing)
				{
					SetupSyncFolder(value);
				}
				else
				{
					// Outside deserialization the base updates both sides, putting this version
					// into or taking it out of the folder's "Versions" collection.
					SetSingleRelatedEntityNavigator(value, "Versions", "Folder", _folder, true);
				}
			}
		}
		
		/// <summary> Gets the UserEntity object this entity has a N:1 relation with, using the mapped FK field which is mapped onto the related field.</summary>
		/// <remarks>This method doesn't query the database, it will return null if the FK value was null. In that case use the 'GetRelatedEntity' methods or 'no prefetch' overloads.</remarks>
		[Browsable(false)]
		public virtual UserEntity ModifiedBy
		{
			get { return _modifiedBy; }
			set
			{
				if(IsDeserializing)
				{
					SetupSyncModifiedBy(value);
				}
				else
				{
					SetSingleRelatedEntityNavigator(value, "ModifiedFolderVersions", "ModifiedBy", _modifiedBy, true);
				}
			}
		}
		
		/// <summary> Gets the UserEntity object this entity has a N:1 relation with, using the mapped FK field which is mapped onto the related field.</summary>
		/// <remarks>This method doesn't query the database, it will return null if the FK value was null. In that case use the 'GetRelatedEntity' methods or 'no prefetch' overloads.</remarks>
		[Browsable(false)]
		public virtual UserEntity Owner
		{
			get { return _owner; }
			set
			{
				if(IsDeserializing)
				{
					SetupSyncOwner(value);
				}
				else
				{
					SetSingleRelatedEntityNavigator(value, "OwnedFolderVersions", "Owner", _owner, true);
				}
			}
		}

		#region Custom Entity code

		/// <summary>Gets the IPrefetchPathElement2 object which contains all information necessary for the fetch of the related entities / entity collections.</summary>
		/// <remarks>Path to fetch Folder</remarks>
		/// <returns>IPrefetchPathElement2 instance which describes the path to receive the related entity of type 'FolderEntity'.</returns>
		public static IPrefetchPathElement2 PrefetchPathFolder
		{
			get
			{
				// Index 0 is taken from the list built by GetRelationsForField, which holds
				// exactly one relation for "Folder".
				return new PrefetchPathElement2( new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(FolderEntityFactory))), (IEntityRelation)GetRelationsForField("Folder")[0], (int)SOLRAZO.EasyBox.Business.EntityType.FolderTemporalEntity, (int)SOLRAZO.EasyBox.Business.EntityType.FolderEntity, 0, null, null, null, null, "Folder", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}

		/// <summary>Gets the IPrefetchPathElement2 object which contains all information necessary for the fetch of the related entities / entity collections.</summary>
		/// <remarks>Path to fetch ModifiedBy</remarks>
		/// <returns>IPrefetchPathElement2 instance which describes the path to receive the related entity of type 'UserEntity'.</returns>
		public static IPrefetchPathElement2 PrefetchPathModifiedBy
		{
			get
			{
				// Index 0 is the single relation that GetRelationsForField adds for "ModifiedBy".
				return new PrefetchPathElement2( new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(UserEntityFactory))), (IEntityRelation)GetRelationsForField("ModifiedBy")[0], (int)SOLRAZO.EasyBox.Business.EntityType.FolderTemporalEntity, (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, 0, null, null, null, null, "ModifiedBy", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}

		/// <summary>Gets the IPrefetchPathElement2 object which contains all information necessary for the fetch of the related entities / entity collections.</summary>
		/// <remarks>Path to fetch Owner</remarks>
		/// <returns>IPrefetchPathElement2 instance which describes the path to receive the related entity of type 'UserEntity'.</returns>
		public static IPrefetchPathElement2 PrefetchPathOwner
		{
			get
			{
				// Index 0 is the single relation that GetRelationsForField adds for "Owner".
				return new PrefetchPathElement2( new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(UserEntityFactory))), (IEntityRelation)GetRelationsForField("Owner")[0], (int)SOLRAZO.EasyBox.Business.EntityType.FolderTemporalEntity, (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, 0, null, null, null, null, "Owner", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}

		#endregion
		
		#region LLBLGenProIsInHierarchyOfType presence and value

		/// <summary>Gets the hierarchy type the entity is in. It will be either TargetPerEntity or None if it isn't in a hierarchy</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}

		#endregion

		#region LLBLGenProIsSubType presence and value

		/// <summary>Gets a value indicating whether the entity is a subtype in an hierarchy. If it's not in a hierarchy it will always return false</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		#endregion

		#region LLBLGenProEntityTypeValue presence and value
		/// <summary>Returns the value of the hierarchy type value of this instance, which is of subtype of the System.Enum this 
		/// enum instance uses: SOLRAZO.EasyBox.Business.EntityType, which is by the entity factory into an int value and converted to a sunType. The basetype of this enum class is object.
		/// </summary>
		[Browsable(false), XmlIgnore]
		protected override int LLBLGenProEntityTypeValue
		{
			get { return (int)SOLRAZO.EasyBox.Business.EntityType.FolderTemporalEntity; }
		}

		#endregion
	}
}
