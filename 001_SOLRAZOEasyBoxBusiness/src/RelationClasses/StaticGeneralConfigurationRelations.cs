/*
 * Holds two GeneralConfigurationRelations relation objects in static readonly fields, each read
 * once from a fresh instance during type initialization and then shared by all callers.
 */
namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Static class which holds relation instances of GeneralConfigurationRelations for reuse</summary>
	internal static class StaticGeneralConfigurationRelations
	{
		/// <summary>
		/// The empty static constructor defers these initializers until the class is first used.
		/// </summary>
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ClientInformationEntityUsingClientIdStatic = new GeneralConfigurationRelations().ClientInformationEntityUsingClientId;
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation UserEntityUsingModifiedByIdStatic = new GeneralConfigurationRelations().UserEntityUsingModifiedById;

		/// <summary>CTor</summary>
		static StaticGeneralConfigurationRelations()
		{
		}
	}
}
