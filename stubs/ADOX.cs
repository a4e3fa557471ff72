// Stand-in for ADOX (Microsoft ADO Extensions), the COM library that creates an Access
// database. With the Jet stand-in in OleDb.cs, a database is an SQLite file, and Create makes
// that empty file at the connection string's Data Source.
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace ADOX
{
    public class CatalogClass
    {
        public object Create(string connectString)
        {
            string path = EditLorlarix.OleDbConnection.DataSource(connectString);
            if (File.Exists(path)) throw new IOException("Database already exists.");
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + path))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand("pragma user_version=0", connection))
                    command.ExecuteNonQuery();
            }
            return null;
        }
    }
}
