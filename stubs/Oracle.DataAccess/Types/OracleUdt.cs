// Stand-in for the user-defined type support of the Oracle ODP.NET client (Oracle.DataAccess.Types):
// the custom-type interfaces and mapping attributes, and OracleUdt, through which a custom type
// reads and writes the attributes of a database object.
// The stand-in database knows the Spatial object types (MDSYS.SDO_GEOMETRY, MDSYS.SDO_POINT_TYPE
// and the two MDSYS number collections) and stores such a value as its constructor text, e.g.
// MDSYS.SDO_GEOMETRY(2001, 5514, MDSYS.SDO_POINT_TYPE(-700000.5, -1000000.25, NULL), MDSYS.SDO_ELEM_INFO_ARRAY(1, 1, 1), NULL).
// As with the client, a .NET class takes part only through a class mapped to the database type
// with OracleCustomTypeMappingAttribute (collections through an IOracleArrayTypeFactory).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Oracle.DataAccess.Client;

namespace Oracle.DataAccess.Types
{
    public interface IOracleCustomType
    {
        /// <summary>Writes the .NET object's attributes into the database object pUdt.</summary>
        void FromCustomObject(OracleConnection con, IntPtr pUdt);

        /// <summary>Reads the database object pUdt into the .NET object.</summary>
        void ToCustomObject(OracleConnection con, IntPtr pUdt);
    }

    public interface IOracleCustomTypeFactory
    {
        IOracleCustomType CreateObject();
    }

    public interface IOracleArrayTypeFactory
    {
        Array CreateArray(int numElems);

        Array CreateStatusArray(int numElems);
    }

    /// <summary>Maps a class or factory to a database type name such as "MDSYS.SDO_GEOMETRY".</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class OracleCustomTypeMappingAttribute : Attribute
    {
        public OracleCustomTypeMappingAttribute(string udtTypeName)
        {
            UdtTypeName = udtTypeName;
        }

        internal string UdtTypeName { get; private set; }
    }

    /// <summary>Maps a member to a database object attribute.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class OracleObjectMappingAttribute : Attribute
    {
        public OracleObjectMappingAttribute(string attributeName)
        {
        }
    }

    public static class OracleUdt
    {
        /// <summary>Attributes of the object types, in order, with their types ("NUMBER" for a number).</summary>
        static readonly Dictionary<string, string[][]> objectTypes = new Dictionary<string, string[][]>
        {
            { "MDSYS.SDO_GEOMETRY", new[] {
                new[] { "SDO_GTYPE", "NUMBER" }, new[] { "SDO_SRID", "NUMBER" },
                new[] { "SDO_POINT", "MDSYS.SDO_POINT_TYPE" }, new[] { "SDO_ELEM_INFO", "MDSYS.SDO_ELEM_INFO_ARRAY" },
                new[] { "SDO_ORDINATES", "MDSYS.SDO_ORDINATE_ARRAY" } } },
            { "MDSYS.SDO_POINT_TYPE", new[] { new[] { "X", "NUMBER" }, new[] { "Y", "NUMBER" }, new[] { "Z", "NUMBER" } } },
        };

        /// <summary>Collection types of numbers.</summary>
        static readonly string[] collectionTypes = { "MDSYS.SDO_ELEM_INFO_ARRAY", "MDSYS.SDO_ORDINATE_ARRAY" };

        /// <summary>One database object while a custom type fills or reads it.</summary>
        class UdtObject
        {
            internal string TypeName;
            internal Dictionary<string, object> Values = new Dictionary<string, object>();
        }

        public static object GetValue(OracleConnection con, IntPtr pUdt, string attrName)
        {
            object value;
            Object(pUdt, attrName).Values.TryGetValue(attrName.ToUpperInvariant(), out value);
            return value ?? DBNull.Value;
        }

        public static bool IsDBNull(OracleConnection con, IntPtr pUdt, string attrName)
        {
            return GetValue(con, pUdt, attrName) == DBNull.Value;
        }

        public static void SetValue(OracleConnection con, IntPtr pUdt, string attrName, object value)
        {
            Object(pUdt, attrName).Values[attrName.ToUpperInvariant()] = value;
        }

        static UdtObject Object(IntPtr pUdt, string attrName)
        {
            UdtObject udt = (UdtObject)GCHandle.FromIntPtr(pUdt).Target;
            if (!objectTypes[udt.TypeName].Any(a => a[0] == attrName.ToUpperInvariant()))
                throw new OracleException("ORA-22806: not an object or REF: " + udt.TypeName + "." + attrName);
            return udt;
        }

        /// <summary>
        /// The constructor text of a value of the database type typeName, or "NULL".
        /// </summary>
        internal static string ToText(OracleConnection con, string typeName, object value)
        {
            typeName = (typeName ?? "").ToUpperInvariant();
            if (value == null || value == DBNull.Value || (value is INullable && ((INullable)value).IsNull))
                return "NULL";
            if (typeName == "NUMBER")
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            Type mapped = MappedType(typeName);
            if (collectionTypes.Contains(typeName))
            {
                if (!typeof(IOracleArrayTypeFactory).IsAssignableFrom(mapped) || !(value is Array))
                    throw new OracleException("ORA-22814: invalid value for collection " + typeName);
                return typeName + "(" + string.Join(", ", ((Array)value).Cast<object>().Select(v => ToText(con, "NUMBER", v))) + ")";
            }
            if (!objectTypes.ContainsKey(typeName) || !mapped.IsInstanceOfType(value))
                throw new OracleException("ORA-00932: inconsistent datatypes: expected " + typeName + " got " + value.GetType().FullName);
            UdtObject udt = new UdtObject { TypeName = typeName };
            GCHandle handle = GCHandle.Alloc(udt);
            try
            {
                ((IOracleCustomType)value).FromCustomObject(con, GCHandle.ToIntPtr(handle));
            }
            finally
            {
                handle.Free();
            }
            return typeName + "(" + string.Join(", ", objectTypes[typeName].Select(a => ToText(con, a[1], udt.Values.ContainsKey(a[0]) ? udt.Values[a[0]] : null))) + ")";
        }

        static readonly Dictionary<string, Type> mappedTypes = new Dictionary<string, Type>();

        /// <summary>The loaded class mapped to the database type, as the client finds it.</summary>
        static Type MappedType(string typeName)
        {
            lock (mappedTypes)
            {
                Type mapped;
                if (!mappedTypes.TryGetValue(typeName, out mapped))
                    mappedTypes[typeName] = mapped = FindMappedType(typeName);
                return mapped;
            }
        }

        static Type FindMappedType(string typeName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                foreach (Type type in types)
                {
                    OracleCustomTypeMappingAttribute mapping = (OracleCustomTypeMappingAttribute)Attribute.GetCustomAttribute(type, typeof(OracleCustomTypeMappingAttribute));
                    if (mapping != null && string.Equals(mapping.UdtTypeName, typeName, StringComparison.OrdinalIgnoreCase))
                        return type;
                }
            }
            throw new OracleException("Custom type mapping for '" + typeName + "' is not specified or is invalid.");
        }
    }
}
