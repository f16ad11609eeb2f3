using System;
using SOLRAZO.EasyBox.Business.FactoryClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SOLRAZO.EasyBox.Business.HelperClasses
{
	/// <summary>Field Creation Class for entity ClientInformationEntity</summary>
	public class ClientInformationFields
	{
		/// <summary>Creates a new ClientInformationEntity.Id field instance</summary>
		public static EntityField2 Id
		{
			// Every read builds a new field object, so changing one instance, for example by
			// giving it an alias, never changes what later reads return. Store the result in a
			// local if the same instance is needed more than once.
			get { return (EntityField2)EntityFieldFactory.Create(ClientInformationFieldIndex.Id);}
		}
		/// <summary>Creates a new ClientInformationEntity.Name field instance</summary>
		public static EntityField2 Name
		{
			get { return (EntityField2)EntityFieldFactory.Create(ClientInformationFieldIndex.Name);}
		}
	}
	
	/// <summary>Field Creation Class for entity DeliveryReportEntity</summary>
	public class DeliveryReportFields
	{
		/// <summary>Creates a new DeliveryReportEntity.AttachmentId field instance</summary>
		public static EntityField2 AttachmentId
		{
			// The cast assumes EntityFieldFactory builds an EntityField2 for this index. If it
			// returns another type, this getter throws an InvalidCastException instead of
			// returning null.
			get { return (EntityField2)EntityFieldFactory.Create(DeliveryReportFieldIndex.AttachmentId);}
		}
		/// <summary>Creates a new DeliveryReportEntity.Id field instance</summary>
		public static EntityField2 Id
		{
			get { return (EntityField2)EntityFieldFactory.Create(DeliveryReportFieldIndex.Id);}
		}
		/// <summary>Creates a new DeliveryReportEntity.MessageId field instance</summary>
		public static EntityField2 MessageId
		{
			get { return (EntityField2)EntityFieldFactory.Create(DeliveryReportFieldIndex.MessageId);}
		}
		/// <summary>Creates a new DeliveryReportEntity.Opened field instance</summary>
		public static EntityField2 Opened
		{
			get { return (EntityField2)EntityFieldFactory.Create(DeliveryReportFieldIndex.Opened);}
		}
		/// <summary>Creates a new DeliveryReportEntity.UserId field instance</summary>
		public static EntityField2 UserId
		{
			get { return (EntityField2)EntityFieldFactory.Create(DeliveryReportFieldIndex.UserId);}
		}
	}
	
	/// <summary>Field Creation Class for entity DistributionListEntity</summary>
	public class DistributionListFields
	{
		/// <summary>Creates a new DistributionListEntity.ClientId field instance</summary>
		public static EntityField2 ClientId
		{
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListFieldIndex.ClientId);}
		}
		/// <summary>Creates a new DistributionListEntity.Id_Principal field instance</summary>
		public static EntityField2 Id_Principal
		{
			// The name is used as it stands. It is read through
			// DistributionListFieldIndex.Id_Principal and is a different field from Id further
			// below.
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListFieldIndex.Id_Principal);}
		}
		/// <summary>Creates a new DistributionListEntity.IsActive field instance</summary>
		public static EntityField2 IsActive
		{
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListFieldIndex.IsActive);}
		}
		/// <summary>Creates a new DistributionListEntity.LastModified field instance</summary>
		public static EntityField2 LastModified
		{
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListFieldIndex.LastModified);}
		}
		/// <summary>Creates a new DistributionListEntity.ModifiedById field instance</summary>
		public static EntityField2 ModifiedById
		{
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListFieldIndex.ModifiedById);}
		}
		/// <summary>Creates a new DistributionListEntity.Type field instance</summary>
		public static EntityField2 Type
		{
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListFieldIndex.Type);}
		}
		/// <summary>Creates a new DistributionListEntity.Version field instance</summary>
		public static EntityField2 Version
		{
			// Each of these getters is only as correct as its enum index. If
			// DistributionListFieldIndex is reordered or changed without updating this class, a
			// getter can return the wrong field while still compiling.
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListFieldIndex.Version);}
		}
		/// <summary>Creates a new DistributionListEntity.Id field instance</summary>
		public static EntityField2 Id
		{
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListFieldIndex.Id);}
		}
	}
	
	/// <summary>Field Creation Class for entity DistributionListConfigurationEntity</summary>
	public class DistributionListConfigurationFields
	{
		/// <summary>Creates a new DistributionListConfigurationEntity.AreUserDefinedDistributionListsEnabled field instance</summary>
		public static EntityField2 AreUserDefinedDistributionListsEnabled
		{
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListConfigurationFieldIndex.AreUserDefinedDistributionListsEnabled);}
		}
		/// <summary>Creates a new DistributionListConfigurationEntity.ClientId field instance</summary>
		public static EntityField2 ClientId
		{
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListConfigurationFieldIndex.ClientId);}
		}
		/// <summary>Creates a new DistributionListConfigurationEntity.EffectiveDateTime field instance</summary>
		public static EntityField2 EffectiveDateTime
		{
			// EffectiveDateTime and ExpiryDateTime are two separate fields, each from its own
			// index. Any time-range filter that uses both has to be built explicitly by the
			// caller.
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListConfigurationFieldIndex.EffectiveDateTime);}
		}
		/// <summary>Creates a new DistributionListConfigurationEntity.ExpiryDateTime field instance</summary>
		public static EntityField2 ExpiryDateTime
		{
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListConfigurationFieldIndex.ExpiryDateTime);}
		}
		/// <summary>Creates a new DistributionListConfigurationEntity.Id field instance</summary>
		public static EntityField2 Id
		{
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListConfigurationFieldIndex.Id);}
		}
		/// <summary>Creates a new DistributionListConfigurationEntity.ModifiedById field instance</summary>
		public static EntityField2 ModifiedById
		{
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListConfigurationFieldIndex.ModifiedById);}
		}
		/// <summary>Creates a new DistributionListConfigurationEntity.Version field instance</summary>
		public static EntityField2 Version
		{
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListConfigurationFieldIndex.Version);}
		}
	}
	
	/// <summary>Field Creation Class for entity DistributionListMemberEntity</summary>
	public class DistributionListMemberFields
	{
		/// <summary>Creates a new DistributionListMemberEntity.DistributionListId field instance</summary>
		public static EntityField2 DistributionListId
		{
			// Like every getter in these classes, this returns a new EntityField2 on each call. In
			// predicates or sort clauses built in a loop, that means one allocation per read.
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListMemberFieldIndex.DistributionListId);}
		}
		/// <summary>Creates a new DistributionListMemberEntity.EffectiveDateTime field instance</summary>
		public static EntityField2 EffectiveDateTime
		{
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListMemberFieldIndex.EffectiveDateTime);}
		}
		/// <summary>Creates a new DistributionListMemberEntity.ExpiryDateTime field instance</summary>
		public static EntityField2 ExpiryDateTime
		{
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListMemberFieldIndex.ExpiryDateTime);}
		}
		/// <summary>Creates a new DistributionListMemberEntity.Id field instance</summary>
		public static EntityField2 Id
		{
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListMemberFieldIndex.Id);}
		}
		/// <summary>Creates a new DistributionListMemberEntity.ModifiedById field instance</summary>
		public static EntityField2 ModifiedById
		{
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListMemberFieldIndex.ModifiedById);}
		}
		/// <summary>Creates a new DistributionListMemberEntity.UserId field instance</summary>
		public static EntityField2 UserId
		{
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListMemberFieldIndex.UserId);}
		}
		/// <summary>Creates a new DistributionListMemberEntity.Version field instance</summary>
		public static EntityField2 Version
		{
			get { return (EntityField2)EntityFieldFactory.Create(DistributionListMemberFieldIndex.Version);}
		}
	}
}
