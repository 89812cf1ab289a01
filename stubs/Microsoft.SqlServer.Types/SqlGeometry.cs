// Stands in for the package Microsoft.SqlServer.Types (class SqlGeometry), which cannot parse on
// Linux (the real package was tried: its validity check is native and throws
// PlatformNotSupportedException). Only the members the library and SqlBulkCopy under Mono use.
// WKT is checked with NetTopologySuite on Parse. Serialized bytes: SRID (int32) + WKT (string);
// the SQL Server stand-in (stubs/SqlServerStandIn) keeps them as they are and sends them back.
using System;
using System.Data.SqlTypes;
using System.IO;
using Microsoft.SqlServer.Server;
using NetTopologySuite.IO;

namespace Microsoft.SqlServer.Types
{
    [Serializable]
    [SqlUserDefinedType(Format.UserDefined, MaxByteSize = -1)]
    public class SqlGeometry : INullable, IBinarySerialize
    {
        private string _wkt;

        public SqlGeometry() { }

        public static SqlGeometry Null => new SqlGeometry();

        public bool IsNull => _wkt == null;

        public int STSrid { get; set; }

        public static SqlGeometry Parse(SqlString s)
        {
            if (s.IsNull)
                return Null;
            var geometry = new WKTReader().Read(s.Value);
            return new SqlGeometry { _wkt = geometry.AsText() };
        }

        /// <summary>The WKT text, as the real type gives it.</summary>
        public override string ToString() => _wkt ?? "Null";

        public void Read(BinaryReader r)
        {
            STSrid = r.ReadInt32();
            _wkt = r.ReadString();
        }

        public void Write(BinaryWriter w)
        {
            w.Write(STSrid);
            w.Write(_wkt);
        }
    }
}
