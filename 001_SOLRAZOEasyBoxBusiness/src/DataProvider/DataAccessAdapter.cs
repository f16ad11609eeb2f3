using System.Configuration;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SOLRAZO.EasyBox.Business.HelperClasses;

namespace SOLRAZO.EasyBox.DataProvider
{
	/// <summary>
	/// Data access adapter of the EasyBox PostgreSQL database. Each entity has a table of its own name without the Entity suffix and each
	/// field a column of its own name (a subtype's table holds its own fields and is keyed by its root's key). The connection string is the
	/// one named "EasyBox" in the configuration file; without it the database "easybox" on this machine is used.
	/// </summary>
	public class DataAccessAdapter : DataAccessAdapterBase
	{
		/// <summary>The name of the connection string setting.</summary>
		public const string ConnectionStringKeyName = "EasyBox";
		/// <summary>Used when the configuration has no connection string of that name.</summary>
		public const string DefaultConnectionString = "Host=127.0.0.1;Port=5432;Database=easybox;Username=easybox;Password=easybox";

		/// <summary>CTor</summary>
		public DataAccessAdapter()
		{
		}

		/// <summary>The connection string this adapter uses.</summary>
		public static string ConfiguredConnectionString
		{
			get
			{
				ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[ConnectionStringKeyName];
				return setting == null ? DefaultConnectionString : setting.ConnectionString;
			}
		}

		protected override string ConnectionString
		{
			get { return ConfiguredConnectionString; }
		}

		protected override IInheritanceInfoProvider InheritanceInfoProvider
		{
			get { return InheritanceInfoProviderSingleton.GetInstance(); }
		}
	}
}
