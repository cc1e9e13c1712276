// Stand-in for SQL Server, which can't be had here: a connection over Mono.Data.Sqlite that
// runs the T-SQL that LINQ to SQL sends, rewriting the few phrases SQLite doesn't speak.
// Web.config names it as the provider of the site's connection string.
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }
    }

    public class StandInConnection : DbConnection
    {
        private readonly SqliteConnection inner = new SqliteConnection();

        public override string ConnectionString { get { return inner.ConnectionString; } set { inner.ConnectionString = value; } }
        public override string Database { get { return inner.Database; } }
        public override string DataSource { get { return inner.DataSource; } }
        /// <summary>
        /// A fixed string in this stub; SqlConnection reports the version of the server it is
        /// connected to.
        /// </summary>
        public override string ServerVersion { get { return "10.00.1600"; } }
        public override ConnectionState State { get { return inner.State; } }
        public override void ChangeDatabase(string databaseName) { inner.ChangeDatabase(databaseName); }
        public override void Open() { inner.Open(); }
        public override void Close() { inner.Close(); }

        /// <summary>
        /// The isolation level is ignored here, unlike SqlConnection, which starts the transaction
        /// at the level asked for.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new StandInTransaction(this, inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            return new StandInCommand(this, inner.CreateCommand());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public class StandInTransaction : DbTransaction
    {
        private readonly StandInConnection connection;
        internal readonly SqliteTransaction Inner;

        public StandInTransaction(StandInConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
    }

    public class StandInCommand : DbCommand
    {
        private static readonly Regex Top = new Regex(@"^SELECT TOP \((\d+)\) ", RegexOptions.Singleline);
        private static readonly Regex ToText = new Regex(@"CONVERT\(NVarChar(?:\(\w+\))?,([^()]*)\)");
        private static readonly Regex Identity = new Regex(@"\s*SELECT CONVERT\(Int,SCOPE_IDENTITY\(\)\) AS \[value\]\s*$");

        private readonly SqliteCommand inner;
        private StandInConnection connection;
        private StandInTransaction transaction;

        public StandInCommand(StandInConnection connection, SqliteCommand inner)
        {
            this.connection = connection;
            this.inner = inner;
        }

        // T-SQL -> SQLite
        public static string Translate(string sql)
        {
            sql = Identity.Replace(sql, "; SELECT last_insert_rowid() AS [value]");
            sql = ToText.Replace(sql, "CAST($1 AS TEXT)");
            Match top = Top.Match(sql);
            if (top.Success) sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            return sql;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbConnection DbConnection { get { return connection; } set { connection = (StandInConnection)value; } }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set
            {
                transaction = (StandInTransaction)value;
                inner.Transaction = transaction == null ? null : transaction.Inner;
            }
        }

        public override void Cancel() { inner.Cancel(); }
        /// <summary>
        /// Does nothing in this stub; SqlCommand.Prepare prepares the command on the server.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

        /// <summary>
        /// Unlike SqlCommand, which sends CommandText as written, each Execute method here rewrites
        /// it with Translate first.
        /// </summary>
        public override int ExecuteNonQuery()
        {
            inner.CommandText = Translate(CommandText);
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            inner.CommandText = Translate(CommandText);
            return inner.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            inner.CommandText = Translate(CommandText);
            return inner.ExecuteReader(behavior);
        }
    }
}
