// Stand-in for the LLBLGen Pro runtime: the LINQ entry points. A DataSource2 fetches the entities of its type through the adapter
// and answers the query in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SD.LLBLGen.Pro.LinqSupportClasses
{
	public interface IDataSource
	{
		Type ElementType { get; }
	}

	public interface ILinqMetaData
	{
		IDataSource GetQueryableForEntity(int typeOfEntity);
	}

	/// <summary>Custom mappings of .NET functions onto database functions; none are used.</summary>
	public class FunctionMappingStore
	{
	}

	/// <summary>Gives the entity factory of an entity type.</summary>
	public interface IElementCreator2
	{
		IEntityFactory2 GetFactory(Type typeOfEntity);
	}

	public class DataSource2<TEntity> : IDataSource, IEnumerable<TEntity>
		where TEntity : EntityBase2, IEntity2
	{
		private readonly IDataAccessAdapter _adapter;
		private readonly IElementCreator2 _elementCreator;

		public DataSource2(IDataAccessAdapter adapterToUse, IElementCreator2 elementCreator, FunctionMappingStore customFunctionMappings, Context contextToUse)
		{
			_adapter = adapterToUse;
			_elementCreator = elementCreator;
		}

		public Type ElementType { get { return typeof(TEntity); } }

		public IEnumerator<TEntity> GetEnumerator()
		{
			EntityCollectionNonGeneric entities = new EntityCollectionNonGeneric(_elementCreator.GetFactory(typeof(TEntity)));
			_adapter.FetchEntityCollection(entities, null);
			foreach(EntityBase2 entity in entities)
			{
				yield return (TEntity)entity;
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
