using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;

namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: NotificationConfiguration. </summary>
	public class NotificationConfigurationRelations
	{
		/// <summary>
		/// Holds no state, so every instance yields equal relations and callers may create one
		/// freely.
		/// </summary>
		public NotificationConfigurationRelations()
		{
		}
		/// <summary>Returns all IEntityRelation objects, for all relations defined for this entity. </summary>
		/// <returns>List with IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// The list is built fresh on each call, so callers may change it without affecting
			// later calls or the shared static relations.
			var toReturn = new List<IEntityRelation>();
			toReturn.Add(this.ClientInformationEntityUsingClientId);
			toReturn.Add(this.NotificationTemplateEntityUsingNotificationTemplateId);
			toReturn.Add(this.UserEntityUsingModifiedById);

			return toReturn;
		}

		/// <summary>Gets the IEntityRelation object which represents the relation between the entity 'NotificationConfiguration' and the entity 'ClientInformation' over the m:1 relation they have, using the relation between the fields:
		/// NotificationConfiguration.ClientId - ClientInformation.Id
		/// </summary>
		public virtual IEntityRelation ClientInformationEntityUsingClientId
		{
			get
			{
				// The "ClientInformation" name is the navigator on this entity; false means the
				// navigator is not a collection, as a configuration points to one owning client.
				var toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ClientInformation", false);
				// The primary-key side field comes first and the foreign-key field second;
				// swapping them would reverse the join direction.
				toReturn.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.ClientInformationFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.NotificationConfigurationFields.ClientId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ClientInformationEntity", false);
				// Only the foreign-key side passes true here, because this entity holds the
				// ClientId column the join starts from.
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("NotificationConfigurationEntity", true);
				return toReturn;
			}
		}

		/// <summary>Gets the IEntityRelation object which represents the relation between the entity 'NotificationConfiguration' and the entity 'NotificationTemplate' over the m:1 relation they have, using the relation between the fields:
		/// NotificationConfiguration.NotificationTemplateId - NotificationTemplate.Id
		/// </summary>
		public virtual IEntityRelation NotificationTemplateEntityUsingNotificationTemplateId
		{
			get
			{
				var toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "NotificationTemplate", false);
				toReturn.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.NotificationTemplateFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.NotificationConfigurationFields.NotificationTemplateId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("NotificationTemplateEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("NotificationConfigurationEntity", true);
				return toReturn;
			}
		}
		
		/// <summary>Gets the IEntityRelation object which represents the relation between the entity 'NotificationConfiguration' and the entity 'User' over the m:1 relation they have, using the relation between the fields:
		/// NotificationConfiguration.ModifiedById - User.Id
		/// </summary>
		public virtual IEntityRelation UserEntityUsingModifiedById
		{
			get
			{
				// The navigator is named "ModifiedBy" rather than "User", so prefetch paths and
				// queries must refer to it by that name.
				var toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ModifiedBy", false);
				toReturn.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.UserFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.NotificationConfigurationFields.ModifiedById);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("NotificationConfigurationEntity", true);
				return toReturn;
			}
		}

		/// <summary>Gets / Creates the IEntityRelation object to a sub type of the current entity</summary>
		/// <param name="subTypeEntityName">Name of the sub type entity.</param>
		/// <returns>IEntityRelation object which has to be used for prefetch paths</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// NotificationConfiguration has no subtypes, so every name given here yields null.
			return null;
		}

		/// <summary>Gets / Creates the IEntityRelation object to the current entity. </summary>
		/// <returns>IEntityRelation object which has to be used for prefetch paths.</returns>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// There is no supertype either, so callers get null and must not join to a parent
			// table.
			return null;
		}
		#region Included code

		#endregion
	}

	/// <summary>Static class which is used for providing relationship instances which are re-used internally for syncing</summary>
	internal static class StaticNotificationConfigurationRelations
	{
		/// <summary>CLS: Used internally by LLBLGen Pro.</summary>
		internal static readonly IEntityRelation ClientInformationEntityUsingClientIdStatic;
		/// <summary>CLS: Used internally by LLBLGen Pro.</summary>
		internal static readonly IEntityRelation NotificationTemplateEntityUsingNotificationTemplateIdStatic;
		/// <summary>CLS: Used internally by LLBLGen Pro.</summary>
		internal static readonly IEntityRelation UserEntityUsingModifiedByIdStatic;

		/// <summary>CTor</summary>
		static StaticNotificationConfigurationRelations()
		{
			// Each relation comes from a new factory instance because the getters build a new
			// object every time; these static copies are then shared for syncing.
			ClientInformationEntityUsingClientIdStatic = new NotificationConfigurationRelations().ClientInformationEntityUsingClientId;
			NotificationTemplateEntityUsingNotificationTemplateIdStatic = new NotificationConfigurationRelations().NotificationTemplateEntityUsingNotificationTemplateId;
			UserEntityUsingModifiedByIdStatic = new NotificationConfigurationRelations().UserEntityUsingModifiedById;
			#region Included static constructor
			
			#endregion
		}
	}
}
