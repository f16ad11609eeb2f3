using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

using SOLRAZO.EasyBox.Business.FactoryClasses;
using SOLRAZO.EasyBox.Business.RelationClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;

namespace SOLRAZO.EasyBox.Business.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'UserReport'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class UserReportEntity : CommonEntityBase
	{
		private static Dictionary<string, string>	_customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;



		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed. </summary>
		static UserReportEntity()
		{
			// The static constructor runs before any instance or static getter. CustomProperties
			// and FieldsCustomProperties are therefore never null when read.
			SetupCustomPropertyHashtables();
		}


		/// <summary>CTor</summary>
		public UserReportEntity():base("UserReportEntity")
		{
			// All three public constructors funnel into InitClassEmpty, passing null for whichever
			// argument they lack.
			InitClassEmpty(null, null);
		}
		
		/// <summary>CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public UserReportEntity(IEntityFields2 fields):base("UserReportEntity")
		{
			InitClassEmpty(null, fields);
		}
		
		/// <summary>CTor</summary>
		/// <param name="validator">The custom validator object for this UserReportEntity</param>
		public UserReportEntity(IValidator validator):base("UserReportEntity")
		{
			InitClassEmpty(validator, null);
		}

		/// <summary>Private CTor for deserialization</summary>
		#pragma warning disable 1591
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected UserReportEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// In Fast mode the method returns here and skips the fixup with the field info
			// provider. The fixup runs only for the other serialization modes.
			if(SerializationHelper.Optimization == SerializationOptimization.Fast)
			{
				return;
			}
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
		}
		#pragma warning restore 1591

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.
		/// </summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		protected override void SetRelatedEntityProperty(string propertyName, IEntityCore entity)
		{
			// No property name is handled here. Every call falls through to the derived-class
			// notification.
			switch(propertyName)
			{
				default:
					break;
			}
			
			OnSetRelatedEntityProperty(propertyName, entity);	// notify derived classes
		}


		/// <summary>Gets a relation collection based on the fieldname passed in. The fieldname should match the related fieldname in this entity</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns></returns>
		protected override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		
		internal static RelationCollection GetRelationsForField(string fieldName)
		{
			// This entity has no relations, so every field name, including null or an unknown
			// name, yields an empty collection.
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				default: // No relations
					break;
			}
			return toReturn;
		}

		/// <summary>Check if all runtime Not Null constraints are adhered to. Throws a ORMEntityValidationException if not. Only active if trackstate is other than none.</summary>
		protected override bool CheckOneWayRelations(string propertyName)
		{
            // A null propertyName skips the switch, but the base check still runs.
            if(propertyName != null)
            {
                switch(propertyName)
                {
                    default:
                    break;
                }
            }
			return base.CheckOneWayRelations(propertyName);
		}

		/// <summary>Sets the internal member variable of the related entity which is mapped on the fieldname specified to the relatedEntity specified.</summary>
		/// <remarks>Used by prefetch path logic</remarks>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of the field mapping onto the related entity's property.</param>
		protected override void SetRelatedEntity(IEntityCore relatedEntity, string fieldName)
		{
			// No related entity is mapped here, so every field name is ignored.
			switch(fieldName)
			{
				default:
					break;
			}
		}

		/// <summary>Unsets the internal member variable referencing the related entity, if there is one. Will also remove current entity from related entity's related collection, if such exists</summary>
		/// <param name="relatedEntity">Related entity of type entityType to unset</param>
		/// <param name="fieldName">Name of the field mapping onto the related entity's property.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true one to one related entities of the related entity will be forced to update their foreign key field.</param>
		protected override void UnsetRelatedEntity(IEntityCore relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			// No related entity is mapped here, so nothing is unset for any field name.
			switch(fieldName)
			{
				default:
					break;
			}
		}

		/// <summary>Collects the related entities which have to be saved by calling ProcessSave() on them first. This is a recursive routine.</summary>
		/// <returns></returns>
		protected override List<IEntity2> GetDependingRelatedEntities()
		{
			// An empty list means no related entity is saved before this one.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Collects the related entities which have to be saved by calling ProcessSave() on them first. This is a recursive routine.</summary>
		/// <returns></returns>
		protected override List<IEntity2> GetDependentRelatedEntities()
		{
			// An empty list means no related entity is saved after this one.
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}


		/// <summary>Collects the member collections which have to be deleted with this entity (the delete cascades to). This is a recursive routine.</summary>
		/// <returns></returns>
		protected override List<IEntityCollection2> GetMemberEntityCollections()
		{
			// No member collections exist, so a delete does not cascade from this entity.
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			return toReturn;
		}


		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Nothing beyond the base state is written, because this class holds no extra instance
			// fields.
			base.GetObjectData(info, context);
		}


		/// <summary>Gets all relations of this entity.</summary>
		protected override List<IEntityRelation> GetAllRelations()
		{
			// The relation list comes from UserReportRelations rather than from the empty field
			// switch above.
			return new UserReportRelations().GetAllRelations();
		}
		
		
        /// <summary> Creates a new IEntityFactory2 instance which is capable of producing instances of entity objects of the type of this object. </summary>
        protected override IEntityFactory2 CreateEntityFactory()
        {
	        // The factory is fetched from a cache keyed by factory type, not created per call.
	        return EntityFactoryCache2.GetEntityFactory(typeof(UserReportEntityFactory));	
		}


		/// <summary>Adds the member collections queue to the collection queue specified. 
		/// This method is used by the DataAccessAdapter to determine if this entity has to be saved in a 
		/// transaction.</summary>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
		}

		/// <summary>Gets the member collections queue from the collection queue specified. 
		/// This method is used by the DataAccessAdapter to determine if this entity has to be saved in a 
		/// transaction.</summary>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
		}
		
		/// <summary> Determines whether this instance has populated member entity collections.</summary>
		/// <returns>True if there are populated collections, false otherwise</returns>
		protected override bool HasPopulatedMemberEntityCollections()
		{
			// The result always equals the base result, since this entity adds no collections of
			// its own.
			return false || base.HasPopulatedMemberEntityCollections();
		}
		
		/// <summary>Determines which collections, which are members of this instance and which always have to be saved (overrule their IsDirty property) when this instance is saved.
		/// If this method is called, and subclasses overriden it, call the base method to gather the base class collections to save.</summary>
		/// <param name="collectionsQueue"></param>
		/// <param name="requiredQueue"></param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
		}

		
		/// <summary> Gets all related data objects, by name. The name is the field name which is used in the relation to this entity.</summary>
		/// <returns></returns>
		protected override Dictionary<string, object> GetRelatedData()
		{
			// No related data exists, so the dictionary is always empty.
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			return toReturn;
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
			// Dependency injection runs before OnInitClassMembersComplete, so that hook can see
			// injected members.
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}
		
		/// <summary>Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			// Each field name gets its own empty dictionary, and the keys match the property
			// names. Adding a duplicate key throws inside the static constructor, which makes the
			// type unusable.
			_fieldsCustomProperties.Add("ClientId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("CommonName", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("LoginName", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("MessageReceivedCount", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("MessageSentCount", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("QuotaLimit", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("QuotaPercentage", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("QuotaUsed", fieldHashtable);
		}
		
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this UserReportEntity</param>
		/// <param name="fields">Fields of this entity</param>
		private void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			// OnInitializing fires before Fields and Validator are assigned. Handlers must not
			// read field values yet.
			OnInitializing();

			// A null fields argument gets a fresh field set from CreateFields. A supplied set is
			// used as given, so its layout must follow UserReportFieldIndex.
			this.Fields = fields ?? CreateFields();
			Validator = validator;

			InitClassMembers();


			// OnInitialized fires only after fields, validator and member initialization are all
			// in place.
			OnInitialized();
		}


		/// <summary>Gets the relations collection. Is the Keyword-less property access to the Relations collection</summary>
		public static UserReportRelations Relations
		{
			// Each access builds a new UserReportRelations instance. Callers should not rely on
			// reference identity.
			get	{ return new UserReportRelations(); }
		}

		/// <summary>Returns the dictionary with custom properties for this Entity class</summary>
		public static Dictionary<string, string> CustomProperties
		{
			// This dictionary is static and shared by all instances. Changes to it are visible
			// type-wide.
			get { return _customProperties; }
		}

		/// <summary>Returns the dictionary with custom properties for this Entity class</summary>
		[Browsable(false)]
		[XmlIgnore]
		protected override Dictionary<string, string> CustomPropertiesOfType 	
		{
			get { return CustomProperties; }
		}

		

		/// <summary>Returns the dictionary with custom properties for the fields for this Entity class</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			// This is shared per type like CustomProperties. The inner dictionaries are keyed by
			// the names added in SetupCustomPropertyHashtables.
			get { return _fieldsCustomProperties; }
		}
		
		
		/// <summary>Returns the dictionary with custom properties for the fields for this Entity class</summary>
		[Browsable(false)]
		[XmlIgnore]
		protected override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType 
		{
			get { return FieldsCustomProperties; }
		}

        /// <summary>The ClientId property of the Entity UserReport<br/><br/></summary>
        public virtual System.Guid ClientId
        {
	        // Unboxing into System.Guid throws if GetValue returns null. The non-nullable getters
	        // pass true, while the Nullable getters pass false.
	        get { return (System.Guid)GetValue((int)UserReportFieldIndex.ClientId, true); }
			set	{ SetValue((int)UserReportFieldIndex.ClientId, value); }
        }
        
        /// <summary>The CommonName property of the Entity UserReport<br/><br/></summary>
        public virtual System.String CommonName
        {
	        // A null string casts without error, so CommonName may come back null.
	        get { return (System.String)GetValue((int)UserReportFieldIndex.CommonName, true); }
			set	{ SetValue((int)UserReportFieldIndex.CommonName, value); }
        }
        
        /// <summary>The Id property of the Entity UserReport<br/><br/></summary>
        public virtual System.Int32 Id
        {
	        // Field positions follow UserReportFieldIndex order, from ClientId = 0 to QuotaUsed =
	        // 8, so AmountOfFields = 9. Reordering that enum moves which stored value each
	        // property reads.
	        get { return (System.Int32)GetValue((int)UserReportFieldIndex.Id, true); }
			set	{ SetValue((int)UserReportFieldIndex.Id, value); }
        }
        
        /// <summary>The LoginName property of the Entity UserReport<br/><br/></summary>
        public virtual System.String LoginName
        {
	        get { return (System.String)GetValue((int)UserReportFieldIndex.LoginName, true); }
			set	{ SetValue((int)UserReportFieldIndex.LoginName, value); }
        }
        
        /// <summary>The MessageReceivedCount property of the Entity UserReport<br/><br/></summary>
        public virtual Nullable<System.Int32> MessageReceivedCount
        {
	        // The Nullable getters yield null for an unset field instead of throwing.
	        get { return (Nullable<System.Int32>)GetValue((int)UserReportFieldIndex.MessageReceivedCount, false); }
			set	{ SetValue((int)UserReportFieldIndex.MessageReceivedCount, value); }
        }
        
        /// <summary>The MessageSentCount property of the Entity UserReport<br/><br/></summary>
        public virtual Nullable<System.Int32> MessageSentCount
        {
	        get { return (Nullable<System.Int32>)GetValue((int)UserReportFieldIndex.MessageSentCount, false); }
			set	{ SetValue((int)UserReportFieldIndex.MessageSentCount, value); }
        }
        
        /// <summary>The QuotaLimit property of the Entity UserReport<br/><br/></summary>
        public virtual Nullable<System.Int32> QuotaLimit
        {
	        get { return (Nullable<System.Int32>)GetValue((int)UserReportFieldIndex.QuotaLimit, false); }
			set	{ SetValue((int)UserReportFieldIndex.QuotaLimit, value); }
        }
        
        /// <summary>The QuotaPercentage property of the Entity UserReport<br/><br/></summary>
        public virtual Nullable<System.Double> QuotaPercentage
        {
	        // QuotaPercentage is stored as read and is a Double, while the other quota values are
	        // Int32. Nothing here keeps it consistent with QuotaUsed or QuotaLimit.
	        get { return (Nullable<System.Double>)GetValue((int)UserReportFieldIndex.QuotaPercentage, false); }
			set	{ SetValue((int)UserReportFieldIndex.QuotaPercentage, value); }
        }
        
        /// <summary>The QuotaUsed property of the Entity UserReport<br/><br/></summary>
        public virtual Nullable<System.Int32> QuotaUsed
        {
	        get { return (Nullable<System.Int32>)GetValue((int)UserReportFieldIndex.QuotaUsed, false); }
			set	{ SetValue((int)UserReportFieldIndex.QuotaUsed, value); }
        }
        

		///<summary>Determines if this entity has inheritance specific subtypes.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			// UserReport has no subtypes, so no inheritance filtering applies.
			get { return InheritanceHierarchyType.None;}
		}
		
		///<summary>Determines if this entity is a subtype of another entity.</summary>
		protected override bool LLBLGenProIsSubType
		{
			// UserReport is not a subtype of another entity.
			get { return false;}
		}
		
		/// <summary>Returns the value of the EntityType field.</summary>
		[Browsable(false)]
		[XmlIgnore]
		protected override int LLBLGenProEntityTypeValue
		{
			// This is the ordinal of the last EntityType member, because the enum values are
			// implicit. Reordering or inserting EntityType members changes this integer.
			get { return (int)SOLRAZO.EasyBox.Business.EntityType.UserReportEntity; }
		}
		
	}
}
