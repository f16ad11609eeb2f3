using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Xml.Serialization;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;

namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: DistributionListType. </summary>
	public class DistributionListTypeRelations
	{
		/// <summary>CTor</summary>
		public DistributionListTypeRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Gets all relations of the DistributionListTypeEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations() 
		{
			// Only the 1:n link to version rows exists, because versions, not lists, carry TypeId.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.DistributionListTemporalEntityUsingTypeId);

			return toReturn;
		}


		/// <summary>Returns a new IEntityRelation object, between DistributionListTypeEntity and DistributionListTemporalEntity over the 1:n relation they have, using the relation between the fields:
		/// DistributionListType.Id - DistributionListTemporal.TypeId
		/// </summary>
		public virtual IEntityRelation DistributionListTemporalEntityUsingTypeId
		{
			get
			{
				// The true flag marks the type as the PK end; the member name
				// "DistributionListTemporals" differs from the "DistributionListType" name used on
				// the other side.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "DistributionListTemporals", true);
				toReturn.AddEntityFieldPair(DistributionListTypeFields.Id, DistributionListTemporalFields.TypeId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListTypeEntity", true);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListTemporalEntity", false);
				return toReturn;
			}
		}
		#endregion
		
		#region Custom Relations
		
		/// <summary>
		/// DistributionListType takes part in no inheritance hierarchy, so both lookups give null.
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
	internal static class StaticDistributionListTypeRelations
	{
		/// <summary>
		/// Built once and shared, so it must not be changed by callers.
		/// </summary>
		internal static readonly IEntityRelation DistributionListTemporalEntityUsingTypeIdStatic = new DistributionListTypeRelations().DistributionListTemporalEntityUsingTypeId;

		/// <summary>CTor</summary>
		static StaticDistributionListTypeRelations()
		{
		}
	}
}
