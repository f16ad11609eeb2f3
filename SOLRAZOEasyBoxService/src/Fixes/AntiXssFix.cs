/*
 * Re-encodes stored free text in several PostgreSQL tables as HTML. Run opens one connection and
 * one transaction, then calls Fix for each entry of Columns. Fix reads each row's Id and one or
 * two text columns, passes the values through Encode, and rewrites only the rows where a value
 * changed. Everything commits at the end, so a failure in any table rolls back all of them and Run
 * returns -1.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Npgsql;
using SOLRAZO.EasyBox.Business;

namespace SOLRAZO.EasyBox.Service.Fixes
{
    /// <summary>
    /// HTML-encodes the stored free text that is not encoded yet, as the pages expect when they decode it. Text counts as encoded when
    /// encoding its decoded form gives it back.
    /// </summary>
    public static class AntiXssFix
    {
        /// <summary>The tables, with their key and their free-text columns.</summary>
        private static readonly string[][] Columns =
        {
            new[] { "Message", "Subject", "Body" },
            new[] { "Note", "Title", "Description" },
            new[] { "FolderTemporal", "Name", "Description" },
            new[] { "DistributionListTemporal", "Name", "Description" },
            new[] { "NotificationTemplate", "Title", "HtmlTemplate" },
            new[] { "NotificationConfiguration", "NotificationSubject" }
        };

        /// <summary>The number of rows changed, or -1 when the fix failed (nothing is then changed).</summary>
        public static long Run()
        {
            try
            {
                long changed = 0;
                using (NpgsqlConnection connection = Diagnostics.Open())
                using (NpgsqlTransaction transaction = connection.BeginTransaction())
                {
                    // Each entry is the table name followed by one or two columns; when an entry
                    // has no second column, Fix receives null for it.
                    foreach (string[] table in Columns)
                        changed += Fix(connection, table[0], table[1], table.Length > 2 ? table[2] : null);
                    // If any Fix throws, this line is never reached, and disposing the transaction
                    // discards its updates.
                    transaction.Commit();
                }
                return changed;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Anti XSS fix failed: " + ex.Message);
                return -1;
            }
        }

        private static long Fix(NpgsqlConnection connection, string table, params string[] columns)
        {
            // The updates wait until the reader is closed, because the connection stays busy with
            // the reader until then.
            var updates = new List<KeyValuePair<int, string[]>>();
            // When there is no second column, a literal NULL still fills the third result column,
            // so index 2 reads as null.
            string select = string.Format("SELECT \"Id\", \"{1}\", {2} FROM \"{0}\"", table, columns[0], columns[1] == null ? "NULL" : "\"" + columns[1] + "\"");
            using (var command = new NpgsqlCommand(select, connection))
            using (NpgsqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    string[] values = { reader.IsDBNull(1) ? null : reader.GetString(1), reader.IsDBNull(2) ? null : reader.GetString(2) };
                    string[] encoded = { Encode(values[0]), Encode(values[1]) };
                    if (encoded[0] != values[0] || encoded[1] != values[1])
                        updates.Add(new KeyValuePair<int, string[]>(reader.GetInt32(0), encoded));
                }
            }
            foreach (KeyValuePair<int, string[]> update in updates)
            {
                string sql = string.Format("UPDATE \"{0}\" SET \"{1}\" = @first{2} WHERE \"Id\" = @id", table, columns[0], columns[1] == null ? string.Empty : ", \"" + columns[1] + "\" = @second");
                using (var command = new NpgsqlCommand(sql, connection))
                {
                    command.Parameters.AddWithValue("first", (object)update.Value[0] ?? DBNull.Value);
                    if (columns[1] != null)
                        command.Parameters.AddWithValue("second", (object)update.Value[1] ?? DBNull.Value);
                    command.Parameters.AddWithValue("id", update.Key);
                    command.ExecuteNonQuery();
                }
            }
            return updates.Count;
        }

        /// <summary>The text encoded, or as it is when it is encoded already.</summary>
        private static string Encode(string text)
        {
            // Text whose decode-then-encode round trip gives it back is kept. For example, "a
            // &amp; b" decodes to "a & b" and encodes back to "a &amp; b", so it stays. In
            // contrast, "a & b" comes back as "a &amp; b", so it is replaced.
            if (text == null || HttpUtility.HtmlEncode(HttpUtility.HtmlDecode(text)) == text)
                return text;
            return HttpUtility.HtmlEncode(text);
        }
    }
}
