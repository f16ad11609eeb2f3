using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SOLRAZO.EasyBox.Business.HelperClasses
{
	/// <summary>Typified collection class for performance reasons, bypassing the IList(Of entity) collection in the base collection. Contains methods to perform LLBLGen Pro specific tasks like databinding and projections. Not usable with compact framework or Silverlight</summary>
	[Serializable()]
	public class EntityCollection : EntityCollectionNonGeneric
	{
		/// <summary>CTor</summary>
		public EntityCollection() : base()
		{
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public EntityCollection(IEntityFactory2 entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected EntityCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}

	/// <summary>Typified collection class which is typesafe and contains methods to perform LLBLGen Pro specific tasks like databinding and projections. For compact framework and Silverlight.</summary>
	/// <typeparam name="TEntity">The type of the entity to produce a collection for.</typeparam>
	[Serializable()]
	public class EntityCollection<TEntity> : EntityCollectionBase2<TEntity> where TEntity:EntityBase2, IEntity2
	{
		/// <summary>CTor</summary>
		public EntityCollection() : base((IEntityFactory2)null) { }

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public EntityCollection(IEntityFactory2 entityFactoryToUse) : base(entityFactoryToUse) { }

		/// <summary>CTor</summary>
		/// <param name="initialContents">The initial contents.</param>
		public EntityCollection(System.Collections.Generic.IEnumerable<TEntity> initialContents) : base(initialContents) { }

		/// <summary>CTor</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected EntityCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

	}

}
