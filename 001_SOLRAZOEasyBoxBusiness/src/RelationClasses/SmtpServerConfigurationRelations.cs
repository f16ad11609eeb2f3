using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;

namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: SmtpServerConfiguration. </summary>
	public class SmtpServerConfigurationRelations
	{
		/// <summary>
		/// Stateless, so every instance produces equal relations.
		/// </summary>
		public SmtpServerConfigurationRelations()
		{
		}
		/// <summary>Returns all IEntityRelation objects, for all relations defined for this entity. </summary>
		/// <returns>List with IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// Returns a new list on each call, with the owning client first and then the last
			// editor.
			var toReturn = new List<IEntityRelation>();
			toReturn.Add(this.ClientInformationEntityUsingClientId);
			toReturn.Add(this.UserEntityUsingModifiedById);
	
			return toReturn;
		}

		/// <summary>Gets the IEntityRelation object which represents the relation between the entity 'SmtpServerConfiguration' and the entity 'ClientInformation' over the m:1 relation they have, using the relation between the fields:
		/// SmtpServerConfiguration.ClientId - ClientInformation.Id
		/// </summary>
		public virtual IEntityRelation ClientInformationEntityUsingClientId
		{
			get
			{
				var toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ClientInformation", false);
				toReturn.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.ClientInformationFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.SmtpServerConfigurationFields.ClientId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ClientInformationEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SmtpServerConfigurationEntity", true);
				return toReturn;
			}
		}
		
		/// <summary>Gets the IEntityRelation object which represents the relation between the entity 'SmtpServerConfiguration' and the entity 'User' over the m:1 relation they have, using the relation between the fields:
		/// SmtpServerConfiguration.ModifiedById - User.Id
		/// </summary>
		public virtual IEntityRelation UserEntityUsingModifiedById
		{
			get
			{
				// Like QuotaConfiguration, this uses the navigator name "User" for the
				// ModifiedById link, unlike the "ModifiedBy" name used elsewhere.
				var toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "User", false);
				toReturn.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.UserFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.SmtpServerConfigurationFields.ModifiedById);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SmtpServerConfigurationEntity", true);
				return toReturn;
			}
		}

		/// <summary>Gets / Creates the IEntityRelation object to a sub type of the current entity</summary>
		/// <param name="subTypeEntityName">Name of the sub type entity.</param>
		/// <returns>IEntityRelation object which has to be used for prefetch paths</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// SmtpServerConfiguration has no subtypes, so this returns null for every name.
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
	internal static class StaticSmtpServerConfigurationRelations
	{
		/// <summary>CLS: Used internally by LLBLGen Pro.</summary>
		internal static readonly IEntityRelation ClientInformationEntityUsingClientIdStatic;
		/// <summary>CLS: Used internally by LLBLGen Pro.</summary>
		internal static readonly IEntityRelation UserEntityUsingModifiedByIdStatic;

		/// <summary>CTor</summary>
		static StaticSmtpServerConfigurationRelations()
		{
			// The shared instances are created once here and then reused for syncing.
			ClientInformationEntityUsingClientIdStatic = new SmtpServerConfigurationRelations().ClientInformationEntityUsingClientId;
			UserEntityUsingModifiedByIdStatic = new SmtpServerConfigurationRelations().UserEntityUsingModifiedById;
			#region Included static constructor

			#endregion
		}
	}
}
