using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.RelationClasses;

namespace SOLRAZO.EasyBox.Business.EntityClasses
{
	/// <summary>Entity class which represents the entity 'QuotaConfiguration'.</summary>
	[Serializable]
	public class QuotaConfigurationEntity : CommonEntityBase
	{
		private ClientInformationEntity _clientInformation;
		private UserEntity _user;

		/// <summary>CTor</summary>
		public QuotaConfigurationEntity():base("QuotaConfigurationEntity")
		{
			InitClassEmpty(null, null);
		}

		/// <summary>CTor</summary>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public QuotaConfigurationEntity(IEntityFields2 fields):base("QuotaConfigurationEntity")
		{
			InitClassEmpty(null, fields);
		}

		/// <summary>CTor</summary>
		/// <param name="validator">The custom validator object for this QuotaConfigurationEntity</param>
		public QuotaConfigurationEntity(IValidator validator):base("QuotaConfigurationEntity")
		{
			InitClassEmpty(validator, null);
		}

		/// <summary>CTor</summary>
		/// <param name="id">PK value for QuotaConfiguration which data should be fetched into this QuotaConfiguration object</param>
		public QuotaConfigurationEntity(System.Int32 id):base("QuotaConfigurationEntity")
		{
			InitClassEmpty(null, null);
			this.Id = id;
		}

		/// <summary>CTor</summary>
		/// <param name="id">PK value for QuotaConfiguration which data should be fetched into this QuotaConfiguration object</param>
		/// <param name="validator">The custom validator object for this QuotaConfigurationEntity</param>
		public QuotaConfigurationEntity(System.Int32 id, IValidator validator):base("QuotaConfigurationEntity")
		{
			InitClassEmpty(validator, null);
			this.Id = id;
		}

		/// <summary>Performs the desync setup when a FK field changes value, after that value has been changed.</summary>
		/// <param name="fieldIndex">Index of the field which value changed</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((QuotaConfigurationFieldIndex)fieldIndex)
			{
				case QuotaConfigurationFieldIndex.ClientId:
					DesetupSyncClientInformation(true, false);
					break;
				case QuotaConfigurationFieldIndex.ModifiedById:
					DesetupSyncUser(true, false);
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		protected override void SetRelatedEntityProperty(string propertyName, IEntityCore entity)
		{
			switch(propertyName)
			{
				case "ClientInformation":
					this.ClientInformation = (ClientInformationEntity)entity;
					break;
				case "User":
					this.User = (UserEntity)entity;
					break;
				default:
					this.OnSetRelatedEntityProperty(propertyName, entity);
					break;
			}
		}

		/// <summary>Gets the relations of this entity for the field specified.</summary>
		/// <param name="fieldName">Name of the field.</param>
		protected override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return QuotaConfigurationEntity.GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations of this entity for the field specified. An unknown name gives an empty collection.</summary>
		/// <param name="fieldName">Name of the field.</param>
		internal static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "ClientInformation":
					toReturn.Add(QuotaConfigurationEntity.Relations.ClientInformationEntityUsingClientId);
					break;
				case "User":
					toReturn.Add(QuotaConfigurationEntity.Relations.UserEntityUsingModifiedById);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary>Sets the internal parameter related to the fieldname passed to the instance relatedEntity.</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		protected override void SetRelatedEntity(IEntityCore relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ClientInformation":
					SetupSyncClientInformation(relatedEntity);
					break;
				case "User":
					SetupSyncUser(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the internal parameter related to the fieldname passed to the instance relatedEntity. Reverses the actions taken by SetRelatedEntity().</summary>
		/// <param name="relatedEntity">Instance to unset as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		protected override void UnsetRelatedEntity(IEntityCore relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "ClientInformation":
					// The related entity started the unset, so it is not signalled back; the FK field is
					// cleared because the link is gone.
					DesetupSyncClientInformation(false, true);
					break;
				case "User":
					DesetupSyncUser(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets the related entities this entity depends on (its FK fields point at them). These are saved before this entity during a recursive save.</summary>
		protected override List<IEntity2> GetDependingRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			if(_clientInformation!=null)
			{
				toReturn.Add(_clientInformation);
			}
			if(_user!=null)
			{
				toReturn.Add(_user);
			}
			return toReturn;
		}

		/// <summary>Gets the related entities which depend on this entity. None are held as single references here; the 1:n collections are returned by GetMemberEntityCollections.</summary>
		protected override List<IEntity2> GetDependentRelatedEntities()
		{
			List<IEntity2> toReturn = new List<IEntity2>();
			return toReturn;
		}

		/// <summary>Gets all member entity collections of this entity.</summary>
		protected override List<IEntityCollection2> GetMemberEntityCollections()
		{
			List<IEntityCollection2> toReturn = new List<IEntityCollection2>();
			return toReturn;
		}

		/// <summary>Gets all relations of the QuotaConfigurationEntity</summary>
		protected override List<IEntityRelation> GetAllRelations()
		{
			return new QuotaConfigurationRelations().GetAllRelations();
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			return EntityFactoryCache2.GetEntityFactory(typeof(QuotaConfigurationEntityFactory));
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary>Removes the sync logic for member _clientInformation</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncClientInformation(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _clientInformation, new PropertyChangedEventHandler( OnClientInformationPropertyChanged ), "ClientInformation", StaticQuotaConfigurationRelations.ClientInformationEntityUsingClientIdStatic, true, signalRelatedEntity, "QuotaConfigurations", resetFKFields, new int[] { (int)QuotaConfigurationFieldIndex.ClientId } );
			_clientInformation = null;
		}

		/// <summary>Sets up the sync logic for member _clientInformation</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncClientInformation(IEntityCore relatedEntity)
		{
			if(_clientInformation!=relatedEntity)
			{
				DesetupSyncClientInformation(true, true);
				_clientInformation = (ClientInformationEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _clientInformation, new PropertyChangedEventHandler( OnClientInformationPropertyChanged ), "ClientInformation", StaticQuotaConfigurationRelations.ClientInformationEntityUsingClientIdStatic, true, new string[] { } );
			}
		}

		/// <summary>Handles property change notifications which are forwarded by the related entity of type 'ClientInformationEntity'</summary>
		/// <param name="sender">The object which fired the event</param>
		/// <param name="e">The PropertyChangedEventArgs instance holding the information about the event</param>
		private void OnClientInformationPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary>Removes the sync logic for member _user</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncUser(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _user, new PropertyChangedEventHandler( OnUserPropertyChanged ), "User", StaticQuotaConfigurationRelations.UserEntityUsingModifiedByIdStatic, true, signalRelatedEntity, "ModifiedQuotaConfigurations", resetFKFields, new int[] { (int)QuotaConfigurationFieldIndex.ModifiedById } );
			_user = null;
		}

		/// <summary>Sets up the sync logic for member _user</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncUser(IEntityCore relatedEntity)
		{
			if(_user!=relatedEntity)
			{
				DesetupSyncUser(true, true);
				_user = (UserEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _user, new PropertyChangedEventHandler( OnUserPropertyChanged ), "User", StaticQuotaConfigurationRelations.UserEntityUsingModifiedByIdStatic, true, new string[] { } );
			}
		}

		/// <summary>Handles property change notifications which are forwarded by the related entity of type 'UserEntity'</summary>
		/// <param name="sender">The object which fired the event</param>
		/// <param name="e">The PropertyChangedEventArgs instance holding the information about the event</param>
		private void OnUserPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validator">The validator object for this QuotaConfigurationEntity</param>
		/// <param name="fields">Fields of this entity</param>
		private void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			this.Fields = fields ?? CreateFields();
			this.Validator = validator;
			InitClassMembers();
			OnInitialized();
		}

		/// <summary>Returns a new QuotaConfigurationRelations object, which contains all the relations of this entity.</summary>
		public static QuotaConfigurationRelations Relations
		{
			get { return new QuotaConfigurationRelations(); }
		}

		/// <summary>The AreUserQuotasEnabled property of the Entity QuotaConfiguration</summary>
		public virtual System.Boolean AreUserQuotasEnabled
		{
			get { return (System.Boolean)GetValue((int)QuotaConfigurationFieldIndex.AreUserQuotasEnabled, true); }
			set { SetValue((int)QuotaConfigurationFieldIndex.AreUserQuotasEnabled, value); }
		}

		/// <summary>The ClientId property of the Entity QuotaConfiguration</summary>
		public virtual System.Guid ClientId
		{
			get { return (System.Guid)GetValue((int)QuotaConfigurationFieldIndex.ClientId, true); }
			set { SetValue((int)QuotaConfigurationFieldIndex.ClientId, value); }
		}

		/// <summary>The EffectiveDateTime property of the Entity QuotaConfiguration</summary>
		public virtual System.DateTime EffectiveDateTime
		{
			get { return (System.DateTime)GetValue((int)QuotaConfigurationFieldIndex.EffectiveDateTime, true); }
			set { SetValue((int)QuotaConfigurationFieldIndex.EffectiveDateTime, value); }
		}

		/// <summary>The ExpiryDateTime property of the Entity QuotaConfiguration</summary>
		public virtual System.DateTime ExpiryDateTime
		{
			get { return (System.DateTime)GetValue((int)QuotaConfigurationFieldIndex.ExpiryDateTime, true); }
			set { SetValue((int)QuotaConfigurationFieldIndex.ExpiryDateTime, value); }
		}

		/// <summary>The Id property of the Entity QuotaConfiguration</summary>
		public virtual System.Int32 Id
		{
			get { return (System.Int32)GetValue((int)QuotaConfigurationFieldIndex.Id, true); }
			set { SetValue((int)QuotaConfigurationFieldIndex.Id, value); }
		}

		/// <summary>The ModifiedById property of the Entity QuotaConfiguration</summary>
		public virtual Nullable<System.Int32> ModifiedById
		{
			get { return (Nullable<System.Int32>)GetValue((int)QuotaConfigurationFieldIndex.ModifiedById, false); }
			set { SetValue((int)QuotaConfigurationFieldIndex.ModifiedById, value); }
		}

		/// <summary>The QuotaLimit property of the Entity QuotaConfiguration</summary>
		public virtual System.Int32 QuotaLimit
		{
			get { return (System.Int32)GetValue((int)QuotaConfigurationFieldIndex.QuotaLimit, true); }
			set { SetValue((int)QuotaConfigurationFieldIndex.QuotaLimit, value); }
		}

		/// <summary>The Version property of the Entity QuotaConfiguration</summary>
		public virtual System.Byte[] Version
		{
			get { return (System.Byte[])GetValue((int)QuotaConfigurationFieldIndex.Version, true); }
		}

		/// <summary>Represents the navigator which is mapped onto the association 'QuotaConfiguration.ClientInformation - ClientInformation.QuotaConfigurations (m:1)'</summary>
		[Browsable(false)]
		public virtual ClientInformationEntity ClientInformation
		{
			get { return _clientInformation; }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncClientInformation(value);
				}
				else
				{
					SetSingleRelatedEntityNavigator(value, "QuotaConfigurations", "ClientInformation", _clientInformation, true);
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'QuotaConfiguration.User - User.ModifiedQuotaConfigurations (m:1)'</summary>
		[Browsable(false)]
		public virtual UserEntity User
		{
			get { return _user; }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncUser(value);
				}
				else
				{
					SetSingleRelatedEntityNavigator(value, "ModifiedQuotaConfigurations", "User", _user, true);
				}
			}
		}

		/// <summary>Gets the inheritance hierarchy type this entity is in.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None; }
		}

		/// <summary>Determines whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false; }
		}

		/// <summary>Gets the EntityType value of this entity.</summary>
		[Browsable(false), XmlIgnore]
		protected override int LLBLGenProEntityTypeValue
		{
			get { return (int)SOLRAZO.EasyBox.Business.EntityType.QuotaConfigurationEntity; }
		}
	}
}
