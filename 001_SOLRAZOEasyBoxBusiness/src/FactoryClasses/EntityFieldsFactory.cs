using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;

namespace SOLRAZO.EasyBox.Business.FactoryClasses
{
	/// <summary>Factory class to produce the fields objects of the entities.</summary>
	internal static class EntityFieldsFactory
	{
		/// <summary>Creates a new, filled IEntityFields2 object for the entity type specified.</summary>
		public static IEntityFields2 CreateEntityFieldsObject(EntityType relatedEntityType)
		{
			return new EntityFields2(CreateFields(relatedEntityType.ToString()), InheritanceInfoProviderSingleton.GetInstance(), null);
		}

		/// <summary>Creates the fields of the entity specified, its inherited fields included.</summary>
		public static IEntityFieldCore[] CreateFields(string entityName)
		{
			return FieldInfoProviderSingleton.GetInstance().GetFieldInfos(entityName).Select(info => (IEntityFieldCore)new EntityField2(info)).ToArray();
		}
	}
}
