// Stands in for Microsoft SQL Server, which cannot run on this machine: a small TDS server on
// 127.0.0.1 that Mono's System.Data.SqlClient talks to (login without encryption, SQL batches,
// sp_executesql and stored-procedure RPCs, transactions, SqlBulkCopy's bulk load).
// Tables and rows live in memory while it runs; it understands the statements of the library's
// SQL Server path and of its Scripts/RUIAN_MSSQL_*.sql, one recogniser per statement shape (see
// Database.cs), and is no SQL engine. Geometry repair (MakeValid/STIsValid) is the database's own
// function: here every geometry counts as valid and the update changes nothing.
// Run: mono SqlServerStandIn.exe <port>    Tests call StandInServer.Start(port) / Stop().
using System;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: mono SqlServerStandIn.exe <port>");
                return 1;
            }
            var server = StandInServer.Start(port);
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
