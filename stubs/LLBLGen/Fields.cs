// Stand-in for the LLBLGen Pro runtime: field meta data, entity fields and their value state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>Meta data of one field of one entity, as the generated FieldInfoProviderCore registers it.</summary>
	[Serializable]
	public class FieldInfo
	{
		public FieldInfo(string containingObjectName, string name, Type dataType, bool isPrimaryKey, bool isForeignKey, bool isReadOnly, bool isNullable, int fieldIndex, int maxLength, int scale, int precision)
		{
			ContainingObjectName = containingObjectName;
			Name = name;
			DataType = dataType;
			IsPrimaryKey = isPrimaryKey;
			IsForeignKey = isForeignKey;
			IsReadOnly = isReadOnly;
			IsNullable = isNullable;
			FieldIndex = fieldIndex;
			MaxLength = maxLength;
			Scale = scale;
			Precision = precision;
			SourceObjectName = containingObjectName;
			SourceFieldName = name;
		}

		public string ContainingObjectName { get; private set; }
		public string Name { get; private set; }
		public Type DataType { get; private set; }
		public bool IsPrimaryKey { get; private set; }
		public bool IsForeignKey { get; private set; }
		public bool IsReadOnly { get; private set; }
		public bool IsNullable { get; private set; }
		public int FieldIndex { get; private set; }
		public int MaxLength { get; private set; }
		public int Scale { get; private set; }
		public int Precision { get; private set; }
		/// <summary>The entity that declares the field; differs from ContainingObjectName for a field a subtype inherits.</summary>
		public string SourceObjectName { get; private set; }
		/// <summary>The field's name in the declaring entity (Id for a subtype's Id_Principal).</summary>
		public string SourceFieldName { get; private set; }

		/// <summary>This supertype field as it stands in the subtype's field set.</summary>
		internal FieldInfo Inherited(string subTypeName, string nameInSubType, int indexInSubType)
		{
			FieldInfo toReturn = (FieldInfo)MemberwiseClone();
			toReturn.ContainingObjectName = subTypeName;
			toReturn.Name = nameInSubType;
			toReturn.FieldIndex = indexInSubType;
			return toReturn;
		}
	}

	public interface IFieldInfoProvider
	{
		FieldInfo GetFieldInfo(string elementName, int fieldIndex);
		FieldInfo[] GetFieldInfos(string elementName);
	}

	/// <summary>Holds the field meta data of all entities, including the fields each subtype takes from its supertypes.</summary>
	public abstract class FieldInfoProviderBase : IFieldInfoProvider
	{
		private readonly Dictionary<string, Type> _fieldIndexEnums = new Dictionary<string, Type>();
		private readonly Dictionary<string, List<FieldInfo>> _ownFields = new Dictionary<string, List<FieldInfo>>();
		private readonly Dictionary<string, FieldInfo[]> _fields = new Dictionary<string, FieldInfo[]>();

		protected void InitClass(int amountOfElements)
		{
		}

		protected void AddFieldIndexEnumForElementName(Type fieldIndexEnumType, string elementName)
		{
			_fieldIndexEnums[elementName] = fieldIndexEnumType;
			_ownFields[elementName] = new List<FieldInfo>();
		}

		protected void AddElementFieldInfo(string elementName, string elementFieldName, Type dataType, bool isPrimaryKey, bool isForeignKey, bool isReadOnly, bool isNullable, int fieldIndex, int maxLength, int scale, int precision)
		{
			_ownFields[elementName].Add(new FieldInfo(elementName, elementFieldName, dataType, isPrimaryKey, isForeignKey, isReadOnly, isNullable, fieldIndex, maxLength, scale, precision));
		}

		/// <summary>Lays out each entity's fields in the order of its FieldIndex enum; a name the entity doesn't declare comes from its supertype,
		/// where a suffix _Super names the supertype's field (Id_Principal is Principal's Id).</summary>
		protected void ConstructElementFieldStructures(IInheritanceInfoProvider inheritanceInfoProvider)
		{
			foreach(string elementName in _fieldIndexEnums.Keys)
			{
				Construct(elementName, inheritanceInfoProvider);
			}
		}

		private FieldInfo[] Construct(string elementName, IInheritanceInfoProvider inheritanceInfoProvider)
		{
			FieldInfo[] toReturn;
			if(_fields.TryGetValue(elementName, out toReturn))
			{
				return toReturn;
			}
			Type enumType = _fieldIndexEnums[elementName];
			string[] names = Enum.GetNames(enumType).Where(n => n != "AmountOfFields").ToArray();
			toReturn = new FieldInfo[names.Length];
			IInheritanceInfo inheritanceInfo = inheritanceInfoProvider == null ? null : inheritanceInfoProvider.GetInheritanceInfo(elementName, false);
			string superTypeName = inheritanceInfo == null ? null : inheritanceInfo.SuperTypeEntityName;
			FieldInfo[] superFields = string.IsNullOrEmpty(superTypeName) ? new FieldInfo[0] : Construct(superTypeName, inheritanceInfoProvider);
			foreach(string name in names)
			{
				int index = (int)Enum.Parse(enumType, name);
				FieldInfo own = _ownFields[elementName].FirstOrDefault(f => f.Name == name);
				if(own != null)
				{
					toReturn[index] = own;
					continue;
				}
				string superShortName = superTypeName == null ? string.Empty : "_" + superTypeName.Substring(0, superTypeName.Length - "Entity".Length);
				string nameInSuperType = name.EndsWith(superShortName) && superShortName.Length > 0 ? name.Substring(0, name.Length - superShortName.Length) : name;
				FieldInfo inherited = superFields.FirstOrDefault(f => f.Name == nameInSuperType);
				if(inherited == null)
				{
					throw new InvalidOperationException("No field info for " + elementName + "." + name);
				}
				toReturn[index] = inherited.Inherited(elementName, name, index);
			}
			_fields[elementName] = toReturn;
			return toReturn;
		}

		public FieldInfo GetFieldInfo(string elementName, int fieldIndex)
		{
			return _fields[elementName][fieldIndex];
		}

		public FieldInfo[] GetFieldInfos(string elementName)
		{
			return _fields[elementName];
		}
	}

	/// <summary>An arithmetic or query expression a field stands for instead of a column.</summary>
	public interface IExpression
	{
	}

	public interface IEntityFieldCore
	{
		string Name { get; }
		string Alias { get; }
		string ContainingObjectName { get; }
		int FieldIndex { get; }
		Type DataType { get; }
		bool IsPrimaryKey { get; }
		bool IsForeignKey { get; }
		bool IsReadOnly { get; }
		bool IsNullable { get; }
		int MaxLength { get; }
		FieldInfo FieldInfo { get; }
		object CurrentValue { get; set; }
		object DbValue { get; set; }
		bool IsChanged { get; set; }
		bool IsNull { get; set; }
		string ObjectAlias { get; set; }
		AggregateFunction AggregateFunctionToApply { get; set; }
		IExpression ExpressionToApply { get; set; }
	}

	public interface IEntityField2 : IEntityFieldCore
	{
		IEntityField2 Clone();
	}

	/// <summary>One field of an entity, with its current and fetched value; also the operand of predicates, sort clauses and projections.</summary>
	[Serializable]
	public class EntityField2 : IEntityField2
	{
		private readonly FieldInfo _info;
		private readonly string _name;

		public EntityField2(FieldInfo fieldInfo)
		{
			_info = fieldInfo;
			_name = fieldInfo.Name;
			IsNull = true;
		}

		/// <summary>A field which stands for an expression, such as a scalar sub-query.</summary>
		public EntityField2(string name, IExpression expressionToApply)
		{
			_name = name;
			Alias = name;
			ExpressionToApply = expressionToApply;
			IsNull = true;
		}

		public string Name { get { return _name; } }
		public string Alias { get; private set; }
		public FieldInfo FieldInfo { get { return _info; } }
		public string ContainingObjectName { get { return _info == null ? null : _info.ContainingObjectName; } }
		public int FieldIndex { get { return _info == null ? -1 : _info.FieldIndex; } }
		public Type DataType { get { return _info == null ? typeof(object) : _info.DataType; } }
		public bool IsPrimaryKey { get { return _info != null && _info.IsPrimaryKey; } }
		public bool IsForeignKey { get { return _info != null && _info.IsForeignKey; } }
		public bool IsReadOnly { get { return _info == null || _info.IsReadOnly; } }
		public bool IsNullable { get { return _info == null || _info.IsNullable; } }
		public int MaxLength { get { return _info == null ? 0 : _info.MaxLength; } }
		public object CurrentValue { get; set; }
		public object DbValue { get; set; }
		public bool IsChanged { get; set; }
		public bool IsNull { get; set; }
		public string ObjectAlias { get; set; }
		public AggregateFunction AggregateFunctionToApply { get; set; }
		public IExpression ExpressionToApply { get; set; }

		public EntityField2 SetAggregateFunction(AggregateFunction function)
		{
			AggregateFunctionToApply = function;
			return this;
		}

		public EntityField2 SetFieldAlias(string alias)
		{
			Alias = alias;
			return this;
		}

		public EntityField2 SetObjectAlias(string objectAlias)
		{
			ObjectAlias = objectAlias;
			return this;
		}

		public IEntityField2 Clone()
		{
			return (IEntityField2)MemberwiseClone();
		}

		/// <summary>Compares with a value; null or DBNull gives IS NULL, another field a field comparison, a list of values IN.</summary>
		public static Predicate operator ==(EntityField2 field, object value)
		{
			return Compare(field, ComparisonOperator.Equal, value);
		}

		public static Predicate operator !=(EntityField2 field, object value)
		{
			return Compare(field, ComparisonOperator.NotEqual, value);
		}

		public static Predicate operator >=(EntityField2 field, object value)
		{
			return Compare(field, ComparisonOperator.GreaterEqual, value);
		}

		public static Predicate operator <=(EntityField2 field, object value)
		{
			return Compare(field, ComparisonOperator.LesserEqual, value);
		}

		public static Predicate operator >(EntityField2 field, object value)
		{
			return Compare(field, ComparisonOperator.GreaterThan, value);
		}

		public static Predicate operator <(EntityField2 field, object value)
		{
			return Compare(field, ComparisonOperator.LesserThan, value);
		}

		/// <summary>LIKE with the pattern given.</summary>
		public static Predicate operator %(EntityField2 field, string pattern)
		{
			return new FieldLikePredicate(field, pattern);
		}

		public static SortClause operator |(EntityField2 field, SortOperator sortOperator)
		{
			return new SortClause(field, sortOperator);
		}

		private static Predicate Compare(EntityField2 field, ComparisonOperator comparisonOperator, object value)
		{
			if(value == null || value is DBNull)
			{
				return new FieldCompareNullPredicate(field, comparisonOperator == ComparisonOperator.NotEqual);
			}
			if(value is IEntityField2)
			{
				return new FieldCompareExpressionPredicate(field, comparisonOperator, (IEntityField2)value);
			}
			if(value is IEnumerable && !(value is string) && !(value is byte[]))
			{
				return new FieldCompareRangePredicate(field, comparisonOperator == ComparisonOperator.NotEqual, ((IEnumerable)value).Cast<object>().ToArray());
			}
			return new FieldCompareValuePredicate(field, null, comparisonOperator, value);
		}

		public override bool Equals(object obj)
		{
			return ReferenceEquals(this, obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return (ContainingObjectName ?? string.Empty) + "." + _name;
		}
	}

	public interface IEntityFields2 : IEnumerable<IEntityField2>
	{
		IEntityField2 this[int index] { get; set; }
		IEntityField2 this[string name] { get; }
		int Count { get; }
		bool IsDirty { get; set; }
		List<IEntityField2> PrimaryKeyFields { get; }
		IEntityFields2 Clone();
		void AcceptChanges();
	}

	/// <summary>The field set of an entity or of a projection.</summary>
	[Serializable]
	public class EntityFields2 : IEntityFields2
	{
		private readonly IEntityField2[] _fields;

		/// <summary>
		/// This stub uses only amountFields and ignores inheritanceInfoProvider and
		/// fieldNameLookup, so the string indexer below finds a field by scanning the array rather
		/// than through the name lookup the runtime builds from that dictionary.
		/// </summary>
		public EntityFields2(int amountFields, IInheritanceInfoProvider inheritanceInfoProvider, Dictionary<string, int> fieldNameLookup)
		{
			_fields = new IEntityField2[amountFields];
		}

		public EntityFields2(IEntityFieldCore[] fields, IInheritanceInfoProvider inheritanceInfoProvider, Dictionary<string, int> fieldNameLookup)
		{
			_fields = fields.Cast<IEntityField2>().ToArray();
		}

		public IEntityField2 this[int index]
		{
			get { return _fields[index]; }
			set { _fields[index] = value; }
		}

		public IEntityField2 this[string name]
		{
			get { return _fields.FirstOrDefault(f => f != null && f.Name == name); }
		}

		public int Count { get { return _fields.Length; } }

		public bool IsDirty { get; set; }

		/// <summary>The key of the entity's own table: for a subtype its own Id, not the one it takes from its supertype.</summary>
		public List<IEntityField2> PrimaryKeyFields
		{
			get { return _fields.Where(f => f != null && f.IsPrimaryKey && f.FieldInfo.SourceObjectName == f.ContainingObjectName).ToList(); }
		}

		public IEntityFields2 Clone()
		{
			return new EntityFields2(_fields.Select(f => (IEntityFieldCore)f.Clone()).ToArray(), null, null) { IsDirty = IsDirty };
		}

		/// <summary>The values now held are the ones the database has.</summary>
		public void AcceptChanges()
		{
			foreach(IEntityField2 field in _fields)
			{
				field.DbValue = field.CurrentValue;
				field.IsChanged = false;
			}
			IsDirty = false;
		}

		public IEnumerator<IEntityField2> GetEnumerator()
		{
			return ((IEnumerable<IEntityField2>)_fields).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
