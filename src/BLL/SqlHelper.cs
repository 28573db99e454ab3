/*
 * Command opens a connection from the "Mail" connection string and binds the arguments by
 * position. Query and Execute each build one command and dispose of it and its connection when
 * done.
 */
namespace ZoomLa.BLL {
    using System.Configuration;
    using System.Data;
    using Mono.Data.Sqlite;

    //打开数据库并执行命令，参数依次为 @p0、@p1 ...
    internal static class SqlHelper {
        static SqliteCommand Command(string sql, object[] args) {
            // A config without a "Mail" entry makes this line throw, since the indexer then yields
            // null.
            SqliteConnection conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["Mail"].ConnectionString);
            conn.Open();
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < args.Length; i++) {
                // Argument i is bound as @p{i}, so Execute(sql, "a", 3) binds @p0="a" and @p1=3.
                cmd.Parameters.AddWithValue("@p" + i, args[i]);
            }
            return cmd;
        }
        public static DataTable Query(string sql, params object[] args) {
            using (SqliteCommand cmd = Command(sql, args))
            using (cmd.Connection) {
                DataTable dt = new DataTable();
                new SqliteDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }
        public static int Execute(string sql, params object[] args) {
            using (SqliteCommand cmd = Command(sql, args))
            using (cmd.Connection) {
                // Callers compare this affected-row count against 0.
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
