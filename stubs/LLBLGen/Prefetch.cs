// Stand-in for the LLBLGen Pro runtime: prefetch paths (related entities fetched with the main ones) and field exclusion lists.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>
	/// Prefetch paths are built as lists of elements, kept in the order added. Each element names
	/// one relation to follow, with an optional filter, sorter, field list and per-parent limit,
	/// and an empty sub-path rooted at the fetched type so that paths can nest. The Add overloads
	/// set the limit, filter or field list on the element before appending it, and they return that
	/// element. A new field list excludes the fields it holds unless its flag is cleared.
	/// </summary>
	public interface IPrefetchPathElement2
	{
		IEntityCollection2 RetrievalCollection { get; }
		IEntityRelation Relation { get; }
		int EntityType { get; }
		int ToFetchEntityType { get; }
		int MaxAmountOfItemsToReturn { get; set; }
		IPredicateExpression Filter { get; set; }
		IRelationCollection FilterRelations { get; set; }
		ISortExpression Sorter { get; set; }
		string PropertyName { get; }
		RelationType TypeOfRelation { get; }
		IPrefetchPath2 SubPath { get; }
		ExcludeIncludeFieldsList ExcludedIncludedFields { get; set; }
	}

	/// <summary>One step of a prefetch path: the related entities of one navigator, with an optional filter and a limit per parent.</summary>
	[Serializable]
	public class PrefetchPathElement2 : IPrefetchPathElement2
	{
		public PrefetchPathElement2(IEntityCollection2 retrievalCollection, IEntityRelation relation, int entityType, int toFetchEntityType, int maxAmountOfItemsToReturn, ISortExpression sorter, IPredicateExpression filter, IRelationCollection filterRelations, IEntityFactory2 entityFactoryToUse, string propertyName, RelationType typeOfRelation)
		{
			RetrievalCollection = retrievalCollection;
			Relation = relation;
			EntityType = entityType;
			ToFetchEntityType = toFetchEntityType;
			MaxAmountOfItemsToReturn = maxAmountOfItemsToReturn;
			Sorter = sorter;
			Filter = filter;
			FilterRelations = filterRelations;
			PropertyName = propertyName;
			TypeOfRelation = typeOfRelation;
			SubPath = new PrefetchPath2(toFetchEntityType);
		}

		public IEntityCollection2 RetrievalCollection { get; private set; }
		public IEntityRelation Relation { get; private set; }
		public int EntityType { get; private set; }
		public int ToFetchEntityType { get; private set; }
		public int MaxAmountOfItemsToReturn { get; set; }
		public IPredicateExpression Filter { get; set; }
		public IRelationCollection FilterRelations { get; set; }
		public ISortExpression Sorter { get; set; }
		public string PropertyName { get; private set; }
		public RelationType TypeOfRelation { get; private set; }
		public IPrefetchPath2 SubPath { get; private set; }
		public ExcludeIncludeFieldsList ExcludedIncludedFields { get; set; }
	}

	public interface IPrefetchPath2 : IEnumerable<IPrefetchPathElement2>
	{
		int EntityType { get; }
		int Count { get; }
		IPrefetchPathElement2 Add(IPrefetchPathElement2 elementToAdd);
		IPrefetchPathElement2 Add(IPrefetchPathElement2 elementToAdd, int maxAmountOfItemsToReturn);
		IPrefetchPathElement2 Add(IPrefetchPathElement2 elementToAdd, int maxAmountOfItemsToReturn, IPredicateExpression additionalFilter);
	}

	[Serializable]
	public class PrefetchPath2 : IPrefetchPath2
	{
		private readonly List<IPrefetchPathElement2> _elements = new List<IPrefetchPathElement2>();

		public PrefetchPath2(int entityType)
		{
			EntityType = entityType;
		}

		/// <summary>For the project's EntityType enum, given without a cast.</summary>
		public PrefetchPath2(Enum entityType) : this(Convert.ToInt32(entityType))
		{
		}

		public int EntityType { get; private set; }

		public int Count { get { return _elements.Count; } }

		public IPrefetchPathElement2 Add(IPrefetchPathElement2 elementToAdd)
		{
			_elements.Add(elementToAdd);
			return elementToAdd;
		}

		public IPrefetchPathElement2 Add(IPrefetchPathElement2 elementToAdd, int maxAmountOfItemsToReturn)
		{
			elementToAdd.MaxAmountOfItemsToReturn = maxAmountOfItemsToReturn;
			return Add(elementToAdd);
		}

		public IPrefetchPathElement2 Add(IPrefetchPathElement2 elementToAdd, int maxAmountOfItemsToReturn, IPredicateExpression additionalFilter)
		{
			elementToAdd.Filter = additionalFilter;
			return Add(elementToAdd, maxAmountOfItemsToReturn);
		}

		public IPrefetchPathElement2 Add(IPrefetchPathElement2 elementToAdd, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			elementToAdd.ExcludedIncludedFields = excludedIncludedFields;
			return Add(elementToAdd);
		}

		public IEnumerator<IPrefetchPathElement2> GetEnumerator()
		{
			return _elements.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>Fields to leave out of a fetch (or, with ExcludeContainedFields false, the only ones to fetch besides the key).</summary>
	[Serializable]
	public class ExcludeIncludeFieldsList : List<IEntityField2>
	{
		public ExcludeIncludeFieldsList()
		{
			ExcludeContainedFields = true;
		}

		public bool ExcludeContainedFields { get; set; }
	}

	[Serializable]
	public class ExcludeFieldsList : ExcludeIncludeFieldsList
	{
	}
}
