namespace SOLRAZO.EasyBox.Business.EntityClasses {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using SD.LLBLGen.Pro.ORMSupportClasses;
	using SOLRAZO.EasyBox.Business.FactoryClasses;
	using SOLRAZO.EasyBox.Business.HelperClasses;

	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END


	///<summary>
	/// Entity class which represents the entity 'DistributionList'.<br/><br/>
	/// 
	///</summary>
	[Serializable]
	public class DistributionListEntity : PrincipalEntity
	{
		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END
		private HelperClasses.EntityCollection<DistributionListMemberEntity> _distributionListMembers;
		private HelperClasses.EntityCollection<DistributionListTemporalEntity> _versions;
		private static Dictionary<string, string>	_customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static class MemberNames
		{
			/// <summary>Member name ClientInformation</summary>
			public static readonly string ClientInformation = "ClientInformation";
			/// <summary>Member name ModifiedBy</summary>
			public static readonly string ModifiedBy = "ModifiedBy";
			/// <summary>Member name DistributionListMembers</summary>
			public static readonly string DistributionListMembers = "DistributionListMembers";
			/// <summary>Member name Versions</summary>
			public static readonly string Versions = "Versions";
			/// <summary>Member name MessageRecipients</summary>
			public static readonly string MessageRecipients = "MessageRecipients";
		}

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>
		static DistributionListEntity()
		{
			// Runs once per AppDomain before any instance, so the static dictionaries are never
			// null when read.
			SetupCustomPropertyHashtables();
		}
		
		/// <summary> CTor</summary>
		public DistributionListEntity():base()
		{
			// Every constructor runs the same initialisation and sets the same name, so a new
			// constructor must do both.
			InitClassEmpty();
			SetName("DistributionListEntity");

			// __LLBLGENPRO_USER_CODE_REGION_START ExtraConstructorInitCode1
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public DistributionListEntity(IEntityFields2 fields):base(fields)
		{
			InitClassEmpty();
			SetName("DistributionListEntity");
			// __LLBLGENPRO_USER_CODE_REGION_START ExtraConstructorInitCode2
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this DistributionListEntity</param>
		public DistributionListEntity(IValidator validator):base(validator)
		{
			InitClassEmpty();
			SetName("DistributionListEntity");
			// __LLBLGENPRO_USER_CODE_REGION_START ExtraConstructorInitCode3
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		/// <summary> CTor</summary>
		/// <param name="id">PK value for DistributionList which data should be fetched into this DistributionList object</param>
		public DistributionListEntity(System.Int32 id):base(id)
		{
			InitClassEmpty();
			SetName("DistributionListEntity");
			// __LLBLGENPRO_USER_CODE_REGION_START ExtraConstructorInitCode4
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The validator object for this DistributionListEntity</param>
		/// <param name="id">PK value for DistributionList which data should be fetched into this DistributionList object</param>
		public DistributionListEntity(System.Int32 id, IValidator validator):base(id, validator)
		{
			InitClassEmpty();
			SetName("DistributionListEntity");
			// __LLBLGENPRO_USER_CODE_REGION_START ExtraConstructorInitCode5
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Private CTor for deserialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected DistributionListEntity(SerializationInfo info, StreamingContext context) : base(info, context)
				{
			// In fast serialization mode the collections are not read here, so this branch must
			// stay in step with the same check in GetObjectData or the stream and the reader
			// disagree.
			if (SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				_distributionListMembers = (HelperClasses.EntityCollection<DistributionListMemberEntity>)info.GetValue("_distributionListMembers", typeof(HelperClasses.EntityCollection<DistributionListMemberEntity>));
				_versions = (HelperClasses.EntityCollection<DistributionListTemporalEntity>)info.GetValue("_versions", typeof(HelperClasses.EntityCollection<DistributionListTemporalEntity>));

				// Runs only after both collections are restored, so the field fixup sees the
				// related collections already in place.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}


		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by data-binding.</remarks>
		protected override void SetRelatedEntityProperty(string propertyName, IEntityCore entity)
		{
			switch(propertyName)
			{
				// __LLBLGENPRO_USER_CODE_REGION_START SetRelatedEntityProperty
				// __LLBLGENPRO_USER_CODE_REGION_END
				case "DistributionListMembers":
					// The cast throws if a data-binding caller passes an entity of another type
					// under this name.
					this.DistributionListMembers.Add((DistributionListMemberEntity)entity);
					break;
				case "Versions":
					this.Versions.Add((DistributionListTemporalEntity)entity);
					break;
				default:
					base.SetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}
		
		/// <summary>Gets the relations collection for field if it's of a EntityType. </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>The relations collection for the field (if it's of a EntityType) else an empty RelationCollection</returns>
		protected override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return DistributionListEntity.GetRelationsForField(fieldName);
		}
		
		/// <summary>Gets the relations collection for field if it's of a EntityType. Static version.</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>The relations collection for the field (if it's of a EntityType) else an empty RelationCollection</returns>
		internal static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				// __LLBLGENPRO_USER_CODE_REGION_START GetRelationsForField
				// __LLBLGENPRO_USER_CODE_REGION_END
				case "DistributionListMembers":
					toReturn.Add(Relations.DistributionListMemberEntityUsingDistributionListId);
					break;
				case "Versions":
					toReturn.Add(Relations.DistributionListTemporalEntityUsingDistributionListId);
					break;
				default:
					// Names not handled here are resolved by the base entity, which replaces the
					// empty collection created above.
					toReturn = PrincipalEntity.GetRelationsForField(fieldName);
					break;
			}
			return toReturn;
		}

		/// <summary>
		/// Checks if one way relations have to be registered for the field/property specified. If the property represents an FK field, this call will be
		/// forwarded to an one way relation registering routine for that field. If not, it will check if there's an entity property with the name specified
		/// and if so, it'll register the FK fields of that entity as required fields and will set the requested entity as the value to
		/// get in the referenced entity when the PK in this entity is set or the FK fields in this entity are updated.
		/// This method is also called when the same named field properties are called on this entity.
		/// </summary>
		/// <param name="propertyName">Name of the property to register the relation(s) for</param>
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				// With no property name, this class registers no one-way relations of its own, so
				// the answer depends only on the base.
				case null:
					// numberOfOneWayRelations is always zero at this point, so the result equals
					// the base call.
					return ((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(null));
				// __LLBLGENPRO_USER_CODE_REGION_START CheckOneWayRelations
				// __LLBLGENPRO_USER_CODE_REGION_END
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}
		
		/// <summary>
		/// Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.
		/// This method looks at the fieldName specified and will call the Add method for the collection which property is mapped onto this field
		/// </summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of the field onto the property is mapped which is mapped onto a field in the related entity</param>
		protected override void SetRelatedEntity(IEntityCore relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				// __LLBLGENPRO_USER_CODE_REGION_START SetRelatedEntity
				// __LLBLGENPRO_USER_CODE_REGION_END
				case "DistributionListMembers":
					this.DistributionListMembers.Add((DistributionListMemberEntity)relatedEntity);
					break;
				case "Versions":
					this.Versions.Add((DistributionListTemporalEntity)relatedEntity);
					break;
				default:
					base.SetRelatedEntity(relatedEntity, fieldName);
					break;
			}
		}
		
		/// <summary>
		/// Unsets the related entity property from this. If the property is a collection, it will remove the entity specified from that collection.
		/// This method looks at the fieldName specified and will call the Remove method for the collection which property is mapped onto this field. This call
		/// will otherwise be the same as UnsetRelatedEntity without the signalRelatedEntityManyToOne.
		/// This method looks at the fieldName specified and will call the Remove method for the collection which property is mapped onto this field
		/// </summary>
		/// <param name="relatedEntity">Entity to unset as an related entity</param>
		/// <param name="fieldName">Name of the field onto the property is mapped which is mapped onto a field in the related entity</param>
		protected override void UnsetRelatedEntity(IEntityCore relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				// __LLBLGENPRO_USER_CODE_REGION_START UnsetRelatedEntity
				// __LLBLGENPRO_USER_CODE_REGION_END
				case "DistributionListMembers":
					// Removal goes through the base helper so the many-to-one side can be
					// signalled when the flag is set.
					base.PerformRelatedEntityRemoval(this.DistributionListMembers, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "Versions":
					base.PerformRelatedEntityRemoval(this.Versions, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					base.UnsetRelatedEntity(relatedEntity, fieldName, signalRelatedEntityManyToOne);
					break;
			}
		}
		
		/// <summary>Gets a list of all entities, fetched and referenced by current entity (so all dependent related entities).</summary>
		/// <returns>List with all entities depending on this entity.</returns>
		protected override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2>	toReturn = new List<IEntity2>();
			// Adds nothing of its own; members and versions are not returned as depending entities
			// here.
			toReturn.AddRange(base.GetDependingRelatedEntities());

			// __LLBLGENPRO_USER_CODE_REGION_START GetDependingRelatedEntities
			// __LLBLGENPRO_USER_CODE_REGION_END
			return toReturn;
		}

		/// <summary>Gets a list of all entities, which are dependent on the current entity (so all entities which have a dependency on this entity).</summary>
		/// <returns>List with all entities depending on this entity.</returns>
		protected override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2>	toReturn = new List<IEntity2>();
			// Adds nothing of its own beyond the base list.
			toReturn.AddRange(base.GetDependentRelatedEntities());
			// __LLBLGENPRO_USER_CODE_REGION_START GetDependentRelatedEntities
			// __LLBLGENPRO_USER_CODE_REGION_END

			return toReturn;
		}

		/// <summary>Gets all related data objects, stored in field with a member entity type. These are all entity relations this entity has.</summary>
		/// <returns>List with all entity collection objects which are mapped onto a relation in the database in which this entity is related onto.</returns>
		/// <remarks>Only useful for entity fetch queries.</remarks>
		protected override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			// This class's collections come before the base ones here, the reverse of the queue
			// methods, which put the base first.
			toReturn.Add(DistributionListMembers);
			toReturn.Add(Versions);
			toReturn.AddRange(base.GetMemberEntityCollections());

			// __LLBLGENPRO_USER_CODE_REGION_START GetMemberEntityCollections
			// __LLBLGENPRO_USER_CODE_REGION_END
			
			return toReturn;
		}

		/// <summary> Gets a predicateexpression which filters on this entity</summary>
		/// <returns>ready to use predicateexpression</returns>
		/// <remarks>Only useful in combination with a relation</remarks>
		public static IPredicateExpression GetEntityTypeFilter()
		{
			// Produces a filter on the type discriminator so only DistributionList rows of the
			// shared hierarchy match.
			return HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("DistributionListEntity", false);
		}
		
		/// <summary> Gets a predicateexpression which filters on the negated specified value of this entity</summary>
		/// <param name="negate">Flag to produce a NOT filter, value true for negate and false for non-negate</param>
		/// <returns>ready to use predicateexpression</returns>
		/// <remarks>Only useful in combination with a relation</remarks>
		public static IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			return HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("DistributionListEntity", negate);
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// A collection is only written when it exists, has at least one entity and this
				// entity is not marked for deletion; otherwise null is stored, so an empty or
				// deleted list travels without its related rows.
				info.AddValue("_distributionListMembers", ((_distributionListMembers != null) && (_distributionListMembers.Count > 0) && !this.MarkedForDeletion) ? _distributionListMembers : null);
				info.AddValue("_versions", ((_versions != null) && (_versions.Count > 0) && !this.MarkedForDeletion) ? _versions : null);
			}
			base.GetObjectData(info, context);
		}

		/// <summary>
		/// check if this entity is a subTypeOf entity. Used by PK setting routines in insert scenario's
		/// </summary>
		/// <param name="typeOfEntity"></param>
		/// <returns></returns>
		protected override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			// The int is cast to EntityType, so it must be a defined value of that enum or its
			// name string will be a bare number.
			return HelperClasses.InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("DistributionListEntity", ((EntityType)typeOfEntity).ToString());
		}

		// Extra methods
		protected override List<IEntityRelation> GetAllRelations()
		{
			return new SOLRAZO.EasyBox.Business.RelationClasses.DistributionListRelations().GetAllRelations();
		}

		/// <summary>Gets a predicate expression which filters on the specified relation type</summary>
		/// <returns>Predicate expression which performs a relation bucket filter with the current entity</returns>
		public virtual IRelationPredicateBucket GetRelationInfoDistributionListMembers()
		{
			IRelationPredicateBucket bucketToReturn = new RelationPredicateBucket();
			// Filters members on this entity's Id; for a new, unsaved list the Id has no persisted
			// value, so the bucket will not match stored rows.
			bucketToReturn.PredicateExpression.Add(new FieldCompareValuePredicate(DistributionListMemberFields.DistributionListId, null, ComparisonOperator.Equal, this.Id));
			return bucketToReturn;
		}

		/// <summary>Gets a predicate expression which filters on the specified relation type</summary>
		/// <returns>Predicate expression which performs a relation bucket filter with the current entity</returns>
		public virtual IRelationPredicateBucket GetRelationInfoVersions()
		{
			IRelationPredicateBucket bucketToReturn = new RelationPredicateBucket();
			// Same Id-based filter as GetRelationInfoDistributionListMembers, applied to the
			// versions table.
			bucketToReturn.PredicateExpression.Add(new FieldCompareValuePredicate(DistributionListTemporalFields.DistributionListId, null, ComparisonOperator.Equal, this.Id));
			return bucketToReturn;
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			// The factory comes from a shared cache rather than a new instance on each call.
			return EntityFactoryCache2.GetEntityFactory(typeof(DistributionListEntityFactory));
		}

		/// <summary>Adds the member collections to the collections queue (base first)</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// Enqueues the raw fields, which may be null when a collection was never touched; the
			// receiving side must accept null entries in these positions.
			collectionsQueue.Enqueue(_distributionListMembers);
			collectionsQueue.Enqueue(_versions);
		}

		/// <summary>Gets the member collections queue from the queue (base first)</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// Dequeue order must match AddToMemberEntityCollectionsQueue exactly: base collections
			// first, then members, then versions. The casts throw if the order drifts.
			_distributionListMembers = (HelperClasses.EntityCollection<DistributionListMemberEntity>)collectionsQueue.Dequeue();
			_versions = (HelperClasses.EntityCollection<DistributionListTemporalEntity>)collectionsQueue.Dequeue();
		}

		/// <summary>Determines whether the entity has populated member collections</summary>
		/// <returns>true if the entity has populated member collections.</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			bool toReturn = false;
			// Counts a collection as populated once it has been created, even if it holds no
			// entities.
			toReturn |= (_distributionListMembers != null);
			toReturn |= (_versions != null);
			// Collections of this class are checked before the base, but the result is true if any
			// level has one.
			return toReturn || base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates the member entity collections queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">The required queue.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// Both queues must be walked in the same order the base class uses and then members
			// before versions, one required flag per collection; reordering or skipping a Dequeue
			// shifts every later collection onto the wrong slot.
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new HelperClasses.EntityCollection<DistributionListMemberEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DistributionListMemberEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new HelperClasses.EntityCollection<DistributionListTemporalEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DistributionListTemporalEntityFactory))) : null);
		}

		/// <summary>Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.</summary>
		/// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
		protected override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = base.GetRelatedData();
			// Dictionary.Add throws on a duplicate key, so these names must not also be used by
			// the base class's related data.
			toReturn.Add("DistributionListMembers", _distributionListMembers);
			toReturn.Add("Versions", _versions);
			return toReturn;
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
		}

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty()
		{
			InitClassMembers();
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static RelationClasses.DistributionListRelations Relations
		{
			// Each access builds a new relations object; callers should keep the result rather
			// than reading this in a loop.
			get { return new RelationClasses.DistributionListRelations(); }
		}
		
		/// <summary>Gets the custom properties for this entity type</summary>
		/// <returns>A name-value pair list with the custom properties, for the entity type of this instance, stored in the meta data. </returns>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Gets the PrefetchPathElement instance to specify DistributionListMembers to prefetch. Is a members of class PrefetchPathElementDistributionList to make it strongly-typed/statically resolved.</summary>
		public static IPrefetchPathElement2 PrefetchPathDistributionListMembers
		{
			// The relation is taken from index 0 of GetRelationsForField, which relies on that
			// method adding exactly one relation for this name. The 2 matches
			// LLBLGenProEntityTypeValue; 4 and 5 differ between the two prefetch paths and must
			// stay distinct.
			get { return new PrefetchPathElement2((IEntityCollection2)new HelperClasses.EntityCollection<DistributionListMemberEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DistributionListMemberEntityFactory))), (IEntityRelation)GetRelationsForField("DistributionListMembers")[0], 2, 4, 0, null, null, null, null, "DistributionListMembers", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}
		
		/// <summary>Gets the PrefetchPathElement instance to specify Versions to prefetch. Is a members of class PrefetchPathElementDistributionList to make it strongly-typed/statically resolved.</summary>
		public static IPrefetchPathElement2 PrefetchPathVersions
		{
			// Same layout as PrefetchPathDistributionListMembers; the field name string must match
			// the case label in GetRelationsForField or the lookup falls through to the base and
			// index 0 may not be this relation.
			get { return new PrefetchPathElement2((IEntityCollection2)new HelperClasses.EntityCollection<DistributionListTemporalEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DistributionListTemporalEntityFactory))), (IEntityRelation)GetRelationsForField("Versions")[0], 2, 5, 0, null, null, null, null, "Versions", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}
		/// <summary>Gets the custom properties for this entity type</summary>
		/// <remarks>Property is in HideInEditor category to prevent an endless recursion when a dataobject (f.i. in VS.NET) displays the
		/// properties of this entity object in a grid.</remarks>
		[Browsable(false), XmlIgnore]
		protected override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return DistributionListEntity.CustomProperties;}
		}
		
		/// <summary>Gets the custom properties hashtable per field for this entity type</summary>
		/// <returns>A name-value pair list with the custom properties, for the entity type of this instance, stored in the meta data. </returns>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}

		/// <summary>Gets the custom properties hashtable per field for this entity type</summary>
		/// <remarks>Property is in HideInEditor category to prevent an endless recursion when a dataobject (f.i. in VS.NET) displays the
		/// properties of this entity object in a grid.</remarks>
		[Browsable(false), XmlIgnore]
		protected override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return DistributionListEntity.FieldsCustomProperties; }
		}

		/// <summary>Represents the navigator which is mapped onto the 'DistributionListMember' relation. It represents a collection of 'DistributionListMember'.</summary>
		[TypeContainedAttribute(typeof(DistributionListMemberEntity))]
		public virtual HelperClasses.EntityCollection<DistributionListMemberEntity> DistributionListMembers { get { return GetOrCreateEntityCollection<DistributionListMemberEntity, DistributionListMemberEntityFactory>("DistributionList", true, false, ref _distributionListMembers);} }
		
		/// <summary>Represents the navigator which is mapped onto the 'DistributionListTemporal' relation. It represents a collection of 'DistributionListTemporal'.</summary>
		[TypeContainedAttribute(typeof(DistributionListTemporalEntity))]
		public virtual HelperClasses.EntityCollection<DistributionListTemporalEntity> Versions { get { return GetOrCreateEntityCollection<DistributionListTemporalEntity, DistributionListTemporalEntityFactory>("DistributionList", true, false, ref _versions);} }
		
		/// <summary>Gets the inheritance hierarchy type for this entity class.</summary>
		/// <remarks>Dependent on the value returned, a different set of fields is considered to be a part of this entity class. </remarks>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.TargetPerEntityHierarchy;} }
		
		/// <summary>Gets a value indicating whether this Entity class is a Subtype.</summary>
		protected override bool LLBLGenProIsSubType { get { return true;} }
		/// <summary>Gets a value indicating which entity type this entity class represents.</summary>
		/// <remarks>Property is in HideInEditor category to prevent an endless recursion when a dataobject (f.i. in VS.NET) displays the
		/// properties of this entity object in a grid.</remarks>
		[Browsable(false), XmlIgnore]
		protected override int LLBLGenProEntityTypeValue { get {return 2; } }

		#region Custom Entity code
	
		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode
		// __LLBLGENPRO_USER_CODE_REGION_END
	
		#endregion
	}
}
