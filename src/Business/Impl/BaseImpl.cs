/*
 * Thin MySqlConnector wrapper used by every data class. Each public call opens a fresh connection
 * from the "erp" connection string, builds a command whose positional arguments become @p0, @p1
 * and so on, runs it and disposes the connection. As a result, no connection or transaction
 * outlives a single call. ExecuteTransaction is the only way to run several statements atomically.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace Talsanix.Business.Impl
{
    /// <summary>
    /// 数据库访问(参数依次为@p0,@p1...)
    /// </summary>
    public static class BaseImpl
    {
        private static MySqlConnection Open()
        {
            var conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["erp"].ConnectionString);
            conn.Open();
            return conn;
        }

        private static MySqlCommand Command(MySqlConnection conn, string sql, object[] args, MySqlTransaction tran = null)
        {
            var cmd = new MySqlCommand(sql, conn, tran);
            for (var i = 0; i < args.Length; i++)
            {
                // Argument i is bound as @p{i}, so SQL text that names @p3 needs at least four
                // arguments.
                cmd.Parameters.AddWithValue("@p" + i, args[i]);
            }
            return cmd;
        }

        public static DataTable Query(string sql, params object[] args)
        {
            using (var conn = Open())
            using (var adapter = new MySqlDataAdapter(Command(conn, sql, args)))
            {
                var table = new DataTable();
                // The connection is already open, so Fill uses it as it is and reads every row
                // into the new table.
                adapter.Fill(table);
                return table;
            }
        }

        public static int Execute(string sql, params object[] args)
        {
            using (var conn = Open())
            {
                return Command(conn, sql, args).ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql, params object[] args)
        {
            using (var conn = Open())
            {
                // ExecuteScalar returns the first column of the first row, or null when no row
                // comes back.
                return Command(conn, sql, args).ExecuteScalar();
            }
        }

        /// <summary>
        /// 在一个事务中执行
        /// </summary>
        public static void ExecuteTransaction(IEnumerable<string> sqls, params object[] args)
        {
            using (var conn = Open())
            using (var tran = conn.BeginTransaction())
            {
                foreach (var sql in sqls)
                {
                    // Every statement gets the same argument array, so each statement may use any
                    // subset of @p0, @p1 and so on.
                    Command(conn, sql, args, tran).ExecuteNonQuery();
                }
                // Commit runs only after all statements succeed. If one throws, the transaction is
                // disposed without a commit and none of its changes are kept.
                tran.Commit();
            }
        }

        public static DataTable GetDataTableResult(string sql)
        {
            return Query(sql);
        }

        public static DataRow GetDataRowResult(string sql)
        {
            return FirstRow(Query(sql));
        }

        public static DataRow FirstRow(DataTable table)
        {
            // Returns null on an empty table; callers check for null rather than catching an
            // exception.
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        /// <summary>
        /// 表的列前缀(第一列名到第一个"_"为止)
        /// </summary>
        public static string GetColumnPrefix(string table)
        {
            var column = Scalar("select column_name from information_schema.columns where table_schema = database() and table_name = @p0 order by ordinal_position limit 1", table) + "";
            // For example, a first column named po_id gives "po_". A name with no underscore, or
            // an unknown table, gives an empty prefix, because IndexOf returns -1 and Substring
            // then takes zero characters.
            return column.Substring(0, column.IndexOf('_') + 1);
        }
    }
}
