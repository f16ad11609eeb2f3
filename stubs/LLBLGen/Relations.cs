// Stand-in for the LLBLGen Pro runtime: relations, relation collections, filter buckets and the inheritance info store.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>
	/// Relations, relation collections and filter buckets are plain holders. An EntityRelation
	/// keeps its primary key and foreign key fields as parallel lists, filled one pair at a time,
	/// and a RelationCollection keeps relations in the order added. A bucket pairs one predicate
	/// expression with the relations it joins. InheritanceInfoProviderBase records a supertype
	/// name, a relation factory and an entity factory for each entity name. Its hierarchy walks
	/// follow supertype names upward until a name has no entry or an empty supertype, and its type
	/// filter tests the entity's own key field for NOT NULL.
	/// </summary>
	public interface IEntityRelation
	{
		RelationType TypeOfRelation { get; }
		string MappedFieldName { get; }
		bool StartEntityIsPkSide { get; }
		List<IEntityField2> PkFields { get; }
		List<IEntityField2> FkFields { get; }
		IInheritanceInfo InheritanceInfoPkSideEntity { get; set; }
		IInheritanceInfo InheritanceInfoFkSideEntity { get; set; }
		bool IsHierarchyRelation { get; set; }
		JoinHint HintForJoins { get; set; }
		void AddEntityFieldPair(IEntityField2 primaryKeyField, IEntityField2 foreignKeyField);
	}

	/// <summary>A relation between two entities over pairs of primary key and foreign key fields.</summary>
	[Serializable]
	public class EntityRelation : IEntityRelation
	{
		private readonly List<IEntityField2> _pkFields = new List<IEntityField2>();
		private readonly List<IEntityField2> _fkFields = new List<IEntityField2>();

		public EntityRelation(RelationType typeOfRelation, string mappedFieldName, bool startEntityIsPkSide)
		{
			TypeOfRelation = typeOfRelation;
			MappedFieldName = mappedFieldName;
			StartEntityIsPkSide = startEntityIsPkSide;
		}

		/// <summary>A hierarchy relation, which has no navigator.</summary>
		public EntityRelation(RelationType typeOfRelation, bool startEntityIsPkSide) : this(typeOfRelation, string.Empty, startEntityIsPkSide)
		{
		}

		public RelationType TypeOfRelation { get; private set; }
		public string MappedFieldName { get; private set; }
		public bool StartEntityIsPkSide { get; private set; }
		public List<IEntityField2> PkFields { get { return _pkFields; } }
		public List<IEntityField2> FkFields { get { return _fkFields; } }
		public IInheritanceInfo InheritanceInfoPkSideEntity { get; set; }
		public IInheritanceInfo InheritanceInfoFkSideEntity { get; set; }
		public bool IsHierarchyRelation { get; set; }
		public JoinHint HintForJoins { get; set; }

		public void AddEntityFieldPair(IEntityField2 primaryKeyField, IEntityField2 foreignKeyField)
		{
			_pkFields.Add(primaryKeyField);
			_fkFields.Add(foreignKeyField);
		}
	}

	public interface IRelationCollection : IEnumerable<IEntityRelation>
	{
		int Count { get; }
		IEntityRelation this[int index] { get; }
		void Add(IEntityRelation relation);
		void Add(IEntityRelation relation, JoinHint hint);
	}

	/// <summary>Relations to join, in order; each carries its join hint (None is an inner join).</summary>
	[Serializable]
	public class RelationCollection : IRelationCollection
	{
		private readonly List<IEntityRelation> _relations = new List<IEntityRelation>();

		public int Count { get { return _relations.Count; } }

		public IEntityRelation this[int index] { get { return _relations[index]; } }

		public void Add(IEntityRelation relation)
		{
			_relations.Add(relation);
		}

		public void Add(IEntityRelation relation, JoinHint hint)
		{
			relation.HintForJoins = hint;
			_relations.Add(relation);
		}

		public IEnumerator<IEntityRelation> GetEnumerator()
		{
			return _relations.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public interface IRelationPredicateBucket
	{
		IPredicateExpression PredicateExpression { get; }
		IRelationCollection Relations { get; }
	}

	/// <summary>A filter with the relations it needs joined.</summary>
	[Serializable]
	public class RelationPredicateBucket : IRelationPredicateBucket
	{
		private readonly PredicateExpression _predicateExpression = new PredicateExpression();
		private readonly RelationCollection _relations = new RelationCollection();

		public RelationPredicateBucket()
		{
		}

		public RelationPredicateBucket(IPredicate filter)
		{
			_predicateExpression.Add(filter);
		}

		public IPredicateExpression PredicateExpression { get { return _predicateExpression; } }
		public IRelationCollection Relations { get { return _relations; } }
	}

	public interface IRelationFactory
	{
		List<IEntityRelation> GetAllRelations();
		IEntityRelation GetSubTypeRelation(string subTypeEntityName);
		IEntityRelation GetSuperTypeRelation();
	}

	public interface IInheritanceInfo
	{
		string EntityName { get; }
		string SuperTypeEntityName { get; }
		InheritanceHierarchyType HierarchyType { get; }
	}

	[Serializable]
	public class InheritanceInfo : IInheritanceInfo
	{
		public InheritanceInfo(string entityName, string superTypeEntityName)
		{
			EntityName = entityName;
			SuperTypeEntityName = superTypeEntityName;
		}

		public string EntityName { get; private set; }
		public string SuperTypeEntityName { get; private set; }
		/// <summary>
		/// HierarchyType is fixed in this stub, whereas LLBLGen reports the hierarchy type each
		/// entity was mapped with.
		/// </summary>
		public InheritanceHierarchyType HierarchyType { get { return InheritanceHierarchyType.TargetPerEntityHierarchy; } }
	}

	public interface IInheritanceInfoProvider
	{
		IInheritanceInfo GetInheritanceInfo(string entityName, bool isStartEntity);
		IPredicateExpression GetEntityTypeFilter(string entityName, bool negate);
		IPredicateExpression GetEntityTypeFilter(string entityName, string objectAlias, bool negate);
		bool CheckIfIsSubTypeOf(string entityName, string superTypeEntityName);
		IRelationCollection GetHierarchyRelations(string entityName, string objectAlias);
		object GetEntityFactory(string entityName, object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity);
		IEntityFieldCore[] GetHierarchyFields(string entityName);
		IEntityFieldCore[] GetEntityFields(string entityName);
		List<string> GetSubTypeNames(string entityName);
		IEntityFactory2 GetFactory(string entityName);
	}

	/// <summary>The entities of the inheritance hierarchies: each with its supertype (a table per entity, keyed by the root's key),
	/// its relation factory and its entity factory.</summary>
	public abstract class InheritanceInfoProviderBase : IInheritanceInfoProvider
	{
		private class Entry
		{
			public string SuperTypeName;
			public IRelationFactory Relations;
			public IEntityFactory2 Factory;
		}

		private readonly Dictionary<string, Entry> _entries = new Dictionary<string, Entry>();

		protected void AddEntityInfo(string entityName, string superTypeEntityName, IRelationFactory relationFactory, IEntityFactory2 entityFactory, int[] discriminatorValues)
		{
			// The discriminator values are ignored here, whereas LLBLGen uses them to tell apart
			// the types stored in a single-table hierarchy.
			_entries[entityName] = new Entry { SuperTypeName = superTypeEntityName, Relations = relationFactory, Factory = entityFactory };
		}

		/// <summary>
		/// The body is empty in this stub, whereas LLBLGen builds its hierarchy lookups here once
		/// all entities are added. In this stub, each lookup reads the entries directly.
		/// </summary>
		protected void BuildHierarchyInfoStore()
		{
		}

		public abstract IEntityFieldCore[] GetEntityFields(string entityName);

		public IInheritanceInfo GetInheritanceInfo(string entityName, bool isStartEntity)
		{
			Entry entry;
			return _entries.TryGetValue(entityName, out entry) ? new InheritanceInfo(entityName, entry.SuperTypeName) : null;
		}

		public IPredicateExpression GetEntityTypeFilter(string entityName, bool negate)
		{
			return GetEntityTypeFilter(entityName, string.Empty, negate);
		}

		/// <summary>A row is of the type when that type's own table has it.</summary>
		public IPredicateExpression GetEntityTypeFilter(string entityName, string objectAlias, bool negate)
		{
			IEntityField2 key = GetEntityFields(entityName).Cast<IEntityField2>().First(f => f.IsPrimaryKey && f.FieldInfo.SourceObjectName == entityName);
			key.ObjectAlias = objectAlias;
			return new PredicateExpression(new FieldCompareNullPredicate(key, !negate));
		}

		public bool CheckIfIsSubTypeOf(string entityName, string superTypeEntityName)
		{
			Entry entry;
			string current = entityName;
			while(_entries.TryGetValue(current, out entry) && !string.IsNullOrEmpty(entry.SuperTypeName))
			{
				if(entry.SuperTypeName == superTypeEntityName)
				{
					return true;
				}
				current = entry.SuperTypeName;
			}
			return false;
		}

		/// <summary>The joins from the entity up to the root of its hierarchy.</summary>
		public IRelationCollection GetHierarchyRelations(string entityName, string objectAlias)
		{
			RelationCollection toReturn = new RelationCollection();
			Entry entry;
			string current = entityName;
			while(_entries.TryGetValue(current, out entry) && !string.IsNullOrEmpty(entry.SuperTypeName))
			{
				toReturn.Add(_entries[entry.SuperTypeName].Relations.GetSubTypeRelation(current));
				current = entry.SuperTypeName;
			}
			return toReturn;
		}

		/// <summary>The type of a fetched row is decided by the adapter from the subtype tables, so no factory is picked here.</summary>
		public object GetEntityFactory(string entityName, object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			return null;
		}

		public IEntityFieldCore[] GetHierarchyFields(string entityName)
		{
			return GetEntityFields(entityName);
		}

		public List<string> GetSubTypeNames(string entityName)
		{
			return _entries.Where(e => e.Value.SuperTypeName == entityName).Select(e => e.Key).ToList();
		}

		public IEntityFactory2 GetFactory(string entityName)
		{
			Entry entry;
			return _entries.TryGetValue(entityName, out entry) ? entry.Factory : null;
		}
	}

	/// <summary>A derived table in a dynamic relation.</summary>
	[Serializable]
	public class DerivedTableDefinition
	{
	}

	/// <summary>A join between derived tables or entities, with its own ON clause.</summary>
	[Serializable]
	public abstract class DynamicRelationBase
	{
		protected void InitClass(JoinHint joinType, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause, object leftOperand, object rightOperand)
		{
			JoinType = joinType;
			AliasLeftOperand = aliasLeftOperand;
			AliasRightOperand = aliasRightOperand;
			OnClause = onClause;
			LeftOperand = leftOperand;
			RightOperand = rightOperand;
		}

		protected abstract IInheritanceInfoProvider GetInheritanceProvider();

		public JoinHint JoinType { get; private set; }
		public string AliasLeftOperand { get; private set; }
		public string AliasRightOperand { get; private set; }
		public IPredicate OnClause { get; private set; }
		public object LeftOperand { get; private set; }
		public object RightOperand { get; private set; }
	}
}
