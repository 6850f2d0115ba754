/*
 * Wraps a single SQLite file for reading and writing rows. GetDataTable copies a query's full
 * result into a DataTable that outlives the connection. Insert and Update put the table name, the
 * column names and numbered placeholders @p0, @p1, … into the SQL text. They then pass the same
 * dictionary to ExecuteNonQuery, which binds its values in matching order. The only state is the
 * connection string, which is fixed at construction.
 */
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace TelvaRix.Data.Database
{
    /// <summary>
    /// One SQLite file. Each call opens its own connection and closes it when done. Values go in
    /// as parameters; the where clauses are the callers' own.
    /// </summary>
    public class SQLiteDatabase
    {
        #region Private Member

        /// <summary>
        /// Every method opens a new connection from this string, so no connection stays open
        /// between calls.
        /// </summary>
        private string mConnectionString;

        #endregion

        #region Construction

        public SQLiteDatabase(string strFile)
        {
            mConnectionString = new SqliteConnectionStringBuilder { DataSource = strFile }.ConnectionString;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The caller's SQL runs as written, with no parameters bound.
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            DataTable dt = new DataTable();
            using (SqliteConnection conn = new SqliteConnection(mConnectionString))
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                conn.Open();
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    // Load takes the columns from the reader and reads every row before the
                    // connection is closed.
                    dt.Load(reader);
                }
            }
            return dt;
        }

        public void Insert(string table, Dictionary<string, string> columnValue)
        {
            List<string> columns = new List<string>();
            List<string> parameters = new List<string>();
            foreach (string column in columnValue.Keys)
            {
                columns.Add(column);
                // Reading Count before adding numbers the placeholders from 0 in key order.
                parameters.Add("@p" + parameters.Count);
            }
            ExecuteNonQuery(string.Format("INSERT INTO {0} ({1}) VALUES ({2})", table,
                string.Join(", ", columns), string.Join(", ", parameters)), columnValue);
        }

        public void Update(string table, Dictionary<string, string> columnValue, string where)
        {
            List<string> assignments = new List<string>();
            foreach (string column in columnValue.Keys)
            {
                // Keys Name and Age give "Name = @p0, Age = @p1"; the where text follows WHERE
                // unchanged.
                assignments.Add(column + " = @p" + assignments.Count);
            }
            ExecuteNonQuery(string.Format("UPDATE {0} SET {1} WHERE {2}", table,
                string.Join(", ", assignments), where), columnValue);
        }

        public void Delete(string table, string where)
        {
            // The empty dictionary binds no parameters.
            ExecuteNonQuery(string.Format("DELETE FROM {0} WHERE {1}", table, where), new Dictionary<string, string>());
        }

        #endregion

        #region Helpers

        /// <summary>
        /// The values bind to @p0, @p1, ... in the order of the dictionary's keys.
        /// </summary>
        private void ExecuteNonQuery(string sql, Dictionary<string, string> columnValue)
        {
            using (SqliteConnection conn = new SqliteConnection(mConnectionString))
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                // A Dictionary's Values come in the same order as its Keys, so the nth value binds
                // to @pn.
                foreach (string value in columnValue.Values)
                {
                    cmd.Parameters.AddWithValue("@p" + cmd.Parameters.Count, value);
                }
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        #endregion
    }
}
