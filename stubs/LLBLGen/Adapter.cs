// Stand-in for the LLBLGen Pro runtime: the adapter base. It turns fetches, saves and deletes into SQL for PostgreSQL through Npgsql.
// A table is named after its entity and a column after its field; a subtype has its own table keyed by its root's key.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using Npgsql;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>
	/// This stub's interface declares only FetchEntityCollection, whereas LLBLGen's
	/// IDataAccessAdapter declares the full set of fetch, save, delete and transaction methods.
	/// </summary>
	public interface IDataAccessAdapter : IDisposable
	{
		void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket);
	}

	/// <summary>An update or delete found no row that met its concurrency predicate: the row changed since it was fetched.</summary>
	[Serializable]
	public class ORMConcurrencyException : Exception
	{
		public ORMConcurrencyException(string message, object entityWhichFailed) : base(message)
		{
			EntityWhichFailed = entityWhichFailed;
		}

		public object EntityWhichFailed { get; private set; }
	}

	public abstract class DataAccessAdapterBase : IDataAccessAdapter
	{
		private NpgsqlConnection _connection;
		private Transaction _enlistedIn;

		/// <summary>The connection string of the PostgreSQL database.</summary>
		protected abstract string ConnectionString { get; }

		protected abstract IInheritanceInfoProvider InheritanceInfoProvider { get; }

		/// <summary>The table of an entity: its name without the Entity suffix.</summary>
		protected virtual string GetTableName(string entityName)
		{
			// The stub derives the table name from the entity name by convention. LLBLGen instead
			// takes table and column names from the generated persistence info, so there they need
			// not match the entity and field names.
			return entityName.EndsWith("Entity") ? entityName.Substring(0, entityName.Length - "Entity".Length) : entityName;
		}

		/// <summary>The column of a field: the field's name in the entity that declares it.</summary>
		protected virtual string GetColumnName(FieldInfo fieldInfo)
		{
			return fieldInfo.SourceFieldName;
		}

		#region Fetch
		public TEntity FetchNewEntity<TEntity>(IRelationPredicateBucket filterBucket) where TEntity : EntityBase2, IEntity2, new()
		{
			return FetchNewEntity<TEntity>(filterBucket, null);
		}

		/// <summary>The first entity the filter matches, or a new empty one.</summary>
		public TEntity FetchNewEntity<TEntity>(IRelationPredicateBucket filterBucket, IPrefetchPath2 prefetchPath) where TEntity : EntityBase2, IEntity2, new()
		{
			TEntity toReturn = new TEntity();
			EntityCollectionNonGeneric fetched = new EntityCollectionNonGeneric(toReturn.GetEntityFactory());
			FetchEntityCollection(fetched, filterBucket, 1, null, prefetchPath, null, 0, 0);
			return fetched.Count > 0 ? (TEntity)fetched[0] : toReturn;
		}

		public bool FetchEntity(IEntity2 entityToFetch)
		{
			return FetchEntity(entityToFetch, null);
		}

		/// <summary>Fills the entity from the row with its primary key.</summary>
		public bool FetchEntity(IEntity2 entityToFetch, IPrefetchPath2 prefetchPath)
		{
			IPredicateExpression filter = new PredicateExpression();
			foreach(IEntityField2 key in entityToFetch.Fields.PrimaryKeyFields)
			{
				filter.Add(new FieldCompareValuePredicate(key, null, ComparisonOperator.Equal, key.CurrentValue));
			}
			return FetchEntityUsingUniqueConstraint(entityToFetch, filter, prefetchPath);
		}

		public bool FetchEntityUsingUniqueConstraint(IEntity2 entityToFetch, IPredicateExpression uniqueConstraintFilter)
		{
			return FetchEntityUsingUniqueConstraint(entityToFetch, uniqueConstraintFilter, null);
		}

		private bool FetchEntityUsingUniqueConstraint(IEntity2 entityToFetch, IPredicateExpression filter, IPrefetchPath2 prefetchPath)
		{
			EntityBase2 entity = (EntityBase2)entityToFetch;
			SqlQuery query = new SqlQuery(this);
			query.AddMainEntity(entity.LLBLGenProEntityName, false);
			List<object[]> rows = Select(query, new RelationPredicateBucket(filter), null, null, 1, 0, 0);
			if(rows.Count == 0)
			{
				return false;
			}
			Fill(entity, query, rows[0]);
			if(prefetchPath != null)
			{
				FetchPrefetchPath(new List<EntityBase2> { entity }, prefetchPath);
			}
			return true;
		}

		public void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket)
		{
			FetchEntityCollection(collectionToFill, filterBucket, 0, null, null, null, 0, 0);
		}

		public void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket, int maxNumberOfItemsToReturn)
		{
			FetchEntityCollection(collectionToFill, filterBucket, maxNumberOfItemsToReturn, null, null, null, 0, 0);
		}

		public void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket, IPrefetchPath2 prefetchPath)
		{
			FetchEntityCollection(collectionToFill, filterBucket, 0, null, prefetchPath, null, 0, 0);
		}

		public void FetchEntityCollection(IEntityCollection2 collectionToFill, ExcludeIncludeFieldsList excludedIncludedFields, IRelationPredicateBucket filterBucket)
		{
			FetchEntityCollection(collectionToFill, filterBucket, 0, null, null, excludedIncludedFields, 0, 0);
		}

		public void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket, int maxNumberOfItemsToReturn, ISortExpression sortClauses, IPrefetchPath2 prefetchPath)
		{
			FetchEntityCollection(collectionToFill, filterBucket, maxNumberOfItemsToReturn, sortClauses, prefetchPath, null, 0, 0);
		}

		public void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket, int maxNumberOfItemsToReturn, ISortExpression sortClauses, int pageNumber, int pageSize)
		{
			FetchEntityCollection(collectionToFill, filterBucket, maxNumberOfItemsToReturn, sortClauses, null, null, pageNumber, pageSize);
		}

		public void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket, int maxNumberOfItemsToReturn, ISortExpression sortClauses, IPrefetchPath2 prefetchPath, int pageNumber, int pageSize)
		{
			FetchEntityCollection(collectionToFill, filterBucket, maxNumberOfItemsToReturn, sortClauses, prefetchPath, null, pageNumber, pageSize);
		}

		/// <summary>Fetches the matching entities, of the collection's type or its subtypes, sorted and paged (page numbers from 1; 0 fetches all).</summary>
		public void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket, int maxNumberOfItemsToReturn, ISortExpression sortClauses, IPrefetchPath2 prefetchPath, ExcludeIncludeFieldsList excludedIncludedFields, int pageNumber, int pageSize)
		{
			IEntityFactory2 factory = FactoryOf(collectionToFill);
			List<EntityBase2> fetched = Fetch(factory, filterBucket, maxNumberOfItemsToReturn, sortClauses, excludedIncludedFields, pageNumber, pageSize);
			foreach(EntityBase2 entity in fetched)
			{
				collectionToFill.Add(entity);
			}
			if(prefetchPath != null)
			{
				FetchPrefetchPath(fetched, prefetchPath);
			}
		}

		/// <summary>The number of distinct entities the filter matches.</summary>
		public int GetDbCount(IEntityCollection2 collection, IRelationPredicateBucket filterBucket)
		{
			IEntityFactory2 factory = FactoryOf(collection);
			SqlQuery query = new SqlQuery(this);
			query.AddMainEntity(factory.ForEntityName, false);
			query.AddRelations(filterBucket);
			string where = query.Where(filterBucket);
			string keys = string.Join(", ", query.KeyColumns(factory.ForEntityName));
			string sql = "SELECT COUNT(*) FROM (SELECT DISTINCT " + keys + " FROM " + query.From + where + ") AS \"counted\"";
			return Convert.ToInt32(Query(sql, query.Parameters)[0][0]);
		}

		private IEntityFactory2 FactoryOf(IEntityCollection2 collection)
		{
			if(collection.EntityFactoryToUse == null)
			{
				collection.EntityFactoryToUse = ((IEntity2)Activator.CreateInstance(((IContainedCollection)collection).ElementType)).GetEntityFactory();
			}
			return collection.EntityFactoryToUse;
		}

		private List<EntityBase2> Fetch(IEntityFactory2 factory, IRelationPredicateBucket filterBucket, int maxNumberOfItemsToReturn, ISortExpression sortClauses, ExcludeIncludeFieldsList excludedIncludedFields, int pageNumber, int pageSize)
		{
			SqlQuery query = new SqlQuery(this);
			query.AddMainEntity(factory.ForEntityName, true);
			List<object[]> rows = Select(query, filterBucket, sortClauses, excludedIncludedFields, maxNumberOfItemsToReturn, pageNumber, pageSize);
			List<EntityBase2> toReturn = new List<EntityBase2>();
			foreach(object[] row in rows)
			{
				string concreteType = query.ConcreteType(row);
				IEntityFactory2 concreteFactory = concreteType == factory.ForEntityName ? factory : InheritanceInfoProvider.GetFactory(concreteType);
				EntityBase2 entity = (EntityBase2)concreteFactory.Create();
				Fill(entity, query, row);
				toReturn.Add(entity);
			}
			return toReturn;
		}

		private List<object[]> Select(SqlQuery query, IRelationPredicateBucket filterBucket, ISortExpression sortClauses, ExcludeIncludeFieldsList excludedIncludedFields, int maxNumberOfItemsToReturn, int pageNumber, int pageSize)
		{
			query.AddRelations(filterBucket);
			string where = query.Where(filterBucket);
			List<string> columns = query.SelectColumns(excludedIncludedFields);
			string orderBy = string.Empty;
			if(sortClauses != null && sortClauses.Count > 0)
			{
				List<string> sorted = sortClauses.Select(c => query.Column(c.FieldToSortCore)).ToList();
				columns.AddRange(sorted);
				orderBy = " ORDER BY " + string.Join(", ", sortClauses.Select((c, i) => sorted[i] + (c.SortOperatorToUse == SortOperator.Descending ? " DESC" : " ASC")));
			}
			bool distinct = filterBucket != null && filterBucket.Relations.Count > 0;
			StringBuilder sql = new StringBuilder("SELECT ");
			sql.Append(distinct ? "DISTINCT " : string.Empty).Append(string.Join(", ", columns)).Append(" FROM ").Append(query.From).Append(where).Append(orderBy);
			if(pageNumber > 0 && pageSize > 0)
			{
				sql.Append(" LIMIT ").Append(pageSize).Append(" OFFSET ").Append((pageNumber - 1) * pageSize);
			}
			else if(maxNumberOfItemsToReturn > 0)
			{
				sql.Append(" LIMIT ").Append(maxNumberOfItemsToReturn);
			}
			return Query(sql.ToString(), query.Parameters);
		}

		private void Fill(EntityBase2 entity, SqlQuery query, object[] row)
		{
			foreach(IEntityField2 field in entity.Fields)
			{
				object value;
				if(query.TryRead(row, field.FieldInfo, out value))
				{
					entity.SetFetchedValue(field.FieldIndex, ToFieldType(value, field.DataType));
				}
			}
			entity.IsNew = false;
			entity.Fields.IsDirty = false;
		}

		/// <summary>Fetches each element's related entities for all parents at once and hands them to the parents' navigators and collections.</summary>
		private void FetchPrefetchPath(List<EntityBase2> parents, IPrefetchPath2 prefetchPath)
		{
			if(parents.Count == 0)
			{
				return;
			}
			foreach(IPrefetchPathElement2 element in prefetchPath)
			{
				IEntityRelation relation = element.Relation;
				bool parentIsPkSide = relation.StartEntityIsPkSide;
				// The stub uses only the first field pair of the relation, so a relation over a
				// compound key is matched on one column alone; LLBLGen matches on every field
				// pair.
				string parentKeyName = (parentIsPkSide ? relation.PkFields[0] : relation.FkFields[0]).Name;
				IEntityField2 relatedKey = parentIsPkSide ? relation.FkFields[0] : relation.PkFields[0];
				List<object> keys = parents.Select(p => p.Fields[parentKeyName].CurrentValue).Where(v => v != null).Distinct().ToList();
				if(keys.Count == 0)
				{
					continue;
				}
				// The stub always filters the related rows by a parameter list of parent key
				// values. LLBLGen does this only while the number of parents is at most
				// ParameterisedPrefetchPathThreshold; above that, it uses a subquery built from
				// the parents' filter.
				RelationPredicateBucket bucket = new RelationPredicateBucket(new FieldCompareRangePredicate(relatedKey, false, keys.ToArray()));
				if(element.Filter != null)
				{
					bucket.PredicateExpression.AddWithAnd(element.Filter);
				}
				if(element.FilterRelations != null)
				{
					foreach(IEntityRelation filterRelation in element.FilterRelations)
					{
						bucket.Relations.Add(filterRelation, filterRelation.HintForJoins);
					}
				}
				IEntityFactory2 factory = FactoryOf(element.RetrievalCollection);
				List<EntityBase2> related = Fetch(factory, bucket, 0, element.Sorter, element.ExcludedIncludedFields, 0, 0);
				if(element.MaxAmountOfItemsToReturn > 0)
				{
					related = related.GroupBy(r => r.Fields[relatedKey.Name].CurrentValue).SelectMany(g => g.Take(element.MaxAmountOfItemsToReturn)).ToList();
				}
				foreach(EntityBase2 relatedEntity in related)
				{
					object key = relatedEntity.Fields[relatedKey.Name].CurrentValue;
					foreach(EntityBase2 parent in parents.Where(p => Equals(p.Fields[parentKeyName].CurrentValue, key)))
					{
						parent.SetRelatedEntityPropertyByName(element.PropertyName, relatedEntity);
					}
				}
				if(element.SubPath.Count > 0)
				{
					FetchPrefetchPath(related, element.SubPath);
				}
			}
		}
		#endregion

		#region Save and delete
		public bool SaveEntity(IEntity2 entityToSave)
		{
			return SaveEntity(entityToSave, false, true);
		}

		public bool SaveEntity(IEntity2 entityToSave, bool refetchAfterSave)
		{
			return SaveEntity(entityToSave, refetchAfterSave, true);
		}

		/// <summary>Inserts a new entity, updates a changed one; with recurse, first the entities it refers to, then those in its collections.</summary>
		public bool SaveEntity(IEntity2 entityToSave, bool refetchAfterSave, bool recurse)
		{
			using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
			{
				Save((EntityBase2)entityToSave, refetchAfterSave, recurse, new HashSet<EntityBase2>(new ReferenceComparer()));
				scope.Complete();
			}
			return true;
		}

		public int SaveEntityCollection(IEntityCollection2 collectionToSave)
		{
			return SaveEntityCollection(collectionToSave, false, true);
		}

		public int SaveEntityCollection(IEntityCollection2 collectionToSave, bool refetchSavedEntitiesAfterSave, bool recurse)
		{
			int saved = 0;
			using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
			{
				HashSet<EntityBase2> visited = new HashSet<EntityBase2>(new ReferenceComparer());
				foreach(EntityBase2 entity in collectionToSave.Cast<EntityBase2>().ToList())
				{
					if(Save(entity, refetchSavedEntitiesAfterSave, recurse, visited))
					{
						saved++;
					}
				}
				scope.Complete();
			}
			return saved;
		}

		private bool Save(EntityBase2 entity, bool refetchAfterSave, bool recurse, HashSet<EntityBase2> visited)
		{
			if(!visited.Add(entity))
			{
				return false;
			}
			if(recurse)
			{
				foreach(KeyValuePair<IEntityCore, IEntityRelation> related in entity.RelatedEntities.Where(r => !r.Value.StartEntityIsPkSide))
				{
					Save((EntityBase2)related.Key, refetchAfterSave, true, visited);
				}
			}
			bool saved = false;
			if(entity.IsNew)
			{
				Insert(entity);
				saved = true;
			}
			else if(entity.IsDirty)
			{
				Update(entity);
				saved = true;
			}
			if(saved)
			{
				if(refetchAfterSave)
				{
					FetchEntity(entity);
				}
				entity.OnAfterSave();
			}
			if(recurse)
			{
				foreach(IEntityCollection2 collection in entity.MemberCollections.ToList())
				{
					foreach(EntityBase2 member in collection.Cast<EntityBase2>().ToList())
					{
						Save(member, refetchAfterSave, true, visited);
					}
				}
			}
			return saved;
		}

		/// <summary>One row per table, root first, with the fields that have a value (the database gives the others their defaults);
		/// a subtype's row takes the root's generated key.</summary>
		private void Insert(EntityBase2 entity)
		{
			object rootKey = null;
			List<string> chain = Chain(entity.LLBLGenProEntityName);
			foreach(string table in chain)
			{
				List<IEntityField2> fields = entity.Fields.Where(f => f.FieldInfo.SourceObjectName == table).ToList();
				SqlQuery query = new SqlQuery(this);
				List<string> columns = new List<string>();
				List<string> values = new List<string>();
				foreach(IEntityField2 field in fields.Where(f => (!f.IsReadOnly && (f.IsChanged || f.CurrentValue != null)) || (rootKey != null && f.IsPrimaryKey)))
				{
					if(columns.Contains(Quote(GetColumnName(field.FieldInfo))))
					{
						continue;
					}
					object value = field.IsPrimaryKey && rootKey != null ? rootKey : field.CurrentValue;
					columns.Add(Quote(GetColumnName(field.FieldInfo)));
					values.Add(query.Parameter(value));
				}
				List<IEntityField2> returned = fields.Where(f => f.IsReadOnly).ToList();
				string sql = "INSERT INTO " + Quote(GetTableName(table)) + (columns.Count == 0 ? " DEFAULT VALUES" : " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", values) + ")")
					+ (returned.Count == 0 ? string.Empty : " RETURNING " + string.Join(", ", returned.Select(f => Quote(GetColumnName(f.FieldInfo)))));
				object[] row = Query(sql, query.Parameters).FirstOrDefault();
				for(int i = 0; i < returned.Count; i++)
				{
					SetReturned(entity, returned[i].FieldInfo, row[i]);
				}
				if(rootKey == null)
				{
					IEntityField2 key = fields.FirstOrDefault(f => f.IsPrimaryKey && f.IsReadOnly);
					rootKey = key == null ? null : key.CurrentValue;
				}
			}
			entity.Fields.AcceptChanges();
			entity.IsNew = false;
		}

		/// <summary>Updates the changed fields, table by table; the table of the concurrency predicate is always touched, so its check runs
		/// and its version moves on.</summary>
		private void Update(EntityBase2 entity)
		{
			IPredicateExpression concurrency = entity.ConcurrencyPredicateFactoryToUse == null ? null : entity.ConcurrencyPredicateFactoryToUse.CreatePredicate(ConcurrencyPredicateType.Save, entity);
			foreach(string table in Chain(entity.LLBLGenProEntityName))
			{
				List<IEntityField2> fields = entity.Fields.Where(f => f.FieldInfo.SourceObjectName == table).ToList();
				List<IEntityField2> changed = fields.Where(f => f.IsChanged && !f.IsReadOnly).ToList();
				bool checkHere = concurrency != null && concurrency.Count > 0 && FieldsOf(concurrency).All(f => f.FieldInfo.SourceObjectName == table);
				if(changed.Count == 0 && !checkHere)
				{
					continue;
				}
				SqlQuery query = new SqlQuery(this);
				query.AddSingleTable(entity.LLBLGenProEntityName, table);
				List<string> assignments = changed.Select(f => Quote(GetColumnName(f.FieldInfo)) + " = " + query.Parameter(f.CurrentValue)).ToList();
				List<IEntityField2> keys = fields.Where(f => f.IsPrimaryKey).ToList();
				if(assignments.Count == 0)
				{
					assignments.Add(Quote(GetColumnName(keys[0].FieldInfo)) + " = " + Quote(GetColumnName(keys[0].FieldInfo)));
				}
				string where = query.KeyFilter(keys) + (checkHere ? " AND " + query.Predicate(concurrency) : string.Empty);
				List<IEntityField2> returned = fields.Where(f => f.IsReadOnly && !f.IsPrimaryKey).ToList();
				string sql = "UPDATE " + Quote(GetTableName(table)) + " AS " + Quote(SqlQuery.SingleTableAlias) + " SET " + string.Join(", ", assignments) + " WHERE " + where
					+ " RETURNING " + (returned.Count == 0 ? "1" : string.Join(", ", returned.Select(f => Quote(SqlQuery.SingleTableAlias) + "." + Quote(GetColumnName(f.FieldInfo)))));
				List<object[]> rows = Query(sql, query.Parameters);
				if(rows.Count == 0)
				{
					throw new ORMConcurrencyException("The " + entity.LLBLGenProEntityName + " was changed or deleted by someone else.", entity);
				}
				for(int i = 0; i < returned.Count; i++)
				{
					SetReturned(entity, returned[i].FieldInfo, rows[0][i]);
				}
			}
			entity.Fields.AcceptChanges();
		}

		/// <summary>Deletes the entity's rows, subtype table first; false when no row was there.</summary>
		public bool DeleteEntity(IEntity2 entityToDelete)
		{
			EntityBase2 entity = (EntityBase2)entityToDelete;
			IPredicateExpression concurrency = entity.ConcurrencyPredicateFactoryToUse == null ? null : entity.ConcurrencyPredicateFactoryToUse.CreatePredicate(ConcurrencyPredicateType.Delete, entity);
			int deleted = 0;
			using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
			{
				List<string> chain = Chain(entity.LLBLGenProEntityName);
				chain.Reverse();
				foreach(string table in chain)
				{
					List<IEntityField2> fields = entity.Fields.Where(f => f.FieldInfo.SourceObjectName == table).ToList();
					bool checkHere = concurrency != null && concurrency.Count > 0 && FieldsOf(concurrency).All(f => f.FieldInfo.SourceObjectName == table);
					SqlQuery query = new SqlQuery(this);
					query.AddSingleTable(entity.LLBLGenProEntityName, table);
					string where = query.KeyFilter(fields.Where(f => f.IsPrimaryKey).ToList()) + (checkHere ? " AND " + query.Predicate(concurrency) : string.Empty);
					deleted = Execute("DELETE FROM " + Quote(GetTableName(table)) + " AS " + Quote(SqlQuery.SingleTableAlias) + " WHERE " + where, query.Parameters);
					if(deleted == 0 && checkHere)
					{
						throw new ORMConcurrencyException("The " + entity.LLBLGenProEntityName + " was changed or deleted by someone else.", entity);
					}
				}
				scope.Complete();
			}
			entity.MarkedForDeletion = true;
			return deleted > 0;
		}

		public int DeleteEntityCollection(IEntityCollection2 collectionToDelete)
		{
			int deleted = 0;
			using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
			{
				foreach(EntityBase2 entity in collectionToDelete.Cast<EntityBase2>().ToList())
				{
					if(DeleteEntity(entity))
					{
						deleted++;
					}
				}
				scope.Complete();
			}
			return deleted;
		}

		/// <summary>Deletes every entity of the type the filter matches without fetching it, with the rows of its subtypes and supertypes.</summary>
		public int DeleteEntitiesDirectly(Type typeOfEntity, IRelationPredicateBucket filterBucket)
		{
			string entityName = ((IEntity2)Activator.CreateInstance(typeOfEntity)).LLBLGenProEntityName;
			SqlQuery query = new SqlQuery(this);
			query.AddMainEntity(entityName, false);
			query.AddRelations(filterBucket);
			string where = query.Where(filterBucket);
			string key = query.KeyColumns(entityName).Single();
			List<object> ids = Query("SELECT DISTINCT " + key + " FROM " + query.From + where, query.Parameters).Select(r => r[0]).ToList();
			if(ids.Count == 0)
			{
				return 0;
			}
			Array values = Array.CreateInstance(ids[0].GetType(), ids.Count);
			for(int i = 0; i < ids.Count; i++)
			{
				values.SetValue(ids[i], i);
			}
			List<string> tables = Descendants(entityName);
			tables.Reverse();
			List<string> chain = Chain(entityName);
			chain.Reverse();
			tables.AddRange(chain);
			int deleted = 0;
			using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
			{
				foreach(string table in tables.Distinct())
				{
					SqlQuery delete = new SqlQuery(this);
					string column = Quote(GetColumnName(KeyOf(table).FieldInfo));
					deleted = Execute("DELETE FROM " + Quote(GetTableName(table)) + " WHERE " + column + " = ANY(" + delete.Parameter(values) + ")", delete.Parameters);
				}
				scope.Complete();
			}
			return deleted;
		}

		private void SetReturned(EntityBase2 entity, FieldInfo source, object value)
		{
			foreach(IEntityField2 field in entity.Fields.Where(f => f.FieldInfo.SourceObjectName == source.SourceObjectName && f.FieldInfo.SourceFieldName == source.SourceFieldName).ToList())
			{
				entity.SetFetchedValue(field.FieldIndex, ToFieldType(value, field.DataType));
			}
		}
		#endregion

		#region Helpers
		/// <summary>The entity and its supertypes, root first.</summary>
		internal List<string> Chain(string entityName)
		{
			List<string> toReturn = new List<string>();
			string current = entityName;
			while(!string.IsNullOrEmpty(current))
			{
				toReturn.Insert(0, current);
				IInheritanceInfo info = InheritanceInfoProvider.GetInheritanceInfo(current, false);
				current = info == null ? null : info.SuperTypeEntityName;
			}
			return toReturn;
		}

		/// <summary>All subtypes below the entity, each before its own subtypes.</summary>
		internal List<string> Descendants(string entityName)
		{
			List<string> toReturn = new List<string>();
			foreach(string subType in InheritanceInfoProvider.GetSubTypeNames(entityName))
			{
				toReturn.Add(subType);
				toReturn.AddRange(Descendants(subType));
			}
			return toReturn;
		}

		/// <summary>The key field of an entity's own table.</summary>
		internal IEntityField2 KeyOf(string entityName)
		{
			return InheritanceInfoProvider.GetEntityFields(entityName).Cast<IEntityField2>().First(f => f.IsPrimaryKey && f.FieldInfo.SourceObjectName == entityName);
		}

		/// <summary>The columns an entity's own table has.</summary>
		internal List<FieldInfo> OwnColumns(string entityName)
		{
			return InheritanceInfoProvider.GetEntityFields(entityName).Select(f => f.FieldInfo).Where(f => f.SourceObjectName == entityName).ToList();
		}

		internal bool IsSubTypeOf(string entityName, string superTypeEntityName)
		{
			return InheritanceInfoProvider.CheckIfIsSubTypeOf(entityName, superTypeEntityName);
		}

		internal string TableName(string entityName)
		{
			return GetTableName(entityName);
		}

		internal string ColumnName(FieldInfo fieldInfo)
		{
			return GetColumnName(fieldInfo);
		}

		internal static string Quote(string identifier)
		{
			return "\"" + identifier.Replace("\"", "\"\"") + "\"";
		}

		private static IEnumerable<IEntityField2> FieldsOf(IPredicate predicate)
		{
			IPredicateExpression expression = predicate as IPredicateExpression;
			if(expression != null)
			{
				return expression.Elements.SelectMany(e => FieldsOf(e.Value));
			}
			FieldCompareValuePredicate compare = predicate as FieldCompareValuePredicate;
			return compare == null ? Enumerable.Empty<IEntityField2>() : new[] { compare.Field };
		}

		private static object ToFieldType(object value, Type fieldType)
		{
			if(value == null || value is DBNull)
			{
				return null;
			}
			Type type = Nullable.GetUnderlyingType(fieldType) ?? fieldType;
			return type.IsInstanceOfType(value) || type == typeof(object) ? value : Convert.ChangeType(value, type);
		}

		private NpgsqlConnection Connection()
		{
			// The stub opens the connection once and keeps it open until Dispose. LLBLGen's
			// adapter, by default (KeepConnectionOpen false), closes the connection after each
			// call that runs outside a transaction.
			if(_connection == null)
			{
				NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder(ConnectionString) { Enlist = false };
				_connection = new NpgsqlConnection(builder.ConnectionString);
				_connection.Open();
			}
			Transaction current = Transaction.Current;
			if(current != null && !current.Equals(_enlistedIn))
			{
				_connection.EnlistTransaction(current);
				_enlistedIn = current;
				// A TransactionScope asks for serializable isolation, which PostgreSQL enforces by aborting transactions where the
				// original database would make them wait; the work runs at read committed instead.
				using(NpgsqlCommand command = new NpgsqlCommand("SET TRANSACTION ISOLATION LEVEL READ COMMITTED", _connection))
				{
					command.ExecuteNonQuery();
				}
			}
			return _connection;
		}

		private NpgsqlCommand Command(string sql, List<NpgsqlParameter> parameters)
		{
			NpgsqlCommand command = new NpgsqlCommand(sql, Connection());
			command.Parameters.AddRange(parameters.ToArray());
			return command;
		}

		private List<object[]> Query(string sql, List<NpgsqlParameter> parameters)
		{
			List<object[]> toReturn = new List<object[]>();
			using(NpgsqlCommand command = Command(sql, parameters))
			using(NpgsqlDataReader reader = command.ExecuteReader())
			{
				while(reader.Read())
				{
					object[] row = new object[reader.FieldCount];
					reader.GetValues(row);
					toReturn.Add(row);
				}
			}
			return toReturn;
		}

		private int Execute(string sql, List<NpgsqlParameter> parameters)
		{
			using(NpgsqlCommand command = Command(sql, parameters))
			{
				return command.ExecuteNonQuery();
			}
		}

		public void Dispose()
		{
			if(_connection != null)
			{
				_connection.Dispose();
				_connection = null;
			}
		}

		private class ReferenceComparer : IEqualityComparer<EntityBase2>
		{
			public bool Equals(EntityBase2 x, EntityBase2 y)
			{
				return ReferenceEquals(x, y);
			}

			public int GetHashCode(EntityBase2 obj)
			{
				return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
			}
		}
		#endregion
	}
}
