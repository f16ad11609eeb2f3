// Stand-in for the LLBLGen Pro runtime: the enums, attributes and small types the generated code names.
using System;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	public enum ComparisonOperator { Equal, NotEqual, GreaterThan, GreaterEqual, LesserThan, LesserEqual }
	public enum RelationType { OneToOne, OneToMany, ManyToOne, ManyToMany }
	public enum InheritanceHierarchyType { None, TargetPerEntityHierarchy, TargetPerEntity }
	public enum JoinHint { None, Inner, Left, Right }
	public enum SortOperator { Ascending, Descending }
	public enum AggregateFunction { None, Count, Sum, Avg, Max, Min }
	public enum FullTextSearchOperator { Contains, Freetext }
	public enum SerializationOptimization { None, Fast }
	public enum ConcurrencyPredicateType { Save, Delete }

	/// <summary>Marks a collection property with the entity type it holds.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class TypeContainedAttribute : Attribute
	{
		public TypeContainedAttribute(Type typeContainedInCollection) { TypeContainedInCollection = typeContainedInCollection; }
		public Type TypeContainedInCollection { get; private set; }
	}

	/// <summary>Binary serialization runs in the plain (non-fast) mode.</summary>
	public static class SerializationHelper
	{
		public static SerializationOptimization Optimization { get { return SerializationOptimization.None; } }
	}

	/// <summary>Per-field validation hook of an entity; every value passes unless a subclass says otherwise.</summary>
	public interface IValidator
	{
		bool ValidateFieldValue(IEntityCore involvedEntity, int fieldIndex, object value);
	}

	[Serializable]
	public abstract class ValidatorBase : IValidator
	{
		public virtual bool ValidateFieldValue(IEntityCore involvedEntity, int fieldIndex, object value) { return true; }
	}

	public interface ITypeDefaultValue
	{
		object DefaultValue(Type defaultValueType);
	}

	public interface IConcurrencyPredicateFactory
	{
		IPredicateExpression CreatePredicate(ConcurrencyPredicateType predicateTypeToCreate, object containingEntity);
	}

	/// <summary>Unique-by-primary-key entity cache of a fetch; the adapter here keeps none.</summary>
	public class Context
	{
	}
}

namespace SD.LLBLGen.Pro.ORMSupportClasses.RelationClasses
{
	// Imported by the generated code; nothing from it is used.
	internal static class NamespaceMarker { }
}

namespace SD.LLBLGen.Pro.QuerySpec
{
	// Imported by the generated code; nothing from it is used.
	internal static class NamespaceMarker { }
}
