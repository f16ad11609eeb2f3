///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 4.2
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
//////////////////////////////////////////////////////////////
using System;
using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business;
using SOLRAZO.EasyBox.Business.FactoryClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.RelationClasses;


namespace SOLRAZO.EasyBox.Business.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'GeneralConfiguration'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class GeneralConfigurationEntity : CommonEntityBase

	{
		private ClientInformationEntity _clientInformation;
		private UserEntity _modifiedBy;

		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;



		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance creation or static member access. </summary>
		static GeneralConfigurationEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public GeneralConfigurationEntity():base("GeneralConfigurationEntity")
		{
			InitClassEmpty(null, null);
		}

		/// <summary> CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public GeneralConfigurationEntity(IEntityFields2 fields)
			: base("GeneralConfigurationEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this GeneralConfigurationEntity</param>
		public GeneralConfigurationEntity(IValidator validator)
			: base("GeneralConfigurationEntity")
		{
			InitClassEmpty(validator, null);
		}


		/// <summary> CTor. Placed here for convenience.</summary>
		/// <param name="id">The id.</param>
		public GeneralConfigurationEntity(System.Int32 id):base("GeneralConfigurationEntity")
		{
			InitClassEmpty(null, null);
			this.Id = id;
		}

		/// <summary> CTor. Placed here for convenience.</summary>
		/// <param name="id">The id.</param>
		/// <param name="validator">The custom validator object for this GeneralConfigurationEntity</param>
		public GeneralConfigurationEntity(System.Int32 id, IValidator validator)
			: base("GeneralConfigurationEntity")
		{
			InitClassEmpty(validator, null);
			this.Id = id;
		}

		/// <summary> Protected CTor for deserialization</summary>
		/// <param name="info">The serialization info to deserialize the entity from</param>
		/// <param name="context">The serialization context the entity was serialized with</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected GeneralConfigurationEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Relations are only written and read in non-Fast mode, so this check must match the
			// one in GetObjectData or the stream is read at the wrong keys.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// A relation read back here may be null, because GetObjectData writes null for
				// both relations when this entity is marked for deletion.
				this._clientInformation = (ClientInformationEntity)info.GetValue("_clientInformation", typeof(ClientInformationEntity));
				if(this._clientInformation!=null)
				{
					// The AfterSave handler is attached again because event subscriptions are not
					// restored by deserialization. Without it, a save of the related entity would
					// not reach this entity.
					this._clientInformation.AfterSave+=new EventHandler(OnEntityAfterSave);
				}
				this._modifiedBy = (UserEntity)info.GetValue("_modifiedBy", typeof(UserEntity));
				if(this._modifiedBy!=null)
				{
					this._modifiedBy.AfterSave+=new EventHandler(OnEntityAfterSave);
				}

				// __LLBLGENPRO_USER_CODE_REGION_START CustomDeserializationConstructor
				// __LLBLGENPRO_USER_CODE_REGION_END
			
				// Fixup
				FixupDeserialization(FieldInfoProviderSingleton.GetInstance());

			}
		}



		/// <summary> Performs the desync setup when a FK field has been set. </summary>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// Assigning a new value to a foreign key field detaches the related entity it used to
			// point to. This stops the navigator and the key from disagreeing.
			switch((GeneralConfigurationFieldIndex)fieldIndex)
			{
				case GeneralConfigurationFieldIndex.ClientId:
					// signalRelatedEntity is true so the client is told to drop this entity from
					// its GeneralConfigurations side. resetFKFields is false because the key has
					// just been set by the caller and must keep its new value.
					DesetupSyncClientInformation(true, false);
					break;
				case GeneralConfigurationFieldIndex.ModifiedById:
					// Same rule as ClientId: the user is told to drop this entity, and the
					// ModifiedById value just set is kept.
					DesetupSyncModifiedBy(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Sets the related entity property to the entity specified. If the mappings are setup with a property mapping, the property is updated as well.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">The entity.</param>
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
				default:
					this.OnSetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}

		/// <summary> Gets the relations of this entity, with the field that points to the entity called 'fieldName'. Also checks the type of the entity (IEntity2 reference) found using the fieldname. If the passed in string is null, or doesn't return any relations, it will return all IEntityRelation objects of this entity.</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>Filled RelationCollection instance with the found relations.</returns>
		protected override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations of this entity, with the field that points to the entity called 'fieldName'. If the passed in string is null, or doesn't return any relations, it will return all IEntityRelation objects of this entity.</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>Filled RelationCollection instance with the found relations.</returns>
		internal static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "ClientInformation":
					toReturn.Add(Relations.ClientInformationEntityUsingClientId);
					break;
				case "ModifiedBy":
					toReturn.Add(Relations.UserEntityUsingModifiedById);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary> Checks if the relation mapped by the property with the name specified is a one way relation. If the passed in name is null, it returns true if there is at least one relation which isn't mapped onto a property or is a one-way relation.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <returns>true if the relation is a one way relation, false otherwise</returns>
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// No relation of this entity is one-way, so the count stays at zero and the answer
			// depends on the base class alone.
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				case null:
					return numberOfOneWayRelations > 0 || base.CheckOneWayRelations(null);
				default:
					return base.CheckOneWayRelations(propertyName);
			}
		}

		/// <summary> Sets the referenced relatedEntity to field mapping based onto entityFieldName.</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of the field.</param>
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
				default:
					break;
			}
		}
		
		/// <summary> Unsets the related entity which maps to the passed in field name.</summary>
		/// <param name="relatedEntity">Entity to unset as the related entity of this entity</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone relations of the related entity</param>
		protected override void UnsetRelatedEntity(IEntityCore relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "ClientInformation":
					// Here the order is the reverse of the key-change case. The related entity is
					// not signalled, and ClientId is reset, so the key no longer points at the
					// entity being removed.
					DesetupSyncClientInformation(false, true);
					break;
				case "ModifiedBy":
					DesetupSyncModifiedBy(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary> Determines dependencies of the this entity on other entities, and puts these in a list </summary>
		/// <returns></returns>
		protected override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			// Both related entities are on the primary key side of a m:1 relation. A recursive
			// save must therefore store them before this row so that ClientId and ModifiedById can
			// be filled in.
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

		/// <summary> Determines dependencies from other entities on this entity, and puts these in a list </summary>
		/// <returns></returns>
		protected override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary> Determines member collections of this entity. It does not set the collections as related to this entity, use InitMemberCollections for that</summary>
		/// <returns>List of collections.</returns>
		protected override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			return toReturn;
		}
		
		/// <summary>Populates the object with the data from the entity.</summary>
		/// <param name="info">serialization data to be populated</param>
		/// <param name="context">serialization context</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// custom serialization code
				info.AddValue("_clientInformation", (!this.MarkedForDeletion?_clientInformation:null));
				info.AddValue("_modifiedBy", (!this.MarkedForDeletion?_modifiedBy:null));

				// __LLBLGENPRO_USER_CODE_REGION_START CustomGetObjectData
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
			// The base call runs in every mode, so field data is always written even when the
			// relation values are skipped.
			base.GetObjectData(info, context);
		}

		/// <summary> Gets all relations of this entity. Useful for e.g. relation discovery.</summary>
		protected override List<IEntityRelation> GetAllRelations()
		{
			return new GeneralConfigurationRelations().GetAllRelations();
		}
		/// <summary> Retrieves the related entity of type 'ClientInformationEntity' which is related to this entity with a m:1 relation, using the relation GeneralConfigurationEntity.ClientIdStatic - ClientInformationEntity.IdStatic</summary>
		public virtual IRelationPredicateBucket GetRelationInfoClientInformation()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// The filter uses the current ClientId even if no ClientInformation is loaded. An
			// unset Guid key would match no client.
			bucket.PredicateExpression.Add(ClientInformationFields.Id == this.ClientId);
			return bucket;
		}

		/// <summary> Retrieves the related entity of type 'UserEntity' which is related to this entity with a m:1 relation, using the relation GeneralConfigurationEntity.ModifiedByIdStatic - UserEntity.IdStatic</summary>
		public virtual IRelationPredicateBucket GetRelationInfoModifiedBy()
		{
			IRelationPredicateBucket bucket = new RelationPredicateBucket();
			// ModifiedById is nullable. With no modifying user, the bucket compares against null
			// and is not expected to return a user.
			bucket.PredicateExpression.Add(UserFields.Id == this.ModifiedById);
			return bucket;
		}

		/// <summary>Returns the IEntityFactory2 instance used for creating entities _for this object_. It is the same as the factory returned by the GetEntityFactory() method of this object's type. NULL if the entity doesn't support the Factory design patterns. </summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(GeneralConfigurationEntityFactory));
		}

		/// <summary>Adds the member collections to queue specified for deadlock-free saving</summary>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}
		
		/// <summary>Gets the member collections from queue specified for deadlock-free saving</summary>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Determines if the entity has any of the Entity Collections it has populated is dirty. Used for recursive saving.</summary>
		/// <returns></returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			bool dirty = false;
			return dirty || base.HasPopulatedMemberEntityCollections();
		}

		/// <summary>Creates the member entity collections queue.</summary>
		/// <param name="collectionsQueue">The collections queue which should be filled with the populated collections</param>
		/// <param name="requiredQueue">Queue should be filled with required state for the collection contained in collectionQueue</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}

	
		/// <summary>Returns a dictionary with all related entity instances. Key == fieldname, Value == related entity instance with key fieldname.</summary>
		/// <returns>a dictionary with all related entities</returns>
		protected override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("ClientInformation", _clientInformation);
			toReturn.Add("ModifiedBy", _modifiedBy);
			return toReturn;
		}



		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static GeneralConfigurationRelations Relations { get { return new GeneralConfigurationRelations(); } }




		/// <summary> The custom properties for this entity type.</summary>
		/// <remarks>Read-only property</remarks>
		public static Dictionary<string, string> CustomProperties
		{ 
			get { return _customProperties;}
		}


		/// <summary> Returns a prefetch path element object which will load the entities of the type 'ClientInformation' which are related to this entity.</summary>
		/// <remarks>This method is a static factory to create prefetch path elements so you can add sorting, filtering and related entities to the path.</remarks>
		public static IPrefetchPathElement2 PrefetchPathClientInformation
		{
			get
			{
				// Index 0 is safe to use here because GetRelationsForField always adds exactly one
				// relation for "ClientInformation". Renaming the navigator without changing both
				// switch labels would make this throw.
				return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(ClientInformationEntityFactory))), (IEntityRelation)GetRelationsForField("ClientInformation")[0], (int)SOLRAZO.EasyBox.Business.EntityType.GeneralConfigurationEntity, (int)SOLRAZO.EasyBox.Business.EntityType.ClientInformationEntity, 0, null, null, null, null, "ClientInformation", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}

		/// <summary> Returns a prefetch path element object which will load the entities of the type 'User' which are related to this entity.</summary>
		/// <remarks>This method is a static factory to create prefetch path elements so you can add sorting, filtering and related entities to the path.</remarks>
		public static IPrefetchPathElement2 PrefetchPathModifiedBy
		{
			get
			{
				// Index 0 relies on the "ModifiedBy" case adding one relation. Both strings must
				// change together.
				return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(UserEntityFactory))), (IEntityRelation)GetRelationsForField("ModifiedBy")[0], (int)SOLRAZO.EasyBox.Business.EntityType.GeneralConfigurationEntity, (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, 0, null, null, null, null, "ModifiedBy", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}


		/// <summary>The CustomProperties for this entity type</summary>
		[Browsable(false), XmlIgnore]
		protected override Dictionary<string, string> CustomPropertiesOfType
		{ 
			get { return CustomProperties;}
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
			get { return FieldsCustomProperties;}
		}

		/// <summary> Represents the navigator which is mapped onto the association 'GeneralConfiguration.ClientInformation - ClientInformation.GeneralConfigurations (m:1)'</summary>
		/// <remarks> Used by prefetch path logic.</remarks>
		[Browsable(false)]
		public virtual ClientInformationEntity ClientInformation
		{
			get
			{
				return _clientInformation;
			}
			set
			{
				// During deserialization the sync is set up directly. The full navigator logic,
				// which signals the other side, is not used because the other side is still being
				// rebuilt.
				if(base.IsDeserializing)
				{
					SetupSyncClientInformation(value);
				}
				else
				{
					// The final true lets the setter also update ClientId from the new entity.
					// "GeneralConfigurations" is the name of the matching collection on
					// ClientInformationEntity.
					SetSingleRelatedEntityNavigator(value, "GeneralConfigurations", "ClientInformation", _clientInformation, true);
				}
			}
		}

		/// <summary> Represents the navigator which is mapped onto the association 'GeneralConfiguration.ModifiedBy - User.ModifiedGeneralConfigurations (m:1)'</summary>
		/// <remarks> Used by prefetch path logic.</remarks>
		[Browsable(false)]
		public virtual UserEntity ModifiedBy
		{
			get
			{
				return _modifiedBy;
			}
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncModifiedBy(value);
				}
				else
				{
					// "ModifiedGeneralConfigurations" must match the name of the collection on
					// UserEntity, or the reverse side is not kept in sync.
					SetSingleRelatedEntityNavigator(value, "ModifiedGeneralConfigurations", "ModifiedBy", _modifiedBy, true);
				}
			}
		}

		/// <summary> The ClientId property of the Entity GeneralConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "GeneralConfiguration"."ClientId".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): FK, NotPK, NotIdentity</remarks>
		public virtual System.Guid ClientId
		{
			get { return (System.Guid)GetValue((int)GeneralConfigurationFieldIndex.ClientId, true); }
			set	{ SetValue((int)GeneralConfigurationFieldIndex.ClientId, value); }
		}

		/// <summary> The DefaultEasyBoxPath property of the Entity GeneralConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "GeneralConfiguration"."DefaultEasyBoxPath".<br/>Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 255.<br/>Table field behavior characteristics (is nullable, is PK, is identity): NOT NULL, NotPK, NotIdentity</remarks>
		public virtual System.String DefaultEasyBoxPath
		{
			get { return (System.String)GetValue((int)GeneralConfigurationFieldIndex.DefaultEasyBoxPath, true); }
			set	{ SetValue((int)GeneralConfigurationFieldIndex.DefaultEasyBoxPath, value); }
		}

		/// <summary> The EffectiveDateTime property of the Entity GeneralConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "GeneralConfiguration"."EffectiveDateTime".<br/>Table field type characteristics (type, precision, scale, length): DateTime, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): NOT NULL, NotPK, NotIdentity</remarks>
		public virtual System.DateTime EffectiveDateTime
		{
			get { return (System.DateTime)GetValue((int)GeneralConfigurationFieldIndex.EffectiveDateTime, true); }
			set	{ SetValue((int)GeneralConfigurationFieldIndex.EffectiveDateTime, value); }
		}

		/// <summary> The ExpiryDateTime property of the Entity GeneralConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "GeneralConfiguration"."ExpiryDateTime".<br/>Table field type characteristics (type, precision, scale, length): DateTime, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): NOT NULL, NotPK, NotIdentity</remarks>
		public virtual System.DateTime ExpiryDateTime
		{
			get { return (System.DateTime)GetValue((int)GeneralConfigurationFieldIndex.ExpiryDateTime, true); }
			set	{ SetValue((int)GeneralConfigurationFieldIndex.ExpiryDateTime, value); }
		}

		/// <summary> The Id property of the Entity GeneralConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "GeneralConfiguration"."Id".<br/>Table field type characteristics (type, precision, scale, length): Int, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): PK, NotFK, IsIdentity</remarks>
		public virtual System.Int32 Id
		{
			get { return (System.Int32)GetValue((int)GeneralConfigurationFieldIndex.Id, true); }
			set	{ SetValue((int)GeneralConfigurationFieldIndex.Id, value); }
		}

		/// <summary> The IsBodyEncryptionEnabled property of the Entity GeneralConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "GeneralConfiguration"."IsBodyEncryptionEnabled".<br/>Table field type characteristics (type, precision, scale, length): Bit, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): NOT NULL, NotPK, NotIdentity</remarks>
		public virtual System.Boolean IsBodyEncryptionEnabled
		{
			get { return (System.Boolean)GetValue((int)GeneralConfigurationFieldIndex.IsBodyEncryptionEnabled, true); }
			set	{ SetValue((int)GeneralConfigurationFieldIndex.IsBodyEncryptionEnabled, value); }
		}

		/// <summary> The ModifiedById property of the Entity GeneralConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "GeneralConfiguration"."ModifiedById".<br/>Table field type characteristics (type, precision, scale, length): Int, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): FK, NotPK, NotIdentity, AllowNulls</remarks>
		public virtual Nullable<System.Int32> ModifiedById
		{
			// Passing false here, unlike the other getters, lets a null database value come back
			// as null rather than as a default. This agrees with ModifiedById being nullable.
			get { return (System.Nullable<System.Int32>)GetValue((int)GeneralConfigurationFieldIndex.ModifiedById, false); }
			set	{ SetValue((int)GeneralConfigurationFieldIndex.ModifiedById, value); }
		}

		/// <summary> The Version property of the Entity GeneralConfiguration<br/><br/></summary>
		/// <remarks>Mapped on  table field: "GeneralConfiguration"."Version".<br/>Table field type characteristics (type, precision, scale, length): Binary, 0, 0, 8.<br/>Table field behavior characteristics (is nullable, is PK, is identity): NOT NULL, NotPK, NotIdentity</remarks>
		public virtual System.Byte[] Version
		{
			// Version has no setter. It is an 8-byte binary value written by the database, so it
			// cannot be assigned from code.
			get { return (System.Byte[])GetValue((int)GeneralConfigurationFieldIndex.Version, true); }
		}

		/// <summary> This property is for internal use (to make developing easier) only. It returns the type of inheritance hierarchy this entity is in.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None; }
		}

		/// <summary> This property is for internal use (to make developing easier) only. It returns true, if this instance is a subtype.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false; }
		}

		/// <summary> This property is for internal use (to make developing easier) only. It returns the entity type value of this entity.</summary>
		[Browsable(false), XmlIgnore]
		protected override int LLBLGenProEntityTypeValue
		{ 
			get { return (int)SOLRAZO.EasyBox.Business.EntityType.GeneralConfigurationEntity; } 
		}




		#endregion
		
		#region Custom Entity code

		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode
		// __LLBLGENPRO_USER_CODE_REGION_END
		#endregion

		#region Included code
		public static class MemberNames
		{ 
			///<summary>The member name of the ClientInformation property.</summary>
			public static readonly string ClientInformation = "ClientInformation";
			///<summary>The member name of the ModifiedBy property.</summary>
			public static readonly string ModifiedBy = "ModifiedBy";
		}

		#endregion

		/// <summary> Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// The dictionaries are filled once in the static constructor. Every instance then
			// shares them, so changing them at runtime affects all entities.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			// There is one empty dictionary per mapped field name. A field added to the entity
			// without a matching entry here has no custom-properties dictionary.
			_fieldsCustomProperties.Add("ClientId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DefaultEasyBoxPath", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("EffectiveDateTime", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ExpiryDateTime", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsBodyEncryptionEnabled", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ModifiedById", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Version", fieldHashtable);
		}
		
		/// <summary> Removes the sync logic for member _clientInformation</summary>
		private void DesetupSyncClientInformation(bool signalRelatedEntity, bool resetFKFields)
		{
			// The field index array lists the foreign key fields that are cleared when
			// resetFKFields is true. Here that is only ClientId.
			this.PerformDesetupSyncRelatedEntity( _clientInformation, new PropertyChangedEventHandler( OnClientInformationPropertyChanged ), "ClientInformation", StaticGeneralConfigurationRelations.ClientInformationEntityUsingClientIdStatic, true, signalRelatedEntity, "GeneralConfigurations", resetFKFields, new int[] { (int)GeneralConfigurationFieldIndex.ClientId } );
			// The reference is cleared after the base call, because that call still needs the old
			// entity to unhook its handler.
			_clientInformation = null;
		}

		/// <summary> setups the sync logic for member _clientInformation </summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncClientInformation(IEntityCore relatedEntity)
		{
			// Assigning the same entity again returns early. This avoids detaching and
			// re-attaching it, which would reset ClientId for no reason.
			if(_clientInformation==relatedEntity)
			{
				return;
			}		
			// The old client is detached first, with signal and key reset, so that its collection
			// and handler are released before the new one is hooked up.
			DesetupSyncClientInformation(true, true);
			_clientInformation = (ClientInformationEntity)relatedEntity;
			// The empty string array means no property of the client is copied into this entity.
			this.PerformSetupSyncRelatedEntity( _clientInformation, new PropertyChangedEventHandler( OnClientInformationPropertyChanged ), "ClientInformation", StaticGeneralConfigurationRelations.ClientInformationEntityUsingClientIdStatic, true, new string[] { } );
		}
		
		/// <summary> Event handler for _clientInformation which fires when properties are changed in the related entity.</summary>
		private void OnClientInformationPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch( e.PropertyName )
			{
				default:
					break;
			}
		}

		/// <summary> Removes the sync logic for member _modifiedBy</summary>
		private void DesetupSyncModifiedBy(bool signalRelatedEntity, bool resetFKFields)
		{
			// Only ModifiedById is reset when resetFKFields is true. It becomes null, which the
			// nullable column allows.
			this.PerformDesetupSyncRelatedEntity( _modifiedBy, new PropertyChangedEventHandler( OnModifiedByPropertyChanged ), "ModifiedBy", StaticGeneralConfigurationRelations.UserEntityUsingModifiedByIdStatic, true, signalRelatedEntity, "ModifiedGeneralConfigurations", resetFKFields, new int[] { (int)GeneralConfigurationFieldIndex.ModifiedById } );
			_modifiedBy = null;
		}

		/// <summary> setups the sync logic for member _modifiedBy </summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncModifiedBy(IEntityCore relatedEntity)
		{
			// Assigning the same user again, including null when no user is set, returns without
			// doing anything.
			if(_modifiedBy==relatedEntity)
			{
				return;
			}		
			DesetupSyncModifiedBy(true, true);
			_modifiedBy = (UserEntity)relatedEntity;
			this.PerformSetupSyncRelatedEntity( _modifiedBy, new PropertyChangedEventHandler( OnModifiedByPropertyChanged ), "ModifiedBy", StaticGeneralConfigurationRelations.UserEntityUsingModifiedByIdStatic, true, new string[] { } );
		}
		
		/// <summary> Event handler for _modifiedBy which fires when properties are changed in the related entity.</summary>
		private void OnModifiedByPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch( e.PropertyName )
			{
				default:
					break;
			}
		}
		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this GeneralConfigurationEntity</param>
		/// <param name="fields">Fields of this entity</param>
		private void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			// Passing fields lets a caller supply existing field data. Null makes a fresh, empty
			// field set, which is how a new entity starts.
			this.Fields = fields ?? CreateFields();
			// The validator is set after Fields, so it is in place before InitClassMembers and
			// OnInitialized run.
			this.Validator = validator;
			InitClassMembers();
			OnInitialized();
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}
	}
}
