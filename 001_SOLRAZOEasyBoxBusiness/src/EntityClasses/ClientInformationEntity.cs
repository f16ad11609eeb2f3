namespace SOLRAZO.EasyBox.Business.EntityClasses {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    using SD.LLBLGen.Pro.ORMSupportClasses;

    using SOLRAZO.EasyBox.Business;
    using SOLRAZO.EasyBox.Business.FactoryClasses;
    using SOLRAZO.EasyBox.Business.HelperClasses;
    using SOLRAZO.EasyBox.Business.RelationClasses;

    /// <summary>Entity class which represents the entity 'ClientInformation'.<br/><br/></summary>
    [Serializable]
    public class ClientInformationEntity : CommonEntityBase
    {
        private EntityCollection<DistributionListConfigurationEntity> _distributionListConfigurations;
        private EntityCollection<GeneralConfigurationEntity> _generalConfigurations;
        private EntityCollection<NotificationConfigurationEntity> _notificationConfigurations;
        private EntityCollection<NotificationTemplateEntity> _notificationTemplates;
        private EntityCollection<PrincipalEntity> _principals;
        private EntityCollection<QuotaConfigurationEntity> _quotaConfigurations;
        private EntityCollection<SmtpServerConfigurationEntity> _smtpServerConfigurations;
        private static Dictionary<string, string> _customProperties;
        private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

        /// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
        public static partial class MemberNames
        {
            /// <summary>Member name DistributionListConfigurations</summary>
            public static readonly string DistributionListConfigurations = "DistributionListConfigurations";
            /// <summary>Member name GeneralConfigurations</summary>
            public static readonly string GeneralConfigurations = "GeneralConfigurations";
            /// <summary>Member name NotificationConfigurations</summary>
            public static readonly string NotificationConfigurations = "NotificationConfigurations";
            /// <summary>Member name NotificationTemplates</summary>
            public static readonly string NotificationTemplates = "NotificationTemplates";
            /// <summary>Member name Principals</summary>
            public static readonly string Principals = "Principals";
            /// <summary>Member name QuotaConfigurations</summary>
            public static readonly string QuotaConfigurations = "QuotaConfigurations";
            /// <summary>Member name SmtpServerConfigurations</summary>
            public static readonly string SmtpServerConfigurations = "SmtpServerConfigurations";
        }

        static ClientInformationEntity()
        {
            SetupCustomPropertyHashtables();
        }

        /// <summary>Initializes a new instance of the <see cref="ClientInformationEntity"/> class.</summary>
        public ClientInformationEntity():base("ClientInformationEntity")
        {
            // A null fields argument makes InitClassEmpty create a fresh field set, so the entity
            // starts as new.
            InitClassEmpty(null, null);
        }

        /// <summary>Initializes a new instance of the <see cref="ClientInformationEntity"/> class.</summary>
        /// <param name="fields">Fields object to construct the entity around</param>
        public ClientInformationEntity(IEntityFields2 fields):base("ClientInformationEntity")
        {
            InitClassEmpty(null, fields);
        }

        /// <summary>Initializes a new instance of the <see cref="ClientInformationEntity"/> class.</summary>
        /// <param name="validator">The custom validator object for this ClientInformationEntity</param>
        public ClientInformationEntity(IValidator validator):base("ClientInformationEntity")
        {
            InitClassEmpty(validator, null);
        }

        /// <summary>Initializes a new instance of the <see cref="ClientInformationEntity"/> class.</summary>
        /// <param name="id">PK value for ClientInformation which data should be fetched into this ClientInformation object</param>
        public ClientInformationEntity(System.Guid id):base("ClientInformationEntity")
        {
            InitClassEmpty(null, null);
            // Id is set after initialization so that Fields already exists when SetValue runs. The
            // entity is only populated with stored data if a fetch is done afterwards.
            this.Id = id;
        }

        /// <summary>Initializes a new instance of the <see cref="ClientInformationEntity"/> class.</summary>
        /// <param name="id">PK value for ClientInformation which data should be fetched into this ClientInformation object</param>
        /// <param name="validator">The custom validator object for this ClientInformationEntity</param>
        public ClientInformationEntity(System.Guid id, IValidator validator):base("ClientInformationEntity")
        {
            InitClassEmpty(validator, null);
            this.Id = id;
        }

        /// <summary>Protected constructor, for binary deserialization</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected ClientInformationEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // This must test the same optimization setting as GetObjectData. With Fast
            // optimization nothing is written under these keys, so reading them here would throw
            // on the missing entries.
            if(SerializationHelper.Optimization != SerializationOptimization.Fast)
            {
                _distributionListConfigurations = (EntityCollection<DistributionListConfigurationEntity>)info.GetValue("_distributionListConfigurations", typeof(EntityCollection<DistributionListConfigurationEntity>));
                _generalConfigurations = (EntityCollection<GeneralConfigurationEntity>)info.GetValue("_generalConfigurations", typeof(EntityCollection<GeneralConfigurationEntity>));
                _notificationConfigurations = (EntityCollection<NotificationConfigurationEntity>)info.GetValue("_notificationConfigurations", typeof(EntityCollection<NotificationConfigurationEntity>));
                _notificationTemplates = (EntityCollection<NotificationTemplateEntity>)info.GetValue("_notificationTemplates", typeof(EntityCollection<NotificationTemplateEntity>));
                _principals = (EntityCollection<PrincipalEntity>)info.GetValue("_principals", typeof(EntityCollection<PrincipalEntity>));
                _quotaConfigurations = (EntityCollection<QuotaConfigurationEntity>)info.GetValue("_quotaConfigurations", typeof(EntityCollection<QuotaConfigurationEntity>));
                _smtpServerConfigurations = (EntityCollection<SmtpServerConfigurationEntity>)info.GetValue("_smtpServerConfigurations", typeof(EntityCollection<SmtpServerConfigurationEntity>));
                
                // Fixup runs only after all collections are read back, so it sees the restored
                // related data. In Fast mode it is skipped here.
                base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
            }
        }
        
        /// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="entity">Related entity.</param>
        protected override void SetRelatedEntityProperty(string propertyName, IEntityCore entity)
        {
            // The case strings must match the MemberNames values and the relation field names used
            // by GetRelationsForField. An unknown name goes to the partial hook instead of
            // throwing. A wrong entity type for a known name throws InvalidCastException.
            switch (propertyName)
            {
                case "DistributionListConfigurations":
                    this.DistributionListConfigurations.Add((DistributionListConfigurationEntity)entity);
                    break;
                case "GeneralConfigurations":
                    this.GeneralConfigurations.Add((GeneralConfigurationEntity)entity);
                    break;
                case "NotificationConfigurations":
                    this.NotificationConfigurations.Add((NotificationConfigurationEntity)entity);
                    break;
                case "NotificationTemplates":
                    this.NotificationTemplates.Add((NotificationTemplateEntity)entity);
                    break;
                case "Principals":
                    this.Principals.Add((PrincipalEntity)entity);
                    break;
                case "QuotaConfigurations":
                    this.QuotaConfigurations.Add((QuotaConfigurationEntity)entity);
                    break;
                case "SmtpServerConfigurations":
                    this.SmtpServerConfigurations.Add((SmtpServerConfigurationEntity)entity);
                    break;
                default:
                    OnSetRelatedEntityProperty(propertyName, entity);
                    break;
            }
        }

        protected override RelationCollection GetRelationsForFieldOfType(string fieldName)
        {
            return ClientInformationEntity.GetRelationsForField(fieldName);
        }

        internal static RelationCollection GetRelationsForField(string fieldName)
        {
            RelationCollection toReturn = new RelationCollection();
            // An unknown field name yields an empty collection, not an exception. The PrefetchPath
            // properties index element 0, so a name mismatch there would throw.
            switch (fieldName)
            {
                case "DistributionListConfigurations":
                    toReturn.Add(ClientInformationEntity.Relations.DistributionListConfigurationEntityUsingClientId);
                    break;
                case "GeneralConfigurations":
                    toReturn.Add(ClientInformationEntity.Relations.GeneralConfigurationEntityUsingClientId);
                    break;
                case "NotificationConfigurations":
                    toReturn.Add(ClientInformationEntity.Relations.NotificationConfigurationEntityUsingClientId);
                    break;
                case "NotificationTemplates":
                    toReturn.Add(ClientInformationEntity.Relations.NotificationTemplateEntityUsingClientId);
                    break;
                case "Principals":
                    toReturn.Add(ClientInformationEntity.Relations.PrincipalEntityUsingClientId);
                    break;
                case "QuotaConfigurations":
                    toReturn.Add(ClientInformationEntity.Relations.QuotaConfigurationEntityUsingClientId);
                    break;
                case "SmtpServerConfigurations":
                    toReturn.Add(ClientInformationEntity.Relations.SmtpServerConfigurationEntityUsingClientId);
                    break;
                default:
                    break;
            }
            return toReturn;
        }
        
        /// <summary>Determines whether the relations the entity has defined with other entities should be checked for delete rule violations (Relation.IsDeleteRulePerformedInCode)</summary>
        /// <param name="propertyName">The property name.</param>
        /// <returns></returns>
        protected override bool CheckOneWayRelations(string propertyName)
        {
            int numberOfOneWayRelations = 0;

            switch(propertyName)
            {
                case null:
                    // No one-way relations are counted for this entity, so the null case defers
                    // entirely to the base result; the counter is kept at zero.
                    return ((numberOfOneWayRelations > 0) || base.CheckOneWayRelations(null));
            }

            return base.CheckOneWayRelations(propertyName);
        }
        
        /// <summary>Sets the internal parameter related to the fieldname passed to the instance relatedEntity.</summary>
        /// <param name="relatedEntity">Entity to set as an related entity</param>
        /// <param name="fieldName">Name of field mapped onto the related entity relation</param>
        protected override void SetRelatedEntity(IEntityCore relatedEntity, string fieldName)
        {
            // Unknown field names are ignored silently here, unlike SetRelatedEntityProperty,
            // which forwards them to OnSetRelatedEntityProperty.
            switch(fieldName)
            {
                case "DistributionListConfigurations":
                    this.DistributionListConfigurations.Add((DistributionListConfigurationEntity)relatedEntity);
                    break;
                case "GeneralConfigurations":
                    this.GeneralConfigurations.Add((GeneralConfigurationEntity)relatedEntity);
                    break;
                case "NotificationConfigurations":
                    this.NotificationConfigurations.Add((NotificationConfigurationEntity)relatedEntity);
                    break;
                case "NotificationTemplates":
                    this.NotificationTemplates.Add((NotificationTemplateEntity)relatedEntity);
                    break;
                case "Principals":
                    this.Principals.Add((PrincipalEntity)relatedEntity);
                    break;
                case "QuotaConfigurations":
                    this.QuotaConfigurations.Add((QuotaConfigurationEntity)relatedEntity);
                    break;
                case "SmtpServerConfigurations":
                    this.SmtpServerConfigurations.Add((SmtpServerConfigurationEntity)relatedEntity);
                    break;
            }
        }
        
        /// <summary>Breaks the relation with the related entity and optionally the relation with this entity as well</summary>
        /// <param name="relatedEntity">Entity to break the relation with</param>
        /// <param name="fieldName">Name of field mapped onto the related entity relation</param>
        /// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side of the relationship it is removed.</param>
        protected override void UnsetRelatedEntity(IEntityCore relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
        {
            switch(fieldName)
            {
                case "DistributionListConfigurations":
                    base.PerformRelatedEntityRemoval(this.DistributionListConfigurations, relatedEntity, signalRelatedEntityManyToOne);
                    break;
                case "GeneralConfigurations":
                    base.PerformRelatedEntityRemoval(this.GeneralConfigurations, relatedEntity, signalRelatedEntityManyToOne);
                    break;
                case "NotificationConfigurations":
                    base.PerformRelatedEntityRemoval(this.NotificationConfigurations, relatedEntity, signalRelatedEntityManyToOne);
                    break;
                case "NotificationTemplates":
                    base.PerformRelatedEntityRemoval(this.NotificationTemplates, relatedEntity, signalRelatedEntityManyToOne);
                    break;
                case "Principals":
                    base.PerformRelatedEntityRemoval(this.Principals, relatedEntity, signalRelatedEntityManyToOne);
                    break;
                case "QuotaConfigurations":
                    base.PerformRelatedEntityRemoval(this.QuotaConfigurations, relatedEntity, signalRelatedEntityManyToOne);
                    break;
                case "SmtpServerConfigurations":
                    base.PerformRelatedEntityRemoval(this.SmtpServerConfigurations, relatedEntity, signalRelatedEntityManyToOne);
                    break;
                default:
                    break;
            }
        }

        /// <summary>Gets a list of all entities where this entity has a relation to. Will additionally return the field name onto which the relation is mapped. Used by the Delete() method to check whether there are other entities which have to be removed before the delete on this entity can succeed</summary>
        /// <returns>List of all depending relations.</returns>
        protected override List<IEntity2> GetDependingRelatedEntities()
        {
            // Always empty: this entity depends on no other entity, so nothing must be saved
            // before it.
            List<IEntity2> toReturn = new List<IEntity2>();
            return toReturn;
        }

        /// <summary>Gets a list of all entities which have a relation to this entity. Will additionally return the field name onto which the relation is mapped. </summary>
        /// <returns>List of all dependent relations.</returns>
        protected override List<IEntity2> GetDependentRelatedEntities()
        {
            // Always empty here. The 1:n collections are exposed through
            // GetMemberEntityCollections instead.
            List<IEntity2> toReturn = new List<IEntity2>();
            return toReturn;
        }

        /// <summary>Gets a list of all entity collections stored as member variables in this entity. </summary>
        /// <returns>List with all entity collections in this entity.</returns>
        protected override List<IEntityCollection2> GetMemberEntityCollections()
        {
            List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
            // This creates every collection if it is still null, because each property getter
            // creates its collection on first access.
            toReturn.Add(this.DistributionListConfigurations);
            toReturn.Add(this.GeneralConfigurations);
            toReturn.Add(this.NotificationConfigurations);
            toReturn.Add(this.NotificationTemplates);
            toReturn.Add(this.Principals);
            toReturn.Add(this.QuotaConfigurations);
            toReturn.Add(this.SmtpServerConfigurations);
            return toReturn;
        }

        /// <summary> Gets the object data.</summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            if(SerializationHelper.Optimization != SerializationOptimization.Fast)
            {
                // A collection is written only when it exists, holds at least one entity and this
                // entity is not marked for deletion; otherwise null is stored. An empty or lazily
                // uncreated collection therefore comes back as null after deserialization, and the
                // property getter recreates it on first access.
                info.AddValue("_distributionListConfigurations", ((_distributionListConfigurations!=null) && (_distributionListConfigurations.Count>0) && !this.MarkedForDeletion)?_distributionListConfigurations:null);
                info.AddValue("_generalConfigurations", ((_generalConfigurations!=null) && (_generalConfigurations.Count>0) && !this.MarkedForDeletion)?_generalConfigurations:null);
                info.AddValue("_notificationConfigurations", ((_notificationConfigurations!=null) && (_notificationConfigurations.Count>0) && !this.MarkedForDeletion)?_notificationConfigurations:null);
                info.AddValue("_notificationTemplates", ((_notificationTemplates!=null) && (_notificationTemplates.Count>0) && !this.MarkedForDeletion)?_notificationTemplates:null);
                info.AddValue("_principals", ((_principals!=null) && (_principals.Count>0) && !this.MarkedForDeletion)?_principals:null);
                info.AddValue("_quotaConfigurations", ((_quotaConfigurations!=null) && (_quotaConfigurations.Count>0) && !this.MarkedForDeletion)?_quotaConfigurations:null);
                info.AddValue("_smtpServerConfigurations", ((_smtpServerConfigurations!=null) && (_smtpServerConfigurations.Count>0) && !this.MarkedForDeletion)?_smtpServerConfigurations:null);
            }

            base.GetObjectData(info, context);
        }

        /// <summary>Returns all IEntityRelations this type of Entity has.</summary>
        /// <returns>
        /// A list of all relations this entity has, or an empty list.
        /// </returns>
        protected override List<IEntityRelation> GetAllRelations()
        {
            return new ClientInformationRelations().GetAllRelations();
        }

        /// <summary>Gets the IRelationPredicateBucket object which describes the current object's relationship to the entity related to it, referenced by the property with the name specified.</summary>
        /// <returns>IRelationPredicateBucket object</returns>
        public virtual IRelationPredicateBucket GetRelationInfoDistributionListConfigurations()
        {
            IRelationPredicateBucket bucket = new RelationPredicateBucket();
            // This filters related rows by ClientId equal to the current Id. On a new entity whose
            // Id is unset, the filter uses the default Guid value.
            bucket.PredicateExpression.Add(new FieldCompareValuePredicate(DistributionListConfigurationFields.ClientId, null, ComparisonOperator.Equal, this.Id));
            return bucket;
        }

        /// <summary>Gets the IRelationPredicateBucket object which describes the current object's relationship to the entity related to it, referenced by the property with the name specified.</summary>
        /// <returns>IRelationPredicateBucket object</returns>
        public virtual IRelationPredicateBucket GetRelationInfoGeneralConfigurations()
        {
            IRelationPredicateBucket bucket = new RelationPredicateBucket();
            bucket.PredicateExpression.Add(new FieldCompareValuePredicate(GeneralConfigurationFields.ClientId, null, ComparisonOperator.Equal, this.Id));
            return bucket;
        }

        /// <summary>Gets the IRelationPredicateBucket object which describes the current object's relationship to the entity related to it, referenced by the property with the name specified.</summary>
        /// <returns>IRelationPredicateBucket object</returns>
        public virtual IRelationPredicateBucket GetRelationInfoNotificationConfigurations()
        {
            IRelationPredicateBucket bucket = new RelationPredicateBucket();
            bucket.PredicateExpression.Add(new FieldCompareValuePredicate(NotificationConfigurationFields.ClientId, null, ComparisonOperator.Equal, this.Id));
            return bucket;
        }

        /// <summary>Gets the IRelationPredicateBucket object which describes the current object's relationship to the entity related to it, referenced by the property with the name specified.</summary>
        /// <returns>IRelationPredicateBucket object</returns>
        public virtual IRelationPredicateBucket GetRelationInfoNotificationTemplates()
        {
            IRelationPredicateBucket bucket = new RelationPredicateBucket();
            bucket.PredicateExpression.Add(new FieldCompareValuePredicate(NotificationTemplateFields.ClientId, null, ComparisonOperator.Equal, this.Id));
            return bucket;
        }

        /// <summary>Gets the IRelationPredicateBucket object which describes the current object's relationship to the entity related to it, referenced by the property with the name specified.</summary>
        /// <returns>IRelationPredicateBucket object</returns>
        public virtual IRelationPredicateBucket GetRelationInfoPrincipals()
        {
            IRelationPredicateBucket bucket = new RelationPredicateBucket();
            bucket.PredicateExpression.Add(new FieldCompareValuePredicate(PrincipalFields.ClientId, null, ComparisonOperator.Equal, this.Id));
            return bucket;
        }

        /// <summary>Gets the IRelationPredicateBucket object which describes the current object's relationship to the entity related to it, referenced by the property with the name specified.</summary>
        /// <returns>IRelationPredicateBucket object</returns>
        public virtual IRelationPredicateBucket GetRelationInfoQuotaConfigurations()
        {
            IRelationPredicateBucket bucket = new RelationPredicateBucket();
            bucket.PredicateExpression.Add(new FieldCompareValuePredicate(QuotaConfigurationFields.ClientId, null, ComparisonOperator.Equal, this.Id));
            return bucket;
        }

        /// <summary>Gets the IRelationPredicateBucket object which describes the current object's relationship to the entity related to it, referenced by the property with the name specified.</summary>
        /// <returns>IRelationPredicateBucket object</returns>
        public virtual IRelationPredicateBucket GetRelationInfoSmtpServerConfigurations()
        {
            IRelationPredicateBucket bucket = new RelationPredicateBucket();
            bucket.PredicateExpression.Add(new FieldCompareValuePredicate(SmtpServerConfigurationFields.ClientId, null, ComparisonOperator.Equal, this.Id));
            return bucket;
        }

        /// <summary>Creates a new IEntityFactory2 instance which is the exact factory implementation of the entity represented by this instance.</summary>
        /// <returns></returns>
        protected override IEntityFactory2 CreateEntityFactory()
        {
            return EntityFactoryCache2.GetEntityFactory(typeof(ClientInformationEntityFactory));
        }

        /// <summary>Adds the member collections to queue for cloning.</summary>
        /// <param name="collectionsQueue">The collections queue.</param>
        protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
        {
            base.AddToMemberEntityCollectionsQueue(collectionsQueue);
            // The base class enqueues its own collections first. Subclasses and the matching Get
            // and Create methods rely on that, so base calls must stay before this class's
            // entries.
            collectionsQueue.Enqueue(_distributionListConfigurations);
            collectionsQueue.Enqueue(_generalConfigurations);
            collectionsQueue.Enqueue(_notificationConfigurations);
            collectionsQueue.Enqueue(_notificationTemplates);
            collectionsQueue.Enqueue(_principals);
            collectionsQueue.Enqueue(_quotaConfigurations);
            collectionsQueue.Enqueue(_smtpServerConfigurations);
        }

        /// <summary>gets the related data.</summary>
        /// <param name="collectionsQueue">The collections queue.</param>
        /// <returns></returns>
        protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
        {
            base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
            // Dequeue order must match the Enqueue order in AddToMemberEntityCollectionsQueue and
            // CreateMemberEntityCollectionsQueue exactly. The queue carries no names, so
            // reordering any one of these lists assigns a collection to the wrong field and fails
            // the cast at runtime.
            _distributionListConfigurations = (EntityCollection<DistributionListConfigurationEntity>) collectionsQueue.Dequeue();
            _generalConfigurations = (EntityCollection<GeneralConfigurationEntity>) collectionsQueue.Dequeue();
            _notificationConfigurations = (EntityCollection<NotificationConfigurationEntity>) collectionsQueue.Dequeue();
            _notificationTemplates = (EntityCollection<NotificationTemplateEntity>) collectionsQueue.Dequeue();
            _principals = (EntityCollection<PrincipalEntity>) collectionsQueue.Dequeue();
            _quotaConfigurations = (EntityCollection<QuotaConfigurationEntity>) collectionsQueue.Dequeue();
            _smtpServerConfigurations = (EntityCollection<SmtpServerConfigurationEntity>) collectionsQueue.Dequeue();
        }

        /// <summary>Determines whether this entity has populated member entity collections.</summary>
        /// <returns>true if populated member collections were found; otherwise, false.</returns>
        protected override bool HasPopulatedMemberEntityCollections()
        {
            // A collection counts as populated as soon as it has been created, even if it holds no
            // entities. Touching a collection property therefore makes this true, because the
            // getter creates the collection.
            bool foundMemberCollection = false;
            foundMemberCollection |= (_distributionListConfigurations != null);
            foundMemberCollection |= (_generalConfigurations != null);
            foundMemberCollection |= (_notificationConfigurations != null);
            foundMemberCollection |= (_notificationTemplates != null);
            foundMemberCollection |= (_principals != null);
            foundMemberCollection |= (_quotaConfigurations != null);
            foundMemberCollection |= (_smtpServerConfigurations != null);
            return foundMemberCollection || base.HasPopulatedMemberEntityCollections();
        }

        /// <summary>Creates the member entity collection queue for cloning.</summary>
        /// <param name="collectionsQueue">The collections queue.</param>
        /// <param name="requiredQueue">The required queue.</param>
        protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
        {
            base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
            // Each Dequeue consumes one flag from requiredQueue in the same fixed order as the
            // fields. A false flag enqueues null, so the clone leaves that collection uncreated
            // rather than empty.
            collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DistributionListConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DistributionListConfigurationEntityFactory))) : null);
            collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<GeneralConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(GeneralConfigurationEntityFactory))) : null);
            collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<NotificationConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(NotificationConfigurationEntityFactory))) : null);
            collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<NotificationTemplateEntity>(EntityFactoryCache2.GetEntityFactory(typeof(NotificationTemplateEntityFactory))) : null);
            collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<PrincipalEntity>(EntityFactoryCache2.GetEntityFactory(typeof(PrincipalEntityFactory))) : null);
            collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<QuotaConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(QuotaConfigurationEntityFactory))) : null);
            collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<SmtpServerConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(SmtpServerConfigurationEntityFactory))) : null);
        }

        /// <summary>Gets the related data.</summary>
        /// <returns></returns>
        protected override Dictionary<string, object> GetRelatedData()
        {
            Dictionary<string, object> toReturn = new Dictionary<string, object>();
            // Values may be null when a collection was never accessed. Keys match the MemberNames
            // and the switch cases elsewhere.
            toReturn.Add("DistributionListConfigurations", _distributionListConfigurations);
            toReturn.Add("GeneralConfigurations", _generalConfigurations);
            toReturn.Add("NotificationConfigurations", _notificationConfigurations);
            toReturn.Add("NotificationTemplates", _notificationTemplates);
            toReturn.Add("Principals", _principals);
            toReturn.Add("QuotaConfigurations", _quotaConfigurations);
            toReturn.Add("SmtpServerConfigurations", _smtpServerConfigurations);
            return toReturn;
        }

        /// <summary>Initializes the class members</summary>
        private void InitClassMembers()
        {
            // Dependency injection runs before OnInitClassMembersComplete, so the hook sees any
            // injected members.
            PerformDependencyInjection();
            OnInitClassMembersComplete();
        }

        /// <summary>Sets up the custom properties hashtables.</summary>
        private static void SetupCustomPropertyHashtables()
        {
            // This runs once from the static constructor. The per-field dictionaries start empty
            // and are shared by all instances.
            _customProperties = new Dictionary<string, string>();
            _fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> fieldHashtable = null;
            fieldHashtable = new Dictionary<string, string>();
            _fieldsCustomProperties.Add("Id", fieldHashtable);
            fieldHashtable = new Dictionary<string, string>();
            _fieldsCustomProperties.Add("Name", fieldHashtable);
        }

        /// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
        /// <param name="validator">The validator object for this ClientInformationEntity</param>
        /// <param name="fields">Fields of this entity</param>
        private void InitClassEmpty(IValidator validator, IEntityFields2 fields)
        {
            OnInitializing();
            // A caller-supplied fields object is used as is, with no copy, so it is then owned by
            // this entity.
            this.Fields = fields ?? CreateFields();
            this.Validator = validator;
            InitClassMembers();

            OnInitialized();
        }

        /// <summary>Gets the relations object which has all defined relations for the entity ClientInformation. Template code.</summary>
        public static ClientInformationRelations Relations
        {
            // A new relations object is returned on every access and is not cached.
            get	{ return new ClientInformationRelations(); }
        }

        /// <summary>Gets the custom properties for this entity type.</summary>
        /// <remarks>Mainly used by the DataBinding enabled property system.</remarks>
        public static Dictionary<string, string> CustomProperties
        {
            get { return _customProperties;}
        }
        
        /// <summary>Gets the collection of prefetch path elements, configured to be used when the related entity 'DistributionListConfiguration' is to be fetched using the defined relation with name 'DistributionListConfigurations'.<br/><br/>
        /// This prefetch path element can be added to other prefetch paths to fully define the to-be-fetched prefetch path</summary>
        public static IPrefetchPathElement2 PrefetchPathDistributionListConfigurations
        {
            // The property builds a new element on every call, so callers can add it to separate
            // paths without sharing state. The relation is always the single 1:n entry keyed by
            // ClientId.
            get { return new PrefetchPathElement2(new EntityCollection<DistributionListConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DistributionListConfigurationEntityFactory))), (IEntityRelation)GetRelationsForField("DistributionListConfigurations")[0], (int)SOLRAZO.EasyBox.Business.EntityType.ClientInformationEntity, (int)SOLRAZO.EasyBox.Business.EntityType.DistributionListConfigurationEntity, 0, null, null, null, null, "DistributionListConfigurations", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
        }

        /// <summary>Gets the collection of prefetch path elements, configured to be used when the related entity 'GeneralConfiguration' is to be fetched using the defined relation with name 'GeneralConfigurations'.<br/><br/>
        /// This prefetch path element can be added to other prefetch paths to fully define the to-be-fetched prefetch path</summary>
        public static IPrefetchPathElement2 PrefetchPathGeneralConfigurations
        {
            get { return new PrefetchPathElement2(new EntityCollection<GeneralConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(GeneralConfigurationEntityFactory))), (IEntityRelation)GetRelationsForField("GeneralConfigurations")[0], (int)SOLRAZO.EasyBox.Business.EntityType.ClientInformationEntity, (int)SOLRAZO.EasyBox.Business.EntityType.GeneralConfigurationEntity, 0, null, null, null, null, "GeneralConfigurations", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
        }

        /// <summary>Gets the collection of prefetch path elements, configured to be used when the related entity 'NotificationConfiguration' is to be fetched using the defined relation with name 'NotificationConfigurations'.<br/><br/>
        /// This prefetch path element can be added to other prefetch paths to fully define the to-be-fetched prefetch path</summary>
        public static IPrefetchPathElement2 PrefetchPathNotificationConfigurations
        {
            get { return new PrefetchPathElement2(new EntityCollection<NotificationConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(NotificationConfigurationEntityFactory))), (IEntityRelation)GetRelationsForField("NotificationConfigurations")[0], (int)SOLRAZO.EasyBox.Business.EntityType.ClientInformationEntity, (int)SOLRAZO.EasyBox.Business.EntityType.NotificationConfigurationEntity, 0, null, null, null, null, "NotificationConfigurations", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
        }

        /// <summary>Gets the collection of prefetch path elements, configured to be used when the related entity 'NotificationTemplate' is to be fetched using the defined relation with name 'NotificationTemplates'.<br/><br/>
        /// This prefetch path element can be added to other prefetch paths to fully define the to-be-fetched prefetch path</summary>
        public static IPrefetchPathElement2 PrefetchPathNotificationTemplates
        {
            get { return new PrefetchPathElement2(new EntityCollection<NotificationTemplateEntity>(EntityFactoryCache2.GetEntityFactory(typeof(NotificationTemplateEntityFactory))), (IEntityRelation)GetRelationsForField("NotificationTemplates")[0], (int)SOLRAZO.EasyBox.Business.EntityType.ClientInformationEntity, (int)SOLRAZO.EasyBox.Business.EntityType.NotificationTemplateEntity, 0, null, null, null, null, "NotificationTemplates", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
        }

        /// <summary>Gets the collection of prefetch path elements, configured to be used when the related entity 'Principal' is to be fetched using the defined relation with name 'Principals'.<br/><br/>
        /// This prefetch path element can be added to other prefetch paths to fully define the to-be-fetched prefetch path</summary>
        public static IPrefetchPathElement2 PrefetchPathPrincipals
        {
            get { return new PrefetchPathElement2(new EntityCollection<PrincipalEntity>(EntityFactoryCache2.GetEntityFactory(typeof(PrincipalEntityFactory))), (IEntityRelation)GetRelationsForField("Principals")[0], (int)SOLRAZO.EasyBox.Business.EntityType.ClientInformationEntity, (int)SOLRAZO.EasyBox.Business.EntityType.PrincipalEntity, 0, null, null, null, null, "Principals", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
        }

        /// <summary>Gets the collection of prefetch path elements, configured to be used when the related entity 'QuotaConfiguration' is to be fetched using the defined relation with name 'QuotaConfigurations'.<br/><br/>
        /// This prefetch path element can be added to other prefetch paths to fully define the to-be-fetched prefetch path</summary>
        public static IPrefetchPathElement2 PrefetchPathQuotaConfigurations
        {
            get { return new PrefetchPathElement2(new EntityCollection<QuotaConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(QuotaConfigurationEntityFactory))), (IEntityRelation)GetRelationsForField("QuotaConfigurations")[0], (int)SOLRAZO.EasyBox.Business.EntityType.ClientInformationEntity, (int)SOLRAZO.EasyBox.Business.EntityType.QuotaConfigurationEntity, 0, null, null, null, null, "QuotaConfigurations", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
        }

        /// <summary>Gets the collection of prefetch path elements, configured to be used when the related entity 'SmtpServerConfiguration' is to be fetched using the defined relation with name 'SmtpServerConfigurations'.<br/><br/>
        /// This prefetch path element can be added to other prefetch paths to fully define the to-be-fetched prefetch path</summary>
        public static IPrefetchPathElement2 PrefetchPathSmtpServerConfigurations
        {
            get { return new PrefetchPathElement2(new EntityCollection<SmtpServerConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(SmtpServerConfigurationEntityFactory))), (IEntityRelation)GetRelationsForField("SmtpServerConfigurations")[0], (int)SOLRAZO.EasyBox.Business.EntityType.ClientInformationEntity, (int)SOLRAZO.EasyBox.Business.EntityType.SmtpServerConfigurationEntity, 0, null, null, null, null, "SmtpServerConfigurations", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
        }

        /// <summary>Gets the custom properties for the type of this entity instance.</summary>
        /// <remarks>Mainly used by the DataBinding enabled property system.</remarks>
        [Browsable(false)]
        [XmlIgnore]
        protected override Dictionary<string, string> CustomPropertiesOfType
        {
            get { return ClientInformationEntity.CustomProperties;}
        }

        /// <summary>Gets the custom properties for the fields of this entity type.</summary>
        /// <remarks>The returned Hashtable contains per fieldname (key) a hashtable of name-value pairs (value).</remarks>
        public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
        {
            get { return _fieldsCustomProperties; }
        }
        
        /// <summary>Gets the custom properties for the fields of the type of this entity instance.</summary>
        /// <remarks>The returned Hashtable contains per fieldname (key) a hashtable of name-value pairs (value).</remarks>
        [Browsable(false)]
        [XmlIgnore]
        protected override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
        {
            get { return ClientInformationEntity.FieldsCustomProperties; } 
        }

        /// <summary>The Id property of the Entity ClientInformation<br/><br/></summary>
        /// <remarks>Mapped on table field: "ClientInformation"."Id".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
        public virtual System.Guid Id
        {
            // The Guid cast assumes the field holds a value; Id is the non-nullable primary key.
            get { return (System.Guid)GetValue((int)ClientInformationFieldIndex.Id, true); }
            set	{ SetValue((int)ClientInformationFieldIndex.Id, value);}
        }

        /// <summary>The Name property of the Entity ClientInformation<br/><br/></summary>
        /// <remarks>Mapped on table field: "ClientInformation"."Name".<br/>Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 100.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
        public virtual System.String Name
        {
            // Per the mapping, Name is at most 100 characters and not nullable in the table.
            get { return (System.String)GetValue((int)ClientInformationFieldIndex.Name, true); }
            set	{ SetValue((int)ClientInformationFieldIndex.Name, value);}
        }

        /// <summary>Gets the EntityCollection with the related entities of type 'DistributionListConfigurationEntity' which are related to this entity via a relation of type '1:n', using the relation they are related to this entity. (through property: DistributionListConfigurations)</summary>
        [TypeContainedAttribute(typeof(DistributionListConfigurationEntity))]
        public virtual EntityCollection<DistributionListConfigurationEntity> DistributionListConfigurations
        {
            // The collection is created on first access and then cached in the field. The string
            // "ClientInformation" is the name of the navigator on the related side.
            get { return GetOrCreateEntityCollection<DistributionListConfigurationEntity, DistributionListConfigurationEntityFactory>("ClientInformation", true, false, ref _distributionListConfigurations); }
        }

        /// <summary>Gets the EntityCollection with the related entities of type 'GeneralConfigurationEntity' which are related to this entity via a relation of type '1:n', using the relation they are related to this entity. (through property: GeneralConfigurations)</summary>
        [TypeContainedAttribute(typeof(GeneralConfigurationEntity))]
        public virtual EntityCollection<GeneralConfigurationEntity> GeneralConfigurations
        {
            get { return GetOrCreateEntityCollection<GeneralConfigurationEntity, GeneralConfigurationEntityFactory>("ClientInformation", true, false, ref _generalConfigurations); }
        }

        /// <summary>Gets the EntityCollection with the related entities of type 'NotificationConfigurationEntity' which are related to this entity via a relation of type '1:n', using the relation they are related to this entity. (through property: NotificationConfigurations)</summary>
        [TypeContainedAttribute(typeof(NotificationConfigurationEntity))]
        public virtual EntityCollection<NotificationConfigurationEntity> NotificationConfigurations
        {
            get { return GetOrCreateEntityCollection<NotificationConfigurationEntity, NotificationConfigurationEntityFactory>("ClientInformation", true, false, ref _notificationConfigurations); }
        }

        /// <summary>Gets the EntityCollection with the related entities of type 'NotificationTemplateEntity' which are related to this entity via a relation of type '1:n', using the relation they are related to this entity. (through property: NotificationTemplates)</summary>
        [TypeContainedAttribute(typeof(NotificationTemplateEntity))]
        public virtual EntityCollection<NotificationTemplateEntity> NotificationTemplates
        {
            get { return GetOrCreateEntityCollection<NotificationTemplateEntity, NotificationTemplateEntityFactory>("ClientInformation", true, false, ref _notificationTemplates); }
        }

        /// <summary>Gets the EntityCollection with the related entities of type 'PrincipalEntity' which are related to this entity via a relation of type '1:n', using the relation they are related to this entity. (through property: Principals)</summary>
        [TypeContainedAttribute(typeof(PrincipalEntity))]
        public virtual EntityCollection<PrincipalEntity> Principals
        {
            get { return GetOrCreateEntityCollection<PrincipalEntity, PrincipalEntityFactory>("ClientInformation", true, false, ref _principals); }
        }

        /// <summary>Gets the EntityCollection with the related entities of type 'QuotaConfigurationEntity' which are related to this entity via a relation of type '1:n', using the relation they are related to this entity. (through property: QuotaConfigurations)</summary>
        [TypeContainedAttribute(typeof(QuotaConfigurationEntity))]
        public virtual EntityCollection<QuotaConfigurationEntity> QuotaConfigurations
        {
            get { return GetOrCreateEntityCollection<QuotaConfigurationEntity, QuotaConfigurationEntityFactory>("ClientInformation", true, false, ref _quotaConfigurations); }
        }

        /// <summary>Gets the EntityCollection with the related entities of type 'SmtpServerConfigurationEntity' which are related to this entity via a relation of type '1:n', using the relation they are related to this entity. (through property: SmtpServerConfigurations)</summary>
        [TypeContainedAttribute(typeof(SmtpServerConfigurationEntity))]
        public virtual EntityCollection<SmtpServerConfigurationEntity> SmtpServerConfigurations
        {
            get { return GetOrCreateEntityCollection<SmtpServerConfigurationEntity, SmtpServerConfigurationEntityFactory>("ClientInformation", true, false, ref _smtpServerConfigurations); }
        }

        /// <summary>Returns true if this entity is a subtype or a supertype of an inheritance hierarchy.</summary>
        protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
        {
            get	{ return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}
        }
        
        /// <summary>Gets a value indicating whether this instance is subtype, so it will return true for subtype entity instances in an inheritance hierarchy.</summary>
        protected override bool LLBLGenProIsSubType
        {
            get { return false;}
        }
        
        /// <summary>Gets the LLBLGen Pro entity type value of this instance, or in case of a subtype, it will return the supertype's value.</summary>
        [Browsable(false)]
        [XmlIgnore]
        protected override int LLBLGenProEntityTypeValue
        {
            get { return (int)SOLRAZO.EasyBox.Business.EntityType.ClientInformationEntity;}
        }
    }
}
