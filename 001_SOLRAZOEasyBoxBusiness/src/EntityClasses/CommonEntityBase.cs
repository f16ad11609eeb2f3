using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;

namespace SOLRAZO.EasyBox.Business.EntityClasses
{
	/// <summary>Common base class which is the base class for all generated entities which aren't a subtype of another entity.</summary>
	[Serializable]
	public abstract partial class CommonEntityBase : EntityBase2
	{
		/// <summary>The optimistic concurrency check every entity uses on update and delete.</summary>
		private static readonly IConcurrencyPredicateFactory _concurrencyPredicateFactory = new ConcurrencyPredicateFactory();

		/// <summary>CTor</summary>
		/// <param name="name">The name of the entity.</param>
		protected CommonEntityBase(string name) : base(name)
		{
			ConcurrencyPredicateFactoryToUse = _concurrencyPredicateFactory;
		}

		/// <summary>Protected CTor for deserialization</summary>
		protected CommonEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			ConcurrencyPredicateFactoryToUse = _concurrencyPredicateFactory;
		}

		/// <summary>Gets the collection of the navigator, creating it on first use; its elements point back to this entity through
		/// the navigator named.</summary>
		protected EntityCollection<TElement> GetOrCreateEntityCollection<TElement, TFactory>(string navigatorName, bool setContainingEntityInfo, bool forMN, ref EntityCollection<TElement> collection)
			where TElement : EntityBase2, IEntity2
			where TFactory : IEntityFactory2
		{
			if(collection == null)
			{
				collection = new EntityCollection<TElement>(EntityFactoryCache2.GetEntityFactory(typeof(TFactory)));
				if(setContainingEntityInfo)
				{
					RegisterMemberCollection(collection, navigatorName);
				}
			}
			return collection;
		}

		/// <summary>Method called from the constructor, before the fields are set.</summary>
		protected virtual void OnInitializing() { }

		/// <summary>Method called from the constructor, once the entity is set up.</summary>
		protected virtual void OnInitialized() { }

		/// <summary>Hook for dependency injection into the entity; nothing is injected.</summary>
		protected virtual void PerformDependencyInjection() { }

		/// <summary>Method called once the class members are set up.</summary>
		protected virtual void OnInitClassMembersComplete() { }

		/// <summary>Called for a related entity property name the entity doesn't know.</summary>
		protected virtual void OnSetRelatedEntityProperty(string propertyName, IEntityCore entity) { }
	}
}
