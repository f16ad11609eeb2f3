using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Xml.Serialization;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;

namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: DistributionListTemporal. </summary>
	public class DistributionListTemporalRelations
	{
		/// <summary>CTor</summary>
		public DistributionListTemporalRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Gets all relations of the DistributionListTemporalEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations() 
		{
			// Starts from an empty list because this type has no supertype whose relations need
			// including.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.DistributionListEntityUsingDistributionListId);
			toReturn.Add(this.DistributionListTypeEntityUsingTypeId);
			toReturn.Add(this.UserEntityUsingModifiedById);
			// User is reached by two separate relations, ModifiedBy and Owner; each needs its own
			// name so a query joining both can tell them apart.
			toReturn.Add(this.UserEntityUsingOwnerId);

			return toReturn;
		}


		/// <summary>Returns a new IEntityRelation object, between DistributionListTemporalEntity and DistributionListEntity over the m:1 relation they have, using the relation between the fields:
		/// DistributionListTemporal.DistributionListId - DistributionList.Id
		/// </summary>
		public virtual IEntityRelation DistributionListEntityUsingDistributionListId
		{
			get
			{
				// Reverse of DistributionList.Versions: a version row points at exactly one list,
				// so the true flag moves to the FK side here.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "DistributionList", false);
				toReturn.AddEntityFieldPair(DistributionListFields.Id, DistributionListTemporalFields.DistributionListId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListTemporalEntity", true);
				return toReturn;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between DistributionListTemporalEntity and DistributionListTypeEntity over the m:1 relation they have, using the relation between the fields:
		/// DistributionListTemporal.TypeId - DistributionListType.Id
		/// </summary>
		public virtual IEntityRelation DistributionListTypeEntityUsingTypeId
		{
			get
			{
				// The type is kept on each version row, not on the list, so a list's type can
				// differ from one version to the next.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "DistributionListType", false);
				toReturn.AddEntityFieldPair(DistributionListTypeFields.Id, DistributionListTemporalFields.TypeId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListTypeEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListTemporalEntity", true);
				return toReturn;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between DistributionListTemporalEntity and UserEntity over the m:1 relation they have, using the relation between the fields:
		/// DistributionListTemporal.ModifiedById - User.Id
		/// </summary>
		public virtual IEntityRelation UserEntityUsingModifiedById
		{
			get
			{
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ModifiedBy", false);
				toReturn.AddEntityFieldPair(UserFields.Id, DistributionListTemporalFields.ModifiedById);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListTemporalEntity", true);
				return toReturn;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between DistributionListTemporalEntity and UserEntity over the m:1 relation they have, using the relation between the fields:
		/// DistributionListTemporal.OwnerId - User.Id
		/// </summary>
		public virtual IEntityRelation UserEntityUsingOwnerId
		{
			get
			{
				// "Owner" is the member name on the entity; renaming it breaks code that uses that
				// member.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "Owner", false);
				toReturn.AddEntityFieldPair(UserFields.Id, DistributionListTemporalFields.OwnerId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListTemporalEntity", true);
				return toReturn;
			}
		}
		#endregion
		
		#region Custom Relations
		
		/// <summary>
		/// DistributionListTemporal has no subtypes or supertype, so both hierarchy lookups give
		/// null.
		/// </summary>
		public virtual IEntityRelation GetSubTypeRelation(String subTypeEntityName)
		{
			return null;
		}

		public virtual IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
		#endregion
	}
	
	/// <summary>Static class which is used for providing relationship instances which are re-used internally for syncing</summary>
	internal static class StaticDistributionListTemporalRelations
	{
		/// <summary>
		/// The static instances must match the property getters; add one here whenever a relation
		/// property is added, or syncing will not find it.
		/// </summary>
		internal static readonly IEntityRelation DistributionListEntityUsingDistributionListIdStatic = new DistributionListTemporalRelations().DistributionListEntityUsingDistributionListId;
		internal static readonly IEntityRelation DistributionListTypeEntityUsingTypeIdStatic = new DistributionListTemporalRelations().DistributionListTypeEntityUsingTypeId;
		internal static readonly IEntityRelation UserEntityUsingModifiedByIdStatic = new DistributionListTemporalRelations().UserEntityUsingModifiedById;
		internal static readonly IEntityRelation UserEntityUsingOwnerIdStatic = new DistributionListTemporalRelations().UserEntityUsingOwnerId;


		/// <summary>CTor</summary>
		static StaticDistributionListTemporalRelations()
		{
		}
	}
}
