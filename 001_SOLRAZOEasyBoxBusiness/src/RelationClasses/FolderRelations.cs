using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Xml.Serialization;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;

namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Folder. </summary>
	public class FolderRelations
	{
		/// <summary>CTor</summary>
		public FolderRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Gets all relations of the FolderEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations() 
		{
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.FolderTemporalEntityUsingFolderId);
			toReturn.Add(this.MessageFolderEntityUsingFolderId);

			return toReturn;
		}


		/// <summary>Returns a new IEntityRelation object, between FolderEntity and FolderTemporalEntity over the 1:n relation they have, using the relation between the fields:
		/// Folder.Id - FolderTemporal.FolderId
		/// </summary>
		public virtual IEntityRelation FolderTemporalEntityUsingFolderId
		{
			get
			{
				// Named "Versions", the same as on DistributionList; each folder has a history of
				// temporal rows keyed by FolderId.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Versions", true);
				toReturn.AddEntityFieldPair(FolderFields.Id, FolderTemporalFields.FolderId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FolderEntity", true);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FolderTemporalEntity", false);
				return toReturn;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between FolderEntity and MessageFolderEntity over the 1:n relation they have, using the relation between the fields:
		/// Folder.Id - MessageFolder.FolderId
		/// </summary>
		public virtual IEntityRelation MessageFolderEntityUsingFolderId
		{
			get
			{
				// Links a folder to its MessageFolder rows, so a message can be filed in folders
				// through this link table.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "MessageFolders", true);
				toReturn.AddEntityFieldPair(FolderFields.Id, MessageFolderFields.FolderId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FolderEntity", true);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageFolderEntity", false);
				return toReturn;
			}
		}
		#endregion
		
		#region Custom Relations
		
		/// <summary>
		/// Folder is not part of an inheritance hierarchy.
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
	internal static class StaticFolderRelations
	{
		/// <summary>
		/// Created once and shared by syncing code, one per relation property of FolderRelations.
		/// </summary>
		internal static readonly IEntityRelation FolderTemporalEntityUsingFolderIdStatic = new FolderRelations().FolderTemporalEntityUsingFolderId;
		internal static readonly IEntityRelation MessageFolderEntityUsingFolderIdStatic = new FolderRelations().MessageFolderEntityUsingFolderId;

		/// <summary>CTor</summary>
		static StaticFolderRelations()
		{
		}
	}
}
