/*
 * Turns an EntityType value into a new, empty entity of that type. Create picks the matching typed
 * factory in a switch, builds a new factory on every call, and asks it for an entity through its
 * parameterless Create. EntityFactoryBase2.CreateEntityFromEntityTypeValue calls this after
 * casting an integer discriminator to EntityType, so any value with no case here, including
 * integers that match no declared member, comes back as null instead of an exception.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SOLRAZO.EasyBox.Business.FactoryClasses
{
	/// <summary>
	/// Central factory for creating new Entity instances.
	/// </summary>
	[Serializable]
	public class GeneralEntityFactory
	{
		/// <summary>
		/// Creates a new entity instance, based on the enum specified.
		/// </summary>
		/// <param name="entityTypeToCreate">Entity type to create.</param>
		/// <returns>New IEntity2 implementing instance, or null if the enum value specified can't be converted to an
		/// entity.</returns>
		public static IEntity2 Create(EntityType entityTypeToCreate)
		{
			// Stays null when the switch finds no case, and that null decides the result further
			// down.
			IEntityFactory2 factoryToUse = null;
			// Each entity type needs its own case here. A type with a factory but no case makes
			// Create return null, for example when the discriminator path asks for it by its enum
			// value.
			switch(entityTypeToCreate)
			{
				case EntityType.ClientInformationEntity:
					// Nothing is cached, so each call allocates a new factory object as well as
					// the entity it returns.
					factoryToUse = new ClientInformationEntityFactory();
					break;
				case EntityType.DeliveryReportEntity:
					factoryToUse = new DeliveryReportEntityFactory();
					break;
				case EntityType.DistributionListEntity:
					factoryToUse = new DistributionListEntityFactory();
					break;
				case EntityType.DistributionListConfigurationEntity:
					factoryToUse = new DistributionListConfigurationEntityFactory();
					break;
				case EntityType.DistributionListMemberEntity:
					factoryToUse = new DistributionListMemberEntityFactory();
					break;
				case EntityType.DistributionListTemporalEntity:
					factoryToUse = new DistributionListTemporalEntityFactory();
					break;
				case EntityType.DistributionListTypeEntity:
					factoryToUse = new DistributionListTypeEntityFactory();
					break;
				case EntityType.FolderEntity:
					factoryToUse = new FolderEntityFactory();
					break;
				case EntityType.FolderTemporalEntity:
					factoryToUse = new FolderTemporalEntityFactory();
					break;
				case EntityType.GeneralConfigurationEntity:
					factoryToUse = new GeneralConfigurationEntityFactory();
					break;
				case EntityType.MessageEntity:
					factoryToUse = new MessageEntityFactory();
					break;
				case EntityType.MessageFolderEntity:
					factoryToUse = new MessageFolderEntityFactory();
					break;
				case EntityType.MessageFolderReportEntity:
					factoryToUse = new MessageFolderReportEntityFactory();
					break;
				case EntityType.MessageRecipientEntity:
					factoryToUse = new MessageRecipientEntityFactory();
					break;
				case EntityType.MessageRecipientTypeEntity:
					factoryToUse = new MessageRecipientTypeEntityFactory();
					break;
				case EntityType.MessageSharePointAttachmentEntity:
					factoryToUse = new MessageSharePointAttachmentEntityFactory();
					break;
				case EntityType.NoteEntity:
					factoryToUse = new NoteEntityFactory();
					break;
				case EntityType.NoteSharePointAttachmentEntity:
					factoryToUse = new NoteSharePointAttachmentEntityFactory();
					break;
				case EntityType.NotificationConfigurationEntity:
					factoryToUse = new NotificationConfigurationEntityFactory();
					break;
				case EntityType.NotificationTemplateEntity:
					factoryToUse = new NotificationTemplateEntityFactory();
					break;
				case EntityType.PrincipalEntity:
					factoryToUse = new PrincipalEntityFactory();
					break;
				case EntityType.QuotaConfigurationEntity:
					factoryToUse = new QuotaConfigurationEntityFactory();
					break;
				case EntityType.SharePointAttachmentEntity:
					factoryToUse = new SharePointAttachmentEntityFactory();
					break;
				case EntityType.SmtpServerConfigurationEntity:
					factoryToUse = new SmtpServerConfigurationEntityFactory();
					break;
				case EntityType.UserEntity:
					factoryToUse = new UserEntityFactory();
					break;
				case EntityType.UserReportEntity:
					factoryToUse = new UserReportEntityFactory();
					break;
			}
			// Defaults to null so that an unmatched type gives a null entity rather than throwing.
			IEntity2 toReturn = null;
			if(factoryToUse != null)
			{
				// The chosen factory, not this class, builds the entity, so any per-type setup
				// stays inside that factory.
				toReturn = factoryToUse.Create();
			}
			return toReturn;
		}
	}
}
