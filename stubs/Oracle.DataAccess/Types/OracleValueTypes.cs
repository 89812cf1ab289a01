// Stand-in for the value types of the Oracle ODP.NET client (Oracle.DataAccess.Types):
// OracleString, OracleDecimal, OracleDate and OracleBlob, with the members the library calls.
// A default(...) value of each struct is NULL, as with the client.
using System;

namespace Oracle.DataAccess.Types
{
    /// <summary>A value that can be the database NULL.</summary>
    public interface INullable
    {
        bool IsNull { get; }
    }

    public struct OracleString : INullable
    {
        public static readonly OracleString Null = new OracleString();

        readonly string value;

        OracleString(string value)
        {
            this.value = value;
        }

        public bool IsNull
        {
            get { return value == null; }
        }

        internal string Value
        {
            get { return value; }
        }

        /// <summary>A null string gives NULL.</summary>
        public static explicit operator OracleString(string value)
        {
            return new OracleString(value);
        }
    }

    public struct OracleDecimal : INullable
    {
        public static readonly OracleDecimal Null = new OracleDecimal();

        readonly decimal? value;

        OracleDecimal(decimal value)
        {
            this.value = value;
        }

        public bool IsNull
        {
            get { return !value.HasValue; }
        }

        internal decimal Value
        {
            get { return value.Value; }
        }

        public static explicit operator OracleDecimal(decimal value)
        {
            return new OracleDecimal(value);
        }
    }

    public struct OracleDate : INullable
    {
        readonly DateTime? value;

        public OracleDate(DateTime value)
        {
            this.value = value;
        }

        public bool IsNull
        {
            get { return !value.HasValue; }
        }

        internal DateTime Value
        {
            get { return value.Value; }
        }
    }

    /// <summary>The library binds BLOB columns only as arrays of null references.</summary>
    public sealed class OracleBlob
    {
        OracleBlob()
        {
        }
    }
}
