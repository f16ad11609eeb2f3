namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: MessageFolderReport. </summary>
	public partial class MessageFolderReportRelations
	{
		/// <summary>CTor</summary>
		public MessageFolderReportRelations()
		{
		}

		/// <summary>Gets all relations of the MessageFolderReportEntity as a list of IEntityRelation objects.</summary>
		/// <remarks>This method should not be used for actual querying, 
		/// it is meant for gathering relation information for database maintenance tasks in the domain layer</remarks>
		/// <returns>A list of all relations this entity has, embedded in IEntityRelation objects</returns>
		public virtual System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			// MessageFolderReport defines no relations, so the list is always empty and never
			// null.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>();
			
			return toReturn;
		}

		/// <summary>Returns a new IEntityRelation object for subtypes in the type hierarchy.</summary>
		/// <param name="subTypeEntityName">Name of the related entity or with schema prefix (preferred), e.g. "dbo.Customer".</param>
		/// <returns>IEntityRelation instance describing the subtype relation, or null if not present</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Null is returned for every subtype name because this entity has no hierarchy.
			return null;
		}
		
		/// <summary>Returns a new IEntityRelation object for its supertype in the type hierarchy.</summary>
		/// <returns>IEntityRelation instance describing the relation with the super type, or null if not present</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
	}

	/// <summary>Static class which holds relation instances of MessageFolderReportRelations for reuse</summary>
	internal static class StaticMessageFolderReportRelations
	{
		/// <summary>CTor</summary>
		static StaticMessageFolderReportRelations()
		{
		}
	}
}
