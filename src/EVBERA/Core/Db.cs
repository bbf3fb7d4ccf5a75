using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.Hosting;
using Mono.Data.Sqlite;

namespace EVBERA.Core
{
    /// <summary>
    /// The portal's one SQLite database. Values always travel as parameters: each '?' in the SQL
    /// takes the next argument.
    /// </summary>
    public static class Db
    {
        private static string _dataFolder;
        private static readonly object CreateLock = new object();

        /// <summary>
        /// The data folder: the EVBERA_DATA_FOLDER environment variable, else the DataFolder
        /// setting of web.config (a ~/ path is taken from the site root).
        /// </summary>
        public static string DataFolder
        {
            get
            {
                if (_dataFolder == null)
                {
                    var folder = Environment.GetEnvironmentVariable("EVBERA_DATA_FOLDER");
                    if (string.IsNullOrEmpty(folder)) folder = ConfigurationManager.AppSettings["DataFolder"] ?? "~/App_Data";
                    if (folder.StartsWith("~/")) folder = HostingEnvironment.MapPath(folder);
                    Directory.CreateDirectory(folder);
                    _dataFolder = folder;
                }
                return _dataFolder;
            }
            set { _dataFolder = value; }
        }

        public static string DatabaseFile
        {
            get { return Path.Combine(DataFolder, ConfigurationManager.AppSettings["DatabaseFile"] ?? "portal.db"); }
        }

        /// <summary>
        /// Creates the database from the shipped schema files (App_Data/schema/*.sql, in name order)
        /// when the file is absent.
        /// </summary>
        public static void EnsureCreated()
        {
            lock (CreateLock)
            {
                if (File.Exists(DatabaseFile)) return;
                var schemaFolder = HostingEnvironment.MapPath("~/App_Data/schema");
                var temp = DatabaseFile + ".new";
                File.Delete(temp);
                using (var connection = new SqliteConnection("Data Source=" + temp))
                {
                    connection.Open();
                    foreach (var file in Directory.GetFiles(schemaFolder, "*.sql").OrderBy(f => f, StringComparer.Ordinal))
                    {
                        using (var command = new SqliteCommand(File.ReadAllText(file), connection))
                            command.ExecuteNonQuery();
                    }
                }
                File.Move(temp, DatabaseFile);
            }
        }

        public static SqliteConnection Open()
        {
            var connection = new SqliteConnection("Data Source=" + DatabaseFile);
            connection.Open();
            using (var pragma = new SqliteCommand("PRAGMA foreign_keys = ON; PRAGMA busy_timeout = 5000;", connection))
                pragma.ExecuteNonQuery();
            return connection;
        }

        private static SqliteCommand Command(SqliteConnection connection, string sql, object[] args)
        {
            var command = new SqliteCommand(sql, connection);
            foreach (var arg in args)
                command.Parameters.Add(new SqliteParameter { Value = arg ?? DBNull.Value });
            return command;
        }

        /// <summary>Runs a statement; returns the rows it changed.</summary>
        public static int Execute(string sql, params object[] args)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, args))
                return command.ExecuteNonQuery();
        }

        /// <summary>Runs an INSERT; returns the new row's id.</summary>
        public static long Insert(string sql, params object[] args)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, args))
            {
                command.ExecuteNonQuery();
                command.CommandText = "SELECT last_insert_rowid()";
                command.Parameters.Clear();
                return Convert.ToInt64(command.ExecuteScalar());
            }
        }

        /// <summary>The first column of the first row, or null.</summary>
        public static object Scalar(string sql, params object[] args)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, args))
            {
                var value = command.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }

        /// <summary>Maps each row of the result.</summary>
        public static List<T> Query<T>(string sql, Func<IDataRecord, T> map, params object[] args)
        {
            var list = new List<T>();
            using (var connection = Open())
            using (var command = Command(connection, sql, args))
            using (var reader = command.ExecuteReader())
                while (reader.Read()) list.Add(map(reader));
            return list;
        }

        /// <summary>The whole result as a table, for data binding.</summary>
        public static DataTable Table(string sql, params object[] args)
        {
            var table = new DataTable();
            using (var connection = Open())
            using (var command = Command(connection, sql, args))
            using (var reader = command.ExecuteReader())
                table.Load(reader);
            return table;
        }
    }
}
