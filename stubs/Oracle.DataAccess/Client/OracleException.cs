// Stand-in for OracleException of the Oracle ODP.NET client (Oracle.DataAccess.Client): the error
// the stand-in database reports, with an Oracle-style message ("ORA-00942: ...").
using System;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleException : Exception
    {
        internal OracleException(string message)
            : base(message)
        {
        }
    }
}
