namespace SOLRAZO.EasyBox.Business.EntityClasses
{
	using System;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using SOLRAZO.EasyBox.Business.RelationClasses;
	using SOLRAZO.EasyBox.Business.FactoryClasses;
	using SOLRAZO.EasyBox.Business.HelperClasses;
	using SD.LLBLGen.Pro.ORMSupportClasses;
	using System.Collections.Generic;
	
	/// <summary>Entity class which represents the entity 'Principal'.<br/><br/></summary>
	[Serializable]
	public class PrincipalEntity : CommonEntityBase
	{
		private EntityCollection<MessageRecipientEntity> _messageRecipients;
		private ClientInformationEntity _clientInformation;
		private UserEntity _modifiedBy;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static partial class MemberNames
		{
			/// <summary>Member name ClientInformation</summary>
			public static readonly string ClientInformation = "ClientInformation";
			/// <summary>Member name ModifiedBy</summary>
			public static readonly string ModifiedBy = "ModifiedBy";
			/// <summary>Member name MessageRecipients</summary>
			public static readonly string MessageRecipients = "MessageRecipients";
		}

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static PrincipalEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public PrincipalEntity():base("PrincipalEntity")
		{
			InitClassEmpty(null, null);
		}
		
		/// <summary> CTor</summary>
		/// <param name="fields">Fields object. The new entity will be associated with this fields object.</param>
		public PrincipalEntity(IEntityFields2 fields):base("PrincipalEntity")
		{
			InitClassEmpty(null, fields);
		}
		
		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this PrincipalEntity</param>
		public PrincipalEntity(IValidator validator):base("PrincipalEntity")
		{
			InitClassEmpty(validator, null);
		}
		
		/// <summary> CTor</summary>
		/// <param name="id">PK value for Principal which data should be fetched into this Principal object</param>
		public PrincipalEntity(System.Int32 id):base("PrincipalEntity")
		{
			InitClassEmpty(null, null);
			this.Id = id;
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for Principal which data should be fetched into this Principal object</param>
		/// <param name="validator">The custom validator object for this PrincipalEntity</param>
		public PrincipalEntity(System.Int32 id, IValidator validator):base("PrincipalEntity")
		{
			InitClassEmpty(validator, null);
			this.Id = id;
		}

		/// <summary>Private CTor for deserialization</summary>
		#if !CF
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		#endif
		protected PrincipalEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				this._messageRecipients = (EntityCollection<MessageRecipientEntity>)info.GetValue("_messageRecipients", typeof(EntityCollection<MessageRecipientEntity>));
				this._clientInformation = (ClientInformationEntity)info.GetValue("_clientInformation", typeof(ClientInformationEntity));
				if(this._clientInformation!=null)
				{
					this._clientInformation.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				this._modifiedBy = (UserEntity)info.GetValue("_modifiedBy", typeof(UserEntity));
				if(this._modifiedBy!=null)
				{
					this._modifiedBy.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
				// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
		}

		/// <summary>Performs the desync setup when a FK field changes value, after that value has been changed.</summary>
		/// <param name="fieldIndex">Field Index of the field which value changed</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((PrincipalFieldIndex)fieldIndex)
			{
				case PrincipalFieldIndex.ClientId:
					DesetupSyncClientInformation(true, false);
					break;
				case PrincipalFieldIndex.ModifiedById:
					DesetupSyncModifiedBy(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection. </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		protected override void SetRelatedEntityProperty(string propertyName, IEntityCore entity)
		{
			switch(propertyName)
			{
				case "ClientInformation":
					this.ClientInformation = (ClientInformationEntity)entity;
					break;
				case "ModifiedBy":
					this.ModifiedBy = (UserEntity)entity;
					break;
				case "MessageRecipients":
					this.MessageRecipients.Add((MessageRecipientEntity)entity);
					break;
				default:
					this.OnSetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}
		
		/// <summary>Gets the relations of this entity which are of the type 'm:1' or '1:1 (1:m side)'. Helper method for the GetMemberEntities() method.</summary>
		/// <param name="fieldName">Name of the field for which the relations have to be returned. </param>
		/// <remarks>Used by prefetch path logic.</remarks>
		/// <returns></returns>
		protected override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations for a field</summary>
		/// <param name="fieldName">Name of the field for which the relations have to be returned. </param>
		/// <returns>The relations for the field</returns>
		internal static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "ClientInformation":
					toReturn.Add(PrincipalEntity.Relations.ClientInformationEntityUsingClientId);
					break;
				case "ModifiedBy":
					toReturn.Add(PrincipalEntity.Relations.UserEntityUsingModifiedById);
					break;
				case "MessageRecipients":
					toReturn.Add(PrincipalEntity.Relations.MessageRecipientEntityUsingPrincipalId);
					break;
				default:
					break;
			}
			return toReturn;
		}
		
		/// <summary>This method checks the one way relations (for the context specified), which means that the IEntity2 object specified will set it's FK field(s) to the value available in the related objects (if any) </summary>
		/// <param name="propertyName">The name of the Navigator property to check</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		/// <returns>False if not all related properties are set, otherwise true</returns>
		protected override bool CheckOneWayRelations(string propertyName)
		{
			int numberOfNotSyncedRelations = 0;
			switch(propertyName)
			{
				case null:
					return (numberOfNotSyncedRelations > 0) || base.CheckOneWayRelations(null);
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}
		
		/// <summary>Sets the related entity property to the entity specified. </summary>
		/// <param name="relatedEntity">Entity to set</param>
		/// <param name="fieldName">name of the field which represents the relation</param>
		/// <remarks>Used for setting m:1 or 1:1 related entities</remarks>
		protected override void SetRelatedEntity(IEntityCore relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ClientInformation":
					SetupSyncClientInformation(relatedEntity);
					break;
				case "ModifiedBy":
					SetupSyncModifiedBy(relatedEntity);
					break;
				case "MessageRecipients":
					this.MessageRecipients.Add((MessageRecipientEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property which has the name as specified by the parameter.</summary>
		/// <param name="relatedEntity">Entity to unset</param>
		/// <param name="fieldName">name of the field which represents the relation</param>
		/// <param name="signalRelatedEntityManyToOne">bool which has to be true to let this object signal the related entity (if available) that it has one more entity for which it is the 'many' end related, otherwise false.</param>
		/// <remarks>Only useful for 1:1 and m:1 relationships</remarks>
		protected override void UnsetRelatedEntity(IEntityCore relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "ClientInformation":
					DesetupSyncClientInformation(false, true);
					break;
				case "ModifiedBy":
					DesetupSyncModifiedBy(false, true);
					break;
				case "MessageRecipients":
					base.PerformRelatedEntityRemoval(MessageRecipients, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a collection of related entities referenced by this entity which depend on this entity. (this entity is the PK side of their FK fields). These entities will have to be persisted after this entity during a recursive save.</summary>
		/// <returns>Collection with 0 or more IEntity2 objects, referenced by this entity</returns>
		protected override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets a collection of related entities which depend on this entity. (they have an FK defined which points to the PK of this entity). These entities will have to be persisted before this entity during a recursive save.</summary>
		/// <returns>Collection with 0 or more IEntity2 objects, which depend on this objects</returns>
		protected override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			if(_clientInformation!=null)
			{
				toReturn.Add(_clientInformation);
			}
			if(_modifiedBy!=null)
			{
				toReturn.Add(_modifiedBy);
			}
			return toReturn;
		}

		/// <summary>Gets a collection of all "member" EntityCollections referenced by this entity, recursively. "Member" EntityCollection with entities are all previously fetched EntityCollections which contain entities, are stored in properties of this or of the referenced entity, and are not stored in the EntityCollectionCache. </summary>
		/// <returns>Collection with 0 or more IEntityCollection2 objects</returns>
		protected override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			toReturn.Add(this.MessageRecipients);
			return toReturn;
		}
		/// <summary>Gets the type of the Filter to use in TargetPerEntity projections which project over a hierarchy and project PrincipalEntity instances projected through a projection of TargetPerEntity type.</summary>
		/// <returns>type of filter to use for selecting PrincipalEntity instances.</returns>
		public static IPredicateExpression GetEntityTypeFilter()
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("PrincipalEntity", false);
		}
		
		/// <summary>Gets the type of the Filter to use in TargetPerEntity projections which project over a hierarchy and don't project PrincipalEntity instances projected through a projection of TargetPerEntity type.</summary>
		/// <returns>type of filter to use for selecting all entities except PrincipalEntity instances.</returns>
		public static IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("PrincipalEntity", negate);
		}
		#region Custom Serialization code
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		protected override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				info.AddValue("_messageRecipients", ((this._messageRecipients!=null) && (this._messageRecipients.Count>0) && !this.MarkedForDeletion)?this._messageRecipients:null);
				info.AddValue("_clientInformation", (!this.MarkedForDeletion?_clientInformation:null));
				info.AddValue("_modifiedBy", (!this.MarkedForDeletion?_modifiedBy:null));

				// __LLBLGENPRO_USER_CODE_REGION_START PopulateObjectData
				// __LLBLGENPRO_USER_CODE_REGION_END			
			}
			
			base.GetObjectData(info, context);
		}
		#endregion
		
		/// <summary>Checks if the passed in Type represents a subtype of the Type this object has (PK equal).</summary>
		/// <param name="typeOfEntity">Type to check for sub type representation</param>
		/// <returns>true if the type passed in represents a subtype of this type, otherwise false</returns>
		protected override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			return InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("PrincipalEntity", ((EntityType)typeOfEntity).ToString());
		}
		
		/// <summary>Gets the list of all relations available for this entity.</summary>
		/// <returns>List with all relations for this Entity.</returns>
		protected override List<IEntityRelation> GetAllRelations()
		{
			return (new PrincipalRelations()).GetAllRelations();
		}

		/// <summary>Returns a new IRelationPredicateBucket object which contains the information for the relationship with name 'MessageRecipients'</summary>
		public virtual IRelationPredicateBucket GetRelationInfoMessageRecipients()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(MessageRecipientFields.PrincipalId, null, ComparisonOperator.Equal, Id));
			return bucket;
		}
		/// <summary>Returns a new IRelationPredicateBucket object which contains the information for the relationship with name 'ClientInformation'</summary>
		public virtual IRelationPredicateBucket GetRelationInfoClientInformation()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(ClientInformationFields.Id, null, ComparisonOperator.Equal, this.ClientId));
			return bucket;
		}
		/// <summary>Returns a new IRelationPredicateBucket object which contains the information for the relationship with name 'ModifiedBy'</summary>
		public virtual IRelationPredicateBucket GetRelationInfoModifiedBy()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			bucket.PredicateExpression.Add(new FieldCompareValuePredicate(UserFields.Id, null, ComparisonOperator.Equal, this.ModifiedById));
			return bucket;
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(PrincipalEntityFactory));
		}

		/// <summary>Adds the member collections to the collections queue (base first)</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue) 
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			collectionsQueue.Enqueue(this._messageRecipients);
		}
		
		/// <summary>Gets the member collections queue from the queue (base first)</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
			this._messageRecipients = (EntityCollection<MessageRecipientEntity>) collectionsQueue.Dequeue();
		}
		
		/// <summary>Determines whether the entity has populated member collections</summary>
		/// <returns>true if the entity has populated member collections.</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			bool toReturn = false;
			toReturn |= (this._messageRecipients != null);
			return toReturn || base.HasPopulatedMemberEntityCollections();
		}
		
		/// <summary>Creates the member entity collections queue.</summary>
		/// <param name="collectionsQueue">The collections queue.</param>
		/// <param name="requiredQueue">The required queue.</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue) 
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<MessageRecipientEntity>(EntityFactoryCache2.GetEntityFactory(typeof(MessageRecipientEntityFactory))) : null);
		}

		/// <summary>Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.</summary>
		/// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
		protected override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("ClientInformation", _clientInformation);
			toReturn.Add("ModifiedBy", _modifiedBy);
			toReturn.Add("MessageRecipients", _messageRecipients);
			return toReturn;
		}
	
		#region Class Property Declarations
		/// <summary>Returns a new RelationCollection object, which contains all the relations available for PrincipalEntity</summary>
		/// <remarks>This method is provided for code that has to do with persistence and QuerySpec and is not for public use.</remarks>
		public static PrincipalRelations Relations {	get { return new PrincipalRelations();}	}

		/// <summary>The custom properties for the type of this entity instance.</summary>
		/// <remarks>Only available in the Entity class</remarks>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Returns a prefetch path element, which can be used to eagerly fetch related entities in relation 'Principal_->MessageRecipient'</summary>
		public static IPrefetchPathElement2 PrefetchPathMessageRecipients
		{
			get { return new PrefetchPathElement2((IEntityCollection2) new EntityCollection<MessageRecipientEntity>(EntityFactoryCache2.GetEntityFactory(typeof(MessageRecipientEntityFactory))), (IEntityRelation)GetRelationsForField("MessageRecipients")[0], (int)SOLRAZO.EasyBox.Business.EntityType.PrincipalEntity, (int)SOLRAZO.EasyBox.Business.EntityType.MessageRecipientEntity, 0, null, null, null, null, "MessageRecipients", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>Returns a prefetch path element, which can be used to eagerly fetch related entities in relation 'ClientInformation_->Principal'</summary>
		public static IPrefetchPathElement2 PrefetchPathClientInformation
		{
			get { return new PrefetchPathElement2((IEntityCollection2) new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(ClientInformationEntityFactory))), (IEntityRelation)GetRelationsForField("ClientInformation")[0], (int)SOLRAZO.EasyBox.Business.EntityType.PrincipalEntity, (int)SOLRAZO.EasyBox.Business.EntityType.ClientInformationEntity, 0, null, null, null, null, "ClientInformation", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Returns a prefetch path element, which can be used to eagerly fetch related entities in relation 'User_->Principal_ModifiedBy'</summary>
		public static IPrefetchPathElement2 PrefetchPathModifiedBy
		{
			get { return new PrefetchPathElement2((IEntityCollection2) new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(UserEntityFactory))), (IEntityRelation)GetRelationsForField("ModifiedBy")[0], (int)SOLRAZO.EasyBox.Business.EntityType.PrincipalEntity, (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, 0, null, null, null, null, "ModifiedBy", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>The custom properties for this entity type.</summary>
		/// <remarks>Only available in the Entity class</remarks>
		[System.ComponentModel.Browsable(false), XmlIgnoreAttribute()]
		protected override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return PrincipalEntity.CustomProperties;}
		}

		/// <summary>Returns the custom properties defined for the fields of this entity type.</summary>
		/// <remarks>Only available in the Entity class</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>The custom properties for the fields of this entity type. The key is the name of the field which this entity type has. If a field isn't found in this collection, it doesn't have custom field properties.</summary>
		/// <remarks>Only available in the Entity class</remarks>
		[System.ComponentModel.Browsable(false), XmlIgnoreAttribute()]
		protected override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return PrincipalEntity.FieldsCustomProperties;}
		}

		/// <summary>The ClientId property of the Entity Principal<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Principal"."ClientId".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Guid ClientId
		{
			get { return (System.Guid)GetValue((int)PrincipalFieldIndex.ClientId, true); }
			set	{ SetValue((int)PrincipalFieldIndex.ClientId, value); }
		}

		/// <summary>The Id property of the Entity Principal<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Principal"."Id".<br/>Table field type characteristics (type, precision, scale, length): Int32, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Int32 Id
		{
			get { return (System.Int32)GetValue((int)PrincipalFieldIndex.Id, true); }
			set	{ SetValue((int)PrincipalFieldIndex.Id, value); }
		}

		/// <summary>The IsActive property of the Entity Principal<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Principal"."IsActive".<br/>Table field type characteristics (type, precision, scale, length): Bit, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Boolean IsActive
		{
			get { return (System.Boolean)GetValue((int)PrincipalFieldIndex.IsActive, true); }
			set	{ SetValue((int)PrincipalFieldIndex.IsActive, value); }
		}

		/// <summary>The LastModified property of the Entity Principal<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Principal"."LastModified".<br/>Table field type characteristics (type, precision, scale, length): DateTime, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.DateTime LastModified
		{
			get { return (System.DateTime)GetValue((int)PrincipalFieldIndex.LastModified, true); }
			set	{ SetValue((int)PrincipalFieldIndex.LastModified, value); }
		}

		/// <summary>The ModifiedById property of the Entity Principal<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Principal"."ModifiedByUserId".<br/>Table field type characteristics (type, precision, scale, length): Int32, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Int32> ModifiedById
		{
			get { return (Nullable<System.Int32>)GetValue((int)PrincipalFieldIndex.ModifiedById, false); }
			set	{ SetValue((int)PrincipalFieldIndex.ModifiedById, value); }
		}

		/// <summary>The Type property of the Entity Principal<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Principal"."Type".<br/>Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 1.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String Type
		{
			get { return (System.String)GetValue((int)PrincipalFieldIndex.Type, true); }
			set	{ SetValue((int)PrincipalFieldIndex.Type, value); }
		}

		/// <summary>The Version property of the Entity Principal<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Principal"."Version".<br/>Table field type characteristics (type, precision, scale, length): Timestamp, 0, 0, 8.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Byte[] Version
		{
			get { return (System.Byte[])GetValue((int)PrincipalFieldIndex.Version, true); }
		}

		/// <summary>Gets / sets related entity of type 'MessageRecipientEntity' which has to be added to the internal collection available through the MessageRecipients property. </summary>
		/// <remarks> Setting this property will result in an add operation to the internal collection (if not yet set) and NOT in an overwrite of that property.</remarks>
		/// <remarks>Mapped on referenced entity 'MessageRecipient', navigator property: 'MessageRecipients'.</remarks>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(MessageRecipientEntity))]
		public virtual EntityCollection<MessageRecipientEntity> MessageRecipients
		{
			get { return GetOrCreateEntityCollection<MessageRecipientEntity, MessageRecipientEntityFactory>("Principal", true, false, ref _messageRecipients);	}
		}
		
		/// <summary>Gets / sets related entity of type 'ClientInformationEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual ClientInformationEntity ClientInformation
		{
			get	{ return _clientInformation; }
			set { if(base.IsDeserializing) { SetupSyncClientInformation(value);} else {SetSingleRelatedEntityNavigator(value, "Principals", "ClientInformation", _clientInformation, true);} }
		}

		/// <summary>Gets / sets related entity of type 'UserEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual UserEntity ModifiedBy
		{
			get	{ return _modifiedBy; }
			set { if(base.IsDeserializing) { SetupSyncModifiedBy(value);} else {SetSingleRelatedEntityNavigator(value, "ModifiedPrincipals", "ModifiedBy", _modifiedBy, true);} }
		}
	
		/// <summary>This property is used to specify the type of inheritance for this entity</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.TargetPerEntityHierarchy; }
		}
		/// <summary>This property is used to specify if the current entity is a subtype.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}
		/// <summary>Returns the value of the PK field as an integer, which represents the Type information inside the context of the TargetPerEntity Inheritance Hierarchy this object is in.</summary>
		[System.ComponentModel.Browsable(false), XmlIgnoreAttribute()]
		protected override int LLBLGenProEntityTypeValue
		{
			get { return (int)SOLRAZO.EasyBox.Business.EntityType.PrincipalEntity; }
		}
	
		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			this.PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary>Sets up the custom properties hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ClientId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsActive", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("LastModified", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ModifiedById", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Type", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Version", fieldHashtable);
		}
		/// <summary>Removes the sync logic for member _clientInformation</summary>
		/// <param name="signalRelatedEntity">if set to <c>true</c> [signal related entity].</param>
		/// <param name="resetFKFields">The reset FK fields.</param>
		private void DesetupSyncClientInformation(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _clientInformation, new PropertyChangedEventHandler( OnClientInformationPropertyChanged ), "ClientInformation", StaticPrincipalRelations.ClientInformationEntityUsingClientIdStatic, true, signalRelatedEntity, "Principals", resetFKFields, new int[] { (int)PrincipalFieldIndex.ClientId } );
			_clientInformation = null;
		}

		/// <summary>setups the sync logic for member _clientInformation</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncClientInformation(IEntityCore relatedEntity)
		{
			if(_clientInformation!=relatedEntity)
			{
				DesetupSyncClientInformation(true, true);
				_clientInformation = (ClientInformationEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _clientInformation, new PropertyChangedEventHandler( OnClientInformationPropertyChanged ), "ClientInformation", StaticPrincipalRelations.ClientInformationEntityUsingClientIdStatic, true, new string[] { } );
			}
		}
		
		/// <summary>Handles property change notifications which are forwarded by the related entity of type 'ClientInformationEntity'</summary>
		/// <param name="sender">The object which fired the event. Is of type ClientInformationEntity</param>
		/// <param name="e">The PropertyChangedEventArgs instance holding the information about the event</param>
		private void OnClientInformationPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		/// <summary>Removes the sync logic for member _modifiedBy</summary>
		/// <param name="signalRelatedEntity">if set to <c>true</c> [signal related entity].</param>
		/// <param name="resetFKFields">The reset FK fields.</param>
		private void DesetupSyncModifiedBy(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _modifiedBy, new PropertyChangedEventHandler( OnModifiedByPropertyChanged ), "ModifiedBy", StaticPrincipalRelations.UserEntityUsingModifiedByIdStatic, true, signalRelatedEntity, "ModifiedPrincipals", resetFKFields, new int[] { (int)PrincipalFieldIndex.ModifiedById } );
			_modifiedBy = null;
		}

		/// <summary>setups the sync logic for member _modifiedBy</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncModifiedBy(IEntityCore relatedEntity)
		{
			if(_modifiedBy!=relatedEntity)
			{
				DesetupSyncModifiedBy(true, true);
				_modifiedBy = (UserEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _modifiedBy, new PropertyChangedEventHandler( OnModifiedByPropertyChanged ), "ModifiedBy", StaticPrincipalRelations.UserEntityUsingModifiedByIdStatic, true, new string[] { } );
			}
		}
		
		/// <summary>Handles property change notifications which are forwarded by the related entity of type 'UserEntity'</summary>
		/// <param name="sender">The object which fired the event. Is of type UserEntity</param>
		/// <param name="e">The PropertyChangedEventArgs instance holding the information about the event</param>
		private void OnModifiedByPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}


		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this PrincipalEntity</param>
		/// <param name="fields">Fields of this entity</param>
		private void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields ?? CreateFields();
			this.Validator = validator;
			InitClassMembers();

			OnInitialized();
		}
		#endregion

	}
}
