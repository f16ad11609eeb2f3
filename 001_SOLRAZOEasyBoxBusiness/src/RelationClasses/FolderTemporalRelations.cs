using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Xml.Serialization;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;

namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: FolderTemporal. </summary>
	public class FolderTemporalRelations
	{
		/// <summary>CTor</summary>
		public FolderTemporalRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Gets all relations of the FolderTemporalEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations() 
		{
			// Same shape as DistributionListTemporal without a type link: parent folder, modifier
			// and owner.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.FolderEntityUsingFolderId);
			toReturn.Add(this.UserEntityUsingModifiedById);
			toReturn.Add(this.UserEntityUsingOwnerId);

			return toReturn;
		}


		/// <summary>Returns a new IEntityRelation object, between FolderTemporalEntity and FolderEntity over the m:1 relation they have, using the relation between the fields:
		/// FolderTemporal.FolderId - Folder.Id
		/// </summary>
		public virtual IEntityRelation FolderEntityUsingFolderId
		{
			get
			{
				// The FK side carries the true flag because FolderTemporal is the entity these
				// relations belong to.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "Folder", false);
				toReturn.AddEntityFieldPair(FolderFields.Id, FolderTemporalFields.FolderId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FolderEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FolderTemporalEntity", true);
				return toReturn;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between FolderTemporalEntity and UserEntity over the m:1 relation they have, using the relation between the fields:
		/// FolderTemporal.ModifiedById - User.Id
		/// </summary>
		public virtual IEntityRelation UserEntityUsingModifiedById
		{
			get
			{
				// Shares the member name "ModifiedBy" with Owner's User target; the names, not the
				// target type, set the two relations apart.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ModifiedBy", false);
				toReturn.AddEntityFieldPair(UserFields.Id, FolderTemporalFields.ModifiedById);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FolderTemporalEntity", true);
				return toReturn;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between FolderTemporalEntity and UserEntity over the m:1 relation they have, using the relation between the fields:
		/// FolderTemporal.OwnerId - User.Id
		/// </summary>
		public virtual IEntityRelation UserEntityUsingOwnerId
		{
			get
			{
				// A second m:1 to User, on OwnerId, so one version row may name different users as
				// owner and modifier.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "Owner", false);
				toReturn.AddEntityFieldPair(UserFields.Id, FolderTemporalFields.OwnerId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FolderTemporalEntity", true);
				return toReturn;
			}
		}
		#endregion
		
		#region Custom Relations
		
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
	internal static class StaticFolderTemporalRelations
	{
		/// <summary>
		/// Must cover every relation property above so syncing finds each shared instance.
		/// </summary>
		internal static readonly IEntityRelation FolderEntityUsingFolderIdStatic = new FolderTemporalRelations().FolderEntityUsingFolderId;
		internal static readonly IEntityRelation UserEntityUsingModifiedByIdStatic = new FolderTemporalRelations().UserEntityUsingModifiedById;
		internal static readonly IEntityRelation UserEntityUsingOwnerIdStatic = new FolderTemporalRelations().UserEntityUsingOwnerId;


		/// <summary>CTor</summary>
		static StaticFolderTemporalRelations()
		{
		}
	}
}
