using System.Linq;
using SOLRAZO.EasyBox.Business;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.DataProvider;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;

namespace SOLRAZO.EasyBox.Business.Linq
{
	/// <summary>Meta-data class for the construction of Linq queries which are to be executed using LLBLGen Pro code.</summary>
	public class LinqMetaData: ILinqMetaData
	{
		#region Class Member Declarations
		/// <summary>
		/// Left null by the parameterless constructor. It can be set later through AdapterToUse,
		/// but only queryables read after that assignment will see it.
		/// </summary>
		private IDataAccessAdapter _adapterToUse;
		/// <summary>
		/// When null, the DataSource2 instances get no custom mappings. The summary on the
		/// parameterless constructor calls this using the default FunctionMappingStore.
		/// </summary>
		private FunctionMappingStore _customFunctionMappings;
		/// <summary>
		/// No constructor sets this field, so it stays null until ContextToUse is assigned. Until
		/// then, every DataSource2 built by this class is created with a null context.
		/// </summary>
		private Context _contextToUse;
		#endregion

		/// <summary>CTor. Creates a new meta data instance using the default FunctionMappingStore implementation and no adapter.</summary>
		public LinqMetaData() : this(null, null)
		{
		}
		

		/// <summary>CTor</summary>
		/// <param name="adapterToUse">The adapter to use in queries or save actions.</param>
		public LinqMetaData(IDataAccessAdapter adapterToUse) : this(adapterToUse, null)
		{
		}


		/// <summary>CTor</summary>
		/// <param name="adapterToUse">The adapter to use in queries or save actions.</param>
		/// <param name="customFunctionMappings">Custom user-set function mappings.</param>
		public LinqMetaData(IDataAccessAdapter adapterToUse, FunctionMappingStore customFunctionMappings)
		{
			// The adapter is held by reference, not copied, and this class never opens or disposes
			// it. Whoever created the adapter controls when it is closed.
			_adapterToUse = adapterToUse;
			_customFunctionMappings = customFunctionMappings;
		}
		
		
		/// <summary>Retrieves the IDataSource instance related to the type passed in</summary>
		/// <param name="typeOfEntity">An entity type for which a queryable has to be retrieved</param>
		/// <returns>the queryable requested</returns>
		public IDataSource GetQueryableForEntity(int typeOfEntity)
		{
			// Starts as null so that any entity type without a case below comes back as null and
			// never throws. Callers must check the result before using it.
			IDataSource toReturn = null;
			// Casting an int to an enum does not check the value, so numbers outside EntityType
			// reach the default branch and give null. Each new entity type needs its own case
			// here, or it will quietly return null too.
			switch((EntityType)typeOfEntity)
			{
				case EntityType.ClientInformationEntity:
					toReturn = this.ClientInformation;
					break;
				case EntityType.DeliveryReportEntity:
					toReturn = this.DeliveryReport;
					break;
				case EntityType.DistributionListEntity:
					toReturn = this.DistributionList;
					break;
				case EntityType.DistributionListConfigurationEntity:
					toReturn = this.DistributionListConfiguration;
					break;
				case EntityType.DistributionListMemberEntity:
					toReturn = this.DistributionListMember;
					break;
				case EntityType.DistributionListTemporalEntity:
					toReturn = this.DistributionListTemporal;
					break;
				case EntityType.DistributionListTypeEntity:
					toReturn = this.DistributionListType;
					break;
				case EntityType.FolderEntity:
					toReturn = this.Folder;
					break;
				case EntityType.FolderTemporalEntity:
					toReturn = this.FolderTemporal;
					break;
				case EntityType.GeneralConfigurationEntity:
					toReturn = this.GeneralConfiguration;
					break;
				case EntityType.MessageEntity:
					toReturn = this.Message;
					break;
				case EntityType.MessageFolderEntity:
					toReturn = this.MessageFolder;
					break;
				case EntityType.MessageFolderReportEntity:
					toReturn = this.MessageFolderReport;
					break;
				case EntityType.MessageRecipientEntity:
					toReturn = this.MessageRecipient;
					break;
				case EntityType.MessageRecipientTypeEntity:
					toReturn = this.MessageRecipientType;
					break;
				case EntityType.MessageSharePointAttachmentEntity:
					toReturn = this.MessageSharePointAttachment;
					break;
				case EntityType.NoteEntity:
					toReturn = this.Note;
					break;
				case EntityType.NoteSharePointAttachmentEntity:
					toReturn = this.NoteSharePointAttachment;
					break;
				case EntityType.NotificationConfigurationEntity:
					toReturn = this.NotificationConfiguration;
					break;
				case EntityType.NotificationTemplateEntity:
					toReturn = this.NotificationTemplate;
					break;
				case EntityType.PrincipalEntity:
					toReturn = this.Principal;
					break;
				case EntityType.QuotaConfigurationEntity:
					toReturn = this.QuotaConfiguration;
					break;
				case EntityType.SharePointAttachmentEntity:
					toReturn = this.SharePointAttachment;
					break;
				case EntityType.SmtpServerConfigurationEntity:
					toReturn = this.SmtpServerConfiguration;
					break;
				case EntityType.UserEntity:
					toReturn = this.User;
					break;
				case EntityType.UserReportEntity:
					toReturn = this.UserReport;
					break;
				// Unknown or unmapped entity types give null here.
				default:
					toReturn = null;
					break;
			}
			return toReturn;
		}

		/// <summary>Gets the IQueryable implementation with generic support for the ClientInformationEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.ClientInformationEntity> ClientInformation
		{
			// Each access builds a new DataSource2 that takes the adapter, function mappings and
			// context as they are at that moment. A query created earlier keeps the values it
			// started with, so set AdapterToUse, CustomFunctionMappings and ContextToUse before
			// reading any queryable property.
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.ClientInformationEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the DeliveryReportEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.DeliveryReportEntity> DeliveryReport
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.DeliveryReportEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the DistributionListEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.DistributionListEntity> DistributionList
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.DistributionListEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the DistributionListConfigurationEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.DistributionListConfigurationEntity> DistributionListConfiguration
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.DistributionListConfigurationEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the DistributionListMemberEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.DistributionListMemberEntity> DistributionListMember
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.DistributionListMemberEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the DistributionListTemporalEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.DistributionListTemporalEntity> DistributionListTemporal
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.DistributionListTemporalEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the DistributionListTypeEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.DistributionListTypeEntity> DistributionListType
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.DistributionListTypeEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the FolderEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.FolderEntity> Folder
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.FolderEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the FolderTemporalEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.FolderTemporalEntity> FolderTemporal
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.FolderTemporalEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the GeneralConfigurationEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.GeneralConfigurationEntity> GeneralConfiguration
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.GeneralConfigurationEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the MessageEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.MessageEntity> Message
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.MessageEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the MessageFolderEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.MessageFolderEntity> MessageFolder
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.MessageFolderEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the MessageFolderReportEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.MessageFolderReportEntity> MessageFolderReport
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.MessageFolderReportEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the MessageRecipientEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.MessageRecipientEntity> MessageRecipient
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.MessageRecipientEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the MessageRecipientTypeEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.MessageRecipientTypeEntity> MessageRecipientType
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.MessageRecipientTypeEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the MessageSharePointAttachmentEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.MessageSharePointAttachmentEntity> MessageSharePointAttachment
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.MessageSharePointAttachmentEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the NoteEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.NoteEntity> Note
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.NoteEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the NoteSharePointAttachmentEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.NoteSharePointAttachmentEntity> NoteSharePointAttachment
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.NoteSharePointAttachmentEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the NotificationConfigurationEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.NotificationConfigurationEntity> NotificationConfiguration
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.NotificationConfigurationEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the NotificationTemplateEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.NotificationTemplateEntity> NotificationTemplate
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.NotificationTemplateEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the PrincipalEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.PrincipalEntity> Principal
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.PrincipalEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the QuotaConfigurationEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.QuotaConfigurationEntity> QuotaConfiguration
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.QuotaConfigurationEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the SharePointAttachmentEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.SharePointAttachmentEntity> SharePointAttachment
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.SharePointAttachmentEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the SmtpServerConfigurationEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.SmtpServerConfigurationEntity> SmtpServerConfiguration
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.SmtpServerConfigurationEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the UserEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.UserEntity> User
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.UserEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the IQueryable implementation with generic support for the UserReportEntity</summary>
		public DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.UserReportEntity> UserReport
		{
			get { return new DataSource2<SOLRAZO.EasyBox.Business.EntityClasses.UserReportEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}


		/// <summary>Gets/sets the IDataAccessAdapter to use in linq queries or save actions.</summary>
		public IDataAccessAdapter AdapterToUse
		{
			get { return _adapterToUse; }
			// Only affects queryables read after this assignment. Any DataSource2 already handed
			// out keeps the adapter it was created with.
			set { _adapterToUse = value; }
		}
		
		/// <summary>Gets/sets the function mappings to use in linq queries.</summary>
		public FunctionMappingStore CustomFunctionMappings
		{
			get { return _customFunctionMappings; }
			// Same rule as AdapterToUse: the new mappings reach only data sources created after
			// this point.
			set { _customFunctionMappings = value; }
		}
		
		/// <summary>Gets/sets the Context instance to use for entity fetches.</summary>
		public Context ContextToUse
		{
			get { return _contextToUse; }
			// Passed to every DataSource2 created afterwards. Setting it back to null stops later
			// sources from using a context.
			set { _contextToUse = value; }
		}
	}
}
