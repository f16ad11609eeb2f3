// Stand-in for the LLBLGen Pro runtime: predicates, predicate expressions, sort expressions and the scalar sub-query.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	public interface IPredicate
	{
		bool Negate { get; set; }
	}

	/// <summary>Base of all predicates; &amp; and | combine two into an expression, so &amp;&amp; and || work as well.</summary>
	[Serializable]
	public abstract class Predicate : IPredicate
	{
		public bool Negate { get; set; }

		public static Predicate operator &(Predicate left, Predicate right)
		{
			PredicateExpression toReturn = new PredicateExpression(left);
			toReturn.AddWithAnd(right);
			return toReturn;
		}

		public static Predicate operator |(Predicate left, Predicate right)
		{
			PredicateExpression toReturn = new PredicateExpression(left);
			toReturn.AddWithOr(right);
			return toReturn;
		}

		public static bool operator true(Predicate predicate)
		{
			return false;
		}

		public static bool operator false(Predicate predicate)
		{
			return false;
		}
	}

	public enum PredicateExpressionOperator { And, Or }

	public interface IPredicateExpression : IPredicate
	{
		IPredicateExpression Add(IPredicate predicate);
		IPredicateExpression AddWithAnd(IPredicate predicate);
		IPredicateExpression AddWithOr(IPredicate predicate);
		int Count { get; }
		List<KeyValuePair<PredicateExpressionOperator, IPredicate>> Elements { get; }
	}

	/// <summary>Predicates joined with AND and OR, read left to right, each element its own parenthesised term.</summary>
	[Serializable]
	public class PredicateExpression : Predicate, IPredicateExpression
	{
		private readonly List<KeyValuePair<PredicateExpressionOperator, IPredicate>> _elements = new List<KeyValuePair<PredicateExpressionOperator, IPredicate>>();

		public PredicateExpression()
		{
		}

		public PredicateExpression(IPredicate predicate)
		{
			Add(predicate);
		}

		public IPredicateExpression Add(IPredicate predicate)
		{
			return AddWithAnd(predicate);
		}

		public IPredicateExpression AddWithAnd(IPredicate predicate)
		{
			if(predicate != null)
			{
				_elements.Add(new KeyValuePair<PredicateExpressionOperator, IPredicate>(PredicateExpressionOperator.And, predicate));
			}
			return this;
		}

		public IPredicateExpression AddWithOr(IPredicate predicate)
		{
			if(predicate != null)
			{
				_elements.Add(new KeyValuePair<PredicateExpressionOperator, IPredicate>(PredicateExpressionOperator.Or, predicate));
			}
			return this;
		}

		public int Count { get { return _elements.Count; } }

		public List<KeyValuePair<PredicateExpressionOperator, IPredicate>> Elements { get { return _elements; } }
	}

	/// <summary>field op value; with no value given, the field's fetched value (the concurrency check).</summary>
	[Serializable]
	public class FieldCompareValuePredicate : Predicate
	{
		public FieldCompareValuePredicate(IEntityField2 field, IFieldPersistenceInfo persistenceInfo, ComparisonOperator comparisonOperator)
			: this(field, persistenceInfo, comparisonOperator, field.DbValue)
		{
		}

		public FieldCompareValuePredicate(IEntityField2 field, IFieldPersistenceInfo persistenceInfo, ComparisonOperator comparisonOperator, object value)
		{
			Field = field;
			Operator = comparisonOperator;
			Value = value;
		}

		public IEntityField2 Field { get; private set; }
		public ComparisonOperator Operator { get; private set; }
		public object Value { get; private set; }
	}

	/// <summary>field IS NULL, or IS NOT NULL when negated.</summary>
	[Serializable]
	public class FieldCompareNullPredicate : Predicate
	{
		public FieldCompareNullPredicate(IEntityField2 field, bool negate)
		{
			Field = field;
			Negate = negate;
		}

		public IEntityField2 Field { get; private set; }
	}

	/// <summary>field IN (values), or NOT IN when negated.</summary>
	[Serializable]
	public class FieldCompareRangePredicate : Predicate
	{
		public FieldCompareRangePredicate(IEntityField2 field, bool negate, object[] values)
		{
			Field = field;
			Negate = negate;
			Values = values;
		}

		public IEntityField2 Field { get; private set; }
		public object[] Values { get; private set; }
	}

	/// <summary>field op other field (or the expression that field stands for).</summary>
	[Serializable]
	public class FieldCompareExpressionPredicate : Predicate
	{
		public FieldCompareExpressionPredicate(IEntityField2 field, ComparisonOperator comparisonOperator, IEntityField2 rightOperand)
		{
			Field = field;
			Operator = comparisonOperator;
			RightOperand = rightOperand;
		}

		public IEntityField2 Field { get; private set; }
		public ComparisonOperator Operator { get; private set; }
		public IEntityField2 RightOperand { get; private set; }
	}

	/// <summary>field LIKE pattern.</summary>
	[Serializable]
	public class FieldLikePredicate : Predicate
	{
		public FieldLikePredicate(IEntityField2 field, string pattern)
		{
			Field = field;
			Pattern = pattern;
		}

		public IEntityField2 Field { get; private set; }
		public string Pattern { get; private set; }
	}

	/// <summary>Free-text search of the text over one or more fields.</summary>
	[Serializable]
	public class FieldFullTextSearchPredicate : Predicate
	{
		public FieldFullTextSearchPredicate(IEnumerable<IEntityField2> fields, FullTextSearchOperator searchOperator, string text)
		{
			Fields = fields.ToList();
			Operator = searchOperator;
			Text = text;
		}

		public List<IEntityField2> Fields { get; private set; }
		public FullTextSearchOperator Operator { get; private set; }
		public string Text { get; private set; }
	}

	/// <summary>Where a field lives in the database; the predicates take it but the adapter works it out itself.</summary>
	public interface IFieldPersistenceInfo
	{
	}

	/// <summary>A sub-query giving one value: the aggregated field over the rows the correlation filter matches.</summary>
	[Serializable]
	public class ScalarQueryExpression : IExpression
	{
		public ScalarQueryExpression(IEntityField2 selectField, IPredicate filter)
		{
			SelectField = selectField;
			Filter = filter;
		}

		public IEntityField2 SelectField { get; private set; }
		public IPredicate Filter { get; private set; }
	}

	public interface ISortClause
	{
		IEntityField2 FieldToSortCore { get; }
		SortOperator SortOperatorToUse { get; }
	}

	[Serializable]
	public class SortClause : ISortClause
	{
		public SortClause(IEntityField2 field, SortOperator sortOperator)
		{
			FieldToSortCore = field;
			SortOperatorToUse = sortOperator;
		}

		public IEntityField2 FieldToSortCore { get; private set; }
		public SortOperator SortOperatorToUse { get; private set; }
	}

	public interface ISortExpression : IEnumerable<ISortClause>
	{
		int Count { get; }
	}

	[Serializable]
	public class SortExpression : List<ISortClause>, ISortExpression
	{
		public SortExpression()
		{
		}

		public SortExpression(ISortClause sortClause)
		{
			Add(sortClause);
		}
	}
}
