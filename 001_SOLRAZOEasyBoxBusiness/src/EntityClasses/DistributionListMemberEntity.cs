namespace SOLRAZO.EasyBox.Business.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	
	// __LLBLGENPRO_USER_CODE_REGION_END

	/// <summary>
	/// Entity class which represents the entity 'DistributionListMember'.<br/><br/>
	/// </summary>
	[System.Serializable]
	public partial class DistributionListMemberEntity : CommonEntityBase
	{
		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END
		private DistributionListEntity _distributionList;
		private UserEntity _modifiedBy;
		private UserEntity _user;

		private static System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary> Static CTor. Inits static members </summary>
		static DistributionListMemberEntity()
		{
			// The static dictionaries are built once per type, before any instance or static
			// property is used.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public DistributionListMemberEntity() : base("DistributionListMemberEntity")
		{
			InitClassEmpty(null, null);
		}

		/// <summary> CTor</summary>
		public DistributionListMemberEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields) : base("DistributionListMemberEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary> CTor</summary>
		public DistributionListMemberEntity(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator) : base("DistributionListMemberEntity")
		{
			InitClassEmpty(validator, null);
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for DistributionListMember which data should be fetched into this DistributionListMember object</param>
		public DistributionListMemberEntity(System.Int32 id) : base("DistributionListMemberEntity")
		{
			InitClassEmpty(null, null);
			// Id is set after InitClassEmpty because it needs the field set created there. This
			// only sets the key and does not fetch the record.
			this.Id = id;
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for DistributionListMember which data should be fetched into this DistributionListMember object</param>
		/// <param name="validator">The custom validator object for this DistributionListMemberEntity</param>
		public DistributionListMemberEntity(System.Int32 id, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator) : base("DistributionListMemberEntity")
		{
			InitClassEmpty(validator, null);
			this.Id = id;
		}

		/// <summary> Protected CTor, for binary deserialization</summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected DistributionListMemberEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		
		// Related entities are read back only when the serializer is not in Fast mode; in Fast
		// mode they are skipped here, so the three navigators stay null after deserialization.
		if(SD.LLBLGen.Pro.ORMSupportClasses.SerializationHelper.Optimization != SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)
		{
			_distributionList = (DistributionListEntity)info.GetValue("_distributionList", typeof(DistributionListEntity));
			if(_distributionList!=null)
			{
				// Each restored related entity gets the AfterSave handler back, because event
				// subscriptions are not carried over by binary serialization and without them this
				// entity would not react when a related entity is saved.
				_distributionList.AfterSave += OnEntityAfterSave;
			}
			_modifiedBy = (UserEntity)info.GetValue("_modifiedBy", typeof(UserEntity));
			if(_modifiedBy!=null)
			{
				_modifiedBy.AfterSave += OnEntityAfterSave;
			}
			_user = (UserEntity)info.GetValue("_user", typeof(UserEntity));
			if(_user!=null)
			{
				_user.AfterSave += OnEntityAfterSave;
			}

			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END

			this.FixupDeserialization(HelperClasses.FieldInfoProviderSingleton.GetInstance());
		}
		}

		/// <summary> Performs the desync setup when a FK field changed value.</summary>
		/// <param name="fieldIndex">Index of the field which value changed.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// When a foreign key field changes by value, the matching navigator no longer fits the
			// new key. It is detached and the related entity is told, but the FK field is not
			// reset, because it already holds the new value.
			switch((DistributionListMemberFieldIndex)fieldIndex)
			{
				case DistributionListMemberFieldIndex.DistributionListId:
					// The arguments (true, false) mean: signal the related entity, keep the FK
					// field.
					DesetupSyncDistributionList(true, false);
					break;
				case DistributionListMemberFieldIndex.ModifiedById:
					DesetupSyncModifiedBy(true, false);
					break;
				case DistributionListMemberFieldIndex.UserId:
					DesetupSyncUser(true, false);
					break;
				default:
					// Fields that are not foreign keys go to the base class unchanged.
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}




		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		protected override void SetRelatedEntityProperty(string propertyName, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore entity)
		{
			switch(propertyName)
			{
				case "DistributionList":
					this.DistributionList = (DistributionListEntity)entity;
					break;
				case "ModifiedBy":
					this.ModifiedBy = (UserEntity)entity;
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
		/// <param name="fieldName">The fieldname.</param>
		/// <returns></returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations of this entity.<br/><br/></summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>Relations collection</returns>
		internal static new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName)
		{
			// An unknown field name gives an empty collection, not an exception. Callers that
			// index [0], such as the prefetch path properties, then fail.
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			switch(fieldName)
			{
				case "DistributionList":
					toReturn.Add(DistributionListMemberEntity.Relations.DistributionListEntityUsingDistributionListId);
					break;
				case "ModifiedBy":
					toReturn.Add(DistributionListMemberEntity.Relations.UserEntityUsingModifiedById);
					break;
				case "User":
					toReturn.Add(DistributionListMemberEntity.Relations.UserEntityUsingUserId);
					break;
				default:
					break;
			}
			return toReturn;
		}


		/// <summary>
		/// Checks if one of the relations this entity has are one-way relations, which have to be set in a special way
		/// </summary>
		/// <param name="propertyName"></param>
		/// <returns></returns>
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// The switch has only a default branch, so the count stays zero.
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				default:
					break;
			}
			// No one-way relations are declared here, so the answer comes from the base class
			// alone.
			return ((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(propertyName));
		}

		/// <summary> Sets the internal parameter related to the fieldname passed to the instance relatedEntity. </summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		protected override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "DistributionList":
					SetupSyncDistributionList(relatedEntity);
					break;
				case "ModifiedBy":
					SetupSyncModifiedBy(relatedEntity);
					break;
				case "User":
					SetupSyncUser(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Unsets the internal parameter related to the fieldname passed to the instance relatedEntity. Reverses the actions taken by SetRelatedEntity() </summary>
		/// <param name="relatedEntity">Instance to unset as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		protected override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "DistributionList":
					// The arguments (false, true) are the reverse of those in
					// PerformDesyncSetupFKFieldChange. The related entity started the unset, so it
					// is not signalled back, which would recurse, and the FK field is cleared
					// because the link is gone.
					DesetupSyncDistributionList(false, true);
					break;
				case "ModifiedBy":
					DesetupSyncModifiedBy(false, true);
					break;
				case "User":
					DesetupSyncUser(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary>InitClassMembers</summary>
		private void InitClassMembers()
		{
			// Dependency injection runs before the OnInitClassMembersComplete hook, so injected
			// members are available inside that hook.
			PerformDependencyInjection();
			
			
			OnInitClassMembersComplete();
		}

		/// <summary>Setups the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Every field gets its own empty dictionary. Lookups in FieldsCustomProperties for the
			// seven field names below therefore never miss, while any other name is absent.
			_customProperties = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
			System.Collections.Generic.Dictionary<string, string> fieldHashtable;
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("DistributionListId", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("EffectiveDateTime", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ExpiryDateTime", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ModifiedById", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("UserId", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Version", fieldHashtable);
		}

		/// <summary> Removes the sync logic for member _distributionList</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncDistributionList(bool signalRelatedEntity, bool resetFKFields)
		{
			// "DistributionListMembers" is the name of the collection on the other side from which
			// this entity is removed. It must match the name passed in the DistributionList
			// setter.
			base.PerformDesetupSyncRelatedEntity( _distributionList, new System.ComponentModel.PropertyChangedEventHandler( OnDistributionListPropertyChanged ), "DistributionList", RelationClasses.StaticDistributionListMemberRelations.DistributionListEntityUsingDistributionListIdStatic, true, signalRelatedEntity, "DistributionListMembers", resetFKFields, new int[] { (int)DistributionListMemberFieldIndex.DistributionListId } );
			_distributionList = null;
		}
		
		/// <summary> setups the sync logic for member _distributionList</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncDistributionList(SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore relatedEntity)
		{
			// Assigning the instance already held does nothing. Without this check the old link
			// would be torn down and the FK reset, and only then set up again.
			if(_distributionList!=relatedEntity)
			{		
				// The old link is removed first, with signalling and FK reset, so the previous
				// list drops this member from its collection before the new one is wired.
				DesetupSyncDistributionList(true, true);
				_distributionList = (DistributionListEntity)relatedEntity;
				// The empty string array means no fields of the related entity are synced back
				// into this entity beyond the FK handled by the relation.
				base.PerformSetupSyncRelatedEntity( _distributionList, new System.ComponentModel.PropertyChangedEventHandler( OnDistributionListPropertyChanged ), "DistributionList", RelationClasses.StaticDistributionListMemberRelations.DistributionListEntityUsingDistributionListIdStatic, true, new string[] {  } );
			}
		}
		
		/// <summary>Called when the entity of the navigator DistributionList has a property changed.</summary>
		/// <param name="sender">The sender.</param>
		/// <param name="eventArgs">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
		private void OnDistributionListPropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs eventArgs )
		{
			// The value is read and then discarded. No property change on the related list affects
			// this entity.
			string propertyName = eventArgs.PropertyName;
		}

		/// <summary> Removes the sync logic for member _modifiedBy</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncModifiedBy(bool signalRelatedEntity, bool resetFKFields)
		{
			// "ModifiedDistributionListMembers" must match the name used in the ModifiedBy setter,
			// or the reverse collection on UserEntity falls out of step.
			base.PerformDesetupSyncRelatedEntity( _modifiedBy, new System.ComponentModel.PropertyChangedEventHandler( OnModifiedByPropertyChanged ), "ModifiedBy", RelationClasses.StaticDistributionListMemberRelations.UserEntityUsingModifiedByIdStatic, true, signalRelatedEntity, "ModifiedDistributionListMembers", resetFKFields, new int[] { (int)DistributionListMemberFieldIndex.ModifiedById } );
			_modifiedBy = null;
		}
		
		/// <summary> setups the sync logic for member _modifiedBy</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncModifiedBy(SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore relatedEntity)
		{
			// Same guard as for DistributionList: assigning the current instance again has no
			// effect.
			if(_modifiedBy!=relatedEntity)
			{		
				DesetupSyncModifiedBy(true, true);
				_modifiedBy = (UserEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _modifiedBy, new System.ComponentModel.PropertyChangedEventHandler( OnModifiedByPropertyChanged ), "ModifiedBy", RelationClasses.StaticDistributionListMemberRelations.UserEntityUsingModifiedByIdStatic, true, new string[] {  } );
			}
		}
		
		/// <summary>Called when the entity of the navigator ModifiedBy has a property changed.</summary>
		/// <param name="sender">The sender.</param>
		/// <param name="eventArgs">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
		private void OnModifiedByPropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs eventArgs )
		{
			string propertyName = eventArgs.PropertyName;
		}

		/// <summary> Removes the sync logic for member _user</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncUser(bool signalRelatedEntity, bool resetFKFields)
		{
			// "AsDistributionListMembers" must match the name used in the User setter. ModifiedBy
			// and User both point at UserEntity, so these two names are what keep the two reverse
			// collections apart.
			base.PerformDesetupSyncRelatedEntity( _user, new System.ComponentModel.PropertyChangedEventHandler( OnUserPropertyChanged ), "User", RelationClasses.StaticDistributionListMemberRelations.UserEntityUsingUserIdStatic, true, signalRelatedEntity, "AsDistributionListMembers", resetFKFields, new int[] { (int)DistributionListMemberFieldIndex.UserId } );
			_user = null;
		}
		
		/// <summary> setups the sync logic for member _user</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncUser(SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore relatedEntity)
		{
			// Same guard as for DistributionList: assigning the current instance again has no
			// effect.
			if(_user!=relatedEntity)
			{		
				DesetupSyncUser(true, true);
				_user = (UserEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _user, new System.ComponentModel.PropertyChangedEventHandler( OnUserPropertyChanged ), "User", RelationClasses.StaticDistributionListMemberRelations.UserEntityUsingUserIdStatic, true, new string[] {  } );
			}
		}
		
		/// <summary>Called when the entity of the navigator User has a property changed.</summary>
		/// <param name="sender">The sender.</param>
		/// <param name="eventArgs">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
		private void OnUserPropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs eventArgs )
		{
			string propertyName = eventArgs.PropertyName;
		}


		/// <summary>
		/// Gets all related data objects, stored in member variables of this entity. Does not take into account referential constraints in ActualForeignKeys designer property, so
		/// entities returned here can be completely different than the ones returned by a GetDependentRelatedEntities() call.
		/// </summary>
		/// <returns></returns>
		protected override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependingRelatedEntities()
		{
			// Always empty, because this entity holds no collections of entities that depend on
			// it.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
			return toReturn;
		}

		/// <summary>
		/// Gets all related data objects, stored in member variables of this entity. Takes into account referential constraints in ActualForeignKeys designer property, so
		/// entities returned here are the same as the ones returned in a delete rule check. 
		/// </summary>
		/// <returns></returns>
		protected override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> GetDependentRelatedEntities()
		{
			// The three many-to-one targets are returned as dependent entities. Null navigators
			// are skipped, so the list can be empty.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity2>();
			if(_distributionList!=null)
			{
				toReturn.Add(_distributionList);
			}
			if(_modifiedBy!=null)
			{
				toReturn.Add(_modifiedBy);
			}
			if(_user!=null)
			{
				toReturn.Add(_user);
			}
			return toReturn;
		}

			
		/// <summary>
		/// Gets a collection of all IEntityCollection member instances held by this entity.
		/// </summary>
		/// <returns></returns>
		protected override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> GetMemberEntityCollections()
		{
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2>();
			return toReturn;
		}

		/// <summary> Gets the related data, stored in member variables of this entity</summary>
		protected override System.Collections.Generic.Dictionary<string, object> GetRelatedData()
		{
			// All three keys are always present, even when the value is null.
			System.Collections.Generic.Dictionary<string, object> toReturn = new System.Collections.Generic.Dictionary<string, object>();
			toReturn.Add("DistributionList", _distributionList);
			toReturn.Add("ModifiedBy", _modifiedBy);
			toReturn.Add("User", _user);
			return toReturn;
		}
		

		/// <summary>GetObjectData</summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			if(SD.LLBLGen.Pro.ORMSupportClasses.SerializationHelper.Optimization != SD.LLBLGen.Pro.ORMSupportClasses.SerializationOptimization.Fast)
			{
				// An entity marked for deletion serializes null navigators, so related entities
				// are not carried along with a record that is about to be removed.
				info.AddValue("_distributionList", (!this.MarkedForDeletion?_distributionList:null));
				info.AddValue("_modifiedBy", (!this.MarkedForDeletion?_modifiedBy:null));
				info.AddValue("_user", (!this.MarkedForDeletion?_user:null));
			
				// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
				// __LLBLGENPRO_USER_CODE_REGION_END
			}

			// The base class writes the fields after the navigators, and it does so in every
			// serialization mode.
			base.GetObjectData(info, context);
		}
		
		
  		/// <summary>
		/// Returns the list of all relations of the DistributionListMemberEntity
		/// </summary>
		protected override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations() 
		{
			return new RelationClasses.DistributionListMemberRelations().GetAllRelations();
		}
			
		
		/// <summary>
		/// Returns the RelationPredicateBucket object to get the related entity 'DistributionList'
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoDistributionList()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			// The filter compares the list's Id with the FK value on this entity, not with the
			// loaded navigator, so it works even when the navigator was never fetched.
			toReturn.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(HelperClasses.DistributionListFields.Id, null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, this.DistributionListId));
			return toReturn;
		}

		/// <summary>
		/// Returns the RelationPredicateBucket object to get the related entity 'ModifiedBy'
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoModifiedBy()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			toReturn.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(HelperClasses.UserFields.Id, null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, this.ModifiedById));
			return toReturn;
		}

		/// <summary>
		/// Returns the RelationPredicateBucket object to get the related entity 'User'
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket GetRelationInfoUser()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IRelationPredicateBucket toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationPredicateBucket();
			// User and ModifiedBy both filter on UserFields.Id. Only the FK value compared, UserId
			// or ModifiedById, tells the two apart.
			toReturn.PredicateExpression.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(HelperClasses.UserFields.Id, null, SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, this.UserId));
			return toReturn;
		}

		/// <summary>
		/// Creates a new IEntityFactory2 instance which is the singleton/static instance of the entity factory for this entity 
		/// </summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2 CreateEntityFactory()
		{
			return SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(FactoryClasses.DistributionListMemberEntityFactory));
		}

		/// <summary>
		/// Adds any member entity collections queues which aren't empty to the 'collectionsQueue' specified
		/// </summary>
		protected override void AddToMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}
		
		/// <summary>
		/// Gets all member entity collections' queues which didn't fetch their entities for each IEntityCollection2 instance found in the source queue, and
		/// adds these to the 'collectionsQueue' specified.
		/// </summary>
		protected override void GetFromMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>
		/// Determines whether this instance has populated any of its own member entity collections (not including IEntity references!).
		/// </summary>
		/// <returns>
		/// 	true if this instance has populated member entity collections; otherwise, false.
		/// </returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			return 
				base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>
		/// Creates the member entity collections queue. Add all collections found in the source queue which should be fetched as well to this queue.
		/// </summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">The required queue. Used to construct the collections queue</param>
		protected override void CreateMemberEntityCollectionsQueue(System.Collections.Generic.Queue<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2> collectionsQueue, System.Collections.Generic.Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}

		/// <summary>
		/// Initializes the class members
		/// </summary>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields)
		{
			// OnInitializing and OnInitialized bracket the whole setup, so hooks see either no
			// state or complete state.
			this.OnInitializing();
			// Fields passed in are used as they are; otherwise a fresh field set is created. The
			// order matters: Fields must be set before InitClassMembers and OnInitialized run.
			this.Fields = fields ?? CreateFields();
			this.Validator = validator;

			InitClassMembers();

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END

			this.OnInitialized();
		}

		/// <summary>Gets the relation objects. Encapsulated in DistributionListMemberRelations class.</summary>
		public static RelationClasses.DistributionListMemberRelations Relations
		{
			// Each read returns a new relations object, so changes made to it are not shared.
			get { return new RelationClasses.DistributionListMemberRelations(); }
		}
		
		/// <summary>Gets the custom properties Hashtable for this entity. </summary>
		public new static System.Collections.Generic.Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Gets the IPrefetchPathElement2 object which represents the relation of this entity with the target entity. Used in prefetch path generation.</summary>
		public new static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathDistributionList
		{
			get
			{
				// Index [0] depends on GetRelationsForField returning exactly one relation for
				// "DistributionList". A new instance is built on every read.
				return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2((SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2)new HelperClasses.EntityCollection(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(FactoryClasses.DistributionListEntityFactory))), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("DistributionList")[0], (int)SOLRAZO.EasyBox.Business.EntityType.DistributionListMemberEntity, (int)SOLRAZO.EasyBox.Business.EntityType.DistributionListEntity, 0, null, null, null, null, "DistributionList", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}
			
		/// <summary>Gets the IPrefetchPathElement2 object which represents the relation of this entity with the target entity. Used in prefetch path generation.</summary>
		public new static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathModifiedBy
		{
			get
			{
				return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2((SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2)new HelperClasses.EntityCollection(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(FactoryClasses.UserEntityFactory))), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("ModifiedBy")[0], (int)SOLRAZO.EasyBox.Business.EntityType.DistributionListMemberEntity, (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, 0, null, null, null, null, "ModifiedBy", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}
			
		/// <summary>Gets the IPrefetchPathElement2 object which represents the relation of this entity with the target entity. Used in prefetch path generation.</summary>
		public new static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement2 PrefetchPathUser
		{
			get
			{
				return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement2((SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2)new HelperClasses.EntityCollection(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(FactoryClasses.UserEntityFactory))), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("User")[0], (int)SOLRAZO.EasyBox.Business.EntityType.DistributionListMemberEntity, (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, 0, null, null, null, null, "User", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}
		

		/// <summary>Gets the custom properties for this entity type.</summary>
		/// <value>The custom properties.</value>
		/// <remarks>Mainly useful for inheriting classes</remarks>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		protected override System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType { get { return CustomProperties; } }

		/// <summary>Gets the field custom properties for this entity type.</summary>
		/// <value>The field custom properties.</value>
		/// <remarks>Mainly useful for inheriting classes</remarks>
		public new static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}
		
		/// <summary>Gets the field custom properties for this entity type.</summary>
		/// <value>The field custom properties.</value>
		/// <remarks>Mainly useful for inheriting classes</remarks>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		protected override System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties; }
		}
		


		/// <summary> Represents the navigator which is mapped onto the association 'DistributionListMember.DistributionList - DistributionList.DistributionListMembers (m:1)'</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual DistributionListEntity DistributionList
		{
			get { return _distributionList; }
			set
			{
				// During deserialization the navigator is wired directly, without going through
				// SetSingleRelatedEntityNavigator, which would also update the other side's
				// collection while the graph is still only partly built.
				if(base.IsDeserializing)
				{
					SetupSyncDistributionList(value);
				}
				else
				{
					// The final true is passed on to the base navigator logic together with the
					// reverse collection name and the current value, so the old and new related
					// entities can both be updated.
					SetSingleRelatedEntityNavigator(value, "DistributionListMembers", "DistributionList", _distributionList, true);
				}
			}
		}
		
		/// <summary> Represents the navigator which is mapped onto the association 'DistributionListMember.ModifiedBy - User.ModifiedDistributionListMembers (m:1)'</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual UserEntity ModifiedBy
		{
			get { return _modifiedBy; }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncModifiedBy(value);
				}
				else
				{
					SetSingleRelatedEntityNavigator(value, "ModifiedDistributionListMembers", "ModifiedBy", _modifiedBy, true);
				}
			}
		}
		
		/// <summary> Represents the navigator which is mapped onto the association 'DistributionListMember.User - User.AsDistributionListMembers (m:1)'</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual UserEntity User
		{
			get { return _user; }
			set
			{
				if(base.IsDeserializing)
				{
					// As with DistributionList, a direct sync is used while deserializing.
					SetupSyncUser(value);
				}
				else
				{
					SetSingleRelatedEntityNavigator(value, "AsDistributionListMembers", "User", _user, true);
				}
			}
		}
		
		/// <summary>The DistributionListId property of the Entity DistributionListMember<br/><br/></summary>
		public virtual System.Int32 DistributionListId
		{
			// Getters cast the stored value to a non-nullable type, so a field that has never been
			// set or is null cannot be unboxed into it.
			get { return (System.Int32)GetValue((int)DistributionListMemberFieldIndex.DistributionListId, true); }
			set	{ SetValue((int)DistributionListMemberFieldIndex.DistributionListId, value); }
		}
		
		/// <summary>The EffectiveDateTime property of the Entity DistributionListMember<br/><br/></summary>
		public virtual System.DateTime EffectiveDateTime
		{
			get { return (System.DateTime)GetValue((int)DistributionListMemberFieldIndex.EffectiveDateTime, true); }
			set	{ SetValue((int)DistributionListMemberFieldIndex.EffectiveDateTime, value); }
		}
		
		/// <summary>The ExpiryDateTime property of the Entity DistributionListMember<br/><br/></summary>
		public virtual System.DateTime ExpiryDateTime
		{
			// ExpiryDateTime is a non-nullable DateTime, so there is no way to express a
			// membership without an end date.
			get { return (System.DateTime)GetValue((int)DistributionListMemberFieldIndex.ExpiryDateTime, true); }
			set	{ SetValue((int)DistributionListMemberFieldIndex.ExpiryDateTime, value); }
		}
		
		/// <summary>The Id property of the Entity DistributionListMember<br/><br/></summary>
		public virtual System.Int32 Id
		{
			get { return (System.Int32)GetValue((int)DistributionListMemberFieldIndex.Id, true); }
			set	{ SetValue((int)DistributionListMemberFieldIndex.Id, value); }
		}
		
		/// <summary>The ModifiedById property of the Entity DistributionListMember<br/><br/></summary>
		public virtual System.Int32 ModifiedById
		{
			get { return (System.Int32)GetValue((int)DistributionListMemberFieldIndex.ModifiedById, true); }
			set	{ SetValue((int)DistributionListMemberFieldIndex.ModifiedById, value); }
		}
		
		/// <summary>The UserId property of the Entity DistributionListMember<br/><br/></summary>
		public virtual System.Int32 UserId
		{
			get { return (System.Int32)GetValue((int)DistributionListMemberFieldIndex.UserId, true); }
			set	{ SetValue((int)DistributionListMemberFieldIndex.UserId, value); }
		}
		
		/// <summary>The Version property of the Entity DistributionListMember<br/><br/></summary>
		public virtual System.Byte[] Version
		{
			// Version has no setter and is read-only here. It is a byte array, and the instance
			// returned is the one held in the field value.
			get { return (System.Byte[])GetValue((int)DistributionListMemberFieldIndex.Version, true); }
		}
			

		/// <summary>Gets the inheritance hierarchy type this instance is in. If the returned value is not None, this entity is either the root entity of the hierarchy or a subtype in the hierarchy.</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}
		}

		/// <summary>Determines whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary>Gets the type of the hierarchy this entity is in. </summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		protected override int LLBLGenProEntityTypeValue
		{
			get { return (int)SOLRAZO.EasyBox.Business.EntityType.DistributionListMemberEntity; }
		}

		
		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode
		// __LLBLGENPRO_USER_CODE_REGION_END

		
		/// <summary>
		/// Contains the field names of the related entities.<br/><br/>
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public static class MemberNames
		{
			/// <summary>Member name DistributionList</summary>
			public static readonly string DistributionList = "DistributionList";
			/// <summary>Member name ModifiedBy</summary>
			public static readonly string ModifiedBy = "ModifiedBy";
			/// <summary>Member name User</summary>
			public static readonly string User = "User";
		}
	}
}
