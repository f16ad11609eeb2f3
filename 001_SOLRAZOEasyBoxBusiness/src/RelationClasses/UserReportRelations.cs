using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>Implements the relations factory for the report: UserReport. </summary>
	public class UserReportRelations
	{
		/// <summary>CTor</summary>
		public UserReportRelations()
		{
		}

		/// <summary>Gets all relations of the UserReportEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// A report entity has no relations, so the list is empty but never null.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			return toReturn;
		}
		#region Included Code
		/// <summary>
		/// Reports take part in no hierarchy, so both lookups return null.
		/// </summary>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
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
	internal static class StaticUserReportRelations
	{

		/// <summary>CTor</summary>
		static StaticUserReportRelations()
		{
		}
	}
}
