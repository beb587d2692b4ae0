// Stands in for System.Data.OleDb with the Jet engine (Microsoft.Jet.OLEDB.4.0), over SQLite through
// Mono.Data.Sqlite: the connection. The Data Source of the Jet connection string names the SQLite
// file; where it does not exist yet, it is made from the .sql script of the same name beside it.
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            // The native library does not see MONO_IOMAP, so the Windows separators are turned here.
            string path = Regex.Match(connectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase)
                .Groups[1].Value.Replace('\\', '/');
            bool create = !File.Exists(path);
            Sqlite = new SqliteConnection("Data Source=" + path);
            if (create)
            {
                Sqlite.Open();
                using (SqliteTransaction tr = Sqlite.BeginTransaction())
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.ChangeExtension(path, ".sql")), Sqlite, tr))
                {
                    cmd.ExecuteNonQuery();
                    tr.Commit();
                }
                Sqlite.Close();
            }
        }

        public ConnectionState State
        {
            get { return Sqlite.State; }
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }
    }
}
