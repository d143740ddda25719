// Stand-in for the Microsoft Sync Framework 2.1 types the Sw3Sync wizard calls (provisioning and
// deprovisioning a scope, one synchronisation). Scopes are kept in memory per server and database;
// every call opens its SqlConnection, so it fails as the real one does when the server is not there.
// No tracking objects are made and no rows are copied.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;

namespace Microsoft.Synchronization
{
    public enum SyncDirectionOrder
    {
        DownloadAndUpload
    }

    public class SyncOrchestrator
    {
        public SqlSyncProvider LocalProvider { get; set; }
        public SqlSyncProvider RemoteProvider { get; set; }
        public SyncDirectionOrder Direction { get; set; }

        public void Synchronize()
        {
            // Only looks up both scopes and returns nothing, whereas the library's Synchronize
            // applies the changes and returns statistics about them.
            LocalProvider.Scope();
            RemoteProvider.Scope();
        }
    }
}

namespace Microsoft.Synchronization.Data
{
    public enum DbSyncCreationOption
    {
        Skip,
        CreateOrUseExisting
    }

    public class DbSyncTableDescription
    {
    }

    public class DbSyncScopeDescription
    {
        public DbSyncScopeDescription(string scopeName)
        {
            ScopeName = scopeName;
        }

        public string ScopeName { get; private set; }
        public Collection<DbSyncTableDescription> Tables { get; } = new Collection<DbSyncTableDescription>();
    }
}

namespace Microsoft.Synchronization.Data.SqlServer
{
    internal static class Scopes
    {
        private static readonly Dictionary<string, DbSyncScopeDescription> _scopes = new Dictionary<string, DbSyncScopeDescription>();

        private static string Key(SqlConnection connection, string scopeName)
        {
            // the server is asked first, as every provisioning call does
            bool opened = connection.State != ConnectionState.Open;
            if (opened) { connection.Open(); }
            string key = string.Format("{0}/{1}/{2}", connection.DataSource, connection.Database, scopeName).ToLower();
            if (opened) { connection.Close(); }
            return key;
        }

        public static DbSyncScopeDescription Find(SqlConnection connection, string scopeName)
        {
            DbSyncScopeDescription scope;
            lock (_scopes) { _scopes.TryGetValue(Key(connection, scopeName), out scope); }
            return scope;
        }

        public static void Set(SqlConnection connection, string scopeName, DbSyncScopeDescription scope)
        {
            string key = Key(connection, scopeName);
            lock (_scopes)
            {
                if (scope == null) { _scopes.Remove(key); }
                else if (_scopes.ContainsKey(key)) { throw new InvalidOperationException(string.Format("The scope '{0}' already exists.", scopeName)); }
                else { _scopes.Add(key, scope); }
            }
        }
    }

    public static class SqlSyncDescriptionBuilder
    {
        public static DbSyncTableDescription GetDescriptionForTable(string tableName, Collection<string> columns, SqlConnection connection)
        {
            // Returns an empty description whatever the table, columns and connection, without
            // querying the database, whereas the library reads the table's schema from the
            // database.
            return new DbSyncTableDescription();
        }

        public static DbSyncScopeDescription GetDescriptionForScope(string scopeName, SqlConnection connection)
        {
            DbSyncScopeDescription scope = Scopes.Find(connection, scopeName);
            if (scope == null) { throw new InvalidOperationException(string.Format("The scope '{0}' does not exist.", scopeName)); }
            return scope;
        }
    }

    public class SqlSyncScopeProvisioning
    {
        private readonly SqlConnection _connection;
        private readonly DbSyncScopeDescription _scope;

        public SqlSyncScopeProvisioning(SqlConnection connection) : this(connection, null) { }

        public SqlSyncScopeProvisioning(SqlConnection connection, DbSyncScopeDescription scope)
        {
            _connection = connection;
            _scope = scope;
        }

        public bool ScopeExists(string scopeName)
        {
            return Scopes.Find(_connection, scopeName) != null;
        }

        /// <summary>
        /// The option is ignored here, whereas in the library it decides whether Apply creates the
        /// base tables.
        /// </summary>
        public void SetCreateTableDefault(DbSyncCreationOption option)
        {
        }

        public void Apply()
        {
            Scopes.Set(_connection, _scope.ScopeName, _scope);
        }
    }

    public class SqlSyncScopeDeprovisioning
    {
        private readonly SqlConnection _connection;

        public SqlSyncScopeDeprovisioning(SqlConnection connection)
        {
            _connection = connection;
        }

        public void DeprovisionScope(string scopeName)
        {
            Scopes.Set(_connection, scopeName, null);
        }
    }

    public class SqlSyncProvider
    {
        private readonly string _scopeName;
        private readonly SqlConnection _connection;

        public SqlSyncProvider(string scopeName, SqlConnection connection)
        {
            _scopeName = scopeName;
            _connection = connection;
        }

        internal DbSyncScopeDescription Scope()
        {
            return SqlSyncDescriptionBuilder.GetDescriptionForScope(_scopeName, _connection);
        }
    }
}
