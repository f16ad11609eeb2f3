using System;
using System.ComponentModel;

using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Xml.Serialization;

using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business;

namespace SOLRAZO.EasyBox.Business.RelationClasses
{
	/// <summary>
	/// Used to specify a JOIN clause between DerivedTableDefinition objects or EntityTypes objects for Untyped/dynamic queries.
	/// </summary>
	[Serializable]
	public class DynamicRelation : DynamicRelationBase
	{
		#region Class Constructors

		/// <summary>
		/// CTor. Creates a self-joined relation.
		/// </summary>
		/// <param name="leftOperand">The left operand of the relation.</param>
		public DynamicRelation(DerivedTableDefinition leftOperand)
		{
			// A self-join: only the left operand and no ON clause, with both aliases empty.
			this.InitClass(JoinHint.None, string.Empty, string.Empty, null, leftOperand, null);
		}

		/// <summary>
		/// CTor. Specifies a full relation, between two derived tables.
		/// </summary>
		/// <param name="leftOperand">The left operand of the relation.</param>
		/// <param name="joinType">The type of join of the relation.</param>
		/// <param name="rightOperand">The derived table which forms the right operand of the relation.</param>
		/// <param name="onClause">The predicate expression of the relation.</param>
		public DynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause)
		{
			// Two derived tables need no aliases, so both alias arguments stay empty.
			this.InitClass(joinType, string.Empty, string.Empty, onClause, leftOperand, rightOperand);
		}

		/// <summary>
		/// CTor. Specifies a full relation, between a derived table and an entity end.
		/// </summary>
		/// <param name="leftOperand">The left operand of the relation.</param>
		/// <param name="joinType">The type of join of the relation.</param>
		/// <param name="rightOperand">The entity end which forms the right operand of the relation.</param>
		/// <param name="aliasRightOperand">The alias right operand.</param>
		/// <param name="onClause">The predicate expression of the relation.</param>
		public DynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, EntityType rightOperand, string aliasRightOperand, IPredicate onClause)
		{
			// The EntityType is turned into an entity instance by GeneralEntityFactory; only the
			// right side gets an alias, since a derived table names itself.
			this.InitClass(joinType, string.Empty, aliasRightOperand, onClause, leftOperand, GeneralEntityFactory.Create(rightOperand));
		}

		/// <summary>
		/// CTor. Specifies a full relation, between two entity ends.
		/// </summary>
		/// <param name="leftOperand">The entity end which forms the left operand of the relation.</param>
		/// <param name="joinType">The type of join of the relation.</param>
		/// <param name="rightOperand">The entity end which forms the right operand of the relation.</param>
		/// <param name="aliasLeftOperand">The alias which will be applied to the left operand in the FROM clause.</param>
		/// <param name="aliasRightOperand">The alias which will be applied to the right operand in the FROM clause.</param>
		/// <param name="onClause">The predicate expression of the relation.</param>
		public DynamicRelation(EntityType leftOperand, JoinHint joinType, EntityType rightOperand, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause)
		{
			// Both ends are entities, so each may take an alias; joining an entity to itself needs
			// two different aliases to keep the two ends apart.
			this.InitClass(joinType, aliasLeftOperand, aliasRightOperand, onClause, GeneralEntityFactory.Create(leftOperand), GeneralEntityFactory.Create(rightOperand));
		}
		#endregion

		/// <summary>Gets the inheritance info provider instance of the project for this type.</summary>
		/// <returns>Inheritance Info Provider singleton</returns>
		protected override IInheritanceInfoProvider GetInheritanceProvider()
		{
			// Uses the project's one inheritance provider so dynamic joins resolve supertype
			// tables the same way the typed relations do.
			return InheritanceInfoProviderSingleton.GetInstance();
		}
    }
}
