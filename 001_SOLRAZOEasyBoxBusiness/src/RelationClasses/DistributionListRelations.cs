using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Xml.Serialization;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;

namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: DistributionList. </summary>
	public class DistributionListRelations : PrincipalRelations
	{
		/// <summary>CTor</summary>
		public DistributionListRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Gets all relations of the DistributionListEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public override List<IEntityRelation> GetAllRelations() 
		{
			// The base list comes first so relations inherited from the Principal supertype stay
			// ahead of the ones this type adds; callers get both sets in one list.
			List<IEntityRelation> toReturn = base.GetAllRelations();
			toReturn.Add(this.DistributionListMemberEntityUsingDistributionListId);
			toReturn.Add(this.DistributionListTemporalEntityUsingDistributionListId);

			return toReturn;
		}


		/// <summary>Returns a new IEntityRelation object, between DistributionListEntity and DistributionListMemberEntity over the 1:n relation they have, using the relation between the fields:
		/// DistributionList.Id - DistributionListMember.DistributionListId
		/// </summary>
		public virtual IEntityRelation DistributionListMemberEntityUsingDistributionListId
		{
			get
			{
				// Every getter builds a new relation object, so callers can alter the one they get
				// without touching other users; the static copies below are built once instead.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "DistributionListMembers", true);
				// The primary key side is always added first and the foreign key side second,
				// matching the field pair order in the summary.
				toReturn.AddEntityFieldPair(DistributionListFields.Id, DistributionListMemberFields.DistributionListId);
				// The true flag marks which end is DistributionList itself: the PK side here, the
				// FK side in the many-to-one relations below.
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListEntity", true);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListMemberEntity", false);
				return toReturn;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between DistributionListEntity and DistributionListTemporalEntity over the 1:n relation they have, using the relation between the fields:
		/// DistributionList.Id - DistributionListTemporal.DistributionListId
		/// </summary>
		public virtual IEntityRelation DistributionListTemporalEntityUsingDistributionListId
		{
			get
			{
				// Named "Versions", so the member that holds a list's temporal rows is called
				// Versions, not DistributionListTemporals.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Versions", true);
				toReturn.AddEntityFieldPair(DistributionListFields.Id, DistributionListTemporalFields.DistributionListId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListEntity", true);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListTemporalEntity", false);
				return toReturn;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between DistributionListEntity and MessageRecipientEntity over the 1:n relation they have, using the relation between the fields:
		/// DistributionList.Id - MessageRecipient.PrincipalId
		/// </summary>
		public override IEntityRelation MessageRecipientEntityUsingPrincipalId
		{
			get
			{
				// Overrides the Principal relation so the PK side is DistributionList.Id, not
				// Principal.Id; a recipient whose PrincipalId points at a list joins straight to
				// this type.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "MessageRecipients", true);
				toReturn.AddEntityFieldPair(DistributionListFields.Id, MessageRecipientFields.PrincipalId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListEntity", true);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageRecipientEntity", false);
				return toReturn;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between DistributionListEntity and ClientInformationEntity over the m:1 relation they have, using the relation between the fields:
		/// DistributionList.ClientId - ClientInformation.Id
		/// </summary>
		public override IEntityRelation ClientInformationEntityUsingClientId
		{
			get
			{
				// Many-to-one with false: a list points at one client, and the client end is not a
				// collection.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ClientInformation", false);
				// The PK end, ClientInformation.Id, is still added first even though this relation
				// starts from the foreign key side.
				toReturn.AddEntityFieldPair(ClientInformationFields.Id, DistributionListFields.ClientId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ClientInformationEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListEntity", true);
				return toReturn;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between DistributionListEntity and UserEntity over the m:1 relation they have, using the relation between the fields:
		/// DistributionList.ModifiedById - User.Id
		/// </summary>
		public override IEntityRelation UserEntityUsingModifiedById
		{
			get
			{
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ModifiedBy", false);
				toReturn.AddEntityFieldPair(UserFields.Id, DistributionListFields.ModifiedById);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListEntity", true);
				return toReturn;
			}
		}
		#endregion
		
		#region Custom Relations

		internal IEntityRelation RelationToSuperTypePrincipalEntity
		{
			get 
			{
				// A one-to-one hierarchy relation: a DistributionList row shares its Id with its
				// Principal row, and this join rebuilds the full entity across both tables.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, false);
				toReturn.AddEntityFieldPair(PrincipalFields.Id, DistributionListFields.Id);
				toReturn.IsHierarchyRelation = true;
				return toReturn;
			}
		}
		
		/// <summary>
		/// No subtypes derive from DistributionList, so any name gives null.
		/// </summary>
		public override IEntityRelation GetSubTypeRelation(String subTypeEntityName)
		{
			return null;
		}

		/// <summary>
		/// Returns a new hierarchy relation on each call, as the property builds one each time.
		/// </summary>
		public override IEntityRelation GetSuperTypeRelation()
		{
			return RelationToSuperTypePrincipalEntity;
		}
		#endregion
	}
	
	/// <summary>Static class which is used for providing relationship instances which are re-used internally for syncing</summary>
	internal static class StaticDistributionListRelations
	{
		/// <summary>
		/// Each field builds a throwaway Relations instance only to read one property; the relation
		/// objects are created once, when the class is first used, and then shared.
		/// </summary>
		internal static readonly IEntityRelation DistributionListMemberEntityUsingDistributionListIdStatic = new DistributionListRelations().DistributionListMemberEntityUsingDistributionListId;
		internal static readonly IEntityRelation DistributionListTemporalEntityUsingDistributionListIdStatic = new DistributionListRelations().DistributionListTemporalEntityUsingDistributionListId;
		internal static readonly IEntityRelation MessageRecipientEntityUsingPrincipalIdStatic = new DistributionListRelations().MessageRecipientEntityUsingPrincipalId;
		internal static readonly IEntityRelation ClientInformationEntityUsingClientIdStatic = new DistributionListRelations().ClientInformationEntityUsingClientId;
		internal static readonly IEntityRelation UserEntityUsingModifiedByIdStatic = new DistributionListRelations().UserEntityUsingModifiedById;


		/// <summary>CTor</summary>
		static StaticDistributionListRelations()
		{
		}
	}
}
