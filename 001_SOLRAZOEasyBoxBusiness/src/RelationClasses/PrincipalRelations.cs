using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;

namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Principal. </summary>
	public class PrincipalRelations: IRelationFactory
	{
		/// <summary>
		/// Stateless; it serves as the relation factory for the root of the Principal hierarchy.
		/// </summary>
		public PrincipalRelations()
		{
		}
		/// <summary>Returns all IEntityRelation objects, for all relations defined for this entity, including all sub type relations. </summary>
		/// <returns>List with IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// Lists only Principal's own relations; the subtype links come only through
			// GetSubTypeRelation.
			var toReturn = new List<IEntityRelation>();
			toReturn.Add(this.MessageRecipientEntityUsingPrincipalId);
			toReturn.Add(this.ClientInformationEntityUsingClientId);
			toReturn.Add(this.UserEntityUsingModifiedById);
	
			return toReturn;
		}

		/// <summary>Gets the IEntityRelation object which represents the relation between the entity 'Principal' and the entity 'MessageRecipient' over the 1:n relation they have, using the relation between the fields:
		/// Principal.Id - MessageRecipient.PrincipalId
		/// </summary>
		public virtual IEntityRelation MessageRecipientEntityUsingPrincipalId
		{
			get
			{
				// Every principal, whether user or distribution list, can appear as a message
				// recipient through PrincipalId.
				var toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "MessageRecipients", true);
				toReturn.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.PrincipalFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.MessageRecipientFields.PrincipalId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("PrincipalEntity", true);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageRecipientEntity", false);
				return toReturn;
			}
		}
		
		/// <summary>Gets the IEntityRelation object which represents the relation between the entity 'Principal' and the entity 'ClientInformation' over the m:1 relation they have, using the relation between the fields:
		/// Principal.ClientId - ClientInformation.Id
		/// </summary>
		public virtual IEntityRelation ClientInformationEntityUsingClientId
		{
			get
			{
				var toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ClientInformation", false);
				toReturn.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.ClientInformationFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.PrincipalFields.ClientId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ClientInformationEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("PrincipalEntity", true);
				return toReturn;
			}
		}
		
		/// <summary>Gets the IEntityRelation object which represents the relation between the entity 'Principal' and the entity 'User' over the m:1 relation they have, using the relation between the fields:
		/// Principal.ModifiedById - User.Id
		/// </summary>
		public virtual IEntityRelation UserEntityUsingModifiedById
		{
			get
			{
				// "ModifiedBy" is the navigator name; User is itself a Principal subtype, so this
				// join goes from the hierarchy back into one of its own subtypes.
				var toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ModifiedBy", false);
				toReturn.AddEntityFieldPair(SOLRAZO.EasyBox.Business.HelperClasses.UserFields.Id, SOLRAZO.EasyBox.Business.HelperClasses.PrincipalFields.ModifiedById);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("PrincipalEntity", true);
				return toReturn;
			}
		}

		#region Included code

		#endregion
		/// <summary>Gets / Creates the IEntityRelation object to a sub type of the current entity</summary>
		/// <param name="subTypeEntityName">Name of the sub type entity.</param>
		/// <returns>IEntityRelation object which has to be used for prefetch paths</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// The match is exact and case-sensitive on the full entity type name; any other name,
			// including null, returns null.
			switch(subTypeEntityName)
			{
				case "DistributionListEntity":
					return RelationToSubTypeDistributionListEntity;
				case "UserEntity":
					return RelationToSubTypeUserEntity;
				default:
					return null;
			}
		}

		/// <summary>Gets / Creates the IEntityRelation object to the current entity. </summary>
		/// <returns>IEntityRelation object which has to be used for prefetch paths. If the entity itself is a sub type entity, the insert
		/// into parent relation is used as a m:1 relation. </returns>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// no super type, so return null.
			return null;
		}
		internal IEntityRelation RelationToSubTypeDistributionListEntity
		{
			get
			{
				// One-to-one on a shared Id: a subtype row uses the same key as its Principal row.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, true);
				// The subtype's Id acts both as its primary key and as the link to the Principal
				// table, so the two values must be equal.
				toReturn.AddEntityFieldPair(PrincipalFields.Id, DistributionListFields.Id);
				// Mark the relation as a hierarchy relation. This is necessary for QuerySpec. 
				toReturn.IsHierarchyRelation=true;
				return toReturn;
			}
		}

		/// <summary>
		/// Built the same way as the distribution list link, using the shared Id.
		/// </summary>
		internal IEntityRelation RelationToSubTypeUserEntity
		{
			get
			{
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, true);
				toReturn.AddEntityFieldPair(PrincipalFields.Id, UserFields.Id);
				// Mark the relation as a hierarchy relation. This is necessary for QuerySpec. 
				toReturn.IsHierarchyRelation=true;
				return toReturn;
			}
		}
	}
	/// <summary>Used to get relation objects for the type based entity inheritance hierarchy with root type PrincipalEntity.</summary>
	internal static class StaticPrincipalRelations
	{
		/// <summary>CLS: Used internally by LLBLGen Pro.</summary>
		internal static readonly IEntityRelation MessageRecipientEntityUsingPrincipalIdStatic = new PrincipalRelations().MessageRecipientEntityUsingPrincipalId;
		/// <summary>CLS: Used internally by LLBLGen Pro.</summary>
		internal static readonly IEntityRelation ClientInformationEntityUsingClientIdStatic = new PrincipalRelations().ClientInformationEntityUsingClientId;
		/// <summary>CLS: Used internally by LLBLGen Pro.</summary>
		internal static readonly IEntityRelation UserEntityUsingModifiedByIdStatic = new PrincipalRelations().UserEntityUsingModifiedById;

		/// <summary>CTor</summary>
		static StaticPrincipalRelations()
		{
		}
	}
}
