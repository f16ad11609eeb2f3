///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;
using SOLRAZO.EasyBox.Business.RelationClasses;
// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
// __LLBLGENPRO_USER_CODE_REGION_END

namespace SOLRAZO.EasyBox.Business.EntityClasses
{
	/// <summary>Entity class which represents the entity 'User'.<br/><br/></summary>
	[Serializable]
	public class UserEntity : PrincipalEntity
	{
		/// <summary>
		/// Each of these fields stays null until one of four things fills it: its property is read,
		/// a prefetch adds to it, deserialization restores it, or
		/// GetFromMemberEntityCollectionsQueue assigns it.
		/// </summary>
		private EntityCollection<DeliveryReportEntity>	_deliveryReports;
		private EntityCollection<DistributionListConfigurationEntity>	_modifiedDistributionListConfigurations;
		private EntityCollection<DistributionListMemberEntity>	_modifiedDistributionListMembers;
		private EntityCollection<DistributionListMemberEntity>	_asDistributionListMembers;
		private EntityCollection<DistributionListTemporalEntity>	_modifiedDistributionListVersions;
		private EntityCollection<DistributionListTemporalEntity>	_ownedDistributionListVersions;
		private EntityCollection<FolderTemporalEntity>	_modifiedFolderVersions;
		private EntityCollection<FolderTemporalEntity>	_ownedFolderVersions;
		private EntityCollection<GeneralConfigurationEntity>	_modifiedGeneralConfigurations;
		private EntityCollection<MessageEntity>	_messages;
		private EntityCollection<NoteEntity>	_notes;
		private EntityCollection<NotificationConfigurationEntity>	_modifiedNotificationConfigurations;
		private EntityCollection<PrincipalEntity>	_modifiedPrincipals;
		private EntityCollection<QuotaConfigurationEntity>	_modifiedQuotaConfigurations;
		private EntityCollection<SmtpServerConfigurationEntity>	_modifiedSmtpServerConfigurations;
		/// <summary>
		/// Static, assigned once by the static constructor, and shared across all instances.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static partial class MemberNames
		{
			/// <summary>Member name ClientInformation</summary>
			public static readonly string ClientInformation = "ClientInformation";
			/// <summary>Member name ModifiedBy</summary>
			public static readonly string ModifiedBy = "ModifiedBy";
			/// <summary>Member name DeliveryReports</summary>
			public static readonly string DeliveryReports = "DeliveryReports";
			/// <summary>Member name ModifiedDistributionListConfigurations</summary>
			public static readonly string ModifiedDistributionListConfigurations = "ModifiedDistributionListConfigurations";
			/// <summary>Member name ModifiedDistributionListMembers</summary>
			public static readonly string ModifiedDistributionListMembers = "ModifiedDistributionListMembers";
			/// <summary>Member name AsDistributionListMembers</summary>
			public static readonly string AsDistributionListMembers = "AsDistributionListMembers";
			/// <summary>Member name ModifiedDistributionListVersions</summary>
			public static readonly string ModifiedDistributionListVersions = "ModifiedDistributionListVersions";
			/// <summary>Member name OwnedDistributionListVersions</summary>
			public static readonly string OwnedDistributionListVersions = "OwnedDistributionListVersions";
			/// <summary>Member name ModifiedFolderVersions</summary>
			public static readonly string ModifiedFolderVersions = "ModifiedFolderVersions";
			/// <summary>Member name OwnedFolderVersions</summary>
			public static readonly string OwnedFolderVersions = "OwnedFolderVersions";
			/// <summary>Member name ModifiedGeneralConfigurations</summary>
			public static readonly string ModifiedGeneralConfigurations = "ModifiedGeneralConfigurations";
			/// <summary>Member name Messages</summary>
			public static readonly string Messages = "Messages";
			/// <summary>Member name MessageRecipients</summary>
			public static readonly string MessageRecipients = "MessageRecipients";
			/// <summary>Member name Notes</summary>
			public static readonly string Notes = "Notes";
			/// <summary>Member name ModifiedNotificationConfigurations</summary>
			public static readonly string ModifiedNotificationConfigurations = "ModifiedNotificationConfigurations";
			/// <summary>Member name ModifiedPrincipals</summary>
			public static readonly string ModifiedPrincipals = "ModifiedPrincipals";
			/// <summary>Member name ModifiedQuotaConfigurations</summary>
			public static readonly string ModifiedQuotaConfigurations = "ModifiedQuotaConfigurations";
			/// <summary>Member name ModifiedSmtpServerConfigurations</summary>
			public static readonly string ModifiedSmtpServerConfigurations = "ModifiedSmtpServerConfigurations";
		}

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static UserEntity()
		{
			// A static constructor runs before the first instance is created or any static member
			// is used, so both dictionaries exist before CustomProperties or
			// FieldsCustomProperties can be read.
			SetupCustomPropertyHashtables();
		}


		/// <summary> CTor. Instantiates a new Entity of type 'User'</summary>
		public UserEntity()
		{
			// The base constructor has already run by this point. The name given to SetName must
			// equal the "UserEntity" string used by CheckIfIsSubTypeOf and GetEntityTypeFilter.
			InitClassEmpty();
			SetName("UserEntity");
		}

		/// <summary>Initializes a new instance of the <see cref="UserEntity"/> class.</summary>
		/// <param name="fields">Fields of this entity</param>
		public UserEntity(IEntityFields2 fields):base(fields)
		{
			// InitClassEmpty only runs InitClassMembers and its user region. It does not touch the
			// fields the caller supplied.
			InitClassEmpty();
			SetName("UserEntity");
		}

		/// <summary>Initializes a new instance of the <see cref="UserEntity"/> class.</summary>
		/// <param name="validator">The validator object for this UserEntity</param>
		public UserEntity(IValidator validator):base(validator)
		{
			InitClassEmpty();
			SetName("UserEntity");
		}

		/// <summary> CTor</summary>
		/// <remarks>For framework usage.</remarks>
		/// <param name="id">PK value for User which data should be fetched into this User object</param>
		public UserEntity(System.Int32 id):base(id)
		{
			// The id is only handed to the base. Nothing in this constructor reads from a
			// database.
			InitClassEmpty();
			SetName("UserEntity");
		}

		/// <summary> CTor</summary>
		/// <remarks>For framework usage.</remarks>
		/// <param name="id">PK value for User which data should be fetched into this User object</param>
		/// <param name="validator">The custom validator object for this UserEntity</param>
		public UserEntity(System.Int32 id, IValidator validator):base(id, validator)
		{
			InitClassEmpty();
			SetName("UserEntity");
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected UserEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Reads the fifteen keys only outside Fast mode, which mirrors the same test in
			// GetObjectData. Each key string must match the one written there character for
			// character, or SerializationInfo.GetValue throws SerializationException. This
			// constructor does not call InitClassEmpty, so code in the InitClassMembers and
			// InitClassEmptyCtor user regions does not run for deserialized instances.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// A collection written as null is restored as null. The property getter recreates
				// it empty on the next read.
				_deliveryReports = (EntityCollection<DeliveryReportEntity>)info.GetValue("_deliveryReports", typeof(EntityCollection<DeliveryReportEntity>));
				_modifiedDistributionListConfigurations = (EntityCollection<DistributionListConfigurationEntity>)info.GetValue("_modifiedDistributionListConfigurations", typeof(EntityCollection<DistributionListConfigurationEntity>));
				_modifiedDistributionListMembers = (EntityCollection<DistributionListMemberEntity>)info.GetValue("_modifiedDistributionListMembers", typeof(EntityCollection<DistributionListMemberEntity>));
				_asDistributionListMembers = (EntityCollection<DistributionListMemberEntity>)info.GetValue("_asDistributionListMembers", typeof(EntityCollection<DistributionListMemberEntity>));
				_modifiedDistributionListVersions = (EntityCollection<DistributionListTemporalEntity>)info.GetValue("_modifiedDistributionListVersions", typeof(EntityCollection<DistributionListTemporalEntity>));
				_ownedDistributionListVersions = (EntityCollection<DistributionListTemporalEntity>)info.GetValue("_ownedDistributionListVersions", typeof(EntityCollection<DistributionListTemporalEntity>));
				_modifiedFolderVersions = (EntityCollection<FolderTemporalEntity>)info.GetValue("_modifiedFolderVersions", typeof(EntityCollection<FolderTemporalEntity>));
				_ownedFolderVersions = (EntityCollection<FolderTemporalEntity>)info.GetValue("_ownedFolderVersions", typeof(EntityCollection<FolderTemporalEntity>));
				_modifiedGeneralConfigurations = (EntityCollection<GeneralConfigurationEntity>)info.GetValue("_modifiedGeneralConfigurations", typeof(EntityCollection<GeneralConfigurationEntity>));
				_messages = (EntityCollection<MessageEntity>)info.GetValue("_messages", typeof(EntityCollection<MessageEntity>));
				_notes = (EntityCollection<NoteEntity>)info.GetValue("_notes", typeof(EntityCollection<NoteEntity>));
				_modifiedNotificationConfigurations = (EntityCollection<NotificationConfigurationEntity>)info.GetValue("_modifiedNotificationConfigurations", typeof(EntityCollection<NotificationConfigurationEntity>));
				_modifiedPrincipals = (EntityCollection<PrincipalEntity>)info.GetValue("_modifiedPrincipals", typeof(EntityCollection<PrincipalEntity>));
				_modifiedQuotaConfigurations = (EntityCollection<QuotaConfigurationEntity>)info.GetValue("_modifiedQuotaConfigurations", typeof(EntityCollection<QuotaConfigurationEntity>));
				_modifiedSmtpServerConfigurations = (EntityCollection<SmtpServerConfigurationEntity>)info.GetValue("_modifiedSmtpServerConfigurations", typeof(EntityCollection<SmtpServerConfigurationEntity>));

				// Runs only after all fifteen fields are restored, and only in the non-Fast
				// branch.
				base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
			}
		}




		/// <summary> Sets the related entity property to the entity specified.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		protected override void SetRelatedEntityProperty(string propertyName, IEntityCore entity)
		{
			// The case strings must equal the names passed in the matching PrefetchPath
			// properties, since those names route fetched entities here. A mismatch sends the
			// entity to the base class instead of the intended collection.
			switch(propertyName)
			{
				case "DeliveryReports":
					// The cast throws InvalidCastException when the entity is not of the
					// collection's element type, for example a NoteEntity passed under "Messages".
					this.DeliveryReports.Add((DeliveryReportEntity)entity);
					break;
				case "ModifiedDistributionListConfigurations":
					this.ModifiedDistributionListConfigurations.Add((DistributionListConfigurationEntity)entity);
					break;
				case "ModifiedDistributionListMembers":
					this.ModifiedDistributionListMembers.Add((DistributionListMemberEntity)entity);
					break;
				case "AsDistributionListMembers":
					this.AsDistributionListMembers.Add((DistributionListMemberEntity)entity);
					break;
				case "ModifiedDistributionListVersions":
					this.ModifiedDistributionListVersions.Add((DistributionListTemporalEntity)entity);
					break;
				case "OwnedDistributionListVersions":
					this.OwnedDistributionListVersions.Add((DistributionListTemporalEntity)entity);
					break;
				case "ModifiedFolderVersions":
					this.ModifiedFolderVersions.Add((FolderTemporalEntity)entity);
					break;
				case "OwnedFolderVersions":
					this.OwnedFolderVersions.Add((FolderTemporalEntity)entity);
					break;
				case "ModifiedGeneralConfigurations":
					this.ModifiedGeneralConfigurations.Add((GeneralConfigurationEntity)entity);
					break;
				case "Messages":
					this.Messages.Add((MessageEntity)entity);
					break;
				case "Notes":
					this.Notes.Add((NoteEntity)entity);
					break;
				case "ModifiedNotificationConfigurations":
					this.ModifiedNotificationConfigurations.Add((NotificationConfigurationEntity)entity);
					break;
				case "ModifiedPrincipals":
					this.ModifiedPrincipals.Add((PrincipalEntity)entity);
					break;
				case "ModifiedQuotaConfigurations":
					this.ModifiedQuotaConfigurations.Add((QuotaConfigurationEntity)entity);
					break;
				case "ModifiedSmtpServerConfigurations":
					this.ModifiedSmtpServerConfigurations.Add((SmtpServerConfigurationEntity)entity);
					break;
				default:
					// Names not handled here, including those of inherited relations, go to
					// PrincipalEntity.
					base.SetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}

		/// <summary> Gets the relations collection for a field.</summary>
		/// <param name="fieldName">Name of the property to get the relations of.</param>
		/// <returns>A RelationsCollection with the relations collection found for the fieldname specified.</returns>
		/// <remarks>Used by databinding.</remarks>
		protected override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			// The databinding path uses the same static lookup as the prefetch paths, so both
			// always see the same relations.
			return GetRelationsForField(fieldName);
		}
		
		/// <summary>Gets the relations collection for a specific field of this entity. </summary>
		/// <param name="fieldName">Name of the field to get the relations for</param>
		/// <returns>Relations to this field</returns>
		internal static RelationCollection GetRelationsForField(string fieldName)
		{
			// Builds a fresh collection on every call, so a caller may change the result without
			// affecting later calls. Each case adds exactly one relation, and the PrefetchPath
			// properties rely on that when they index [0].
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "DeliveryReports":
					toReturn.Add(UserEntity.Relations.DeliveryReportEntityUsingUserId);
					break;
				case "ModifiedDistributionListConfigurations":
					toReturn.Add(UserEntity.Relations.DistributionListConfigurationEntityUsingModifiedById);
					break;
				case "ModifiedDistributionListMembers":
					toReturn.Add(UserEntity.Relations.DistributionListMemberEntityUsingModifiedById);
					break;
				case "AsDistributionListMembers":
					toReturn.Add(UserEntity.Relations.DistributionListMemberEntityUsingUserId);
					break;
				case "ModifiedDistributionListVersions":
					toReturn.Add(UserEntity.Relations.DistributionListTemporalEntityUsingModifiedById);
					break;
				case "OwnedDistributionListVersions":
					toReturn.Add(UserEntity.Relations.DistributionListTemporalEntityUsingOwnerId);
					break;
				case "ModifiedFolderVersions":
					toReturn.Add(UserEntity.Relations.FolderTemporalEntityUsingModifiedById);
					break;
				case "OwnedFolderVersions":
					toReturn.Add(UserEntity.Relations.FolderTemporalEntityUsingOwnerId);
					break;
				case "ModifiedGeneralConfigurations":
					toReturn.Add(UserEntity.Relations.GeneralConfigurationEntityUsingModifiedById);
					break;
				case "Messages":
					toReturn.Add(UserEntity.Relations.MessageEntityUsingSenderId);
					break;
				case "Notes":
					toReturn.Add(UserEntity.Relations.NoteEntityUsingOwnerId);
					break;
				case "ModifiedNotificationConfigurations":
					toReturn.Add(UserEntity.Relations.NotificationConfigurationEntityUsingModifiedById);
					break;
				case "ModifiedPrincipals":
					toReturn.Add(UserEntity.Relations.PrincipalEntityUsingModifiedById);
					break;
				case "ModifiedQuotaConfigurations":
					toReturn.Add(UserEntity.Relations.QuotaConfigurationEntityUsingModifiedById);
					break;
				case "ModifiedSmtpServerConfigurations":
					toReturn.Add(UserEntity.Relations.SmtpServerConfigurationEntityUsingModifiedById);
					break;
				default:
					// Replaces the empty collection with the base's result for any field this
					// class has no case for.
					toReturn = PrincipalEntity.GetRelationsForField(fieldName);
					break;
			}
			return toReturn;
		}

		/// <summary>Determines whether the specified property has a single value relation, an N:1 or 1:1.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <returns>True, if specified property has a single value relation, otherwise false.</returns>
		protected override bool CheckOneWayRelations(string propertyName)
		{
			// This class has no N:1 or 1:1 relations of its own. The count stays 0, so the answer
			// comes entirely from PrincipalEntity.
			int numberOfOneWayRelations = 0;
			switch(propertyName)
			{
				default:
					break;
			}
			return (numberOfOneWayRelations > 0) || base.CheckOneWayRelations(propertyName);
		}

		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of the field for which the related entity is set. Used to update the internal field with the ID of the related entity, if the relation type is m:1 or 1:1</param>
		/// <remarks>Used by prefetch path code and IEntity::Set</remarks>
		protected override void SetRelatedEntity(IEntityCore relatedEntity, string fieldName)
		{
			// Keep these cases in step with SetRelatedEntityProperty and UnsetRelatedEntity. A
			// name added to only one switch reaches the base class in the others.
			switch(fieldName)
			{
				case "DeliveryReports":
					this.DeliveryReports.Add((DeliveryReportEntity)relatedEntity);
					break;
				case "ModifiedDistributionListConfigurations":
					this.ModifiedDistributionListConfigurations.Add((DistributionListConfigurationEntity)relatedEntity);
					break;
				case "ModifiedDistributionListMembers":
					this.ModifiedDistributionListMembers.Add((DistributionListMemberEntity)relatedEntity);
					break;
				case "AsDistributionListMembers":
					this.AsDistributionListMembers.Add((DistributionListMemberEntity)relatedEntity);
					break;
				case "ModifiedDistributionListVersions":
					this.ModifiedDistributionListVersions.Add((DistributionListTemporalEntity)relatedEntity);
					break;
				case "OwnedDistributionListVersions":
					this.OwnedDistributionListVersions.Add((DistributionListTemporalEntity)relatedEntity);
					break;
				case "ModifiedFolderVersions":
					this.ModifiedFolderVersions.Add((FolderTemporalEntity)relatedEntity);
					break;
				case "OwnedFolderVersions":
					this.OwnedFolderVersions.Add((FolderTemporalEntity)relatedEntity);
					break;
				case "ModifiedGeneralConfigurations":
					this.ModifiedGeneralConfigurations.Add((GeneralConfigurationEntity)relatedEntity);
					break;
				case "Messages":
					this.Messages.Add((MessageEntity)relatedEntity);
					break;
				case "Notes":
					this.Notes.Add((NoteEntity)relatedEntity);
					break;
				case "ModifiedNotificationConfigurations":
					this.ModifiedNotificationConfigurations.Add((NotificationConfigurationEntity)relatedEntity);
					break;
				case "ModifiedPrincipals":
					this.ModifiedPrincipals.Add((PrincipalEntity)relatedEntity);
					break;
				case "ModifiedQuotaConfigurations":
					this.ModifiedQuotaConfigurations.Add((QuotaConfigurationEntity)relatedEntity);
					break;
				case "ModifiedSmtpServerConfigurations":
					this.ModifiedSmtpServerConfigurations.Add((SmtpServerConfigurationEntity)relatedEntity);
					break;
				default:
					// Any field name without a case here goes to the base implementation
					// unchanged.
					base.SetRelatedEntity(relatedEntity, fieldName);
					break;
			}
		}
		
		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity from that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as an related entity</param>
		/// <param name="fieldName">Name of the field for which the related entity is set</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone related entity that it's no longer related to this entity</param>
		protected override void UnsetRelatedEntity(IEntityCore relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			// Removal goes through the property getters, so unsetting against a collection never
			// loaded first creates it empty. The signalRelatedEntityManyToOne flag is passed
			// through unchanged.
			switch(fieldName)
			{
				case "DeliveryReports":
					base.PerformRelatedEntityRemoval(this.DeliveryReports, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "ModifiedDistributionListConfigurations":
					base.PerformRelatedEntityRemoval(this.ModifiedDistributionListConfigurations, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "ModifiedDistributionListMembers":
					base.PerformRelatedEntityRemoval(this.ModifiedDistributionListMembers, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "AsDistributionListMembers":
					base.PerformRelatedEntityRemoval(this.AsDistributionListMembers, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "ModifiedDistributionListVersions":
					base.PerformRelatedEntityRemoval(this.ModifiedDistributionListVersions, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "OwnedDistributionListVersions":
					base.PerformRelatedEntityRemoval(this.OwnedDistributionListVersions, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "ModifiedFolderVersions":
					base.PerformRelatedEntityRemoval(this.ModifiedFolderVersions, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "OwnedFolderVersions":
					base.PerformRelatedEntityRemoval(this.OwnedFolderVersions, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "ModifiedGeneralConfigurations":
					base.PerformRelatedEntityRemoval(this.ModifiedGeneralConfigurations, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "Messages":
					base.PerformRelatedEntityRemoval(this.Messages, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "Notes":
					base.PerformRelatedEntityRemoval(this.Notes, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "ModifiedNotificationConfigurations":
					base.PerformRelatedEntityRemoval(this.ModifiedNotificationConfigurations, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "ModifiedPrincipals":
					base.PerformRelatedEntityRemoval(this.ModifiedPrincipals, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "ModifiedQuotaConfigurations":
					base.PerformRelatedEntityRemoval(this.ModifiedQuotaConfigurations, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "ModifiedSmtpServerConfigurations":
					base.PerformRelatedEntityRemoval(this.ModifiedSmtpServerConfigurations, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					base.UnsetRelatedEntity(relatedEntity, fieldName, signalRelatedEntityManyToOne);
					break;
			}
		}
		/// <summary>Gets a list of all entity references where the PK of this entity is the source of.</summary>
		/// <remarks>These references will block deletion of this entity if deleted.</remarks>
		protected override List<IEntity2> GetDependingRelatedEntities()
		{
			// This class adds no entries of its own; the result always equals the base list.
			List<IEntity2> toReturn = new List<IEntity2>();
			toReturn.AddRange(base.GetDependingRelatedEntities());
			return toReturn;
		}
		
		/// <summary>Gets a list of all entity references where the PK of this entity is the target of.</summary>
		/// <remarks>These references will cascade on deletion.</remarks>
		protected override List<IEntity2> GetDependentRelatedEntities()
		{
			// As with GetDependingRelatedEntities, nothing is added beyond what PrincipalEntity
			// returns.
			List<IEntity2> toReturn = new List<IEntity2>();
			toReturn.AddRange(base.GetDependentRelatedEntities());
			return toReturn;
		}
		
		/// <summary>Gets the collections this entity contains.</summary>
		protected override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			// Reads through the properties, not the fields, so calling this creates every one of
			// the fifteen collections that was still null. After that,
			// HasPopulatedMemberEntityCollections returns true even if nothing was ever added.
			toReturn.Add(this.DeliveryReports);
			toReturn.Add(this.ModifiedDistributionListConfigurations);
			toReturn.Add(this.ModifiedDistributionListMembers);
			toReturn.Add(this.AsDistributionListMembers);
			toReturn.Add(this.ModifiedDistributionListVersions);
			toReturn.Add(this.OwnedDistributionListVersions);
			toReturn.Add(this.ModifiedFolderVersions);
			toReturn.Add(this.OwnedFolderVersions);
			toReturn.Add(this.ModifiedGeneralConfigurations);
			toReturn.Add(this.Messages);
			toReturn.Add(this.Notes);
			toReturn.Add(this.ModifiedNotificationConfigurations);
			toReturn.Add(this.ModifiedPrincipals);
			toReturn.Add(this.ModifiedQuotaConfigurations);
			toReturn.Add(this.ModifiedSmtpServerConfigurations);
			// The base collections are appended after this class's own fifteen, so these occupy
			// the first positions of the list.
			toReturn.AddRange(base.GetMemberEntityCollections());
			return toReturn;
		}

		/// <summary>Adds the member collections to the serialization info. A collection is only written when it holds entities and this entity isn't marked for deletion.</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The deserialization constructor guards its reads with the same condition. If the two
			// sides ever tested different conditions, the reader would ask for keys that were
			// never written.
			if(SerializationHelper.Optimization != SerializationOptimization.Fast)
			{
				// Writes null instead of the collection when it is null or empty, or when this
				// entity is marked for deletion. An empty collection therefore comes back null
				// after deserialization. Example: a user with zero notes writes "_notes" as null,
				// and Notes is recreated empty on first access after the round trip.
				info.AddValue("_deliveryReports", ((_deliveryReports != null) && (_deliveryReports.Count > 0) && !this.MarkedForDeletion) ? _deliveryReports : null);
				info.AddValue("_modifiedDistributionListConfigurations", ((_modifiedDistributionListConfigurations != null) && (_modifiedDistributionListConfigurations.Count > 0) && !this.MarkedForDeletion) ? _modifiedDistributionListConfigurations : null);
				info.AddValue("_modifiedDistributionListMembers", ((_modifiedDistributionListMembers != null) && (_modifiedDistributionListMembers.Count > 0) && !this.MarkedForDeletion) ? _modifiedDistributionListMembers : null);
				info.AddValue("_asDistributionListMembers", ((_asDistributionListMembers != null) && (_asDistributionListMembers.Count > 0) && !this.MarkedForDeletion) ? _asDistributionListMembers : null);
				info.AddValue("_modifiedDistributionListVersions", ((_modifiedDistributionListVersions != null) && (_modifiedDistributionListVersions.Count > 0) && !this.MarkedForDeletion) ? _modifiedDistributionListVersions : null);
				info.AddValue("_ownedDistributionListVersions", ((_ownedDistributionListVersions != null) && (_ownedDistributionListVersions.Count > 0) && !this.MarkedForDeletion) ? _ownedDistributionListVersions : null);
				info.AddValue("_modifiedFolderVersions", ((_modifiedFolderVersions != null) && (_modifiedFolderVersions.Count > 0) && !this.MarkedForDeletion) ? _modifiedFolderVersions : null);
				info.AddValue("_ownedFolderVersions", ((_ownedFolderVersions != null) && (_ownedFolderVersions.Count > 0) && !this.MarkedForDeletion) ? _ownedFolderVersions : null);
				info.AddValue("_modifiedGeneralConfigurations", ((_modifiedGeneralConfigurations != null) && (_modifiedGeneralConfigurations.Count > 0) && !this.MarkedForDeletion) ? _modifiedGeneralConfigurations : null);
				info.AddValue("_messages", ((_messages != null) && (_messages.Count > 0) && !this.MarkedForDeletion) ? _messages : null);
				info.AddValue("_notes", ((_notes != null) && (_notes.Count > 0) && !this.MarkedForDeletion) ? _notes : null);
				info.AddValue("_modifiedNotificationConfigurations", ((_modifiedNotificationConfigurations != null) && (_modifiedNotificationConfigurations.Count > 0) && !this.MarkedForDeletion) ? _modifiedNotificationConfigurations : null);
				info.AddValue("_modifiedPrincipals", ((_modifiedPrincipals != null) && (_modifiedPrincipals.Count > 0) && !this.MarkedForDeletion) ? _modifiedPrincipals : null);
				info.AddValue("_modifiedQuotaConfigurations", ((_modifiedQuotaConfigurations != null) && (_modifiedQuotaConfigurations.Count > 0) && !this.MarkedForDeletion) ? _modifiedQuotaConfigurations : null);
				info.AddValue("_modifiedSmtpServerConfigurations", ((_modifiedSmtpServerConfigurations != null) && (_modifiedSmtpServerConfigurations.Count > 0) && !this.MarkedForDeletion) ? _modifiedSmtpServerConfigurations : null);
			}
			// Runs in every mode, after this class's keys, so the base writes its own state even
			// under Fast optimization.
			base.GetObjectData(info, context);
		}
		

		/// <summary> Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(UserEntityFactory));
		}

		/// <summary> Adds the member collections to the collection queue (m:1 and 1:1 relations)</summary>
		/// <param name="collectionsQueue">The queue.</param>
		protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			// The base is enqueued first because the dequeue side also starts with the base.
			base.AddToMemberEntityCollectionsQueue(collectionsQueue);
			// Enqueues the raw fields, not the properties, so a collection that was never read
			// goes into the queue as null instead of being created here. The sequence below is a
			// contract with GetFromMemberEntityCollectionsQueue and
			// CreateMemberEntityCollectionsQueue.
			collectionsQueue.Enqueue(this._deliveryReports);
			collectionsQueue.Enqueue(this._modifiedDistributionListConfigurations);
			collectionsQueue.Enqueue(this._modifiedDistributionListMembers);
			collectionsQueue.Enqueue(this._asDistributionListMembers);
			collectionsQueue.Enqueue(this._modifiedDistributionListVersions);
			collectionsQueue.Enqueue(this._ownedDistributionListVersions);
			collectionsQueue.Enqueue(this._modifiedFolderVersions);
			collectionsQueue.Enqueue(this._ownedFolderVersions);
			collectionsQueue.Enqueue(this._modifiedGeneralConfigurations);
			collectionsQueue.Enqueue(this._messages);
			collectionsQueue.Enqueue(this._notes);
			collectionsQueue.Enqueue(this._modifiedNotificationConfigurations);
			collectionsQueue.Enqueue(this._modifiedPrincipals);
			collectionsQueue.Enqueue(this._modifiedQuotaConfigurations);
			collectionsQueue.Enqueue(this._modifiedSmtpServerConfigurations);
		}
		
		/// <summary> Gets the member collections from the collection queue (m:1 and 1:1 relations)</summary>
		/// <param name="collectionsQueue">The queue.</param>
		protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
			// The base takes its own entries off the front of the queue first. If this call moved
			// below the field assignments, the fields would receive the base's collections and the
			// base would receive these.
			base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
            // Each dequeue must match the enqueue order in AddToMemberEntityCollectionsQueue and
            // CreateMemberEntityCollectionsQueue: base first, then these fifteen in this exact
            // sequence. The casts only catch a mix-up between different element types. The two
            // DistributionListMember, two DistributionListTemporal and two FolderTemporal
            // collections share their types, so swapping, for example, the modified and owned
            // folder-version lines would silently put owned versions into ModifiedFolderVersions.
            this._deliveryReports = (EntityCollection<DeliveryReportEntity>)collectionsQueue.Dequeue();
            this._modifiedDistributionListConfigurations = (EntityCollection<DistributionListConfigurationEntity>)collectionsQueue.Dequeue();
            this._modifiedDistributionListMembers = (EntityCollection<DistributionListMemberEntity>)collectionsQueue.Dequeue();
            this._asDistributionListMembers = (EntityCollection<DistributionListMemberEntity>)collectionsQueue.Dequeue();
            this._modifiedDistributionListVersions = (EntityCollection<DistributionListTemporalEntity>)collectionsQueue.Dequeue();
            this._ownedDistributionListVersions = (EntityCollection<DistributionListTemporalEntity>)collectionsQueue.Dequeue();
            this._modifiedFolderVersions = (EntityCollection<FolderTemporalEntity>)collectionsQueue.Dequeue();
            this._ownedFolderVersions = (EntityCollection<FolderTemporalEntity>)collectionsQueue.Dequeue();
            this._modifiedGeneralConfigurations = (EntityCollection<GeneralConfigurationEntity>)collectionsQueue.Dequeue();
            this._messages = (EntityCollection<MessageEntity>)collectionsQueue.Dequeue();
            this._notes = (EntityCollection<NoteEntity>)collectionsQueue.Dequeue();
            this._modifiedNotificationConfigurations = (EntityCollection<NotificationConfigurationEntity>)collectionsQueue.Dequeue();
            this._modifiedPrincipals = (EntityCollection<PrincipalEntity>)collectionsQueue.Dequeue();
            this._modifiedQuotaConfigurations = (EntityCollection<QuotaConfigurationEntity>)collectionsQueue.Dequeue();
            this._modifiedSmtpServerConfigurations = (EntityCollection<SmtpServerConfigurationEntity>)collectionsQueue.Dequeue();
		}
		
        /// <summary>Determines whether there are populated member collections. </summary>
        /// <returns>true if at least one member collection is set, otherwise false</returns>
        protected override bool HasPopulatedMemberEntityCollections()
        {
            bool hasAnyPopulatedCollection = false;
            // Tests only for non-null, not for Count > 0. A collection that was merely read
            // through its property, and so created empty, already makes this return true.
            hasAnyPopulatedCollection |= this._deliveryReports != null;
            hasAnyPopulatedCollection |= this._modifiedDistributionListConfigurations != null;
            hasAnyPopulatedCollection |= this._modifiedDistributionListMembers != null;
            hasAnyPopulatedCollection |= this._asDistributionListMembers != null;
            hasAnyPopulatedCollection |= this._modifiedDistributionListVersions != null;
            hasAnyPopulatedCollection |= this._ownedDistributionListVersions != null;
            hasAnyPopulatedCollection |= this._modifiedFolderVersions != null;
            hasAnyPopulatedCollection |= this._ownedFolderVersions != null;
            hasAnyPopulatedCollection |= this._modifiedGeneralConfigurations != null;
            hasAnyPopulatedCollection |= this._messages != null;
            hasAnyPopulatedCollection |= this._notes != null;
            hasAnyPopulatedCollection |= this._modifiedNotificationConfigurations != null;
            hasAnyPopulatedCollection |= this._modifiedPrincipals != null;
            hasAnyPopulatedCollection |= this._modifiedQuotaConfigurations != null;
            hasAnyPopulatedCollection |= this._modifiedSmtpServerConfigurations != null;
            return hasAnyPopulatedCollection || base.HasPopulatedMemberEntityCollections();
        }
		
		/// <summary> Creates the member collections queue (m:1 and 1:1 relations)</summary>
		/// <param name="collectionsQueue">The queue.</param>
		/// <param name="requiredQueue">The queue of which indices have to be prefetched</param>
		protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
			// The base dequeues its own flags from requiredQueue first. After that, exactly
			// fifteen flags are read here, one per collection in the fixed order. If fewer remain,
			// Dequeue throws InvalidOperationException. A false flag enqueues null, which keeps
			// positions aligned: with flags true, false, true, … the second slot is null, so
			// ModifiedDistributionListConfigurations stays null after the dequeue side runs.
			base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DeliveryReportEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DeliveryReportEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DistributionListConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DistributionListConfigurationEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DistributionListMemberEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DistributionListMemberEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DistributionListMemberEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DistributionListMemberEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DistributionListTemporalEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DistributionListTemporalEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<DistributionListTemporalEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DistributionListTemporalEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<FolderTemporalEntity>(EntityFactoryCache2.GetEntityFactory(typeof(FolderTemporalEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<FolderTemporalEntity>(EntityFactoryCache2.GetEntityFactory(typeof(FolderTemporalEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<GeneralConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(GeneralConfigurationEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<MessageEntity>(EntityFactoryCache2.GetEntityFactory(typeof(MessageEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<NoteEntity>(EntityFactoryCache2.GetEntityFactory(typeof(NoteEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<NotificationConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(NotificationConfigurationEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<PrincipalEntity>(EntityFactoryCache2.GetEntityFactory(typeof(PrincipalEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<QuotaConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(QuotaConfigurationEntityFactory))) : null);
			collectionsQueue.Enqueue(requiredQueue.Dequeue() ? new EntityCollection<SmtpServerConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(SmtpServerConfigurationEntityFactory))) : null);
		}
		
		/// <summary>Gets the contained related properties directly contained in this entity.</summary>
		/// <remarks>Is used for recursive processes into the object graph by templates.</remarks>
		protected override Dictionary<string, object> GetRelatedData()
		{
			// Extends the base dictionary in place and returns it.
			Dictionary<string, object> toReturn = base.GetRelatedData();
			// Uses the fields, so collections never created appear as null values. Dictionary.Add
			// throws ArgumentException on a duplicate key, so these names must stay distinct from
			// any the base already added.
			toReturn.Add("DeliveryReports", this._deliveryReports);
			toReturn.Add("ModifiedDistributionListConfigurations", this._modifiedDistributionListConfigurations);
			toReturn.Add("ModifiedDistributionListMembers", this._modifiedDistributionListMembers);
			toReturn.Add("AsDistributionListMembers", this._asDistributionListMembers);
			toReturn.Add("ModifiedDistributionListVersions", this._modifiedDistributionListVersions);
			toReturn.Add("OwnedDistributionListVersions", this._ownedDistributionListVersions);
			toReturn.Add("ModifiedFolderVersions", this._modifiedFolderVersions);
			toReturn.Add("OwnedFolderVersions", this._ownedFolderVersions);
			toReturn.Add("ModifiedGeneralConfigurations", this._modifiedGeneralConfigurations);
			toReturn.Add("Messages", this._messages);
			toReturn.Add("Notes", this._notes);
			toReturn.Add("ModifiedNotificationConfigurations", this._modifiedNotificationConfigurations);
			toReturn.Add("ModifiedPrincipals", this._modifiedPrincipals);
			toReturn.Add("ModifiedQuotaConfigurations", this._modifiedQuotaConfigurations);
			toReturn.Add("ModifiedSmtpServerConfigurations", this._modifiedSmtpServerConfigurations);
			return toReturn;
		}





		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembers
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Both dictionaries are shared by all instances. Nothing here adds to
			// _customProperties, so it stays empty unless other code fills it.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			// Every field meant to carry custom properties must appear in this array. Indexing
			// FieldsCustomProperties with a name that is missing here, such as "Id", throws
			// KeyNotFoundException. A duplicate name makes Add throw ArgumentException inside the
			// static constructor. That surfaces as TypeInitializationException on every later use
			// of UserEntity.
			string[] fieldNames = new string[] { "CommonName", "DefaultToApplicationCommonData", "Email", "FirstName", "IsAdmin", "IsNotificationEnabled", "LastName", "LoginName", "QuotaLimit", "QuotaUsed" };
			foreach(string fieldName in fieldNames)
			{
				_fieldsCustomProperties.Add(fieldName, new Dictionary<string, string>());
			}
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		private void InitClassEmpty()
		{
			InitClassMembers();
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmptyCtor

			// __LLBLGENPRO_USER_CODE_REGION_END
		}




		
		/// <summary>Gets a new instance of the Relations class which defines the relations for this entity.</summary>
		public static UserRelations Relations
		{
			// Returns a new UserRelations on every read, so two reads never yield the same
			// instance.
			get { return new UserRelations(); }
		}
	
		/// <summary>Gets the custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			// Returns the shared static dictionary itself. A change made through it is seen by
			// every UserEntity.
			get { return _customProperties; }
		}
		
		/// <summary> The relation object holding the relation between this entity and the DeliveryReportEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - DeliveryReport.UserId
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathDeliveryReports
		{
			// Builds a new element and a new empty collection on every read. The [0] index depends
			// on the "DeliveryReports" case in GetRelationsForField. The same string must also
			// match a case in SetRelatedEntityProperty, so that fetched rows land in
			// DeliveryReports.
			get { return new PrefetchPathElement2(new EntityCollection<DeliveryReportEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DeliveryReportEntityFactory))),	(IEntityRelation)GetRelationsForField("DeliveryReports")[0], (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, (int)SOLRAZO.EasyBox.Business.EntityType.DeliveryReportEntity, 0, null, null, null, null, "DeliveryReports", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> The relation object holding the relation between this entity and the DistributionListConfigurationEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - DistributionListConfiguration.ModifiedById
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathModifiedDistributionListConfigurations
		{
			get { return new PrefetchPathElement2(new EntityCollection<DistributionListConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DistributionListConfigurationEntityFactory))),	(IEntityRelation)GetRelationsForField("ModifiedDistributionListConfigurations")[0], (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, (int)SOLRAZO.EasyBox.Business.EntityType.DistributionListConfigurationEntity, 0, null, null, null, null, "ModifiedDistributionListConfigurations", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> The relation object holding the relation between this entity and the DistributionListMemberEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - DistributionListMember.ModifiedById
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathModifiedDistributionListMembers
		{
			get { return new PrefetchPathElement2(new EntityCollection<DistributionListMemberEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DistributionListMemberEntityFactory))),	(IEntityRelation)GetRelationsForField("ModifiedDistributionListMembers")[0], (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, (int)SOLRAZO.EasyBox.Business.EntityType.DistributionListMemberEntity, 0, null, null, null, null, "ModifiedDistributionListMembers", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> The relation object holding the relation between this entity and the DistributionListMemberEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - DistributionListMember.UserId
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathAsDistributionListMembers
		{
			get { return new PrefetchPathElement2(new EntityCollection<DistributionListMemberEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DistributionListMemberEntityFactory))),	(IEntityRelation)GetRelationsForField("AsDistributionListMembers")[0], (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, (int)SOLRAZO.EasyBox.Business.EntityType.DistributionListMemberEntity, 0, null, null, null, null, "AsDistributionListMembers", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> The relation object holding the relation between this entity and the DistributionListTemporalEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - DistributionListTemporal.ModifiedById
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathModifiedDistributionListVersions
		{
			get { return new PrefetchPathElement2(new EntityCollection<DistributionListTemporalEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DistributionListTemporalEntityFactory))),	(IEntityRelation)GetRelationsForField("ModifiedDistributionListVersions")[0], (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, (int)SOLRAZO.EasyBox.Business.EntityType.DistributionListTemporalEntity, 0, null, null, null, null, "ModifiedDistributionListVersions", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> The relation object holding the relation between this entity and the DistributionListTemporalEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - DistributionListTemporal.OwnerId
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathOwnedDistributionListVersions
		{
			get { return new PrefetchPathElement2(new EntityCollection<DistributionListTemporalEntity>(EntityFactoryCache2.GetEntityFactory(typeof(DistributionListTemporalEntityFactory))),	(IEntityRelation)GetRelationsForField("OwnedDistributionListVersions")[0], (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, (int)SOLRAZO.EasyBox.Business.EntityType.DistributionListTemporalEntity, 0, null, null, null, null, "OwnedDistributionListVersions", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> The relation object holding the relation between this entity and the FolderTemporalEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - FolderTemporal.ModifiedById
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathModifiedFolderVersions
		{
			get { return new PrefetchPathElement2(new EntityCollection<FolderTemporalEntity>(EntityFactoryCache2.GetEntityFactory(typeof(FolderTemporalEntityFactory))),	(IEntityRelation)GetRelationsForField("ModifiedFolderVersions")[0], (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, (int)SOLRAZO.EasyBox.Business.EntityType.FolderTemporalEntity, 0, null, null, null, null, "ModifiedFolderVersions", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> The relation object holding the relation between this entity and the FolderTemporalEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - FolderTemporal.OwnerId
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathOwnedFolderVersions
		{
			get { return new PrefetchPathElement2(new EntityCollection<FolderTemporalEntity>(EntityFactoryCache2.GetEntityFactory(typeof(FolderTemporalEntityFactory))),	(IEntityRelation)GetRelationsForField("OwnedFolderVersions")[0], (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, (int)SOLRAZO.EasyBox.Business.EntityType.FolderTemporalEntity, 0, null, null, null, null, "OwnedFolderVersions", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> The relation object holding the relation between this entity and the GeneralConfigurationEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - GeneralConfiguration.ModifiedById
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathModifiedGeneralConfigurations
		{
			get { return new PrefetchPathElement2(new EntityCollection<GeneralConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(GeneralConfigurationEntityFactory))),	(IEntityRelation)GetRelationsForField("ModifiedGeneralConfigurations")[0], (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, (int)SOLRAZO.EasyBox.Business.EntityType.GeneralConfigurationEntity, 0, null, null, null, null, "ModifiedGeneralConfigurations", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> The relation object holding the relation between this entity and the MessageEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - Message.SenderId
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathMessages
		{
			get { return new PrefetchPathElement2(new EntityCollection<MessageEntity>(EntityFactoryCache2.GetEntityFactory(typeof(MessageEntityFactory))),	(IEntityRelation)GetRelationsForField("Messages")[0], (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, (int)SOLRAZO.EasyBox.Business.EntityType.MessageEntity, 0, null, null, null, null, "Messages", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> The relation object holding the relation between this entity and the NoteEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - Note.OwnerId
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathNotes
		{
			get { return new PrefetchPathElement2(new EntityCollection<NoteEntity>(EntityFactoryCache2.GetEntityFactory(typeof(NoteEntityFactory))),	(IEntityRelation)GetRelationsForField("Notes")[0], (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, (int)SOLRAZO.EasyBox.Business.EntityType.NoteEntity, 0, null, null, null, null, "Notes", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> The relation object holding the relation between this entity and the NotificationConfigurationEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - NotificationConfiguration.ModifiedById
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathModifiedNotificationConfigurations
		{
			get { return new PrefetchPathElement2(new EntityCollection<NotificationConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(NotificationConfigurationEntityFactory))),	(IEntityRelation)GetRelationsForField("ModifiedNotificationConfigurations")[0], (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, (int)SOLRAZO.EasyBox.Business.EntityType.NotificationConfigurationEntity, 0, null, null, null, null, "ModifiedNotificationConfigurations", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> The relation object holding the relation between this entity and the PrincipalEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - Principal.ModifiedById
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathModifiedPrincipals
		{
			// The elements are typed as PrincipalEntity, and UserEntity derives from it. The
			// collection can therefore hold other users, or this user itself when its own
			// ModifiedById equals its Id.
			get { return new PrefetchPathElement2(new EntityCollection<PrincipalEntity>(EntityFactoryCache2.GetEntityFactory(typeof(PrincipalEntityFactory))),	(IEntityRelation)GetRelationsForField("ModifiedPrincipals")[0], (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, (int)SOLRAZO.EasyBox.Business.EntityType.PrincipalEntity, 0, null, null, null, null, "ModifiedPrincipals", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> The relation object holding the relation between this entity and the QuotaConfigurationEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - QuotaConfiguration.ModifiedById
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathModifiedQuotaConfigurations
		{
			get { return new PrefetchPathElement2(new EntityCollection<QuotaConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(QuotaConfigurationEntityFactory))),	(IEntityRelation)GetRelationsForField("ModifiedQuotaConfigurations")[0], (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, (int)SOLRAZO.EasyBox.Business.EntityType.QuotaConfigurationEntity, 0, null, null, null, null, "ModifiedQuotaConfigurations", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> The relation object holding the relation between this entity and the SmtpServerConfigurationEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - SmtpServerConfiguration.ModifiedById
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathModifiedSmtpServerConfigurations
		{
			get { return new PrefetchPathElement2(new EntityCollection<SmtpServerConfigurationEntity>(EntityFactoryCache2.GetEntityFactory(typeof(SmtpServerConfigurationEntityFactory))),	(IEntityRelation)GetRelationsForField("ModifiedSmtpServerConfigurations")[0], (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity, (int)SOLRAZO.EasyBox.Business.EntityType.SmtpServerConfigurationEntity, 0, null, null, null, null, "ModifiedSmtpServerConfigurations", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>Gets all custom properties of this Entity type</summary>
		[Browsable(false), XmlIgnore]
		protected override Dictionary<string, string> CustomPropertiesOfType
		{
			// The same static dictionary as CustomProperties, not a per-instance copy.
			get { return UserEntity.CustomProperties;}
		}

		/// <summary>Gets the custom field Properties hashtable per fieldname</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets all custom field properties of this Entity type</summary>
		[Browsable(false), XmlIgnore]
		protected override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			// The same static dictionary as FieldsCustomProperties, so it is keyed only by the
			// names listed in SetupCustomPropertyHashtables.
			get { return UserEntity.FieldsCustomProperties;}
		}

		/// <summary>The CommonName property of the Entity User<br/><br/></summary>
		public virtual System.String CommonName
		{
			get { return (System.String)GetValue((int)UserFieldIndex.CommonName, true); }
			set	{ SetValue((int)UserFieldIndex.CommonName, value);}
		}

		/// <summary>The DefaultToApplicationCommonData property of the Entity User<br/><br/></summary>
		public virtual System.Boolean DefaultToApplicationCommonData
		{
			// Unboxing a null to Boolean would throw NullReferenceException. This getter relies on
			// passing true so that GetValue returns the field's default instead of null.
			get { return (System.Boolean)GetValue((int)UserFieldIndex.DefaultToApplicationCommonData, true); }
			set	{ SetValue((int)UserFieldIndex.DefaultToApplicationCommonData, value);}
		}

		/// <summary>The Email property of the Entity User<br/><br/></summary>
		public virtual System.String Email
		{
			get { return (System.String)GetValue((int)UserFieldIndex.Email, true); }
			set	{ SetValue((int)UserFieldIndex.Email, value);}
		}

		/// <summary>The FirstName property of the Entity User<br/><br/></summary>
		public virtual System.String FirstName
		{
			get { return (System.String)GetValue((int)UserFieldIndex.FirstName, true); }
			set	{ SetValue((int)UserFieldIndex.FirstName, value);}
		}

		/// <summary>The IsAdmin property of the Entity User<br/><br/></summary>
		public virtual System.Boolean IsAdmin
		{
			// Same non-null pattern as the other Boolean properties. A missing value reads as the
			// type default rather than throwing.
			get { return (System.Boolean)GetValue((int)UserFieldIndex.IsAdmin, true); }
			set	{ SetValue((int)UserFieldIndex.IsAdmin, value);}
		}

		/// <summary>The IsNotificationEnabled property of the Entity User<br/><br/></summary>
		public virtual System.Boolean IsNotificationEnabled
		{
			get { return (System.Boolean)GetValue((int)UserFieldIndex.IsNotificationEnabled, true); }
			set	{ SetValue((int)UserFieldIndex.IsNotificationEnabled, value);}
		}

		/// <summary>The LastName property of the Entity User<br/><br/></summary>
		public virtual System.String LastName
		{
			get { return (System.String)GetValue((int)UserFieldIndex.LastName, true); }
			set	{ SetValue((int)UserFieldIndex.LastName, value);}
		}

		/// <summary>The LoginName property of the Entity User<br/><br/></summary>
		public virtual System.String LoginName
		{
			get { return (System.String)GetValue((int)UserFieldIndex.LoginName, true); }
			set	{ SetValue((int)UserFieldIndex.LoginName, value);}
		}

		/// <summary>The QuotaLimit property of the Entity User<br/><br/></summary>
		public virtual Nullable<System.Int32> QuotaLimit
		{
			// Passes false, unlike the non-nullable properties, so a database NULL reaches the
			// caller as null. A null QuotaLimit is therefore a different value from 0.
			get { return (Nullable<System.Int32>)GetValue((int)UserFieldIndex.QuotaLimit, false); }
			set	{ SetValue((int)UserFieldIndex.QuotaLimit, value);}
		}

		/// <summary>The QuotaUsed property of the Entity User. Read-only.<br/><br/></summary>
		public virtual Nullable<System.Int32> QuotaUsed
		{
			// There is no setter, so this value cannot be changed through the property. A missing
			// value reads as null, as with QuotaLimit.
			get { return (Nullable<System.Int32>)GetValue((int)UserFieldIndex.QuotaUsed, false); }
		}

		/// <summary> Gets the collection of related entities of type 'DeliveryReportEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(DeliveryReportEntity))]
		public virtual SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<DeliveryReportEntity> DeliveryReports
		{
			// The first read creates the collection and stores it in _deliveryReports. From then
			// on the field is non-null: HasPopulatedMemberEntityCollections returns true, and
			// GetObjectData writes the collection once it holds entities.
			get { return GetOrCreateEntityCollection<DeliveryReportEntity, DeliveryReportEntityFactory>("User", true, false, ref _deliveryReports);	}
		}
		
		/// <summary> Gets the collection of related entities of type 'DistributionListConfigurationEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(DistributionListConfigurationEntity))]
		public virtual SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<DistributionListConfigurationEntity> ModifiedDistributionListConfigurations
		{
			get { return GetOrCreateEntityCollection<DistributionListConfigurationEntity, DistributionListConfigurationEntityFactory>("User", true, false, ref _modifiedDistributionListConfigurations);	}
		}
		
		/// <summary> Gets the collection of related entities of type 'DistributionListMemberEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(DistributionListMemberEntity))]
		public virtual SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<DistributionListMemberEntity> ModifiedDistributionListMembers
		{
			get { return GetOrCreateEntityCollection<DistributionListMemberEntity, DistributionListMemberEntityFactory>("ModifiedBy", true, false, ref _modifiedDistributionListMembers);	}
		}
		
		/// <summary> Gets the collection of related entities of type 'DistributionListMemberEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(DistributionListMemberEntity))]
		public virtual SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<DistributionListMemberEntity> AsDistributionListMembers
		{
			// Holds membership rows whose UserId is this user. ModifiedDistributionListMembers
			// holds rows whose ModifiedById is this user. Both use DistributionListMemberEntity,
			// so one row can appear in both when a user edited their own membership.
			get { return GetOrCreateEntityCollection<DistributionListMemberEntity, DistributionListMemberEntityFactory>("User", true, false, ref _asDistributionListMembers);	}
		}
		
		/// <summary> Gets the collection of related entities of type 'DistributionListTemporalEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(DistributionListTemporalEntity))]
		public virtual SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<DistributionListTemporalEntity> ModifiedDistributionListVersions
		{
			get { return GetOrCreateEntityCollection<DistributionListTemporalEntity, DistributionListTemporalEntityFactory>("ModifiedBy", true, false, ref _modifiedDistributionListVersions);	}
		}
		
		/// <summary> Gets the collection of related entities of type 'DistributionListTemporalEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(DistributionListTemporalEntity))]
		public virtual SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<DistributionListTemporalEntity> OwnedDistributionListVersions
		{
			// Keyed on OwnerId, unlike ModifiedDistributionListVersions, which is keyed on
			// ModifiedById. One version row can sit in both when its owner also modified it.
			get { return GetOrCreateEntityCollection<DistributionListTemporalEntity, DistributionListTemporalEntityFactory>("Owner", true, false, ref _ownedDistributionListVersions);	}
		}
		
		/// <summary> Gets the collection of related entities of type 'FolderTemporalEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(FolderTemporalEntity))]
		public virtual SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<FolderTemporalEntity> ModifiedFolderVersions
		{
			get { return GetOrCreateEntityCollection<FolderTemporalEntity, FolderTemporalEntityFactory>("ModifiedBy", true, false, ref _modifiedFolderVersions);	}
		}
		
		/// <summary> Gets the collection of related entities of type 'FolderTemporalEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(FolderTemporalEntity))]
		public virtual SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<FolderTemporalEntity> OwnedFolderVersions
		{
			// Keyed on OwnerId. ModifiedFolderVersions uses ModifiedById over the same
			// FolderTemporalEntity type.
			get { return GetOrCreateEntityCollection<FolderTemporalEntity, FolderTemporalEntityFactory>("Owner", true, false, ref _ownedFolderVersions);	}
		}
		
		/// <summary> Gets the collection of related entities of type 'GeneralConfigurationEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(GeneralConfigurationEntity))]
		public virtual SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<GeneralConfigurationEntity> ModifiedGeneralConfigurations
		{
			get { return GetOrCreateEntityCollection<GeneralConfigurationEntity, GeneralConfigurationEntityFactory>("ModifiedBy", true, false, ref _modifiedGeneralConfigurations);	}
		}
		
		/// <summary> Gets the collection of related entities of type 'MessageEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(MessageEntity))]
		public virtual SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<MessageEntity> Messages
		{
			// Holds messages whose SenderId is this user, not messages this user received.
			get { return GetOrCreateEntityCollection<MessageEntity, MessageEntityFactory>("Sender", true, false, ref _messages);	}
		}
		
		/// <summary> Gets the collection of related entities of type 'NoteEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(NoteEntity))]
		public virtual SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<NoteEntity> Notes
		{
			get { return GetOrCreateEntityCollection<NoteEntity, NoteEntityFactory>("Owner", true, false, ref _notes);	}
		}
		
		/// <summary> Gets the collection of related entities of type 'NotificationConfigurationEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(NotificationConfigurationEntity))]
		public virtual SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<NotificationConfigurationEntity> ModifiedNotificationConfigurations
		{
			get { return GetOrCreateEntityCollection<NotificationConfigurationEntity, NotificationConfigurationEntityFactory>("ModifiedBy", true, false, ref _modifiedNotificationConfigurations);	}
		}
		
		/// <summary> Gets the collection of related entities of type 'PrincipalEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(PrincipalEntity))]
		public virtual SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<PrincipalEntity> ModifiedPrincipals
		{
			get { return GetOrCreateEntityCollection<PrincipalEntity, PrincipalEntityFactory>("ModifiedBy", true, false, ref _modifiedPrincipals);	}
		}
		
		/// <summary> Gets the collection of related entities of type 'QuotaConfigurationEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(QuotaConfigurationEntity))]
		public virtual SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<QuotaConfigurationEntity> ModifiedQuotaConfigurations
		{
			get { return GetOrCreateEntityCollection<QuotaConfigurationEntity, QuotaConfigurationEntityFactory>("User", true, false, ref _modifiedQuotaConfigurations);	}
		}
		
		/// <summary> Gets the collection of related entities of type 'SmtpServerConfigurationEntity'. The collection is created on first access.<br/><br/></summary>
		[SD.LLBLGen.Pro.ORMSupportClasses.TypeContainedAttribute(typeof(SmtpServerConfigurationEntity))]
		public virtual SOLRAZO.EasyBox.Business.HelperClasses.EntityCollection<SmtpServerConfigurationEntity> ModifiedSmtpServerConfigurations
		{
			get { return GetOrCreateEntityCollection<SmtpServerConfigurationEntity, SmtpServerConfigurationEntityFactory>("User", true, false, ref _modifiedSmtpServerConfigurations);	}
		}

		/// <summary>Returns true if this entity is a subType of another entity, hence this entity has a supertype.</summary>
		protected override bool LLBLGenProIsSubType { get { return true; } }

		/// <summary>The hierarchy type this entity is in.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.TargetPerEntityHierarchy; } }

		/// <summary>Returns the value of the LLBLGenProEntityName Property.</summary>
		[Browsable(false), XmlIgnore]
		protected override int LLBLGenProEntityTypeValue { get { return (int)SOLRAZO.EasyBox.Business.EntityType.UserEntity; } }

		/// <summary>
		/// Checks if this is sub-type of another type, or a given type.
		/// </summary>
		/// <param name="typeOfEntity">Type of the entity.</param>
		/// <returns></returns>
		protected override bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			// Casting to EntityType and calling ToString gives the member name, such as
			// "UserEntity". An int with no defined member gives its digits instead, for example
			// "9999", and that matches no entity name.
			return InheritanceInfoProviderSingleton.GetInstance().CheckIfIsSubTypeOf("UserEntity", ((EntityType)typeOfEntity).ToString());
		}

		/// <summary>
		/// Gets the relations information for target hierarchies.
		/// </summary>
		/// <returns>collection of IEntityRelation objects which hold the relation info to perform a ReadMulti in heirarchies using 1 or more queries</returns>
		protected override List<IEntityRelation> GetAllRelations()
		{
			// Builds a new UserRelations on every call.
			return (new UserRelations()).GetAllRelations();
		}

		#region TargetPerEntityHierarchy Information
		#region Inheritance Filters

		/// <summary> Gets the inheritance filter, which will include all leafs of this entity which are in the same hierarchy as this entity to filter the query with.</summary>
		/// <returns>ready to use IPredicate instance</returns>
		public static IPredicateExpression GetEntityTypeFilter()
		{
			// The "UserEntity" string must match the name passed to SetName in the constructors.
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("UserEntity", false);
		}
		/// <summary> Gets the inheritance filter, which will include all leafs of this entity which are in the same hierarchy as this entity to filter the query with. If negate is true, the inheritance filter is negated.</summary>
		/// <param name="negate">flag to produce a negated filter</param>
		/// <returns>ready to use IPredicate instance</returns>
		public static IPredicateExpression GetEntityTypeFilter(bool negate)
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter("UserEntity", negate);
		}
		#endregion
		#endregion

		#region TargetPerEntityHierarchy Relations: Navigator methods

		/// <summary>
		/// Retrieves the related entities of type 'DeliveryReports' using a relation of type '1:n'
		/// </summary>
		/// <returns>A Relation instance which will define the spanning of the relation from 'User' to 'DeliveryReports'. Uses the passed in User entity instance for any related custom contstraints</returns>
		/// <remarks>Used by runtime framework. Don't use this in code, use prefetch paths.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoDeliveryReports()
		{
			IRelationPredicateBucket bucketToReturn = new RelationPredicateBucket();
			// The boxed Int32 value of Id is captured when this is called. Changing Id afterwards
			// does not change the returned filter.
			bucketToReturn.PredicateExpression.Add(new FieldCompareValuePredicate(DeliveryReportFields.UserId, null, ComparisonOperator.Equal, this.Id));
			return bucketToReturn;
		}

		/// <summary>
		/// Retrieves the related entities of type 'ModifiedDistributionListConfigurations' using a relation of type '1:n'
		/// </summary>
		/// <returns>A Relation instance which will define the spanning of the relation from 'User' to 'ModifiedDistributionListConfigurations'. Uses the passed in User entity instance for any related custom contstraints</returns>
		/// <remarks>Used by runtime framework. Don't use this in code, use prefetch paths.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoModifiedDistributionListConfigurations()
		{
			IRelationPredicateBucket bucketToReturn = new RelationPredicateBucket();
			bucketToReturn.PredicateExpression.Add(new FieldCompareValuePredicate(DistributionListConfigurationFields.ModifiedById, null, ComparisonOperator.Equal, this.Id));
			return bucketToReturn;
		}

		/// <summary>
		/// Retrieves the related entities of type 'ModifiedDistributionListMembers' using a relation of type '1:n'
		/// </summary>
		/// <returns>A Relation instance which will define the spanning of the relation from 'User' to 'ModifiedDistributionListMembers'. Uses the passed in User entity instance for any related custom contstraints</returns>
		/// <remarks>Used by runtime framework. Don't use this in code, use prefetch paths.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoModifiedDistributionListMembers()
		{
			IRelationPredicateBucket bucketToReturn = new RelationPredicateBucket();
			bucketToReturn.PredicateExpression.Add(new FieldCompareValuePredicate(DistributionListMemberFields.ModifiedById, null, ComparisonOperator.Equal, this.Id));
			return bucketToReturn;
		}

		/// <summary>
		/// Retrieves the related entities of type 'AsDistributionListMembers' using a relation of type '1:n'
		/// </summary>
		/// <returns>A Relation instance which will define the spanning of the relation from 'User' to 'AsDistributionListMembers'. Uses the passed in User entity instance for any related custom contstraints</returns>
		/// <remarks>Used by runtime framework. Don't use this in code, use prefetch paths.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoAsDistributionListMembers()
		{
			IRelationPredicateBucket bucketToReturn = new RelationPredicateBucket();
			bucketToReturn.PredicateExpression.Add(new FieldCompareValuePredicate(DistributionListMemberFields.UserId, null, ComparisonOperator.Equal, this.Id));
			return bucketToReturn;
		}

		/// <summary>
		/// Retrieves the related entities of type 'ModifiedDistributionListVersions' using a relation of type '1:n'
		/// </summary>
		/// <returns>A Relation instance which will define the spanning of the relation from 'User' to 'ModifiedDistributionListVersions'. Uses the passed in User entity instance for any related custom contstraints</returns>
		/// <remarks>Used by runtime framework. Don't use this in code, use prefetch paths.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoModifiedDistributionListVersions()
		{
			IRelationPredicateBucket bucketToReturn = new RelationPredicateBucket();
			bucketToReturn.PredicateExpression.Add(new FieldCompareValuePredicate(DistributionListTemporalFields.ModifiedById, null, ComparisonOperator.Equal, this.Id));
			return bucketToReturn;
		}

		/// <summary>
		/// Retrieves the related entities of type 'OwnedDistributionListVersions' using a relation of type '1:n'
		/// </summary>
		/// <returns>A Relation instance which will define the spanning of the relation from 'User' to 'OwnedDistributionListVersions'. Uses the passed in User entity instance for any related custom contstraints</returns>
		/// <remarks>Used by runtime framework. Don't use this in code, use prefetch paths.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoOwnedDistributionListVersions()
		{
			IRelationPredicateBucket bucketToReturn = new RelationPredicateBucket();
			// Filters on OwnerId. The modified-versions bucket above filters on ModifiedById over
			// the same table.
			bucketToReturn.PredicateExpression.Add(new FieldCompareValuePredicate(DistributionListTemporalFields.OwnerId, null, ComparisonOperator.Equal, this.Id));
			return bucketToReturn;
		}

		/// <summary>
		/// Retrieves the related entities of type 'ModifiedFolderVersions' using a relation of type '1:n'
		/// </summary>
		/// <returns>A Relation instance which will define the spanning of the relation from 'User' to 'ModifiedFolderVersions'. Uses the passed in User entity instance for any related custom contstraints</returns>
		/// <remarks>Used by runtime framework. Don't use this in code, use prefetch paths.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoModifiedFolderVersions()
		{
			IRelationPredicateBucket bucketToReturn = new RelationPredicateBucket();
			bucketToReturn.PredicateExpression.Add(new FieldCompareValuePredicate(FolderTemporalFields.ModifiedById, null, ComparisonOperator.Equal, this.Id));
			return bucketToReturn;
		}

		/// <summary>
		/// Retrieves the related entities of type 'OwnedFolderVersions' using a relation of type '1:n'
		/// </summary>
		/// <returns>A Relation instance which will define the spanning of the relation from 'User' to 'OwnedFolderVersions'. Uses the passed in User entity instance for any related custom contstraints</returns>
		/// <remarks>Used by runtime framework. Don't use this in code, use prefetch paths.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoOwnedFolderVersions()
		{
			IRelationPredicateBucket bucketToReturn = new RelationPredicateBucket();
			bucketToReturn.PredicateExpression.Add(new FieldCompareValuePredicate(FolderTemporalFields.OwnerId, null, ComparisonOperator.Equal, this.Id));
			return bucketToReturn;
		}

		/// <summary>
		/// Retrieves the related entities of type 'ModifiedGeneralConfigurations' using a relation of type '1:n'
		/// </summary>
		/// <returns>A Relation instance which will define the spanning of the relation from 'User' to 'ModifiedGeneralConfigurations'. Uses the passed in User entity instance for any related custom contstraints</returns>
		/// <remarks>Used by runtime framework. Don't use this in code, use prefetch paths.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoModifiedGeneralConfigurations()
		{
			IRelationPredicateBucket bucketToReturn = new RelationPredicateBucket();
			bucketToReturn.PredicateExpression.Add(new FieldCompareValuePredicate(GeneralConfigurationFields.ModifiedById, null, ComparisonOperator.Equal, this.Id));
			return bucketToReturn;
		}

		/// <summary>
		/// Retrieves the related entities of type 'Messages' using a relation of type '1:n'
		/// </summary>
		/// <returns>A Relation instance which will define the spanning of the relation from 'User' to 'Messages'. Uses the passed in User entity instance for any related custom contstraints</returns>
		/// <remarks>Used by runtime framework. Don't use this in code, use prefetch paths.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoMessages()
		{
			IRelationPredicateBucket bucketToReturn = new RelationPredicateBucket();
			// Filters on SenderId, so the bucket selects sent messages only.
			bucketToReturn.PredicateExpression.Add(new FieldCompareValuePredicate(MessageFields.SenderId, null, ComparisonOperator.Equal, Id));
			return bucketToReturn;
		}

		/// <summary>
		/// Retrieves the related entities of type 'Notes' using a relation of type '1:n'
		/// </summary>
		/// <returns>A Relation instance which will define the spanning of the relation from 'User' to 'Notes'. Uses the passed in User entity instance for any related custom contstraints</returns>
		/// <remarks>Used by runtime framework. Don't use this in code, use prefetch paths.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoNotes()
		{
			IRelationPredicateBucket bucketToReturn = new RelationPredicateBucket();
			bucketToReturn.PredicateExpression.Add(new FieldCompareValuePredicate(NoteFields.OwnerId, null, ComparisonOperator.Equal, this.Id));
			return bucketToReturn;
		}

		/// <summary>
		/// Retrieves the related entities of type 'ModifiedNotificationConfigurations' using a relation of type '1:n'
		/// </summary>
		/// <returns>A Relation instance which will define the spanning of the relation from 'User' to 'ModifiedNotificationConfigurations'. Uses the passed in User entity instance for any related custom contstraints</returns>
		/// <remarks>Used by runtime framework. Don't use this in code, use prefetch paths.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoModifiedNotificationConfigurations()
		{
			IRelationPredicateBucket bucketToReturn = new RelationPredicateBucket();
			bucketToReturn.PredicateExpression.Add(new FieldCompareValuePredicate(NotificationConfigurationFields.ModifiedById, null, ComparisonOperator.Equal, this.Id));
			return bucketToReturn;
		}

		/// <summary>
		/// Retrieves the related entities of type 'ModifiedPrincipals' using a relation of type '1:n'
		/// </summary>
		/// <returns>A Relation instance which will define the spanning of the relation from 'User' to 'ModifiedPrincipals'. Uses the passed in User entity instance for any related custom contstraints</returns>
		/// <remarks>Used by runtime framework. Don't use this in code, use prefetch paths.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoModifiedPrincipals()
		{
			IRelationPredicateBucket bucketToReturn = new RelationPredicateBucket();
			bucketToReturn.PredicateExpression.Add(new FieldCompareValuePredicate(PrincipalFields.ModifiedById, null, ComparisonOperator.Equal, this.Id));
			return bucketToReturn;
		}

		/// <summary>
		/// Retrieves the related entities of type 'ModifiedQuotaConfigurations' using a relation of type '1:n'
		/// </summary>
		/// <returns>A Relation instance which will define the spanning of the relation from 'User' to 'ModifiedQuotaConfigurations'. Uses the passed in User entity instance for any related custom contstraints</returns>
		/// <remarks>Used by runtime framework. Don't use this in code, use prefetch paths.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoModifiedQuotaConfigurations()
		{
			IRelationPredicateBucket bucketToReturn = new RelationPredicateBucket();
			bucketToReturn.PredicateExpression.Add(new FieldCompareValuePredicate(QuotaConfigurationFields.ModifiedById, null, ComparisonOperator.Equal, this.Id));
			return bucketToReturn;
		}

		/// <summary>
		/// Retrieves the related entities of type 'ModifiedSmtpServerConfigurations' using a relation of type '1:n'
		/// </summary>
		/// <returns>A Relation instance which will define the spanning of the relation from 'User' to 'ModifiedSmtpServerConfigurations'. Uses the passed in User entity instance for any related custom contstraints</returns>
		/// <remarks>Used by runtime framework. Don't use this in code, use prefetch paths.</remarks>
		public virtual IRelationPredicateBucket GetRelationInfoModifiedSmtpServerConfigurations()
		{
			IRelationPredicateBucket bucketToReturn = new RelationPredicateBucket();
			bucketToReturn.PredicateExpression.Add(new FieldCompareValuePredicate(SmtpServerConfigurationFields.ModifiedById, null, ComparisonOperator.Equal, this.Id));
			return bucketToReturn;
		}

		#endregion
		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode
		// __LLBLGENPRO_USER_CODE_REGION_END
	}
}
