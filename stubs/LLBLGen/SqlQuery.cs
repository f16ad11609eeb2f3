// Stand-in for the LLBLGen Pro runtime: builds the FROM clause, columns and conditions of one SQL statement for the adapter.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Npgsql;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>
	/// The entities of one statement. The fetched entity's tables (its own, its supertypes', and for a polymorphic fetch its subtypes')
	/// are aliased by entity name; an entity joined through a relation is aliased by its name and its supertypes by name_supertype.
	/// </summary>
	internal class SqlQuery
	{
		public const string SingleTableAlias = "t";

		private class Scope
		{
			public string EntityName;
			public readonly Dictionary<string, string> Aliases = new Dictionary<string, string>();
		}

		private readonly DataAccessAdapterBase _adapter;
		private readonly List<Scope> _scopes = new List<Scope>();
		private readonly StringBuilder _from = new StringBuilder();
		private readonly List<KeyValuePair<string, string>> _selected = new List<KeyValuePair<string, string>>();
		private readonly List<NpgsqlParameter> _parameters = new List<NpgsqlParameter>();
		private string _mainEntity;
		private List<string> _subTypes = new List<string>();
		private string _innerEntity;
		private string _innerAlias;
		private int _subQueries;

		public SqlQuery(DataAccessAdapterBase adapter)
		{
			_adapter = adapter;
		}

		public string From { get { return _from.ToString(); } }

		public List<NpgsqlParameter> Parameters { get { return _parameters; } }

		public void AddMainEntity(string entityName, bool polymorphic)
		{
			_mainEntity = entityName;
			Scope scope = new Scope { EntityName = entityName };
			_scopes.Add(scope);
			scope.Aliases[entityName] = entityName;
			_from.Append(Table(entityName, entityName));
			foreach(string superType in _adapter.Chain(entityName).Where(n => n != entityName))
			{
				scope.Aliases[superType] = superType;
				_from.Append(" INNER JOIN ").Append(Table(superType, superType)).Append(" ON ").Append(KeyColumn(superType, superType)).Append(" = ").Append(KeyColumn(entityName, entityName));
			}
			if(polymorphic)
			{
				_subTypes = _adapter.Descendants(entityName);
				foreach(string subType in _subTypes)
				{
					scope.Aliases[subType] = subType;
					_from.Append(" LEFT JOIN ").Append(Table(subType, subType)).Append(" ON ").Append(KeyColumn(subType, subType)).Append(" = ").Append(KeyColumn(entityName, entityName));
				}
			}
		}

		/// <summary>An UPDATE or DELETE of one table of the entity.</summary>
		public void AddSingleTable(string entityName, string table)
		{
			Scope scope = new Scope { EntityName = entityName };
			scope.Aliases[table] = SingleTableAlias;
			_scopes.Add(scope);
		}

		public void AddRelations(IRelationPredicateBucket filterBucket)
		{
			if(filterBucket == null)
			{
				return;
			}
			foreach(IEntityRelation relation in filterBucket.Relations)
			{
				string pkSide = relation.PkFields[0].ContainingObjectName;
				string fkSide = relation.FkFields[0].ContainingObjectName;
				string entityName = CanResolve(pkSide) ? fkSide : pkSide;
				if(CanResolve(entityName))
				{
					continue;
				}
				string join = relation.HintForJoins == JoinHint.Left ? " LEFT JOIN " : " INNER JOIN ";
				Scope scope = new Scope { EntityName = entityName };
				scope.Aliases[entityName] = entityName;
				_scopes.Add(scope);
				_from.Append(join).Append(Table(entityName, entityName)).Append(" ON ");
				_from.Append(string.Join(" AND ", relation.PkFields.Select((f, i) => Column(f) + " = " + Column(relation.FkFields[i]))));
				foreach(string superType in _adapter.Chain(entityName).Where(n => n != entityName))
				{
					string alias = entityName + "_" + superType;
					scope.Aliases[superType] = alias;
					_from.Append(join).Append(Table(superType, alias)).Append(" ON ").Append(KeyColumn(superType, alias)).Append(" = ").Append(KeyColumn(entityName, entityName));
				}
			}
		}

		/// <summary>The columns of the fetched entity's tables, less the excluded ones; remembered for reading the rows.</summary>
		public List<string> SelectColumns(ExcludeIncludeFieldsList excludedIncludedFields)
		{
			List<string> toReturn = new List<string>();
			foreach(string table in _scopes[0].Aliases.Keys)
			{
				foreach(FieldInfo column in _adapter.OwnColumns(table))
				{
					if(excludedIncludedFields != null && !column.IsPrimaryKey)
					{
						bool listed = excludedIncludedFields.Any(f => f.FieldInfo.SourceObjectName == column.SourceObjectName && f.FieldInfo.SourceFieldName == column.SourceFieldName);
						if(listed == excludedIncludedFields.ExcludeContainedFields)
						{
							continue;
						}
					}
					_selected.Add(new KeyValuePair<string, string>(table, column.SourceFieldName));
					toReturn.Add(DataAccessAdapterBase.Quote(table) + "." + DataAccessAdapterBase.Quote(_adapter.ColumnName(column)));
				}
			}
			return toReturn;
		}

		public bool TryRead(object[] row, FieldInfo field, out object value)
		{
			int ordinal = _selected.IndexOf(new KeyValuePair<string, string>(field.SourceObjectName, field.SourceFieldName));
			value = ordinal < 0 ? null : row[ordinal];
			return ordinal >= 0;
		}

		/// <summary>The most derived type whose table has the row.</summary>
		public string ConcreteType(object[] row)
		{
			for(int i = _subTypes.Count - 1; i >= 0; i--)
			{
				object key;
				if(TryRead(row, _adapter.KeyOf(_subTypes[i]).FieldInfo, out key) && !(key is DBNull))
				{
					return _subTypes[i];
				}
			}
			return _mainEntity;
		}

		/// <summary>The key of the entity's table; for a view without one, all its columns.</summary>
		public List<string> KeyColumns(string entityName)
		{
			List<FieldInfo> columns = _adapter.OwnColumns(entityName);
			List<FieldInfo> keys = columns.Where(c => c.IsPrimaryKey).ToList();
			return (keys.Count > 0 ? keys : columns).Select(c => DataAccessAdapterBase.Quote(entityName) + "." + DataAccessAdapterBase.Quote(_adapter.ColumnName(c))).ToList();
		}

		public string Where(IRelationPredicateBucket filterBucket)
		{
			return filterBucket == null || filterBucket.PredicateExpression.Count == 0 ? string.Empty : " WHERE " + Predicate(filterBucket.PredicateExpression);
		}

		public string KeyFilter(List<IEntityField2> keys)
		{
			return string.Join(" AND ", keys.Select(k => Column(k) + " = " + Parameter(k.CurrentValue)));
		}

		public string Parameter(object value)
		{
			string name = "@p" + _parameters.Count;
			_parameters.Add(new NpgsqlParameter(name, value ?? DBNull.Value));
			return name;
		}

		public string Predicate(IPredicate predicate)
		{
			string toReturn;
			if(predicate is IPredicateExpression)
			{
				IPredicateExpression expression = (IPredicateExpression)predicate;
				StringBuilder sb = new StringBuilder();
				for(int i = 0; i < expression.Elements.Count; i++)
				{
					if(i > 0)
					{
						sb.Append(expression.Elements[i].Key == PredicateExpressionOperator.Or ? " OR " : " AND ");
					}
					sb.Append(Predicate(expression.Elements[i].Value));
				}
				toReturn = expression.Elements.Count == 0 ? "TRUE" : sb.ToString();
			}
			else if(predicate is FieldCompareValuePredicate)
			{
				FieldCompareValuePredicate compare = (FieldCompareValuePredicate)predicate;
				toReturn = compare.Value == null || compare.Value is DBNull
					? Column(compare.Field) + (compare.Operator == ComparisonOperator.NotEqual ? " IS NOT NULL" : " IS NULL")
					: Column(compare.Field) + Operator(compare.Operator) + Parameter(compare.Value);
			}
			else if(predicate is FieldCompareNullPredicate)
			{
				toReturn = Column(((FieldCompareNullPredicate)predicate).Field) + " IS NULL";
			}
			else if(predicate is FieldCompareRangePredicate)
			{
				FieldCompareRangePredicate range = (FieldCompareRangePredicate)predicate;
				if(range.Values.Length == 0)
				{
					toReturn = "FALSE";
				}
				else
				{
					Type type = Nullable.GetUnderlyingType(range.Field.DataType) ?? range.Field.DataType;
					Array values = Array.CreateInstance(type, range.Values.Length);
					for(int i = 0; i < range.Values.Length; i++)
					{
						values.SetValue(Convert.ChangeType(range.Values[i], type), i);
					}
					toReturn = Column(range.Field) + " = ANY(" + Parameter(values) + ")";
				}
			}
			else if(predicate is FieldCompareExpressionPredicate)
			{
				FieldCompareExpressionPredicate compare = (FieldCompareExpressionPredicate)predicate;
				toReturn = Column(compare.Field) + Operator(compare.Operator) + Column(compare.RightOperand);
			}
			else if(predicate is FieldLikePredicate)
			{
				FieldLikePredicate like = (FieldLikePredicate)predicate;
				// Case-insensitive, and with no escape character: only % and _ are special, as in the original database.
				toReturn = Column(like.Field) + " ILIKE " + Parameter(like.Pattern) + " ESCAPE ''";
			}
			else if(predicate is FieldFullTextSearchPredicate)
			{
				FieldFullTextSearchPredicate search = (FieldFullTextSearchPredicate)predicate;
				toReturn = "to_tsvector('english', " + string.Join(" || ' ' || ", search.Fields.Select(f => "coalesce(" + Column(f) + ", '')")) + ") @@ plainto_tsquery('english', " + Parameter(search.Text) + ")";
			}
			else
			{
				throw new NotSupportedException(predicate.GetType().Name);
			}
			return predicate.Negate ? "NOT (" + toReturn + ")" : "(" + toReturn + ")";
		}

		/// <summary>The SQL of a field: its column, aggregated when asked, or the scalar sub-query it stands for.</summary>
		public string Column(IEntityField2 field)
		{
			ScalarQueryExpression subQuery = field.ExpressionToApply as ScalarQueryExpression;
			if(subQuery != null)
			{
				return "(" + SubQuery(subQuery) + ")";
			}
			string alias;
			if(_innerEntity != null && !string.IsNullOrEmpty(field.ObjectAlias) && field.ContainingObjectName == _innerEntity)
			{
				alias = _innerAlias;
			}
			else
			{
				alias = Resolve(field);
			}
			string column = DataAccessAdapterBase.Quote(alias) + "." + DataAccessAdapterBase.Quote(_adapter.ColumnName(field.FieldInfo));
			return field.AggregateFunctionToApply == AggregateFunction.None ? column : field.AggregateFunctionToApply.ToString().ToUpperInvariant() + "(" + column + ")";
		}

		/// <summary>A correlated sub-query over one table: its field, and fields of its filter that carry an object alias, are the inner ones.</summary>
		private string SubQuery(ScalarQueryExpression subQuery)
		{
			string outerEntity = _innerEntity, outerAlias = _innerAlias;
			_innerEntity = subQuery.SelectField.ContainingObjectName;
			_innerAlias = "sq" + (++_subQueries);
			try
			{
				IEntityField2 select = subQuery.SelectField;
				string column = DataAccessAdapterBase.Quote(_innerAlias) + "." + DataAccessAdapterBase.Quote(_adapter.ColumnName(select.FieldInfo));
				if(select.AggregateFunctionToApply != AggregateFunction.None)
				{
					column = select.AggregateFunctionToApply.ToString().ToUpperInvariant() + "(" + column + ")";
				}
				return "SELECT " + column + " FROM " + Table(_innerEntity, _innerAlias) + (subQuery.Filter == null ? string.Empty : " WHERE " + Predicate(subQuery.Filter));
			}
			finally
			{
				_innerEntity = outerEntity;
				_innerAlias = outerAlias;
			}
		}

		private string Resolve(IEntityField2 field)
		{
			string containing = field.ContainingObjectName;
			string source = field.FieldInfo.SourceObjectName;
			string alias;
			foreach(Scope scope in _scopes.Where(s => s.EntityName == containing))
			{
				if(scope.Aliases.TryGetValue(source, out alias))
				{
					return alias;
				}
			}
			foreach(Scope scope in _scopes.Where(s => s.Aliases.ContainsKey(containing) || _adapter.IsSubTypeOf(s.EntityName, containing)))
			{
				if(scope.Aliases.TryGetValue(source, out alias))
				{
					return alias;
				}
			}
			throw new InvalidOperationException("The field " + field + " is not in the query; add the relation that joins its entity.");
		}

		private bool CanResolve(string entityName)
		{
			return _scopes.Any(s => s.EntityName == entityName || s.Aliases.ContainsKey(entityName) || _adapter.IsSubTypeOf(s.EntityName, entityName));
		}

		private string Table(string entityName, string alias)
		{
			return DataAccessAdapterBase.Quote(_adapter.TableName(entityName)) + " AS " + DataAccessAdapterBase.Quote(alias);
		}

		private string KeyColumn(string entityName, string alias)
		{
			return DataAccessAdapterBase.Quote(alias) + "." + DataAccessAdapterBase.Quote(_adapter.ColumnName(_adapter.KeyOf(entityName).FieldInfo));
		}

		private static string Operator(ComparisonOperator comparisonOperator)
		{
			switch(comparisonOperator)
			{
				case ComparisonOperator.NotEqual: return " <> ";
				case ComparisonOperator.GreaterThan: return " > ";
				case ComparisonOperator.GreaterEqual: return " >= ";
				case ComparisonOperator.LesserThan: return " < ";
				case ComparisonOperator.LesserEqual: return " <= ";
				default: return " = ";
			}
		}
	}
}
