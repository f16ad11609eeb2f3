/*
 * Sets up a folder entity. Static setup builds the type's custom property dictionaries with one
 * empty entry for "Id"; instance setup runs the initializing hook, fills fields and validator,
 * then member initialization, then the initialized hook.
 */
using System.Collections.Generic;
using System.Data.SqlTypes;
using SOLRAZO.EasyBox.Business;
using SOLRAZO.EasyBox.Business.HelperClasses;
using SOLRAZO.EasyBox.Business.FactoryClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
namespace SOLRAZO.EasyBox.Business.EntityClasses
{
	public partial class FolderEntity : CommonEntityBase
	{
		#region Private Members

		private void InitClassMembers()
		{
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}
			
		private static void SetupCustomPropertyHashtables()
		{
			// Runs once, from the static constructor, so every instance shares these dictionaries.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
		}
 
		#endregion
		
		
		private void InitClassEmpty(IValidator validator, IEntityFields2 fields)
		{
			OnInitializing();
			// A null fields argument, as the parameterless and id constructors pass, gets a
			// freshly created field set.
			Fields = fields ?? CreateFields();
			Validator = validator;
			InitClassMembers();

			
			OnInitialized();
		}

	
		/// <summary>
		/// These strings match the case labels used when related entities are set.
		/// </summary>
		static public class MemberNames
		{
			static public readonly string Versions = "Versions";
			static public readonly string MessageFolders = "MessageFolders";
		}
	}
}
