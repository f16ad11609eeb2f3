using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Xml.Serialization;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;

namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: GeneralConfiguration. </summary>
	public class GeneralConfigurationRelations
	{
		/// <summary>CTor</summary>
		public GeneralConfigurationRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Gets all relations of the GeneralConfigurationEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations() 
		{
			// Only many-to-one links: GeneralConfiguration points at a client and at a user, and
			// nothing points back to it here.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.ClientInformationEntityUsingClientId);
			toReturn.Add(this.UserEntityUsingModifiedById);

			return toReturn;
		}


		/// <summary>Returns a new IEntityRelation object, between GeneralConfigurationEntity and ClientInformationEntity over the m:1 relation they have, using the relation between the fields:
		/// GeneralConfiguration.ClientId - ClientInformation.Id
		/// </summary>
		public virtual IEntityRelation ClientInformationEntityUsingClientId
		{
			get
			{
				// One configuration row per ClientId reference; the client end is a single entity,
				// not a collection.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ClientInformation", false);
				toReturn.AddEntityFieldPair(ClientInformationFields.Id, GeneralConfigurationFields.ClientId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ClientInformationEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("GeneralConfigurationEntity", true);
				return toReturn;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between GeneralConfigurationEntity and UserEntity over the m:1 relation they have, using the relation between the fields:
		/// GeneralConfiguration.ModifiedById - User.Id
		/// </summary>
		public virtual IEntityRelation UserEntityUsingModifiedById
		{
			get
			{
				// Only ModifiedBy is linked; unlike the temporal types, no Owner relation exists
				// here.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ModifiedBy", false);
				toReturn.AddEntityFieldPair(UserFields.Id, GeneralConfigurationFields.ModifiedById);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("UserEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("GeneralConfigurationEntity", true);
				return toReturn;
			}
		}
		#endregion
		
		#region Custom Relations
		
		/// <summary>
		/// GeneralConfiguration has no inheritance hierarchy, so both lookups give null.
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
}
