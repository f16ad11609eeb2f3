using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;

namespace SOLRAZO.EasyBox.Business.Linq
{
	/// <summary>Gives the Linq data sources the entity factory of an entity type.</summary>
	public class ElementCreator : IElementCreator2
	{
		/// <summary>Gets the factory of the entity type specified.</summary>
		public IEntityFactory2 GetFactory(Type typeOfEntity)
		{
			return ((IEntity2)Activator.CreateInstance(typeOfEntity)).GetEntityFactory();
		}
	}
}
