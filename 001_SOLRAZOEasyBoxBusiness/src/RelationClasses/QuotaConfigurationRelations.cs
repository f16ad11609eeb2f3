using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;

namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: QuotaConfiguration. </summary>
	public class QuotaConfigurationRelations
	{
		/// <summary>
		/// Stateless factory; instances can be interchanged.
		/// </summary>
		public QuotaConfigurationRelations()
		{
		}
		/// <summary>Returns all IEntityRelation objects, for all relations defined for this entity. </summary>
		/// <returns>List with IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// A new list is built on each call, with the client relation first and then the editor
			// relation.
			var toReturn = new List<IEntityRelation>();
			toReturn.Add(this.ClientInformationEntityUsingClientId);
			toReturn.Add(this.UserEntityUsingModifiedById);

			return toReturn;
		}
		
		/// <summary>Gets the IEntityRelation object which represents the relation between the entity 'QuotaConfiguration' and the entity 'ClientInformation' over the m:1 relation they have, using the relation between the fields:
		/// QuotaConfiguration.ClientId - ClientInformation.Id
		/// </summary>
		public virtual IEntityRelation ClientInformationEntityUsingClientId
		{
			get
			{
				var toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ClientInformation", false);
				toReturn.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.ClientInformationFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.QuotaConfigurationFields.ClientId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ClientInformationEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("QuotaConfigurationEntity", true);
				return toReturn;
			}
		}
		
		/// <summary>Gets the IEntityRelation object which represents the relation between the entity 'QuotaConfiguration' and the entity 'User' over the m:1 relation they have, using the relation between the fields:
		/// QuotaConfiguration.ModifiedById - User.Id
		/// </summary>
		public virtual IEntityRelation UserEntityUsingModifiedById
		{
			get
			{
				// The navigator here is "User", while NotificationConfiguration and Principal name
				// the same link "ModifiedBy"; queries must use the name each entity defines.
				var toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "User", false);
				toReturn.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.UserFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.QuotaConfigurationFields.ModifiedById);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", false);
				// True on the foreign-key side because QuotaConfiguration holds the ModifiedById
				// column.
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("QuotaConfigurationEntity", true);
				return toReturn;
			}
		}

		/// <summary>Gets / Creates the IEntityRelation object to a sub type of the current entity</summary>
		/// <param name="subTypeEntityName">Name of the sub type entity.</param>
		/// <returns>IEntityRelation object which has to be used for prefetch paths</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// QuotaConfiguration has no subtypes, so this always returns null.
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
	internal static class StaticQuotaConfigurationRelations
	{
		/// <summary>CLS: Used internally by LLBLGen Pro.</summary>
		internal static readonly IEntityRelation ClientInformationEntityUsingClientIdStatic;
		/// <summary>CLS: Used internally by LLBLGen Pro.</summary>
		internal static readonly IEntityRelation UserEntityUsingModifiedByIdStatic;

		/// <summary>CTor</summary>
		static StaticQuotaConfigurationRelations()
		{
			// Evaluated once, in the static constructor, so the shared instances are ready before
			// their first use.
			ClientInformationEntityUsingClientIdStatic = new QuotaConfigurationRelations().ClientInformationEntityUsingClientId;
			UserEntityUsingModifiedByIdStatic = new QuotaConfigurationRelations().UserEntityUsingModifiedById;
			#region Included static constructor

			#endregion
		}
	}
}
