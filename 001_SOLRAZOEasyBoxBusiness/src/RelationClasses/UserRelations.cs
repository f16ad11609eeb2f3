using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;

namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: User. </summary>
	public class UserRelations: PrincipalRelations
	{
		/// <summary>CTor</summary>
		public UserRelations()
		{
		}

		/// <summary>Gets all relations of the UserEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			// Starts from the principal's relations so a user carries every inherited link as well
			// as its own. The list is rebuilt on every call, so callers may change it freely.
			List<IEntityRelation> toReturn = base.GetAllRelations();
			toReturn.Add(this.DeliveryReportEntityUsingUserId);
			toReturn.Add(this.DistributionListConfigurationEntityUsingModifiedById);
			toReturn.Add(this.DistributionListMemberEntityUsingModifiedById);
			toReturn.Add(this.DistributionListMemberEntityUsingUserId);
			toReturn.Add(this.DistributionListTemporalEntityUsingModifiedById);
			toReturn.Add(this.DistributionListTemporalEntityUsingOwnerId);
			toReturn.Add(this.FolderTemporalEntityUsingModifiedById);
			toReturn.Add(this.FolderTemporalEntityUsingOwnerId);
			toReturn.Add(this.GeneralConfigurationEntityUsingModifiedById);
			toReturn.Add(this.MessageEntityUsingSenderId);
			toReturn.Add(this.NoteEntityUsingOwnerId);
			toReturn.Add(this.NotificationConfigurationEntityUsingModifiedById);
			toReturn.Add(this.PrincipalEntityUsingModifiedById);
			toReturn.Add(this.QuotaConfigurationEntityUsingModifiedById);
			toReturn.Add(this.SmtpServerConfigurationEntityUsingModifiedById);
			return toReturn;
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, between UserEntity and DeliveryReportEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - DeliveryReport.UserId
		/// </summary>
		public virtual IEntityRelation DeliveryReportEntityUsingUserId
		{
			get
			{
				// Each getter builds a new relation object, so a caller that alters it never
				// affects another caller or the shared static copies. The true flag marks the user
				// side as the primary key side of this 1:n link.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "DeliveryReports", true);
				relation.AddEntityFieldPair(UserFields.Id, DeliveryReportFields.UserId);
				// The primary key side is a user, which is a subtype of principal. Its inheritance
				// info lets joins reach the principal table where the shared fields live.
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DeliveryReportEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between UserEntity and DistributionListConfigurationEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - DistributionListConfiguration.ModifiedById
		/// </summary>
		public virtual IEntityRelation DistributionListConfigurationEntityUsingModifiedById
		{
			get
			{
				// "ModifiedDistributionListConfigurations" is the name of the collection on the
				// user entity. Renaming it here without renaming that property breaks the link
				// between the relation and the collection.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ModifiedDistributionListConfigurations", true);
				relation.AddEntityFieldPair(UserFields.Id, DistributionListConfigurationFields.ModifiedById);
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListConfigurationEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between UserEntity and DistributionListMemberEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - DistributionListMember.ModifiedById
		/// </summary>
		public virtual IEntityRelation DistributionListMemberEntityUsingModifiedById
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ModifiedDistributionListMembers", true);
				relation.AddEntityFieldPair(UserFields.Id, DistributionListMemberFields.ModifiedById);
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListMemberEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between UserEntity and DistributionListMemberEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - DistributionListMember.UserId
		/// </summary>
		public virtual IEntityRelation DistributionListMemberEntityUsingUserId
		{
			get
			{
				// This and the ModifiedById relation above join the same two entities over
				// different foreign keys. Only the field pair and the name set them apart, so the
				// two must not be swapped.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "AsDistributionListMembers", true);
				relation.AddEntityFieldPair(UserFields.Id, DistributionListMemberFields.UserId);
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListMemberEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between UserEntity and DistributionListTemporalEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - DistributionListTemporal.ModifiedById
		/// </summary>
		public virtual IEntityRelation DistributionListTemporalEntityUsingModifiedById
		{
			get
			{
				// Version rows point to a user once as modifier and once as owner. Each foreign
				// key needs its own relation so that a join picks the intended column.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ModifiedDistributionListVersions", true);
				relation.AddEntityFieldPair(UserFields.Id, DistributionListTemporalFields.ModifiedById);
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListTemporalEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between UserEntity and DistributionListTemporalEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - DistributionListTemporal.OwnerId
		/// </summary>
		public virtual IEntityRelation DistributionListTemporalEntityUsingOwnerId
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "OwnedDistributionListVersions", true);
				relation.AddEntityFieldPair(UserFields.Id, DistributionListTemporalFields.OwnerId);
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DistributionListTemporalEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between UserEntity and FolderTemporalEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - FolderTemporal.ModifiedById
		/// </summary>
		public virtual IEntityRelation FolderTemporalEntityUsingModifiedById
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ModifiedFolderVersions", true);
				relation.AddEntityFieldPair(UserFields.Id, FolderTemporalFields.ModifiedById);
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FolderTemporalEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between UserEntity and FolderTemporalEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - FolderTemporal.OwnerId
		/// </summary>
		public virtual IEntityRelation FolderTemporalEntityUsingOwnerId
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "OwnedFolderVersions", true);
				relation.AddEntityFieldPair(UserFields.Id, FolderTemporalFields.OwnerId);
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FolderTemporalEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between UserEntity and GeneralConfigurationEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - GeneralConfiguration.ModifiedById
		/// </summary>
		public virtual IEntityRelation GeneralConfigurationEntityUsingModifiedById
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ModifiedGeneralConfigurations", true);
				relation.AddEntityFieldPair(UserFields.Id, GeneralConfigurationFields.ModifiedById);
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("GeneralConfigurationEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between UserEntity and MessageEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - Message.SenderId
		/// </summary>
		public virtual IEntityRelation MessageEntityUsingSenderId
		{
			get
			{
				// Messages link to the user through SenderId. Recipients are reached through
				// MessageRecipientEntityUsingPrincipalId, which is defined on principal and
				// overridden below.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Messages", true);
				relation.AddEntityFieldPair(UserFields.Id, MessageFields.SenderId);
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between UserEntity and MessageRecipientEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - MessageRecipient.PrincipalId
		/// </summary>
		public override IEntityRelation MessageRecipientEntityUsingPrincipalId
		{
			// This overrides the principal version so the primary key side is the user, with user
			// inheritance info. The relation is not added again in GetAllRelations, because the
			// entry from the base list already dispatches to this override.
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "MessageRecipients", true);
				relation.AddEntityFieldPair(UserFields.Id, MessageRecipientFields.PrincipalId);
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MessageRecipientEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between UserEntity and NoteEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - Note.OwnerId
		/// </summary>
		public virtual IEntityRelation NoteEntityUsingOwnerId
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Notes", true);
				relation.AddEntityFieldPair(UserFields.Id, NoteFields.OwnerId);
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("NoteEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between UserEntity and NotificationConfigurationEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - NotificationConfiguration.ModifiedById
		/// </summary>
		public virtual IEntityRelation NotificationConfigurationEntityUsingModifiedById
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ModifiedNotificationConfigurations", true);
				relation.AddEntityFieldPair(UserFields.Id, NotificationConfigurationFields.ModifiedById);
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("NotificationConfigurationEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between UserEntity and PrincipalEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - Principal.ModifiedById
		/// </summary>
		public virtual IEntityRelation PrincipalEntityUsingModifiedById
		{
			get
			{
				// Principal records point back to the user who last changed them. A user is also a
				// principal, so this link can lead from one user to another.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ModifiedPrincipals", true);
				relation.AddEntityFieldPair(UserFields.Id, PrincipalFields.ModifiedById);
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("PrincipalEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between UserEntity and QuotaConfigurationEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - QuotaConfiguration.ModifiedById
		/// </summary>
		public virtual IEntityRelation QuotaConfigurationEntityUsingModifiedById
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ModifiedQuotaConfigurations", true);
				relation.AddEntityFieldPair(UserFields.Id, QuotaConfigurationFields.ModifiedById);
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("QuotaConfigurationEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between UserEntity and SmtpServerConfigurationEntity over the 1:n relation they have, using the relation between the fields:
		/// User.Id - SmtpServerConfiguration.ModifiedById
		/// </summary>
		public virtual IEntityRelation SmtpServerConfigurationEntityUsingModifiedById
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ModifiedSmtpServerConfigurations", true);
				relation.AddEntityFieldPair(UserFields.Id, SmtpServerConfigurationFields.ModifiedById);
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SmtpServerConfigurationEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between UserEntity and ClientInformationEntity over the 1:1 relation they have, using the relation between the fields:
		/// User.ClientId - ClientInformation.Id
		/// </summary>
		public override IEntityRelation ClientInformationEntityUsingClientId
		{
			get
			{
				// The false flag makes the user the foreign key side here. That is why the field
				// pair lists ClientInformation.Id first, the primary key field always leading.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, "ClientInformation", false);
				relation.AddEntityFieldPair(ClientInformationFields.Id, UserFields.ClientId);
				// Client information is not part of a hierarchy, so false is passed for it, while
				// the user on the foreign key side needs its inheritance info.
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ClientInformationEntity", false);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between UserEntity and UserEntity over the 1:1 relation they have, using the relation between the fields:
		/// User.ModifiedById - User.Id
		/// </summary>
		public override IEntityRelation UserEntityUsingModifiedById
		{
			get
			{
				// A self-referencing link from a user to the user who last modified it. The field
				// pair must stay as Id then ModifiedById, because AddEntityFieldPair takes the
				// primary key field first.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, "ModifiedBy", false);
				relation.AddEntityFieldPair(UserFields.Id, UserFields.ModifiedById);
				// Both ends are users. Only the flag differs between the two sides: false marks
				// the primary key end and true the foreign key end.
				relation.InheritanceInfoPkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", false);
				relation.InheritanceInfoFkSideEntity = SOLRAZO.EasyBox.Business.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between UserEntity and its supertype PrincipalEntity, using the relation between the fields:
		/// Principal.Id - User.Id
		/// </summary>
		internal IEntityRelation RelationToSuperTypePrincipalEntity
		{
			get
			{
				// Subtype to supertype is many-to-one, with the shared Id as the join key. Setting
				// IsHierarchyRelation makes it count as an inheritance join rather than a
				// navigable relation, so it has no property name and is left out of
				// GetAllRelations.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, false);
				relation.AddEntityFieldPair(PrincipalFields.Id, UserFields.Id);
				relation.IsHierarchyRelation = true;
				return relation;
			}
		}

		#endregion
		
		#region Included Code
		/// <summary>
		/// User has no subtypes, so every name yields null.
		/// </summary>
		public override IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			return null;
		}
		/// <summary>
		/// Hands back a fresh hierarchy relation, which lets the principal fields of a user be
		/// fetched through a join on Id.
		/// </summary>
		public override IEntityRelation GetSuperTypeRelation()
		{
			return this.RelationToSuperTypePrincipalEntity;
		}
		#endregion
	}
	
	
	/// <summary>Static class which is used for providing relationship instances which are re-used internally for syncing</summary>
	internal static class StaticUserRelations
	{
		/// <summary>
		/// These instances are built once, when the class is first used, and shared afterwards.
		/// They must not be changed, since every sync that reads them sees the same object.
		/// </summary>
		internal static readonly IEntityRelation DeliveryReportEntityUsingUserIdStatic = new UserRelations().DeliveryReportEntityUsingUserId;
		internal static readonly IEntityRelation DistributionListConfigurationEntityUsingModifiedByIdStatic = new UserRelations().DistributionListConfigurationEntityUsingModifiedById;
		internal static readonly IEntityRelation DistributionListMemberEntityUsingModifiedByIdStatic = new UserRelations().DistributionListMemberEntityUsingModifiedById;
		internal static readonly IEntityRelation DistributionListMemberEntityUsingUserIdStatic = new UserRelations().DistributionListMemberEntityUsingUserId;
		internal static readonly IEntityRelation DistributionListTemporalEntityUsingModifiedByIdStatic = new UserRelations().DistributionListTemporalEntityUsingModifiedById;
		internal static readonly IEntityRelation DistributionListTemporalEntityUsingOwnerIdStatic = new UserRelations().DistributionListTemporalEntityUsingOwnerId;
		internal static readonly IEntityRelation FolderTemporalEntityUsingModifiedByIdStatic = new UserRelations().FolderTemporalEntityUsingModifiedById;
		internal static readonly IEntityRelation FolderTemporalEntityUsingOwnerIdStatic = new UserRelations().FolderTemporalEntityUsingOwnerId;
		internal static readonly IEntityRelation GeneralConfigurationEntityUsingModifiedByIdStatic = new UserRelations().GeneralConfigurationEntityUsingModifiedById;
		internal static readonly IEntityRelation MessageEntityUsingSenderIdStatic = new UserRelations().MessageEntityUsingSenderId;
		/// <summary>
		/// Reads the overridden getter, so the shared copy has the user as its primary key side.
		/// </summary>
		internal static readonly IEntityRelation MessageRecipientEntityUsingPrincipalIdStatic = new UserRelations().MessageRecipientEntityUsingPrincipalId;
		internal static readonly IEntityRelation NoteEntityUsingOwnerIdStatic = new UserRelations().NoteEntityUsingOwnerId;
		internal static readonly IEntityRelation NotificationConfigurationEntityUsingModifiedByIdStatic = new UserRelations().NotificationConfigurationEntityUsingModifiedById;
		internal static readonly IEntityRelation PrincipalEntityUsingModifiedByIdStatic = new UserRelations().PrincipalEntityUsingModifiedById;
		internal static readonly IEntityRelation QuotaConfigurationEntityUsingModifiedByIdStatic = new UserRelations().QuotaConfigurationEntityUsingModifiedById;
		internal static readonly IEntityRelation SmtpServerConfigurationEntityUsingModifiedByIdStatic = new UserRelations().SmtpServerConfigurationEntityUsingModifiedById;
		internal static readonly IEntityRelation ClientInformationEntityUsingClientIdStatic = new UserRelations().ClientInformationEntityUsingClientId;
		internal static readonly IEntityRelation UserEntityUsingModifiedByIdStatic = new UserRelations().UserEntityUsingModifiedById;

		/// <summary>CTor</summary>
		static StaticUserRelations()
		{
		}
	}
}
