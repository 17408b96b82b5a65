using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using NeoSmart.AsyncLock;
using System.Threading.Tasks;
using System.Data.SQLite;

namespace Dalrotro.Sync
{    
    /// <summary>
    /// Most methods open their own connection to the database file and close it before returning.
    /// The overload that takes a connection leaves it to the caller.
    /// </summary>
    public class SQLiteHelper
    {
        SQLiteConnection _connection;
        private static SQLiteConnection _conn;
        String _connectionString = "";
        private static readonly AsyncLock _mutex = new AsyncLock();

        public SQLiteHelper()
        {
            _connectionString = GetConnectionString();
            _connection = new SQLiteConnection(_connectionString);
        }

        /// <summary>
        /// Returns an already open connection. The caller owns it and must close and dispose it.
        /// </summary>
        public SQLiteConnection GetConnection()
        {
            SQLiteConnection connection = new SQLiteConnection(GetConnectionString());
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Create initial DB, if not exists
        /// </summary>
        public void CreateSQLiteDatabase()
        {
            // The existence check matters because CreateFile makes a new zero-byte file, which
            // would wipe an existing queue database.
            if (!File.Exists(DBFilePath))
            {
                SQLiteConnection.CreateFile(DBFilePath);
            }
        }

        #region Connection string configuration

        /// <summary>
        /// Builds the connection string for the local SQLite database
        /// </summary>
        /// <returns></returns>
        public static string GetConnectionString()
        {
            // Every connection string targets the same file, so all connections see one database.
            return string.Format("Data Source={0} ; Version = 3", DBFilePath);
        }

        public static string DBFilePath
        {
            get
            {
                // The database sits beside the preference file, e.g. a preference file at
                // C:\Data\prefs.xml gives C:\Data\lxsync.sqlite.
                return Path.Combine(Path.GetDirectoryName(SyncUtils.PreferenceFilePath), "lxsync.sqlite");
            }
        }

        #endregion

        #region Methods accessing the DB

        /// <summary>
        /// This will pull back one piece of data from the database
        /// This is an extremely useful method for when we need to get back a quick number or 
        /// do a quick count of something to return as an integer value or even get back a string field
        /// </summary>
        /// <param name="commandText">The command text to execute - this will usually be an SQL command</param>
        /// <returns>This will return the value of what was requested in the SQL command</returns>
        public T ExecuteScalar<T>(string commandText)
        {
            return ExecuteScalar<T>(commandText, null);
        }

        /// <summary>
        /// T must be a type Convert.ChangeType can reach. SQLite returns integers as Int64, so
        /// COUNT(*) yields a long that becomes an int for T = int.
        /// </summary>
        public T ExecuteScalar<T>(string commandText, List<SQLiteParameter> parameters)
        {
            SQLiteConnection connection = GetConnection();
            object returnValue = null;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(commandText, connection))
            {
                try
                {
                    // Add the parameters, if they exist
                    if (parameters != null && parameters.Count > 0)
                    {
                        foreach (var p in parameters)
                        {
                            sqlCommand.Parameters.Add(p);
                        }
                    }

                    returnValue = sqlCommand.ExecuteScalar();
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // Closing in finally releases the file handle whether or not the command
                    // throws.
                    if (connection != null)
                    {
                        connection.Close();
                        connection.Dispose();
                    }
                }
            }

            // Conversion happens after the connection is closed. A query with no row gives null,
            // which becomes null for string but throws InvalidCastException for int.
            return (T)Convert.ChangeType(returnValue, typeof(T));
        }

        /// <summary>
        /// Method to Execute non query command to an SQLite Database
        /// </summary>
        /// <param name="commandText">The command text to execute - this will usually be an SQL command</param>
        /// <returns>A count of the number of records affected</returns>
        public int ExecuteNonQuery(string commandText)
        {
            return ExecuteNonQuery(commandText, null);
        }

        /// <summary>
        /// Method to Execute non query command to an DB with parameters
        /// </summary>
        /// <param name="commandText">The command text to execute - this will usually be an SQL command</param>
        /// <param name="parameters">List of parameters to execute with ExecuteNonQuery</param>
        /// <returns>A count of the number of records affected</returns>
        public int ExecuteNonQuery(string commandText, List<SQLiteParameter> parameters)
        {
            SQLiteConnection connection = GetConnection();

            int rowsAffected = 0;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(commandText, connection))
            {
                try
                {
                    // Add the parameters, if they exist
                    if (parameters != null && parameters.Count > 0)
                    {
                        foreach (var p in parameters)
                        {
                            sqlCommand.Parameters.Add(p);
                        }
                    }

                    rowsAffected = sqlCommand.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    if (connection != null)
                    {
                        connection.Close();
                        connection.Dispose();
                    }
                }
            }

            return rowsAffected;
        }

        public async Task ExecuteNonQueryAsync(string commandText)
        {
            await ExecuteNonQueryAsync(commandText, null);
        }

        /// <summary>
        /// The caller supplies the connection and owns it: it must already be open and is not
        /// closed here. No transaction is begun, so the statement commits on its own.
        /// </summary>
        public async Task ExecuteNonQueryAsync(SQLiteConnection connection, string commandText, List<SQLiteParameter> parameters)
        {
            using (var command = new SQLiteCommand(commandText, connection))
            {
                try
                {
                    command.CommandType = CommandType.Text;
                    // Add the parameters, if they exist
                    if (parameters != null && parameters.Count > 0)
                    {
                        command.Parameters.AddRange(parameters.ToArray());
                    }
                    await command.ExecuteNonQueryAsync();
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        public async Task ExecuteNonQueryAsync(string commandText, List<SQLiteParameter> parameters)
        {
            var connectionString = GetConnectionString();
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            {
                await connection.OpenAsync();
                // The single statement runs inside its own transaction on a fresh connection,
                // which is disposed when the method returns.
                using (var transaction = connection.BeginTransaction())
                {
                    using (var command = new SQLiteCommand(commandText, connection))
                    {
                        try
                        {
                            command.CommandType = CommandType.Text;
                            // Add the parameters, if they exist
                            if (parameters != null && parameters.Count > 0)
                            {
                                command.Parameters.AddRange(parameters.ToArray());
                            }
                            await command.ExecuteNonQueryAsync();
                        }
                        catch (Exception)
                        {
                            // The transaction is disposed uncommitted, which rolls it back.
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Queues one document change with ProcessingStatusId 1 and QueuedDate set to the current
        /// local time.
        /// </summary>
        public async Task ExecuteNonQueryAsync(string itemType, string name, string fullPath, int actionTypeId)
        {
            using (var conn = new SQLiteConnection(_connectionString))
            {
                conn.Open();

                // SQLite transactions belong to the connection, so the command joins this
                // transaction without its Transaction property being set.
                using (var cmd = new SQLiteCommand(conn))
                using (var transaction = conn.BeginTransaction())
                {
                    // Local time, not UTC, so these stamps compare correctly only with other
                    // local-time values.
                    DateTime dateTime = DateTime.Now;
                    string sql = "INSERT INTO document_queue (ItemType, Name, FullPath, QueuedDate, ActionTypeId, ProcessingStatusId) VALUES (@itemType, @name, @fullPath, @dateTime, @actionTypeId, 1)";
                    cmd.CommandText = sql;
                    // Names without the @ still bind to the @-prefixed placeholders in the SQL.
                    cmd.Parameters.Add(new SQLiteParameter("itemType", itemType));
                    cmd.Parameters.Add(new SQLiteParameter("name", name));
                    cmd.Parameters.Add(new SQLiteParameter("fullPath", fullPath));
                    cmd.Parameters.Add(new SQLiteParameter("dateTime", dateTime));
                    cmd.Parameters.Add(new SQLiteParameter("actionTypeId", actionTypeId));
                    // Because of ConfigureAwait(false), Commit and Close may run on a thread-pool
                    // thread rather than the UI thread.
                    await cmd.ExecuteNonQueryAsync().ConfigureAwait(false);
                    transaction.Commit();
                }
                conn.Close();
            }
        }

        private static async Task<SQLiteConnection> GetConnectionAsync()
        {
            try
            {
                using (await _mutex.LockAsync())
                {
                    if (_conn == null)
                    {
                        _conn = new SQLiteConnection(GetConnectionString());
                    }
                    return _conn;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Fill opens the closed connection and closes it again
        /// itself. No rows gives an empty table, and exceptions fault the returned task.
        /// </summary>
        public Task<DataTable> ExecuteDataTableAsync(string selectCommand, List<SQLiteParameter> parameters)
        {
            return Task.Run(() =>
            {
                DataTable dataTable = null;
                using (var connection = new SQLiteConnection(GetConnectionString()))
                {
                    using (var adapter = new SQLiteDataAdapter(selectCommand, connection))
                    {
                        adapter.SelectCommand.CommandType = CommandType.Text;
                        if (parameters != null && parameters.Count > 0)
                        {
                            adapter.SelectCommand.Parameters.AddRange(parameters.ToArray());
                        }
                        dataTable = new DataTable();
                        adapter.Fill(dataTable);
                    }
                }
                return dataTable;
            });
        }

        /// <summary>
        /// Method to return a DataTable from a select sql command to an SQLite DB
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public DataTable ExecuteDataTable(string commandText)
        {
            // Fill leaves an already open connection open, so the finally block closes it
            // explicitly.
            SQLiteConnection connection = GetConnection();
            DataTable dataTable = new DataTable();
            using (SQLiteCommand sqlCommand = new SQLiteCommand(commandText, connection))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(sqlCommand))
            {
                try
                {
                    adapter.Fill(dataTable);
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    if (adapter != null)
                    {
                        adapter.Dispose();
                    }

                    if (connection != null)
                    {
                        connection.Close();
                        connection.Dispose();
                    }
                }
            }
            return dataTable;
        }
        #endregion

    }
}
