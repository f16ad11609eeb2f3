// Stand-in for the LLBLGen Pro runtime: entity collections. A collection that belongs to an entity keeps its elements' navigator
// pointing at that entity: adding sets it, removing unsets it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	public interface IEntityCollection2 : IEnumerable
	{
		int Count { get; }
		IEntityFactory2 EntityFactoryToUse { get; set; }
		IEntity2 this[int index] { get; }
		int Add(IEntity2 entity);
		void Clear();
	}

	/// <summary>The link between a collection and the entity that holds it.</summary>
	internal interface IContainedCollection
	{
		Type ElementType { get; }
		EntityBase2 ContainingEntity { get; }
		string MemberNameOnElements { get; }
		void SetContainingEntityInfo(EntityBase2 containingEntity, string memberNameOnElements);
		void RemoveWithoutSignal(IEntityCore entity);
	}

	[Serializable]
	public abstract class EntityCollectionBase2<TEntity> : IEntityCollection2, IList<TEntity>, IContainedCollection, ISerializable
		where TEntity : EntityBase2, IEntity2
	{
		private readonly List<TEntity> _items = new List<TEntity>();
		private EntityBase2 _containingEntity;
		private string _memberNameOnElements;

		protected EntityCollectionBase2(IEntityFactory2 entityFactoryToUse)
		{
			EntityFactoryToUse = entityFactoryToUse;
		}

		protected EntityCollectionBase2(IEnumerable<TEntity> initialContents) : this((IEntityFactory2)null)
		{
			foreach(TEntity entity in initialContents)
			{
				Add(entity);
			}
		}

		protected EntityCollectionBase2(SerializationInfo info, StreamingContext context)
		{
			_items.AddRange((List<TEntity>)info.GetValue("_items", typeof(List<TEntity>)));
			DoNotPerformAddIfPresent = info.GetBoolean("_doNotPerformAddIfPresent");
		}

		public IEntityFactory2 EntityFactoryToUse { get; set; }

		/// <summary>When set, an entity equal to one already held (same primary key) is not added again.</summary>
		public bool DoNotPerformAddIfPresent { get; set; }

		public int Count { get { return _items.Count; } }

		public bool IsReadOnly { get { return false; } }

		public TEntity this[int index]
		{
			get { return _items[index]; }
			set { _items[index] = value; }
		}

		IEntity2 IEntityCollection2.this[int index] { get { return _items[index]; } }

		public int Add(TEntity entity)
		{
			if(DoNotPerformAddIfPresent && _items.Contains(entity))
			{
				return _items.IndexOf(entity);
			}
			if(_containingEntity != null && _items.Any(e => ReferenceEquals(e, entity)))
			{
				return _items.IndexOf(entity);
			}
			_items.Add(entity);
			if(_containingEntity != null)
			{
				entity.SetRelatedEntityFromCollection(_containingEntity, _memberNameOnElements);
			}
			return _items.Count - 1;
		}

		void ICollection<TEntity>.Add(TEntity entity)
		{
			Add(entity);
		}

		int IEntityCollection2.Add(IEntity2 entity)
		{
			return Add((TEntity)entity);
		}

		public void Insert(int index, TEntity entity)
		{
			_items.Insert(index, entity);
			if(_containingEntity != null)
			{
				entity.SetRelatedEntityFromCollection(_containingEntity, _memberNameOnElements);
			}
		}

		public bool Remove(TEntity entity)
		{
			int index = _items.FindIndex(e => ReferenceEquals(e, entity));
			if(index < 0)
			{
				index = _items.IndexOf(entity);
			}
			if(index < 0)
			{
				return false;
			}
			RemoveAt(index);
			return true;
		}

		public void RemoveAt(int index)
		{
			TEntity entity = _items[index];
			_items.RemoveAt(index);
			if(_containingEntity != null)
			{
				entity.UnsetRelatedEntityFromCollection(_containingEntity, _memberNameOnElements);
			}
		}

		public void RemoveRange(IEnumerable<TEntity> entities)
		{
			foreach(TEntity entity in entities.ToList())
			{
				Remove(entity);
			}
		}

		public void Clear()
		{
			while(_items.Count > 0)
			{
				RemoveAt(_items.Count - 1);
			}
		}

		public bool Contains(TEntity entity)
		{
			return _items.Contains(entity);
		}

		public int IndexOf(TEntity entity)
		{
			return _items.IndexOf(entity);
		}

		public void CopyTo(TEntity[] array, int arrayIndex)
		{
			_items.CopyTo(array, arrayIndex);
		}

		public IEnumerator<TEntity> GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		Type IContainedCollection.ElementType { get { return typeof(TEntity); } }

		EntityBase2 IContainedCollection.ContainingEntity { get { return _containingEntity; } }

		string IContainedCollection.MemberNameOnElements { get { return _memberNameOnElements; } }

		void IContainedCollection.SetContainingEntityInfo(EntityBase2 containingEntity, string memberNameOnElements)
		{
			_containingEntity = containingEntity;
			_memberNameOnElements = memberNameOnElements;
		}

		void IContainedCollection.RemoveWithoutSignal(IEntityCore entity)
		{
			int index = _items.FindIndex(e => ReferenceEquals(e, entity));
			if(index >= 0)
			{
				_items.RemoveAt(index);
			}
		}

		/// <summary>
		/// In this stub only the items and the DoNotPerformAddIfPresent flag are written, so a
		/// deserialized collection has no EntityFactoryToUse and belongs to no entity; the LLBLGen
		/// runtime's collection keeps its factory across serialization.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_items", _items);
			info.AddValue("_doNotPerformAddIfPresent", DoNotPerformAddIfPresent);
		}
	}

	/// <summary>A collection of entities of any type the factory makes, such as a prefetch path fills.</summary>
	[Serializable]
	public class EntityCollectionNonGeneric : EntityCollectionBase2<EntityBase2>
	{
		public EntityCollectionNonGeneric() : base((IEntityFactory2)null)
		{
		}

		public EntityCollectionNonGeneric(IEntityFactory2 entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		protected EntityCollectionNonGeneric(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
