// Stand-in for Devart.Data.Oracle, which is not available here: connection strings can be edited, but no Oracle
// driver or server exists, so a connection cannot be opened.
using System;
using System.Data;
using System.Data.Common;

namespace Devart.Data.Oracle
{
    public class OracleConnection : DbConnection
    {
        public OracleConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString { get; set; }
        public override string Database { get { return ""; } }
        public override string DataSource { get { return new OracleConnectionStringBuilder(ConnectionString).Server; } }
        public override string ServerVersion { get { return ""; } }
        /// <summary>
        /// Always Closed here, since Open throws and Close does nothing.
        /// </summary>
        public override ConnectionState State { get { return ConnectionState.Closed; } }

        public override void Open()
        {
            throw new NotSupportedException("Oracle connections cannot be opened here: the Devart Oracle driver is a stand-in and no Oracle server is available.");
        }

        public override void Close() { }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw new InvalidOperationException("The connection is not open."); }

        /// <summary>
        /// Throws, whereas Devart's connection creates an OracleCommand even while it is closed.
        /// </summary>
        protected override DbCommand CreateDbCommand() { throw new NotSupportedException(); }
    }

    public class OracleConnectionStringBuilder : DbConnectionStringBuilder
    {
        public OracleConnectionStringBuilder(string connectionString) { ConnectionString = connectionString; }

        public string Server { get { return Get("Server"); } set { this["Server"] = value; } }
        public string Sid { get { return Get("Sid"); } set { this["Sid"] = value; } }
        public string UserId { get { return Get("User Id"); } set { this["User Id"] = value; } }
        public string Password { get { return Get("Password"); } set { this["Password"] = value; } }
        public int Port { get { return string.IsNullOrEmpty(Get("Port")) ? 1521 : int.Parse(Get("Port")); } set { this["Port"] = value; } }

        private string Get(string keyword)
        {
            object value;
            return TryGetValue(keyword, out value) ? Convert.ToString(value) : "";
        }
    }
}
