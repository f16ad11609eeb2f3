// Stands in for SharePoint 2010 (Microsoft.SharePoint) for the EasyBox example site and host program: persisted objects, kept in memory for the life of the process.
using System;
using System.Collections.Generic;

namespace Microsoft.SharePoint.Administration
{
	/// <summary>
	/// An object stored by <see cref="Update()"/> under its parent, type and name, replacing an earlier one of the same key;
	/// the parent finds it with <see cref="GetChild{T}"/>. The store is the process's memory.
	/// </summary>
	public class SPPersistedObject
	{
		private static readonly Dictionary<Tuple<Guid, Type, string>, SPPersistedObject> store = new Dictionary<Tuple<Guid, Type, string>, SPPersistedObject>();

		protected SPPersistedObject()
		{
			Id = Guid.NewGuid();
		}

		public SPPersistedObject(string name, SPPersistedObject parent) : this()
		{
			Name = name;
			Parent = parent;
		}

		public string Name { get; set; }

		public SPPersistedObject Parent { get; private set; }

		public Guid Id { get; set; }

		public virtual void Update()
		{
			lock (store)
				store[Key(Parent, GetType(), Name)] = this;
		}

		public virtual void Update(bool ensure)
		{
			Update();
		}

		public virtual void Delete()
		{
			lock (store)
				store.Remove(Key(Parent, GetType(), Name));
		}

		public virtual void Unprovision()
		{
		}

		public virtual void Uncache()
		{
		}

		/// <summary>The stored child of this object of type T and that name, or null.</summary>
		public T GetChild<T>(string name) where T : SPPersistedObject
		{
			SPPersistedObject child;
			lock (store)
				store.TryGetValue(Key(this, typeof(T), name), out child);
			return (T)child;
		}

		private static Tuple<Guid, Type, string> Key(SPPersistedObject parent, Type type, string name)
		{
			return Tuple.Create(parent == null ? Guid.Empty : parent.Id, type, name);
		}
	}

	/// <summary>Marks a field of a persisted object as persisted; here every object is kept whole in memory.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class PersistedAttribute : Attribute
	{
	}
}
