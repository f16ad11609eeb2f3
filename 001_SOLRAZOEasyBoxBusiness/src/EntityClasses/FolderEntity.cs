using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SOLRAZO.EasyBox.Business;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SOLRAZO.EasyBox.Business.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Folder'.
	/// </summary>
	[Serializable()]
	public partial class FolderEntity : CommonEntityBase
	{
		#region Class Member Declarations
		/// <summary>
		/// Stays null until Versions is first read, so a folder that never touches its versions
		/// carries no collection.
		/// </summary>
		private SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<FolderTemporalEntity> _versions;
		private SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<MessageFolderEntity> _messageFolders;

		/// <summary>
		/// Filled once by the static constructor and shared by every instance; never replaced
		/// afterwards.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		#endregion

	
		/// <summary>
		/// Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.
		/// </summary>
		static FolderEntity()
		{
			SetupCustomPropertyHashtables();
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="FolderEntity"/> class.
		/// </summary>
		public FolderEntity() : base("FolderEntity")
		{
			// Passing null fields makes InitClassEmpty build a fresh field set, so the entity
			// starts new with no values.
			InitClassEmpty(null, null);
		}

		/// <summary>Initializes a new instance of the <see cref="FolderEntity"/> class.</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public FolderEntity(IEntityFields2 fields) : base("FolderEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary>Initializes a new instance of the <see cref="FolderEntity"/> class.</summary>
		/// <param name="validator">The custom validator object for this FolderEntity</param>
		public FolderEntity(IValidator validator) : base("FolderEntity")
		{
			InitClassEmpty(validator, null);
		}

		/// <summary>Initializes a new instance of the <see cref="FolderEntity"/> class.</summary>
		/// <param name="id">PK value for Folder which data should be fetched into this Folder object</param>
		public FolderEntity(System.Int32 id) : base("FolderEntity")
		{
			InitClassEmpty(null, null);
			// Setting Id only marks which row to fetch; nothing is loaded until the entity is
			// fetched through an adapter.
			this.Id = id;
		}

		/// <summary>Initializes a new instance of the <see cref="FolderEntity"/> class.</summary>
		/// <param name="id">PK value for Folder which data should be fetched into this Folder object</param>
		/// <param name="validator">The custom validator object for this FolderEntity</param>
		public FolderEntity(System.Int32 id, IValidator validator) : base("FolderEntity")
		{
			InitClassEmpty(validator, null);
			this.Id = id;
		}

		/// <summary>
		/// Protected CTor for deserialization
		/// </summary>
		/// <param name="info">serialization info</param>
		/// <param name="context">serialization context</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected FolderEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// With Fast optimization the collections travel through the member-collections queue
			// rather than the info bag, so reading them here would fail or double-load.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				this._versions = (SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<FolderTemporalEntity>)info.GetValue("_versions", typeof(SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<FolderTemporalEntity>));
				// Either value may come back null, because GetObjectData writes null for empty
				// collections or a folder marked for deletion.
				this._messageFolders = (SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<MessageFolderEntity>)info.GetValue("_messageFolders", typeof(SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<MessageFolderEntity>));

				// check for corruption in serialized data
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}


		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as a related entity.</param>
		protected override void SetRelatedEntityProperty(string propertyName, IEntityCore entity)
		{
			switch(propertyName)
			{
				case "Versions":
					// The cast throws InvalidCastException if the framework passes an entity of
					// another type for this name.
					this.Versions.Add((FolderTemporalEntity)entity);
					break;
				case "MessageFolders":
					this.MessageFolders.Add((MessageFolderEntity)entity);
					break;
				default:
					// Names other than the two collections go to the partial hook, so extensions
					// can handle their own relations.
					OnSetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}

		/// <summary>Gets a collection of related entities referenced by this entity which are related using the relation mapped onto the foreign key field specified using the fieldName parameter. 
		/// The current direction of the relation is important. </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>a collection of related entities</returns>
		protected override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			// Delegates to the static helper so prefetch paths can get the same relations without
			// an instance.
			return GetRelationsForField(fieldName);
		}

		internal static RelationCollection GetRelationsForField(string fieldName)
		{
			// An unknown field name yields an empty collection, not an error; callers indexing [0]
			// would then fail.
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "Versions":
					toReturn.Add(Relations.FolderTemporalEntityUsingFolderId);
					break;
				case "MessageFolders":
					toReturn.Add(Relations.MessageFolderEntityUsingFolderId);
					break;
				default:
					break;
			}
			return toReturn;
		}
		
		/// <summary>Returns true if there are one-way relations active in the 'manyToOne role'. This is used to check these one-way related entities when determining if an entity can be deleted.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <returns>true if there are one-way relations active in the 'manyToOne role'.</returns>
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// This folder has no many-to-one one-way relations, so the count stays zero and only
			// the base result decides.
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					return numberOfOneWayRelations > 0 || base.CheckOneWayRelations(null);
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity.</param>
		/// <param name="fieldName">Name of the field which maps with the relation.</param>
		protected override void SetRelatedEntity(IEntityCore relatedEntity, string fieldName)
		{
			// Unlike SetRelatedEntityProperty, unknown names are ignored here without calling any
			// hook.
			switch(fieldName)
			{
				case "Versions":
					this.Versions.Add((FolderTemporalEntity)relatedEntity);
					break;
				case "MessageFolders":
					this.MessageFolders.Add((MessageFolderEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property which has the name specified to the entity specified.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity.</param>
		/// <param name="fieldName">Name of the field which maps with the relation.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true the related entity's property will be unset, otherwise not</param>
		protected override void UnsetRelatedEntity(IEntityCore relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "Versions":
					// The flag is passed through so the removed version's own back-reference is
					// cleared only when asked.
					this.PerformRelatedEntityRemoval(this.Versions, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "MessageFolders":
					this.PerformRelatedEntityRemoval(this.MessageFolders, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}
		/// <summary>Gets a list of all entities this entity has a dependent relation with.</summary>
		/// <returns>A list of all related entities which are depending on this entity</returns>
		protected override List<IEntity2> GetDependingRelatedEntities()
		{
			// Empty because nothing this folder relates to must be saved before it; both relations
			// point from the children to the folder.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a list of all entities this entity has a dependent or exclusive relation with.</summary>
		/// <returns>A list of all related entities which are depending on or exclusive to this entity</returns>
		protected override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}


		/// <summary>Gets a list of all entity collections stored as member variables in this entity.</summary>
		/// <returns>A list with entity collections which are stored as member variables in this entity, for example all related entities which weren't persisted yet</returns>
		protected override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			// Reading the properties, not the fields, creates the collections if absent, so the
			// list never holds null.
			toReturn.Add(this.Versions);
			toReturn.Add(this.MessageFolders);
			return toReturn;
		}


		/// <summary>
		/// Gets the object data for serialization. Related collections are only serialized when they contain entities and this entity isn't marked for deletion.
		/// </summary>
		/// <param name="info">Serialization info object to fill.</param>
		/// <param name="context">Streaming context to use.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Must match the deserialization constructor: both write or both skip the same two
			// keys, or reading throws.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// Writing null for an empty collection or a deleted folder keeps the payload
				// small; after the round trip the field is null and is recreated on next access.
				info.AddValue("_versions", ((_versions!=null) && (_versions.Count>0) && !this.MarkedForDeletion)?_versions:null);
				info.AddValue("_messageFolders", ((_messageFolders!=null) && (_messageFolders.Count>0) && !this.MarkedForDeletion)?_messageFolders:null);
			}
			// Base data is written after the collections; order in the info bag does not matter
			// since values are read by key.
			base.GetObjectData(info, context);
		}

		/// <summary>Gets all relations of this entity.</summary>
		/// <returns>A list of all relations of this entity</returns>
		protected override List<IEntityRelation> GetAllRelations()
		{
			return new SOLRAZO.EasyBox.Business.RelationClasses.FolderRelations().GetAllRelations();
		}

		/// <summary>Gets a predicateexpression which filters on this entity</summary>
		/// <returns>ready to use predicateexpression</returns>
		public virtual IRelationPredicateBucket GetRelationInfoVersions()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// Filters versions by this folder's current Id; for a new unsaved folder that Id is
			// its default, so the filter matches no persisted folder.
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(FolderTemporalFields.FolderId, null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}

		/// <summary>Gets a predicateexpression which filters on this entity</summary>
		/// <returns>ready to use predicateexpression</returns>
		public virtual IRelationPredicateBucket GetRelationInfoMessageFolders()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(MessageFolderFields.FolderId, null, ComparisonOperator.Equal, this.Id));
			return bucket;
		}
		
		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(SOLRAZO.EasyBox.Business.FactoryClasses.FolderEntityFactory));
		}
		
		/// <summary>Adds the member collections to the collections queue (POST deserialization processing)</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// The order here must match the Dequeue order in GetFromMemberEntityCollectionsQueue
			// and CreateMemberEntityCollectionsQueue: versions first, then message links.
			collectionsQueue.Enqueue(this._versions);
			collectionsQueue.Enqueue(this._messageFolders);
		}

		/// <summary>
		/// Gets the member collections from the collections queue (POST deserialization processing).
		/// </summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			// A null entry is allowed; it means the collection was absent when serialized.
			_versions = (SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<FolderTemporalEntity>)collectionsQueue.Dequeue();
			_messageFolders = (SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<MessageFolderEntity>)collectionsQueue.Dequeue();
		}
				
		/// <summary>
		/// Determines whether there are populated member entity collections in this instance (POST serialization processing) 
		/// </summary>
		/// <returns>true if there are populated member entity collections</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			bool toReturn = false;
			// Reports true as soon as either collection was ever created, even if empty.
			toReturn |= this._versions != null;
			toReturn |= this._messageFolders != null;
			return toReturn ? true : base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>
		/// Creates the member entity collections queue for the POST serialization processing
		/// </summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">The required queue.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			// One bool per collection is dequeued, in the same versions-then-links order; false
			// leaves that slot null.
			collectionsQueue.Enqueue(requiredQueue.Dequeue()?new SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<FolderTemporalEntity>(EntityFactoryCache2.GetEntityFactory(typeof(SOLRAZO.EasyBox.Business.FactoryClasses.FolderTemporalEntityFactory))):null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue()?new SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<MessageFolderEntity>(EntityFactoryCache2.GetEntityFactory(typeof(SOLRAZO.EasyBox.Business.FactoryClasses.MessageFolderEntityFactory))):null);
		}

		/// <summary>Gets the dictionary of the related data of this entity.</summary>
		/// <returns>dictionary with fieldname as key and the value of that field as value</returns>
		protected override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("Versions", this._versions);
			toReturn.Add("MessageFolders", this._messageFolders);
			return toReturn;
		}

		#region Class Property Declarations
		/// <summary>Gets the InheritanceHierarchyType value which indicates which entity in an inheritance hierarchy this entity is.</summary>
		/// <remarks> This entity is not in an inheritance hierarchy, so it returns InheritanceHierarchyType.None</remarks>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType 
		{ 
			get { return InheritanceHierarchyType.None;}
		}



		/// <summary>
		/// Gets a boolean which indicates if this entity instance is a subtype of another entity.
		/// </summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}
		
		/// <summary>
		/// Gets the EntityType enum value of this entity.
		/// </summary>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		protected override int LLBLGenProEntityTypeValue
		{
			// Entity type code used by the framework; the prefetch paths below pass the same 7 as
			// their source type.
			get { return 7;}
		}


		/// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
		public static SOLRAZO.EasyBox.Business.RelationClasses.FolderRelations Relations
		{
			// A new relations object is built on every access, so avoid calling it in tight loops.
			get	{ return new SOLRAZO.EasyBox.Business.RelationClasses.FolderRelations(); }
		}


		/// <summary>The custom properties for this entity type.</summary>
		public new static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
		

		/// <summary>Returns a prefetch path element which can be used for eager loading</summary>
		public static IPrefetchPathElement2 PrefetchPathVersions
		{
			get	
			{ 
				IEntityRelation relationFolderEntity__;
				// Safe to index [0] only because GetRelationsForField always adds exactly one
				// relation for "Versions".
				relationFolderEntity__ = (IEntityRelation)FolderEntity.GetRelationsForField("Versions")[0];
				// 7 is this entity's type code and 8 the related versions type code; the trailing
				// 0 and nulls mean no row limit, filter, extra relations or sorting.
				return new PrefetchPathElement2(new EntityCollection<FolderTemporalEntity>(EntityFactoryCache2.GetEntityFactory(typeof(SOLRAZO.EasyBox.Business.FactoryClasses.FolderTemporalEntityFactory))) ,(IEntityRelation)relationFolderEntity__, 7, 8, 0, /* No predicate/relations/sorting */ null, null, null, null, "Versions", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}
		
		/// <summary>Returns a prefetch path element which can be used for eager loading</summary>
		public static IPrefetchPathElement2 PrefetchPathMessageFolders
		{
			get	
			{ 
				IEntityRelation relationFolderEntity__;
				relationFolderEntity__ = (IEntityRelation)FolderEntity.GetRelationsForField("MessageFolders")[0];
				// Same layout as the versions path, with 11 as the message-link type code.
				return new PrefetchPathElement2(new EntityCollection<MessageFolderEntity>(EntityFactoryCache2.GetEntityFactory(typeof(SOLRAZO.EasyBox.Business.FactoryClasses.MessageFolderEntityFactory))) ,(IEntityRelation)relationFolderEntity__, 7, 11, 0, /* No predicate/relations/sorting */ null, null, null, null, "MessageFolders", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}
		
		/// <summary>The custom properties for the type of this entity instance.</summary>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		protected override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}
		
		/// <summary>The custom properties for the fields of this entity type. The returned Dictionary contains per fieldname a Dictionary of fields existing for that field. </summary>
		public new static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}
		
		/// <summary>The custom properties for the fields of this entity.(instance)</summary>
		/// <remarks>The returned Dictionary contains per fieldname a Dictionary of fields existing for that field. </remarks>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		protected override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary>The Id property of the Entity Folder</summary>
		public virtual System.Int32 Id
		{
			// The true flag asks for the stored default when the field has no value instead of
			// throwing on the cast.
			get { return (System.Int32)GetValue((int)FolderFieldIndex.Id, true); }
			set	{ SetValue((int)FolderFieldIndex.Id, value); }
		}

		/// <summary> Gets the collection of related entities of type 'FolderTemporalEntity'</summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(FolderTemporalEntity))]
		public virtual SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<FolderTemporalEntity> Versions
		{
			// Creates the collection on first access; "Folder" is the property on each version
			// that points back here, so adding a version sets its folder.
			get { return GetOrCreateEntityCollection<FolderTemporalEntity, SOLRAZO.EasyBox.Business.FactoryClasses.FolderTemporalEntityFactory>("Folder", true, false, ref _versions); }
		}

		/// <summary> Gets the collection of related entities of type 'MessageFolderEntity'</summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(MessageFolderEntity))]
		public virtual SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<MessageFolderEntity> MessageFolders
		{
			get { return GetOrCreateEntityCollection<MessageFolderEntity, SOLRAZO.EasyBox.Business.FactoryClasses.MessageFolderEntityFactory>("Folder", true, false, ref _messageFolders); }
		}

		#endregion
	}
}
