// Stand-in for OracleConnection and OracleTransaction of the Oracle ODP.NET client
// (Oracle.DataAccess.Client). Open attaches the connection to the stand-in database named by the
// connection string's Data Source (see StandInDatabase.cs). A transaction's work is kept by Commit
// and discarded by Rollback, by Dispose without Commit and by closing the connection; a statement
// run outside a transaction is committed at once.
using System;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleConnection : IDisposable
    {
        readonly string connectionString;

        public OracleConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>The opened database, null while closed.</summary>
        internal StandInDatabase Database { get; private set; }

        /// <summary>The running transaction, null outside one.</summary>
        internal OracleTransaction Transaction { get; set; }

        public void Open()
        {
            Database = StandInDatabase.Open(connectionString);
        }

        /// <summary>Can be called any number of times; an open transaction is rolled back.</summary>
        public void Close()
        {
            if (Transaction != null)
                Transaction.Rollback();
            Database = null;
        }

        public void Dispose()
        {
            Close();
        }

        public OracleTransaction BeginTransaction()
        {
            OpenDatabase();
            Transaction = new OracleTransaction(this);
            return Transaction;
        }

        internal StandInDatabase OpenDatabase()
        {
            if (Database == null)
                throw new InvalidOperationException("Connection must be open for this operation");
            return Database;
        }
    }

    public sealed class OracleTransaction : IDisposable
    {
        readonly OracleConnection connection;

        internal OracleTransaction(OracleConnection connection)
        {
            this.connection = connection;
        }

        public void Commit()
        {
            End().Save();
        }

        public void Rollback()
        {
            End().Load();
        }

        /// <summary>Without Commit or Rollback before, the work is discarded.</summary>
        public void Dispose()
        {
            if (connection.Transaction == this)
                Rollback();
        }

        StandInDatabase End()
        {
            if (connection.Transaction != this)
                throw new InvalidOperationException("Transaction has already been completed");
            connection.Transaction = null;
            return connection.OpenDatabase();
        }
    }
}
