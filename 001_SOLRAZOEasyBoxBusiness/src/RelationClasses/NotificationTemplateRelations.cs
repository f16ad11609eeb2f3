using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;

namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: NotificationTemplate. </summary>
	public class NotificationTemplateRelations
	{
		/// <summary>
		/// Stateless, so every instance builds equivalent relations.
		/// </summary>
		public NotificationTemplateRelations()
		{
		}
		/// <summary>Returns all IEntityRelation objects, for all relations defined for this entity. </summary>
		/// <returns>List with IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// Returns a new list each time; the 1:n relation is listed before the m:1 relation to
			// the owning client.
			var toReturn = new List<IEntityRelation>();
			toReturn.Add(this.NotificationConfigurationEntityUsingNotificationTemplateId);
			toReturn.Add(this.ClientInformationEntityUsingClientId);

			return toReturn;
		}

		/// <summary>Gets the IEntityRelation object which represents the relation between the entity 'NotificationTemplate' and the entity 'NotificationConfiguration' over the 1:n relation they have, using the relation between the fields:
		/// NotificationTemplate.Id - NotificationConfiguration.NotificationTemplateId
		/// </summary>
		public virtual IEntityRelation NotificationConfigurationEntityUsingNotificationTemplateId
		{
			get
			{
				// True marks "NotificationConfigurations" as a collection navigator, since one
				// template can serve many configurations.
				var toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "NotificationConfigurations", true);
				// The template Id is the primary-key side and
				// NotificationConfiguration.NotificationTemplateId the foreign key, mirroring the
				// m:1 relation defined on NotificationConfiguration.
				toReturn.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.NotificationTemplateFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.NotificationConfigurationFields.NotificationTemplateId);
				// Here the template sits on the primary-key side, so its inheritance flag is true
				// and the configuration side's is false, the reverse of the m:1 case.
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("NotificationTemplateEntity", true);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("NotificationConfigurationEntity", false);
				return toReturn;
			}
		}
		
		/// <summary>Gets the IEntityRelation object which represents the relation between the entity 'NotificationTemplate' and the entity 'ClientInformation' over the m:1 relation they have, using the relation between the fields:
		/// NotificationTemplate.ClientId - ClientInformation.Id
		/// </summary>
		public virtual IEntityRelation ClientInformationEntityUsingClientId
		{
			get
			{
				// A single owning client, so the navigator is not a collection.
				var toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ClientInformation", false);
				toReturn.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.ClientInformationFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.NotificationTemplateFields.ClientId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ClientInformationEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("NotificationTemplateEntity", true);
				return toReturn;
			}
		}

		/// <summary>Gets / Creates the IEntityRelation object to a sub type of the current entity</summary>
		/// <param name="subTypeEntityName">Name of the sub type entity.</param>
		/// <returns>IEntityRelation object which has to be used for prefetch paths</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// There are no template subtypes, so this returns null for any name.
			return null;
		}

		/// <summary>Gets / Creates the IEntityRelation object to the current entity. </summary>
		/// <returns>IEntityRelation object which has to be used for prefetch paths.</returns>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
		#region Included code

		#endregion
	}

	/// <summary>Static class which is used for providing relationship instances which are re-used internally for syncing</summary>
	internal static class StaticNotificationTemplateRelations
	{
		/// <summary>CLS: Used internally by LLBLGen Pro.</summary>
		internal static readonly IEntityRelation NotificationConfigurationEntityUsingNotificationTemplateIdStatic;
		/// <summary>CLS: Used internally by LLBLGen Pro.</summary>
		internal static readonly IEntityRelation ClientInformationEntityUsingClientIdStatic;

		/// <summary>CTor</summary>
		static StaticNotificationTemplateRelations()
		{
			// The static instances are built once, when the type is first used, and then shared.
			NotificationConfigurationEntityUsingNotificationTemplateIdStatic = new NotificationTemplateRelations().NotificationConfigurationEntityUsingNotificationTemplateId;
			ClientInformationEntityUsingClientIdStatic = new NotificationTemplateRelations().ClientInformationEntityUsingClientId;
			#region Included static constructor
			
			#endregion
		}
	}
}
