using System;
using System.Collections.Generic;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SOLRAZO.EasyBox.Business.FactoryClasses
{
	/// <summary>
	/// Generic Entity Factory for typesafe entity factories
	/// </summary>
	/// <typeparam name="TEntity">Theentity type for which this instance is the factory</typeparam>
	[Serializable]
	public class EntityFactoryBase2<TEntity> : EntityFactoryCore2
		where TEntity : EntityBase2, IEntity2
	{
		/// <summary>
		/// Used by CreateFields to build the fields object for this factory's entity.
		/// </summary>
		private readonly EntityType _typeOfEntity;
		/// <summary>
		/// True only for entities registered in the inheritance provider; it decides whether
		/// CreateHierarchyFields asks the provider at all.
		/// </summary>
		private readonly bool _isInHierarchy;

		/// <summary>CTor. Uses generics to create an EntityCollection</summary>
		/// <param name="entityName">Name of the entity.</param>
		/// <param name="typeOfEntity">The entity type assigned to the entity type value sent in.</param>
		/// <param name="isInHierarchy">Flag indicating if the associated entity is a subType in an hierarchy. If false, it's fields are embedded inside the existing aggregate and no create is necessary</param>
		public EntityFactoryBase2(string entityName, EntityType typeOfEntity, bool isInHierarchy)
			: base(entityName)
		{
			_typeOfEntity = typeOfEntity;
			_isInHierarchy = isInHierarchy;
		}


		/// <summary>Creates a new EntityFields object</summary>
		/// <returns>A new IEntityFields object for the type of Entity the factory is for</returns>
		public override IEntityFields2 CreateFields()
		{
			// Built from the entity type value, not the name, so the two passed to the constructor
			// must agree.
			return EntityFieldsFactory.CreateEntityFieldsObject(_typeOfEntity);
		}


		/// <summary>Creates a new, empty Entity of the type this factory is for</summary>
		/// <param name="entityTypeValue">The value of the discriminator for which to create an entity.</param>
		/// <returns>A new, empty Entity of the type this factory is for</returns>
		public override IEntity2 CreateEntityFromEntityTypeValue(int entityTypeValue)
		{
			// The discriminator value is cast straight to EntityType; a value with no matching
			// factory gives null from GeneralEntityFactory.
			return GeneralEntityFactory.Create((EntityType)entityTypeValue);
		}


		/// <summary>Creates a relation collection with all hierarchical relations filled in this factory's entity</summary>
		/// <param name="objectAlias">The alias to use for the target entity</param>
		/// <returns></returns>
		public override IRelationCollection CreateHierarchyRelations(string objectAlias)
		{
			// Relations come from the shared provider, keyed by the entity name passed to the base
			// constructor.
			return InheritanceInfoProviderSingleton.GetInstance().GetHierarchyRelations(ForEntityName, objectAlias);
		}
        
        
		/// <summary>Retrieves the entity factory of the entity to read next.</summary>
		/// <param name="fieldValues">The field values read from the db using the entityfields generated with GetEntityFields.
		///  If the entity uses a discriminator column, that column's value is the last value in the array.</param>
		/// <param name="entityFieldStartIndexesPerEntity">Dictionary which is used to find the startindexes of the different entities in an array returned by an hierarchical query</param>
		/// <returns></returns>
		public override IEntityFactory2 GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			// The provider picks the factory for the concrete subtype from the values read.
			IEntityFactory2 toReturn = (IEntityFactory2)InheritanceInfoProviderSingleton.GetInstance().GetEntityFactory(ForEntityName, fieldValues, entityFieldStartIndexesPerEntity);
			// A null result keeps this factory, so rows with no matching subtype are still built
			// as this entity.
			if(toReturn == null)
			{
				toReturn = this;
			}
			return toReturn;
		}
        
        
		/// <summary>Gets a predicate expression which filters for subtypes of this type, if any. If not found, it will return null</summary>
		/// <param name="negate">If true, create NOT( expression )</param>
		/// <param name="objectAlias">The object alias to use to create the predicate's parts</param>
		/// <returns>A predicateExpression instance which should be used when selecting entities of this type, with inheritance</returns>
		public override IPredicateExpression GetEntityTypeFilter(bool negate, string objectAlias)
		{
			// Note the argument order differs from this method's own: alias comes before negate.
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter(ForEntityName, objectAlias, negate);
		}


		/// <summary>Creates an entity collection typed for the entity this factory is for.</summary>
		/// <returns></returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The collection keeps this factory so later created items are of the same entity
			// type.
			return new EntityCollection<TEntity>(this);
		}


		/// <summary>Creates the hierarchy fields for this factory.</summary>
		/// <returns></returns>
		public override IEntityFields2 CreateHierarchyFields()
		{
			// Entities outside a hierarchy skip the provider lookup, since they have no registered
			// subtypes or supertypes.
			if(_isInHierarchy)
			{
				// Fields span every entity in the hierarchy chain, and are tied to the same shared
				// provider.
				return new EntityFields2(InheritanceInfoProviderSingleton.GetInstance().GetHierarchyFields(ForEntityName), InheritanceInfoProviderSingleton.GetInstance(), null);
			}
			// no hierarchy, don't search.
			return base.CreateHierarchyFields();
		}
	}


	/// <summary>Typesafe entity factory for ClientInformationEntity</summary>
	[Serializable()]
	public class ClientInformationEntityFactory : EntityFactoryBase2<ClientInformationEntity>
	{
		/// <summary>Constructs this instance</summary>
		public ClientInformationEntityFactory() : base("ClientInformationEntity", EntityType.ClientInformationEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new ClientInformationEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for DeliveryReportEntity</summary>
	[Serializable()]
	public class DeliveryReportEntityFactory : EntityFactoryBase2<DeliveryReportEntity>
	{
		/// <summary>Constructs this instance</summary>
		public DeliveryReportEntityFactory() : base("DeliveryReportEntity", EntityType.DeliveryReportEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new DeliveryReportEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for DistributionListEntity</summary>
	[Serializable()]
	public class DistributionListEntityFactory : EntityFactoryBase2<DistributionListEntity>
	{
		/// <summary>Constructs this instance</summary>
		public DistributionListEntityFactory() : base("DistributionListEntity", EntityType.DistributionListEntity, true)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new DistributionListEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for DistributionListConfigurationEntity</summary>
	[Serializable()]
	public class DistributionListConfigurationEntityFactory : EntityFactoryBase2<DistributionListConfigurationEntity>
	{
		/// <summary>Constructs this instance</summary>
		public DistributionListConfigurationEntityFactory() : base("DistributionListConfigurationEntity", EntityType.DistributionListConfigurationEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new DistributionListConfigurationEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for DistributionListMemberEntity</summary>
	[Serializable()]
	public class DistributionListMemberEntityFactory : EntityFactoryBase2<DistributionListMemberEntity>
	{
		/// <summary>Constructs this instance</summary>
		public DistributionListMemberEntityFactory() : base("DistributionListMemberEntity", EntityType.DistributionListMemberEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new DistributionListMemberEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for DistributionListTemporalEntity</summary>
	[Serializable()]
	public class DistributionListTemporalEntityFactory : EntityFactoryBase2<DistributionListTemporalEntity>
	{
		/// <summary>Constructs this instance</summary>
		public DistributionListTemporalEntityFactory() : base("DistributionListTemporalEntity", EntityType.DistributionListTemporalEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new DistributionListTemporalEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for DistributionListTypeEntity</summary>
	[Serializable()]
	public class DistributionListTypeEntityFactory : EntityFactoryBase2<DistributionListTypeEntity>
	{
		/// <summary>Constructs this instance</summary>
		public DistributionListTypeEntityFactory() : base("DistributionListTypeEntity", EntityType.DistributionListTypeEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new DistributionListTypeEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for FolderEntity</summary>
	[Serializable()]
	public class FolderEntityFactory : EntityFactoryBase2<FolderEntity>
	{
		/// <summary>Constructs this instance</summary>
		public FolderEntityFactory() : base("FolderEntity", EntityType.FolderEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new FolderEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for FolderTemporalEntity</summary>
	[Serializable()]
	public class FolderTemporalEntityFactory : EntityFactoryBase2<FolderTemporalEntity>
	{
		/// <summary>Constructs this instance</summary>
		public FolderTemporalEntityFactory() : base("FolderTemporalEntity", EntityType.FolderTemporalEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new FolderTemporalEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for GeneralConfigurationEntity</summary>
	[Serializable()]
	public class GeneralConfigurationEntityFactory : EntityFactoryBase2<GeneralConfigurationEntity>
	{
		/// <summary>Constructs this instance</summary>
		public GeneralConfigurationEntityFactory() : base("GeneralConfigurationEntity", EntityType.GeneralConfigurationEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new GeneralConfigurationEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for MessageEntity</summary>
	[Serializable()]
	public class MessageEntityFactory : EntityFactoryBase2<MessageEntity>
	{
		/// <summary>Constructs this instance</summary>
		public MessageEntityFactory() : base("MessageEntity", EntityType.MessageEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new MessageEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for MessageFolderEntity</summary>
	[Serializable()]
	public class MessageFolderEntityFactory : EntityFactoryBase2<MessageFolderEntity>
	{
		/// <summary>Constructs this instance</summary>
		public MessageFolderEntityFactory() : base("MessageFolderEntity", EntityType.MessageFolderEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new MessageFolderEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for MessageFolderReportEntity</summary>
	[Serializable()]
	public class MessageFolderReportEntityFactory : EntityFactoryBase2<MessageFolderReportEntity>
	{
		/// <summary>Constructs this instance</summary>
		public MessageFolderReportEntityFactory() : base("MessageFolderReportEntity", EntityType.MessageFolderReportEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new MessageFolderReportEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for MessageRecipientEntity</summary>
	[Serializable()]
	public class MessageRecipientEntityFactory : EntityFactoryBase2<MessageRecipientEntity>
	{
		/// <summary>Constructs this instance</summary>
		public MessageRecipientEntityFactory() : base("MessageRecipientEntity", EntityType.MessageRecipientEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new MessageRecipientEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for MessageRecipientTypeEntity</summary>
	[Serializable()]
	public class MessageRecipientTypeEntityFactory : EntityFactoryBase2<MessageRecipientTypeEntity>
	{
		/// <summary>Constructs this instance</summary>
		public MessageRecipientTypeEntityFactory() : base("MessageRecipientTypeEntity", EntityType.MessageRecipientTypeEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new MessageRecipientTypeEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for MessageSharePointAttachmentEntity</summary>
	[Serializable()]
	public class MessageSharePointAttachmentEntityFactory : EntityFactoryBase2<MessageSharePointAttachmentEntity>
	{
		/// <summary>Constructs this instance</summary>
		public MessageSharePointAttachmentEntityFactory() : base("MessageSharePointAttachmentEntity", EntityType.MessageSharePointAttachmentEntity, true)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new MessageSharePointAttachmentEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for NoteEntity</summary>
	[Serializable()]
	public class NoteEntityFactory : EntityFactoryBase2<NoteEntity>
	{
		/// <summary>Constructs this instance</summary>
		public NoteEntityFactory() : base("NoteEntity", EntityType.NoteEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new NoteEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for NoteSharePointAttachmentEntity</summary>
	[Serializable()]
	public class NoteSharePointAttachmentEntityFactory : EntityFactoryBase2<NoteSharePointAttachmentEntity>
	{
		/// <summary>Constructs this instance</summary>
		public NoteSharePointAttachmentEntityFactory() : base("NoteSharePointAttachmentEntity", EntityType.NoteSharePointAttachmentEntity, true)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new NoteSharePointAttachmentEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for NotificationConfigurationEntity</summary>
	[Serializable()]
	public class NotificationConfigurationEntityFactory : EntityFactoryBase2<NotificationConfigurationEntity>
	{
		/// <summary>Constructs this instance</summary>
		public NotificationConfigurationEntityFactory() : base("NotificationConfigurationEntity", EntityType.NotificationConfigurationEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new NotificationConfigurationEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for NotificationTemplateEntity</summary>
	[Serializable()]
	public class NotificationTemplateEntityFactory : EntityFactoryBase2<NotificationTemplateEntity>
	{
		/// <summary>Constructs this instance</summary>
		public NotificationTemplateEntityFactory() : base("NotificationTemplateEntity", EntityType.NotificationTemplateEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new NotificationTemplateEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for PrincipalEntity</summary>
	[Serializable()]
	public class PrincipalEntityFactory : EntityFactoryBase2<PrincipalEntity>
	{
		/// <summary>Constructs this instance</summary>
		public PrincipalEntityFactory() : base("PrincipalEntity", EntityType.PrincipalEntity, true)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new PrincipalEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for QuotaConfigurationEntity</summary>
	[Serializable()]
	public class QuotaConfigurationEntityFactory : EntityFactoryBase2<QuotaConfigurationEntity>
	{
		/// <summary>Constructs this instance</summary>
		public QuotaConfigurationEntityFactory() : base("QuotaConfigurationEntity", EntityType.QuotaConfigurationEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new QuotaConfigurationEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for SharePointAttachmentEntity</summary>
	[Serializable()]
	public class SharePointAttachmentEntityFactory : EntityFactoryBase2<SharePointAttachmentEntity>
	{
		/// <summary>Constructs this instance</summary>
		public SharePointAttachmentEntityFactory() : base("SharePointAttachmentEntity", EntityType.SharePointAttachmentEntity, true)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new SharePointAttachmentEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for SmtpServerConfigurationEntity</summary>
	[Serializable()]
	public class SmtpServerConfigurationEntityFactory : EntityFactoryBase2<SmtpServerConfigurationEntity>
	{
		/// <summary>Constructs this instance</summary>
		public SmtpServerConfigurationEntityFactory() : base("SmtpServerConfigurationEntity", EntityType.SmtpServerConfigurationEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new SmtpServerConfigurationEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for UserEntity</summary>
	[Serializable()]
	public class UserEntityFactory : EntityFactoryBase2<UserEntity>
	{
		/// <summary>Constructs this instance</summary>
		public UserEntityFactory() : base("UserEntity", EntityType.UserEntity, true)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new UserEntity(fields);
		}
	}


	/// <summary>Typesafe entity factory for UserReportEntity</summary>
	[Serializable()]
	public class UserReportEntityFactory : EntityFactoryBase2<UserReportEntity>
	{
		/// <summary>Constructs this instance</summary>
		public UserReportEntityFactory() : base("UserReportEntity", EntityType.UserReportEntity, false)
		{
		}

		
		/// <summary>Create a new typesafe Entity for this type using the fields passed in.</summary>
		/// <param name="fields">Fields object to pass into the entity.</param>
		/// <returns>A new, typesafe, empty entity for the entity the factory is for.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// supply our typesafe fields object as the argument, so we'll get the typesafe constructor
			return new UserReportEntity(fields);
		}
	}
}
