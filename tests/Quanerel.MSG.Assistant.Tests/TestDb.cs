/*
 * Creates one uniquely named PostgreSQL database per instance from the POS schema script and drops
 * it on Dispose. Tests get a connection config and helpers to run SQL and read single values, with
 * a connection opened and closed on every call. Parallel test runs are turned off for the whole
 * assembly because tests change the process-wide working directory.
 */
using System;
using System.IO;
using Npgsql;
using Quanerel.MSG.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quanerel.MSG.Assistant.Tests
{
    /// <summary>
    /// A fresh store database for one test class, made from stubs/pos-db.sql on the PostgreSQL
    /// server that scripts/setup.sh starts (user pos), and dropped afterwards.
    /// </summary>
    public sealed class TestDb : IDisposable
    {
        public TestDb()
        {
            // Lowercase hex keeps the name a valid unquoted identifier: t_ followed by 12
            // characters.
            Name = "t_" + Guid.NewGuid().ToString("N").Substring(0, 12);
            Execute("postgres", "CREATE DATABASE " + Name);
            // The whole schema script runs on the new database as a single command.
            Execute(Name, File.ReadAllText(Path.Combine(RepoRoot, "stubs", "pos-db.sql")));
        }

        public string Name { get; private set; }

        public static string RepoRoot
        {
            get
            {
                // Walks up from the test binaries until it reaches the folder that holds the
                // solution file.
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "Quanerel.MSG.Assistant.sln"))) dir = dir.Parent;
                return dir.FullName;
            }
        }

        public DbConfig Config
        {
            // Returns a new object each time, so callers can change it without affecting later
            // reads.
            get { return new DbConfig { Server = "127.0.0.1", Port = "5432", UserId = "pos", Password = "pos", DataBase = Name }; }
        }

        public void Execute(string sql)
        {
            Execute(Name, sql);
        }

        public object Scalar(string sql)
        {
            using (var conn = Open(Name))
            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                return cmd.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            // Pooled connections still open on the database would block DROP DATABASE, so the
            // pools are cleared first.
            NpgsqlConnection.ClearAllPools();
            Execute("postgres", "DROP DATABASE IF EXISTS " + Name);
        }

        private static NpgsqlConnection Open(string database)
        {
            // Enlist=false keeps the connection out of any ambient transaction.
            var conn = new NpgsqlConnection("Host=127.0.0.1;Port=5432;Username=pos;Password=pos;Enlist=false;Database=" + database);
            conn.Open();
            return conn;
        }

        private static void Execute(string database, string sql)
        {
            using (var conn = Open(database))
            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                cmd.ExecuteNonQuery();
            }
        }
    }
}
