/*
 * Keeps one process-wide database connection, opened through either ODBC or OLE DB, behind static
 * methods that run SQL text, read result sets into jagged object arrays, fetch the identity value
 * after an insert and query OLE DB schema information. initDataBase must run first, because it
 * creates the mutex, the connection and the single shared command that the other methods reuse.
 * dbType records which of the two provider sets is live. Every statement sets CommandText on that
 * shared command, so the methods hold gm1 around it. The parameterized overloads take gm1 a second
 * time, which works because the owning thread may re-enter a Mutex.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Threading;
using System.Windows.Forms;

namespace EditLorlarix
{
    public class clsDataConnect
    {

        /// <summary>
        /// ODBC objects, used when dbType is true; initDataBase binds command to conn, and every
        /// ODBC statement reuses that command.
        /// </summary>
        public static OdbcDataReader reader;
        public static OdbcConnection conn;
        public static OdbcDataAdapter adapter;
        public static OdbcCommand command;
        
        public static DataTable dtSource;
        
        /// <summary>
        /// OLE DB counterparts, used when dbType is false. The parameterized overloads, getIdentity
        /// and the schema checks use them whatever dbType says.
        /// </summary>
        public static OleDbDataAdapter oleAdapter;
        public static OleDbConnection oleConn;
        public static OleDbCommand oleCommand;
        public static OleDbDataReader oleReader;
        /// <summary>
        /// Set to true by a successful ODBC open and to false by a successful OLE DB open; getData,
        /// ExceSql and closeDataConnect branch on it.
        /// </summary>
        public static bool dbType;
        /// <summary>
        /// Serializes use of the shared command and reader. initDataBase creates it, so any query
        /// made before that call throws NullReferenceException at WaitOne.
        /// </summary>
        public static Mutex gm1;

        public clsDataConnect()
        {
        }

        /// <summary>
        /// Disposes the connection, adapter and command of whichever provider dbType names. Any
        /// exception, such as from fields that were never set, is swallowed.
        /// </summary>
        public static void closeDataConnect()
        {
            try
            {
                if (clsDataConnect.dbType)
                {
                    clsDataConnect.conn.Dispose();
                    clsDataConnect.adapter.Dispose();
                    clsDataConnect.command.Dispose();
                }
                else
                {
                    clsDataConnect.oleConn.Dispose();
                    clsDataConnect.oleAdapter.Dispose();
                    clsDataConnect.oleCommand.Dispose();
                }
            }
            catch
            {
            }
        }

        public static bool initDataBase(string connString, int funcdbType)
        {
            // Each call creates a fresh mutex, which replaces any earlier one.
            clsDataConnect.gm1 = new Mutex();
            // funcdbType 1 selects ODBC and 0 selects OLE DB. Any other value opens nothing,
            // leaves dbType as it was and still returns true.
            switch (funcdbType)
            {
                case 1:
                    try
                    {
                        clsDataConnect.conn = new OdbcConnection(connString);
                        clsDataConnect.adapter = new OdbcDataAdapter();
                        clsDataConnect.command = new OdbcCommand();
                        clsDataConnect.command.CommandType = CommandType.Text;
                        clsDataConnect.command.Connection = clsDataConnect.conn;
                        clsDataConnect.conn.Open();
                        clsDataConnect.dbType = true;
                    }
                    catch (Exception)
                    {
                        // An ODBC failure returns false with no message, unlike the OLE DB branch
                        // below.
                        return false;
                    }
                    break;
                case 0:
                    try
                    {
                        clsDataConnect.oleConn = new OleDbConnection(connString);
                        clsDataConnect.oleAdapter = new OleDbDataAdapter();
                        clsDataConnect.oleCommand = new OleDbCommand();
                        clsDataConnect.oleCommand.CommandType = CommandType.Text;
                        clsDataConnect.oleCommand.Connection = clsDataConnect.oleConn;
                        clsDataConnect.oleConn.Open();
                        clsDataConnect.dbType = false;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return false;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Runs a statement that returns no result set on the live provider. Any exception is
        /// caught and turned into a false result, and because the catch does not rethrow, the mutex
        /// is released on both paths.
        /// </summary>
        public static bool ExceSql(string strsql)
        {
            bool flag = false;
            clsDataConnect.gm1.WaitOne();
            try
            {
                if (clsDataConnect.dbType)
                {
                    clsDataConnect.command.CommandText = strsql;
                    clsDataConnect.command.ExecuteNonQuery();
                }
                else
                {
                    clsDataConnect.oleCommand.CommandText = strsql;
                    clsDataConnect.oleCommand.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                flag = true;
            }
            clsDataConnect.gm1.ReleaseMutex();
            return !flag;
        }

        /// <summary>
        /// ExceSql on the OLE DB connection with the statement's ? placeholders taking values, in
        /// order, as parameters, which another thread's statement cannot share while it runs.
        /// </summary>
        public static bool ExceSql(string strsql, params object[] values)
        {
            // The parameters go onto oleCommand while the mutex is held, and the inner ExceSql
            // takes it again on the same thread. The finally clears them before the last release,
            // so the next statement starts with none. A call with no values binds to the
            // one-argument overload instead.
            clsDataConnect.gm1.WaitOne();
            foreach (object value in values) clsDataConnect.oleCommand.Parameters.AddWithValue("?", value);
            try { return clsDataConnect.ExceSql(strsql); }
            finally { clsDataConnect.oleCommand.Parameters.Clear(); clsDataConnect.gm1.ReleaseMutex(); }
        }

        /// <summary>
        /// getData on the OLE DB connection with the statement's ? placeholders taking values, in
        /// order, as parameters, which another thread's statement cannot share while it runs.
        /// </summary>
        public static object[][] getData(string strsql, params object[] values)
        {
            clsDataConnect.gm1.WaitOne();
            foreach (object value in values) clsDataConnect.oleCommand.Parameters.AddWithValue("?", value);
            try { return clsDataConnect.getOledbData(strsql); }
            finally { clsDataConnect.oleCommand.Parameters.Clear(); clsDataConnect.gm1.ReleaseMutex(); }
        }

        /// <summary>
        /// Dispatches on dbType. A statement that fails and one that returns no rows both yield
        /// null.
        /// </summary>
        public static object[][] getData(string strsql)
        {
            if (clsDataConnect.dbType)
            {
                return clsDataConnect.getOdbcData(strsql);
            }
            else
            {
                return clsDataConnect.getOledbData(strsql);
            }
        }

        /// <summary>
        /// The mutex must be released on every path: the early return covers a failed
        /// ExecuteReader, and the finally covers the reading loop.
        /// </summary>
        public static object[][] getOdbcData(string strsql)
        {
            bool flag = true;
            clsDataConnect.gm1.WaitOne();
            try
            {
                clsDataConnect.command.CommandText = strsql;
                clsDataConnect.reader = clsDataConnect.command.ExecuteReader();
            }
            catch (Exception)
            {
                flag = false;
            }
            if (flag == false)
            {
                clsDataConnect.gm1.ReleaseMutex();
                return null;
            }
            try
            {
                int fieldCount = clsDataConnect.reader.FieldCount;
                int num = 0;
                object[][] objArr2 = null;
                // The row array grows by one slot per row, copying the earlier row references
                // across. After the third row, objArr2 has length 3 and holds rows 0 to 2; with no
                // rows it stays null.
                while (clsDataConnect.reader.Read())
                {
                    object[][] objArr = null;
                    if (objArr2 != null)
                    {
                        objArr = objArr2;
                    }
                    objArr2 = new object[num + 1][];
                    if (objArr != null)
                    {
                        for (int i = 0; i < num; i++)
                        {
                            objArr2[i] = objArr[i];
                        }
                        objArr = null;
                    }
                    objArr2[num] = new object[fieldCount];
                    // GetValues fills the new row with one object per column, fieldCount wide, and
                    // puts DBNull in null columns.
                    clsDataConnect.reader.GetValues(objArr2[num]);
                    num++;
                }
                return objArr2;
            }
            finally
            {
                clsDataConnect.reader.Close();
                clsDataConnect.gm1.ReleaseMutex();
            }
        }

        /// <summary>
        /// Uses the same reading loop as getOdbcData, on the OLE DB reader. When the parameterized
        /// getData calls it, the parameters already on oleCommand are bound at ExecuteReader.
        /// </summary>
        public static object[][] getOledbData(string strsql)
        {
            clsDataConnect.gm1.WaitOne();
            try
            {
                clsDataConnect.oleCommand.CommandText = strsql;
                clsDataConnect.oleReader = clsDataConnect.oleCommand.ExecuteReader();
            }
            catch
            {
                clsDataConnect.gm1.ReleaseMutex();
                return null;
            }
            try
            {
                int fieldCount = clsDataConnect.oleReader.FieldCount;
                int num = 0;
                object[][] objArr2 = null;
                while (clsDataConnect.oleReader.Read())
                {
                    object[][] objArr = null;
                    if (objArr2 != null)
                    {
                        objArr = objArr2;
                    }
                    objArr2 = new object[num + 1][];
                    if (objArr != null)
                    {
                        for (int i = 0; i < num; i++)
                        {
                            objArr2[i] = objArr[i];
                        }
                        objArr = null;
                    }
                    objArr2[num] = new object[fieldCount];
                    clsDataConnect.oleReader.GetValues(objArr2[num]);
                    num++;
                }
                return objArr2;
            }
            finally
            {
                clsDataConnect.oleReader.Close();
                clsDataConnect.gm1.ReleaseMutex();
            }
        }

        /// <summary>
        /// Works only on the OLE DB connection. Returns -1 if any step after BeginTransaction
        /// throws, after rolling back the transaction; a failing BeginTransaction goes on to the
        /// caller. Holds the mutex, like ExceSql and getData, while it uses the shared command.
        /// </summary>
        public static int getIdentity(string cmdText, string tableName)
        {
            clsDataConnect.gm1.WaitOne();
            OleDbTransaction oleDbTransaction = null;
            try
            {
                oleDbTransaction = clsDataConnect.oleConn.BeginTransaction();
                // Rebinds the command to oleConn and attaches the transaction. The Transaction
                // stays set on the shared command after the method returns.
                clsDataConnect.oleCommand.Connection = clsDataConnect.oleConn;
                clsDataConnect.oleCommand.Transaction = oleDbTransaction;
                clsDataConnect.oleCommand.CommandText = cmdText;
                clsDataConnect.oleCommand.ExecuteNonQuery();
                // @@identity is read through the same command and connection as the insert, and
                // tableName is appended to the text unchanged.
                clsDataConnect.oleCommand.CommandText = "select @@identity from " + tableName;
                oleDbTransaction.Commit();
                return Convert.ToInt32(clsDataConnect.oleCommand.ExecuteScalar());
            }
            catch
            {
                // A null transaction means BeginTransaction itself failed, so there is nothing to
                // roll back and the exception is rethrown.
                if (oleDbTransaction == null) throw;
                oleDbTransaction.Rollback();
                return -1;
            }
            finally
            {
                clsDataConnect.gm1.ReleaseMutex();
            }
        }

        /// <summary>
        /// getIdentity with the insert's ? placeholders taking values, in order, as parameters,
        /// which another thread's statement cannot share while it runs.
        /// </summary>
        public static int getIdentity(string cmdText, string tableName, params object[] values)
        {
            clsDataConnect.gm1.WaitOne();
            // Uses the same nested mutex pattern as the parameterized ExceSql, so the values bind
            // to the insert that getIdentity executes.
            foreach (object value in values) clsDataConnect.oleCommand.Parameters.AddWithValue("?", value);
            try { return clsDataConnect.getIdentity(cmdText, tableName); }
            finally { clsDataConnect.oleCommand.Parameters.Clear(); clsDataConnect.gm1.ReleaseMutex(); }
        }

        public static bool fieldExitsOrNot(string tablename, string fieldname)
        {
            try
            {
                // For the Columns schema the restriction order is catalog, schema, table, column,
                // and the nulls leave catalog and schema unrestricted. Any exception, including
                // one from an unopened connection, reports false.
                object[] restrictions = { null, null, tablename, fieldname };
                DataTable oleDbSchemaTable = clsDataConnect.oleConn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, restrictions);
                return oleDbSchemaTable.Rows.Count != 0;
            }
            catch
            {
                return false;
            }
        }

        public static bool tableExitsOrNot(string tablename)
        {
            // For the Tables schema the fourth restriction is the table type, so only entries of
            // type TABLE match, not views or system tables. Unlike in fieldExitsOrNot, exceptions
            // reach the caller, and neither check takes the mutex.
            object[] restrictions = { null, null, tablename, "TABLE" };
            DataTable oleDbSchemaTable = clsDataConnect.oleConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, restrictions);
            return oleDbSchemaTable.Rows.Count != 0;
        }

        public static bool CreateAccessFile(string folderPath, string filename)
        {
            try
            {
                // A null, empty or nonexistent folder is replaced by a DataBase folder under the
                // application's startup path, which is created if it is missing.
                if (folderPath == null || folderPath == "" || !System.IO.Directory.Exists(folderPath))
                {
                    folderPath = Application.StartupPath + "\\DataBase\\";
                }
                if (!System.IO.Directory.Exists(folderPath))
                {
                    System.IO.Directory.CreateDirectory(folderPath);
                }
                ADOX.CatalogClass catalogClass = new ADOX.CatalogClass();
                // The file name gets .mdb appended and is opened with the Jet 4.0 provider, and
                // Create builds a new database at that path. Any failure, including a COM error
                // from ADOX, returns false.
                string connectionString = "provider=Microsoft.Jet.OleDb.4.0;Data Source=" + folderPath + "\\" + filename + ".mdb;";
                catalogClass.Create(connectionString);
                catalogClass = null;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool onConnect = false;
    }
}
