using System;
using System.Collections.Generic;
using Npgsql;
using SOLRAZO.EasyBox.DataProvider;

namespace SOLRAZO.EasyBox.Service
{
    /// <summary>Checks of the configured database, for the service site's database page.</summary>
    public static class Diagnostics
    {
        /// <summary>Null when a connection to the database opens, else why it does not.</summary>
        public static string TryConnect()
        {
            try
            {
                using (NpgsqlConnection connection = Open())
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>The database account the site connects as.</summary>
        public static string GetAccount()
        {
            using (NpgsqlConnection connection = Open())
            using (var command = new NpgsqlCommand("SELECT current_user", connection))
            {
                return (string)command.ExecuteScalar();
            }
        }

        /// <summary>What that account may do: on the database, and on each table and view.</summary>
        public static List<string> GetPermissions()
        {
            var permissions = new List<string>();
            const string sql =
                "SELECT 'Database ' || current_database() || ': ' || concat_ws(', ', " +
                "CASE WHEN has_database_privilege(current_database(), 'CONNECT') THEN 'CONNECT' END, " +
                "CASE WHEN has_database_privilege(current_database(), 'CREATE') THEN 'CREATE' END, " +
                "CASE WHEN has_database_privilege(current_database(), 'TEMPORARY') THEN 'TEMPORARY' END) " +
                "UNION ALL (SELECT table_name || ': ' || string_agg(privilege_type, ', ' ORDER BY privilege_type) " +
                "FROM information_schema.table_privileges WHERE grantee = current_user AND table_schema = 'public' " +
                "GROUP BY table_name ORDER BY table_name)";
            using (NpgsqlConnection connection = Open())
            using (var command = new NpgsqlCommand(sql, connection))
            using (NpgsqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                    permissions.Add(reader.GetString(0));
            }
            return permissions;
        }

        internal static NpgsqlConnection Open()
        {
            // Not enlisted in an ambient transaction: the checks and the fix run on their own.
            var connection = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(DataAccessAdapter.ConfiguredConnectionString) { Enlist = false }.ConnectionString);
            connection.Open();
            return connection;
        }
    }
}
