using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.RelationClasses;

namespace SOLRAZO.EasyBox.Business.EntityClasses
{
	/// <summary>Entity class which represents the entity 'DistributionListTemporal'.<br/><br/></summary>
	[Serializable()]
	public class DistributionListTemporalEntity : CommonEntityBase
	{
		#region Class Member Declarations
		private DistributionListEntity _distributionList;
		private DistributionListTypeEntity _distributionListType;
		private UserEntity _modifiedBy;
		private UserEntity _owner;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		#endregion

		/// <summary>Initializes a new instance of the <see cref="DistributionListTemporalEntity"/> class.</summary>
		public DistributionListTemporalEntity():base("DistributionListTemporalEntity")
		{
			// No validator and no fields are passed, so a fresh field set is created and the
			// entity starts out new.
			InitClassEmpty(null, null);
		}

		/// <summary>Initializes a new instance of the <see cref="DistributionListTemporalEntity"/> class.</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public DistributionListTemporalEntity(IEntityFields2 fields):base("DistributionListTemporalEntity")
		{
			// The fields passed in are used directly as this entity's fields rather than being
			// copied here.
			InitClassEmpty(null, fields);
		}

		/// <summary>Initializes a new instance of the <see cref="DistributionListTemporalEntity"/> class using a custom Validator implementation.</summary>
		/// <param name="validator">Custom validator implementation which will be used by the entity for validation</param>
		public DistributionListTemporalEntity(IValidator validator):base("DistributionListTemporalEntity")
		{
			InitClassEmpty(validator, null);
		}
		
		/// <summary>Initializes a new instance of the <see cref="DistributionListTemporalEntity"/> class.</summary>
		/// <param name="id">PK value for DistributionListTemporal which data should be fetched into this DistributionListTemporal object</param>
		public DistributionListTemporalEntity(System.Int32 id):base("DistributionListTemporalEntity")
		{
			InitClassEmpty(null, null);
			// Id is only assigned here, not fetched. The entity stays empty until an adapter
			// fetches it by this PK.
			Id = id;
		}

		/// <summary>Initializes a new instance of the <see cref="DistributionListTemporalEntity"/> class using a custom Validator implementation.</summary>
		/// <param name="id">PK value for DistributionListTemporal which data should be fetched into this DistributionListTemporal object</param>
		/// <param name="validator">Custom validator implementation which will be used by the entity for validation</param>
		public DistributionListTemporalEntity(System.Int32 id, IValidator validator):base("DistributionListTemporalEntity")
		{
			InitClassEmpty(validator, null);
			Id = id;
		}

		/// <summary>Initializes a new instance of the <see cref="DistributionListTemporalEntity"/> class.</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected DistributionListTemporalEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// In Fast serialization mode no related-entity fields were written by GetObjectData,
			// so none are read back here. This check must match the one in GetObjectData or the
			// reads will not find their keys.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				this._distributionList = (DistributionListEntity)info.GetValue("_distributionList", typeof(DistributionListEntity));
				if(this._distributionList!=null)
				{
					// Subscribing to AfterSave again is needed because event handlers are not
					// serialized. Without it, saving the related entity after a round trip would
					// not reach OnEntityAfterSave on this version.
					this._distributionList.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				this._distributionListType = (DistributionListTypeEntity)info.GetValue("_distributionListType", typeof(DistributionListTypeEntity));
				if(this._distributionListType!=null)
				{
					this._distributionListType.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				this._modifiedBy = (UserEntity)info.GetValue("_modifiedBy", typeof(UserEntity));
				if(this._modifiedBy!=null)
				{
					this._modifiedBy.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				this._owner = (UserEntity)info.GetValue("_owner", typeof(UserEntity));
				if(this._owner!=null)
				{
					this._owner.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				
				
				// Fixup runs only after all four related entities are restored, so that it sees
				// the complete graph. It is skipped in Fast mode along with the reads above.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}

		#region Custom Property Hashtable Setup
		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static DistributionListTemporalEntity()
		{
			SetupCustomPropertyHashtables();
		}
		/// <summary> Setups the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// These dictionaries are shared by all instances and are built once by the static
			// constructor. Each field gets its own empty dictionary, and a second Add under the
			// same name would throw.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DistributionListId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("EffectiveDateTime", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ExpiryDateTime", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("MemberCount", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ModifiedById", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("OwnerId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TypeId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Version", fieldHashtable);
		}
		#endregion
		
		#region Entity Relation's
		/// <summary> Will perform any required action to break-down the setup required for the sync with the FK fields</summary>
		/// <param name="fieldIndex">field which was changed</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// Setting an FK field directly breaks the matching navigator link without signalling
			// back and without resetting the field that was just assigned. Non-FK fields go to the
			// base.
			switch((DistributionListTemporalFieldIndex)fieldIndex)
			{
				case DistributionListTemporalFieldIndex.DistributionListId:
					// The arguments are (true, false): the related list is told to drop this
					// version, but DistributionListId keeps the value just set.
					DesetupSyncDistributionList(true, false);
					break;
				case DistributionListTemporalFieldIndex.ModifiedById:
					DesetupSyncModifiedBy(true, false);
					break;
				case DistributionListTemporalFieldIndex.OwnerId:
					DesetupSyncOwner(true, false);
					break;
				case DistributionListTemporalFieldIndex.TypeId:
					DesetupSyncDistributionListType(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Will set the entity property to the passed entity instance, for the entity property with the name specified.</summary>
		/// <param name="propertyName">Name of the property which should be set</param>
		/// <param name="entity">Entity to set</param>
		protected override void SetRelatedEntityProperty(string propertyName, IEntityCore entity)
		{
			switch(propertyName)
			{
				case "DistributionList":
					// The cast throws InvalidCastException if an entity of the wrong type is
					// passed under this name. Unknown names go to OnSetRelatedEntityProperty.
					DistributionList = (DistributionListEntity)entity;
					break;
				case "DistributionListType":
					DistributionListType = (DistributionListTypeEntity)entity;
					break;
				case "ModifiedBy":
					ModifiedBy = (UserEntity)entity;
					break;
				case "Owner":
					Owner = (UserEntity)entity;
					break;
				default:
					OnSetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}

		/// <summary>Gets the relations for the field of the specified name.</summary>
		/// <param name="fieldName">Name of the field to get the relations for.</param>
		/// <returns></returns>
		protected override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return DistributionListTemporalEntity.GetRelationsForField(fieldName);
		}

		/// <summary> Gets all relations of this entitytype in a collection.</summary>
		/// <param name="fieldName">Fieldname.</param>
		internal static RelationCollection GetRelationsForField(string fieldName)
		{
			// An unknown field name returns an empty collection rather than throwing, so callers
			// that index [0] must pass one of the four known names.
			RelationCollection toReturn=new RelationCollection();
			switch(fieldName)
			{
				case "DistributionList":
					toReturn.Add(Relations.DistributionListEntityUsingDistributionListId);
					break;
				case "DistributionListType":
					toReturn.Add(Relations.DistributionListTypeEntityUsingTypeId);
					break;
				case "ModifiedBy":
					toReturn.Add(Relations.UserEntityUsingModifiedById);
					break;
				case "Owner":
					toReturn.Add(Relations.UserEntityUsingOwnerId);
					break;
				default:
					break;
			}
			return toReturn;
		}
		/// <summary>Determines whether the relations of the passed in PropertyName are all one-way ('one'-side is the PK side of the relation) for the PropertyName passed.</summary>
		/// <param name="propertyName">Name of the property to check.</param>
		/// <returns>If there are no relations for PropertyName true is returned as well.</returns>
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				default:
					numberOfOneWayRelations = 0;
					break;
			}
			// No property of this entity has a one-way relation of its own, so the result always
			// comes from the base.
			return((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(propertyName));
		}

		/// <summary> Sets the related entity property to the entity specified.</summary>
		/// <param name="relatedEntity">Entity to set as the related entity of this entity.</param>
		/// <param name="fieldName">Name of the field which identifies the relation to have is end set to the entity specified</param>
		protected override void SetRelatedEntity(IEntityCore relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "DistributionList":
					SetupSyncDistributionList(relatedEntity);
					break;
				case "DistributionListType":
					SetupSyncDistributionListType(relatedEntity);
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
		
		/// <summary> Unsets the related entity property to the entity specified.<br/>
		/// If the current value of the property is not the same instance as relatedEntity, the related entity's property will be set to null.
		/// This effectively unsets the relation. If the entity passed is the same instance as the current value, the 'oneway' related entity's single property
		/// is set to null directly to avoid recursive loops.</summary>
		/// <param name="relatedEntity">Entity to be unset as the related entity of this entity</param>
		/// <param name="fieldName">Name of the field which identifies the relation to unset.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will signal the related entity (only in the case of 1:1) of the reverse many-to-one relation, otherwise it won't</param>
		protected override void UnsetRelatedEntity(IEntityCore relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "DistributionList":
					// The arguments are (false, true) here, the reverse of the FK-change path. The
					// other side started the unset, so it is not signalled back, which avoids a
					// loop. The FK field is reset instead.
					DesetupSyncDistributionList(false, true);
					break;
				case "DistributionListType":
					DesetupSyncDistributionListType(false, true);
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

		/// <summary> Gets a list of all entities where this entity has a relation to. Only entities which directly depend on this entity are returned, so entities of which this entity
		/// depends on are not returned.</summary>
		/// <returns>List of entities, can be empty.</returns>
		protected override List<IEntity2> GetDependingRelatedEntities()
		{
			// Nothing depends on a version row, so this list is always empty.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary> Gets a list of all entities which have a relation to this entity. Only entities which this instance directly depends on are returned, so entities which directly depend on this
		/// entity are not returned</summary>
		/// <returns>List of entities, can be empty</returns>
		protected override List<IEntity2> GetDependentRelatedEntities()
		{
			// These are the entities this version depends on through its FKs. The adapter can save
			// them before this row so the FK values exist. Null links are skipped.
			List<IEntity2> toReturn = new List<IEntity2>();
			if(_distributionList!=null)
			{
				toReturn.Add(_distributionList);
			}
			if(_distributionListType!=null)
			{
				toReturn.Add(_distributionListType);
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

		/// <summary> Gets all entity collections of this entity which have to be persisted after this entity.</summary>
		/// <returns>List of IEntityCollection2 instances</returns>
		protected override List<IEntityCollection2> GetMemberEntityCollections()
		{
			// There are no member collections, so nothing is saved after this entity.
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			return toReturn;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// A version marked for deletion serializes its four related entities as null, so
				// after deserialization it comes back without those links and none of them gets an
				// AfterSave subscription.
				info.AddValue("_distributionList", (!this.MarkedForDeletion?_distributionList:null));
				info.AddValue("_distributionListType", (!this.MarkedForDeletion?_distributionListType:null));
				info.AddValue("_modifiedBy", (!this.MarkedForDeletion?_modifiedBy:null));
				info.AddValue("_owner", (!this.MarkedForDeletion?_owner:null));
			}
			base.GetObjectData(info, context);
		}


		#region Custom Persistence Code
		/// <summary> Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.</summary>
		/// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
		protected override Dictionary<string, object> GetRelatedData()
		{
			// All four keys are always present, and their values may be null when a link was never
			// set or fetched.
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("DistributionList", _distributionList);
			toReturn.Add("DistributionListType", _distributionListType);
			toReturn.Add("ModifiedBy", _modifiedBy);
			toReturn.Add("Owner", _owner);
			return toReturn;
		}
		#endregion



		/// <summary>Gets the PropeyRelationMappings for the current entity and its children.</summary>
		protected override List<IEntityRelation> GetAllRelations()
		{
			return new RelationClasses.DistributionListTemporalRelations().GetAllRelations();
		}
		
		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'DistributionList' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoDistributionList()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// This filters on the current DistributionListId FK value and not on the loaded
			// navigator. For example, DistributionListId 7 yields a bucket for DistributionList
			// with Id 7.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(DistributionListFields.Id, null, ComparisonOperator.Equal, this.DistributionListId));
			return bucket;
		}

		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'DistributionListType' to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoDistributionListType()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(DistributionListTypeFields.Id, null, ComparisonOperator.Equal, this.TypeId));
			return bucket;
		}

		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'User' (ModifiedBy) to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoModifiedBy()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// ModifiedById is nullable. When it has no value, the predicate compares against null.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(UserFields.Id, null, ComparisonOperator.Equal, this.ModifiedById));
			return bucket;
		}

		/// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'User' (Owner) to this entity.</summary>
		/// <returns></returns>
		public virtual IRelationPredicateBucket GetRelationInfoOwner()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// Two relations target UserFields.Id, so the field passed here decides which user is
			// fetched: OwnerId here, ModifiedById in GetRelationInfoModifiedBy.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(UserFields.Id, null, ComparisonOperator.Equal, this.OwnerId));
			return bucket;
		}

		/// <summary> Creates a new IEntityFactory2 object of type DistributionListTemporalEntityFactory which is capable of creating new instances of this entity.</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			// The factory is looked up in a shared cache by type rather than built on every call.
			return EntityFactoryCache2.GetEntityFactory(typeof(DistributionListTemporalEntityFactory));
		}
		
		#region Custom Entity Collection retrieval
		/// <summary> Fills the entity collections which have to be persisted after this entity. Depending on the entities in the queue, it will fill them with the
		/// right kind of entities, needed for processing the save action for the NON dependent related entities of this entity.</summary>
		/// <param name="collectionsQueue">The queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary> Gets the member entity collections from the queue.</summary>
		/// <param name="collectionsQueue">The queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Determines whether there are populated member entity collections, which should be persisted after this entity.</summary>
		protected override bool HasPopulatedMemberEntityCollections()
		{			
			var toReturn = false;
			return toReturn || base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates a queue filled with member entity collections, if the collection is required. Create optionally new empty collections and if so, add them to the queue.</summary>
		/// <param name="collectionsQueue">The queue to fill</param>
		/// <param name="requiredQueue">the queue with boolean values which indicate if the corresponding entity collection object in the collectionsQueue queue is required</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}
		
		#endregion
		#endregion
		
		/// <summary>Applies all default values found in the schema to this entity.</summary>
		private void InitClassMembers()
		{
			// Dependency injection runs before the completion hook, so any injected members are in
			// place when OnInitClassMembersComplete runs.
			PerformDependencyInjection();
				
			OnInitClassMembersComplete();
		}
		/// <summary> Removes the sync logic for member _distributionList</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity.</param>
		private void DesetupSyncDistributionList(bool signalRelatedEntity, bool resetFKFields)
		{
			// Passing "Versions" lets the distribution list remove this version from its own
			// collection. The FK index array limits any reset to DistributionListId, and only when
			// resetFKFields is true.
			base.PerformDesetupSyncRelatedEntity( _distributionList, new PropertyChangedEventHandler( OnDistributionListPropertyChanged ), "DistributionList", RelationClasses.StaticDistributionListTemporalRelations.DistributionListEntityUsingDistributionListIdStatic, true, signalRelatedEntity, "Versions", resetFKFields, new int[] { (int)DistributionListTemporalFieldIndex.DistributionListId } );		
			// The field is cleared after the base call because that call still needs the old
			// instance to unhook its handler and signal it.
			_distributionList = null;
		}
		
		/// <summary> setups the sync logic for member _distributionList</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncDistributionList(IEntityCore relatedEntity)
		{
			// Reference comparison makes assigning the same instance again a no-op, so the unhook
			// and rehook steps never run on an unchanged link.
			if(_distributionList!=relatedEntity)
			{		
				// Unhooking first both detaches the handler from the old instance and resets
				// DistributionListId. The base setup call then syncs the FK from the new instance,
				// and a null argument leaves the link empty.
				DesetupSyncDistributionList(true, true);
				_distributionList = (DistributionListEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _distributionList, new PropertyChangedEventHandler( OnDistributionListPropertyChanged ), "DistributionList", RelationClasses.StaticDistributionListTemporalRelations.DistributionListEntityUsingDistributionListIdStatic, true, new string[] { } );
			}
		}
		
		/// <summary>Handles property changed events of the related entity of type 'DistributionList'.</summary>
		/// <param name="sender">The sender object. Will be unmodified entity.</param>
		/// <param name="e">The PropertyChangedEventArgs instance containing the event data.</param>
		private void OnDistributionListPropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		/// <summary> Removes the sync logic for member _distributionListType</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity.</param>
		private void DesetupSyncDistributionListType(bool signalRelatedEntity, bool resetFKFields)
		{
			// The reverse collection name must match the navigator name used in the
			// DistributionListType setter. Otherwise the type entity keeps a stale reference to
			// this version.
			base.PerformDesetupSyncRelatedEntity( _distributionListType, new PropertyChangedEventHandler( OnDistributionListTypePropertyChanged ), "DistributionListType", RelationClasses.StaticDistributionListTemporalRelations.DistributionListTypeEntityUsingTypeIdStatic, true, signalRelatedEntity, "DistributionListTemporals", resetFKFields, new int[] { (int)DistributionListTemporalFieldIndex.TypeId } );		
			_distributionListType = null;
		}
		
		/// <summary> setups the sync logic for member _distributionListType</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncDistributionListType(IEntityCore relatedEntity)
		{
			if(_distributionListType!=relatedEntity)
			{		
				// This follows the same order as SetupSyncDistributionList: old link unhooked and
				// TypeId reset before the new instance is stored and hooked.
				DesetupSyncDistributionListType(true, true);
				_distributionListType = (DistributionListTypeEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _distributionListType, new PropertyChangedEventHandler( OnDistributionListTypePropertyChanged ), "DistributionListType", RelationClasses.StaticDistributionListTemporalRelations.DistributionListTypeEntityUsingTypeIdStatic, true, new string[] { } );
			}
		}
		
		/// <summary>Handles property changed events of the related entity of type 'DistributionListType'.</summary>
		/// <param name="sender">The sender object. Will be unmodified entity.</param>
		/// <param name="e">The PropertyChangedEventArgs instance containing the event data.</param>
		private void OnDistributionListTypePropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		/// <summary> Removes the sync logic for member _modifiedBy</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity.</param>
		private void DesetupSyncModifiedBy(bool signalRelatedEntity, bool resetFKFields)
		{
			// ModifiedById is nullable, so a reset through this call can leave the version with no
			// editor.
			base.PerformDesetupSyncRelatedEntity( _modifiedBy, new PropertyChangedEventHandler( OnModifiedByPropertyChanged ), "ModifiedBy", RelationClasses.StaticDistributionListTemporalRelations.UserEntityUsingModifiedByIdStatic, true, signalRelatedEntity, "ModifiedDistributionListVersions", resetFKFields, new int[] { (int)DistributionListTemporalFieldIndex.ModifiedById } );		
			_modifiedBy = null;
		}
		
		/// <summary> setups the sync logic for member _modifiedBy</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncModifiedBy(IEntityCore relatedEntity)
		{
			if(_modifiedBy!=relatedEntity)
			{		
				// This follows the same order as SetupSyncDistributionList: unhook, store, then
				// hook.
				DesetupSyncModifiedBy(true, true);
				_modifiedBy = (UserEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _modifiedBy, new PropertyChangedEventHandler( OnModifiedByPropertyChanged ), "ModifiedBy", RelationClasses.StaticDistributionListTemporalRelations.UserEntityUsingModifiedByIdStatic, true, new string[] { } );
			}
		}
		
		/// <summary>Handles property changed events of the related entity of type 'ModifiedBy'.</summary>
		/// <param name="sender">The sender object. Will be unmodified entity.</param>
		/// <param name="e">The PropertyChangedEventArgs instance containing the event data.</param>
		private void OnModifiedByPropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		/// <summary> Removes the sync logic for member _owner</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity.</param>
		private void DesetupSyncOwner(bool signalRelatedEntity, bool resetFKFields)
		{
			// OwnerId is a non-nullable Int32, unlike ModifiedById. Resetting it leaves a version
			// whose owner is not set until a new Owner or OwnerId is assigned.
			base.PerformDesetupSyncRelatedEntity( _owner, new PropertyChangedEventHandler( OnOwnerPropertyChanged ), "Owner", RelationClasses.StaticDistributionListTemporalRelations.UserEntityUsingOwnerIdStatic, true, signalRelatedEntity, "OwnedDistributionListVersions", resetFKFields, new int[] { (int)DistributionListTemporalFieldIndex.OwnerId } );		
			_owner = null;
		}
		
		/// <summary> setups the sync logic for member _owner</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncOwner(IEntityCore relatedEntity)
		{
			if(_owner!=relatedEntity)
			{		
				// This follows the same order as SetupSyncDistributionList: unhook, store, then
				// hook.
				DesetupSyncOwner(true, true);
				_owner = (UserEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _owner, new PropertyChangedEventHandler( OnOwnerPropertyChanged ), "Owner", RelationClasses.StaticDistributionListTemporalRelations.UserEntityUsingOwnerIdStatic, true, new string[] { } );
			}
		}
		
		/// <summary>Handles property changed events of the related entity of type 'Owner'.</summary>
		/// <param name="sender">The sender object. Will be unmodified entity.</param>
		/// <param name="e">The PropertyChangedEventArgs instance containing the event data.</param>
		private void OnOwnerPropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="fields">Fields of this entity</param>
		/// <param name="validator">The custom validator object for this DistributionListTemporalEntity</param>
		private void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			// A caller-supplied fields object is used as is. Otherwise a new fields set is built,
			// so every constructor leaves Fields non-null.
			this.Fields = fields ?? CreateFields();
			this.Validator = validator;
			// Member initialization runs after Fields and Validator are set, so dependency
			// injection and OnInitClassMembersComplete can rely on both.
			InitClassMembers();
			
			OnInitialized();
		}

		#region Class Property Declarations

		/// <summary>Get an instance of the class which models the relations of this entity.</summary>
		/// <returns>A relation instance, for what this class models the relations of. For example, for CustomerEntity it will return a CustomerRelations instance.</returns>
		public static DistributionListTemporalRelations Relations
		{
			// A new relations object is returned on each access, so callers do not share a single
			// instance.
			get	{ return new DistributionListTemporalRelations(); }
		}
		
		/// <summary>Gets the custom properties for this entity type.</summary>
		/// <remarks>Used by SelfServicing.</remarks>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Gets the DistributionList entity which is related to this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathDistributionList
		{
			get
			{
				// Index [0] is always valid here, because GetRelationsForField returns exactly one
				// relation for each of the four known navigator names.
				return new PrefetchPathElement2((IEntityCollection2)(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(DistributionListEntityFactory)))),
					(IEntityRelation)GetRelationsForField("DistributionList")[0], (int)SOLRAZO.EasyBox.Business.EntityType.DistributionListTemporalEntity, (int)SOLRAZO.EasyBox.Business.EntityType.DistributionListEntity, 0, null, null, null, null, "DistributionList", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}
		/// <summary> Gets the DistributionListType entity which is related to this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathDistributionListType
		{
			get
			{
				return new PrefetchPathElement2((IEntityCollection2)(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(DistributionListTypeEntityFactory)))),
					(IEntityRelation)GetRelationsForField("DistributionListType")[0], (int)SOLRAZO.EasyBox.Business.EntityType.DistributionListTemporalEntity, (int)SOLRAZO.EasyBox.Business.EntityType.DistributionListTypeEntity, 0, null, null, null, null, "DistributionListType", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}
		/// <summary> Gets the User entity which is related to this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathModifiedBy
		{
			get
			{
				return new PrefetchPathElement2((IEntityCollection2)(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(UserEntityFactory)))),
					(IEntityRelation)GetRelationsForField("ModifiedBy")[0], (int)SOLRAZO.EasyBox.Business.EntityType.DistributionListTemporalEntity, (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, 0, null, null, null, null, "ModifiedBy", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}
		/// <summary> Gets the User entity which is related to this entity.</summary>
		public static IPrefetchPathElement2 PrefetchPathOwner
		{
			get
			{
				// Owner and ModifiedBy both fetch UserEntity. The relation taken from
				// GetRelationsForField is what tells the prefetch which FK to follow.
				return new PrefetchPathElement2((IEntityCollection2)(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(UserEntityFactory)))),
					(IEntityRelation)GetRelationsForField("Owner")[0], (int)SOLRAZO.EasyBox.Business.EntityType.DistributionListTemporalEntity, (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, 0, null, null, null, null, "Owner", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}

		/// <summary>Gets the custom properties for this entity type</summary>
		/// <remarks>Used by SelfServicing</remarks>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		protected override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary>Gets all field's custom properties in a dictionary</summary>
		/// <remarks>Used by SelfServicing.</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}

		/// <summary>Gets all field's custom properties for this entity type </summary>
		/// <remarks>Used by SelfServicing</remarks>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		protected override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties; }
		}
		/// <summary>The Description property of the Entity DistributionListTemporal<br/><br/></summary>
		public virtual System.String Description
		{
			get { return (System.String)GetValue((int)DistributionListTemporalFieldIndex.Description, true); }
			set	{ SetValue((int)DistributionListTemporalFieldIndex.Description, value); }
		}
		/// <summary>The DistributionListId property of the Entity DistributionListTemporal<br/><br/></summary>
		public virtual System.Int32 DistributionListId
		{
			get { return (System.Int32)GetValue((int)DistributionListTemporalFieldIndex.DistributionListId, true); }
			set	{ SetValue((int)DistributionListTemporalFieldIndex.DistributionListId, value); }
		}
		/// <summary>The EffectiveDateTime property of the Entity DistributionListTemporal<br/><br/></summary>
		public virtual System.DateTime EffectiveDateTime
		{
			get { return (System.DateTime)GetValue((int)DistributionListTemporalFieldIndex.EffectiveDateTime, true); }
			set	{ SetValue((int)DistributionListTemporalFieldIndex.EffectiveDateTime, value); }
		}
		/// <summary>The ExpiryDateTime property of the Entity DistributionListTemporal<br/><br/></summary>
		public virtual System.DateTime ExpiryDateTime
		{
			get { return (System.DateTime)GetValue((int)DistributionListTemporalFieldIndex.ExpiryDateTime, true); }
			set	{ SetValue((int)DistributionListTemporalFieldIndex.ExpiryDateTime, value); }
		}
		/// <summary>The Id property of the Entity DistributionListTemporal<br/><br/></summary>
		public virtual System.Int32 Id
		{
			get { return (System.Int32)GetValue((int)DistributionListTemporalFieldIndex.Id, true); }
			set	{ SetValue((int)DistributionListTemporalFieldIndex.Id, value); }
		}
		/// <summary>The MemberCount property of the Entity DistributionListTemporal<br/><br/></summary>
		public virtual Nullable<System.Int32> MemberCount
		{
			// MemberCount and Version have getters only, so they are filled from the database and
			// are not set through this class.
			get { return (Nullable<System.Int32>)GetValue((int)DistributionListTemporalFieldIndex.MemberCount, false); }
		}
		/// <summary>The ModifiedById property of the Entity DistributionListTemporal<br/><br/></summary>
		public virtual Nullable<System.Int32> ModifiedById
		{
			get { return (Nullable<System.Int32>)GetValue((int)DistributionListTemporalFieldIndex.ModifiedById, false); }
			set	{ SetValue((int)DistributionListTemporalFieldIndex.ModifiedById, value); }
		}
		/// <summary>The Name property of the Entity DistributionListTemporal<br/><br/></summary>
		public virtual System.String Name
		{
			get { return (System.String)GetValue((int)DistributionListTemporalFieldIndex.Name, true); }
			set	{ SetValue((int)DistributionListTemporalFieldIndex.Name, value); }
		}
		/// <summary>The OwnerId property of the Entity DistributionListTemporal<br/><br/></summary>
		public virtual System.Int32 OwnerId
		{
			get { return (System.Int32)GetValue((int)DistributionListTemporalFieldIndex.OwnerId, true); }
			set	{ SetValue((int)DistributionListTemporalFieldIndex.OwnerId, value); }
		}
		/// <summary>The TypeId property of the Entity DistributionListTemporal<br/><br/></summary>
		public virtual System.Int32 TypeId
		{
			get { return (System.Int32)GetValue((int)DistributionListTemporalFieldIndex.TypeId, true); }
			set	{ SetValue((int)DistributionListTemporalFieldIndex.TypeId, value); }
		}
		/// <summary>The Version property of the Entity DistributionListTemporal<br/><br/></summary>
		public virtual System.Byte[] Version
		{
			// Version is read-only here and is passed to the ORM like any other fetched field.
			get { return (System.Byte[])GetValue((int)DistributionListTemporalFieldIndex.Version, true); }
		}
		/// <summary>Gets / sets related entity of type 'DistributionListEntity' which has to be set using a fetch action earlier. If not set, the property is set to null.<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual DistributionListEntity DistributionList
		{
			get { return _distributionList; }
			set
			{
				// While deserializing, the reverse side is already being restored, so only the
				// local sync is set up. The navigator path would also add this version to the
				// related entity's "Versions" collection.
				if(this.IsDeserializing)
				{
					SetupSyncDistributionList(value);
				}
				else
				{
					// "Versions" is the name of the collection on the distribution list that holds
					// this version. Changing it without changing the DistributionList side breaks
					// the two-way sync.
					SetSingleRelatedEntityNavigator(value, "Versions", "DistributionList", _distributionList, true); 
				}
			}
		}		
		/// <summary>Gets / sets related entity of type 'DistributionListTypeEntity' which has to be set using a fetch action earlier. If not set, the property is set to null.<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual DistributionListTypeEntity DistributionListType
		{
			get { return _distributionListType; }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncDistributionListType(value);
				}
				else
				{
					// "DistributionListTemporals" must match the collection name on
					// DistributionListTypeEntity that holds these versions.
					SetSingleRelatedEntityNavigator(value, "DistributionListTemporals", "DistributionListType", _distributionListType, true); 
				}
			}
		}		
		/// <summary>Gets / sets related entity of type 'UserEntity' which has to be set using a fetch action earlier. If not set, the property is set to null.<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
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
					// Both ModifiedBy and Owner point at UserEntity. The distinct reverse names
					// "ModifiedDistributionListVersions" and "OwnedDistributionListVersions" keep
					// the two user links apart.
					SetSingleRelatedEntityNavigator(value, "ModifiedDistributionListVersions", "ModifiedBy", _modifiedBy, true); 
				}
			}
		}		
		/// <summary>Gets / sets related entity of type 'UserEntity' which has to be set using a fetch action earlier. If not set, the property is set to null.<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual UserEntity Owner
		{
			get { return _owner; }
			set
			{
				if(this.IsDeserializing)
				{
					SetupSyncOwner(value);
				}
				else
				{
					// Uses the owner-side reverse collection. Swapping it with the ModifiedBy name
					// would file this version under the wrong user collection.
					SetSingleRelatedEntityNavigator(value, "OwnedDistributionListVersions", "Owner", _owner, true); 
				}
			}
		}
		
		/// <summary>Returns the IEntityType which matches the type of this Entity, which is the type of this entity in the hierarchy. </summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;} }

		/// <summary>Returns if the current instance is a subtype</summary>
		protected override bool LLBLGenProIsSubType { get { return false; } }

		/// <summary>Returns the value of the LLBLGenProEntityName property.</summary>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		protected override int LLBLGenProEntityTypeValue{ get{ return (int)EntityType.DistributionListTemporalEntity; } }
		#endregion

		/// <summary>Member names class, using Linq expressions. Can be used instead of hard-coded strings, which will lead to runtime errors when refactoring the .NET property name in the generated
		/// code. Usage: Instead of using "MyNavigatorProperty" as the property name for a sort expression, use StaticTest.MemberNames.MyNavigatorProperty. This way, if the code generator would map
		/// the .NET property name 'MyNavigatorProperty' to 'MyNavigatorProperty2' the call will still be correct and you won't get a runtime error. 
		/// <br/><br/>
		/// Not available for Self Servicing / Compact generation.</summary>
		public static class MemberNames
		{
			/// <summary>Member name DistributionList</summary>
			public static readonly string DistributionList = "DistributionList";
			/// <summary>Member name DistributionListType</summary>
			public static readonly string DistributionListType = "DistributionListType";
			/// <summary>Member name ModifiedBy</summary>
			public static readonly string ModifiedBy = "ModifiedBy";
			/// <summary>Member name Owner</summary>
			public static readonly string Owner = "Owner";
		}
	}
}
