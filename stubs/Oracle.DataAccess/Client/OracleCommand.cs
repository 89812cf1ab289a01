// Stand-in for OracleCommand, OracleParameter, OracleParameterCollection, OracleDbType and
// OracleDataReader of the Oracle ODP.NET client (Oracle.DataAccess.Client). Binding is by position,
// as with the client's default: the n-th placeholder of the text takes the n-th parameter. With
// ArrayBindCount n > 0 each parameter's Value is an array and the statement runs for its first n
// elements. Which statements the stand-in database understands is listed in StandInDatabase.cs.
using System;
using System.Collections.Generic;
using System.Data;

namespace Oracle.DataAccess.Client
{
    public enum OracleDbType
    {
        Blob,
        Date,
        Decimal,
        Object,
        Varchar2,
    }

    public sealed class OracleCommand : IDisposable
    {
        readonly OracleConnection connection;

        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            this.connection = connection;
            CommandType = CommandType.Text;
            Parameters = new OracleParameterCollection();
        }

        internal string CommandText { get; private set; }

        /// <summary>Kept only: the connection's transaction applies, as with the client.</summary>
        public OracleTransaction Transaction { get; set; }

        public CommandType CommandType { get; set; }

        /// <summary>Kept only: the stand-in runs every statement to its end.</summary>
        public int CommandTimeout { get; set; }

        public int ArrayBindCount { get; set; }

        public OracleParameterCollection Parameters { get; private set; }

        /// <summary>The number of rows changed; -1 for a query or DDL.</summary>
        public int ExecuteNonQuery()
        {
            return Execute().RowsAffected;
        }

        /// <summary>The first column of the first row, null without rows.</summary>
        public object ExecuteScalar()
        {
            StandInDatabase.Result result = Execute();
            return result.Rows != null && result.Rows.Count > 0 ? result.Rows[0][0] : null;
        }

        public OracleDataReader ExecuteReader()
        {
            return new OracleDataReader(Execute());
        }

        public void Dispose()
        {
        }

        StandInDatabase.Result Execute()
        {
            StandInDatabase database = connection.OpenDatabase();
            return database.Execute(connection, CommandType == CommandType.StoredProcedure ? "CALL " + CommandText : CommandText,
                Parameters.List, ArrayBindCount, connection.Transaction != null);
        }
    }

    public sealed class OracleParameterCollection
    {
        internal readonly List<OracleParameter> List = new List<OracleParameter>();

        public OracleParameter Add(string name, OracleDbType dbType, int size)
        {
            return Add(new OracleParameter { OracleDbType = dbType });
        }

        public OracleParameter Add(OracleParameter parameter)
        {
            List.Add(parameter);
            return parameter;
        }
    }

    public sealed class OracleParameter : IDisposable
    {
        public OracleDbType OracleDbType { get; set; }

        /// <summary>The database type of an Object parameter, e.g. "MDSYS.SDO_GEOMETRY".</summary>
        public string UdtTypeName { get; set; }

        public object Value { get; set; }

        public void Dispose()
        {
        }
    }

    public sealed class OracleDataReader : IDisposable
    {
        readonly StandInDatabase.Result result;
        int row = -1;

        internal OracleDataReader(StandInDatabase.Result result)
        {
            this.result = result;
        }

        public bool Read()
        {
            return result.Rows != null && ++row < result.Rows.Count;
        }

        /// <summary>The value of the named column in the current row; DBNull.Value for NULL.</summary>
        public object this[string name]
        {
            get
            {
                int column = Array.FindIndex(result.Columns, c => string.Equals(c, name, StringComparison.OrdinalIgnoreCase));
                if (column < 0)
                    throw new IndexOutOfRangeException(name);
                return result.Rows[row][column];
            }
        }

        public void Dispose()
        {
        }
    }
}
