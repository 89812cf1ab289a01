using System;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;

namespace Oracle.UdtBase
{
    /// <summary>
    /// Base of the classes mapped to Oracle object types. A derived class writes its attributes in
    /// MapFromCustomObject with SetValue and reads them in MapToCustomObject with GetValue; the
    /// connection and object pointer of the current call are kept for those two.
    /// </summary>
    public abstract class OracleCustomTypeBase<T> : INullable, IOracleCustomType, IOracleCustomTypeFactory
        where T : OracleCustomTypeBase<T>, new()
    {
        private bool isNull;
        private OracleConnection connection;
        private IntPtr pUdt;

        /// <summary>
        /// The Oracle NULL object of this type.
        /// </summary>
        public static T Null
        {
            get
            {
                T t = new T();
                t.isNull = true;
                return t;
            }
        }

        public bool IsNull
        {
            get { return isNull; }
        }

        public IOracleCustomType CreateObject()
        {
            return new T();
        }

        public void FromCustomObject(OracleConnection con, IntPtr pUdt)
        {
            this.connection = con;
            this.pUdt = pUdt;
            MapFromCustomObject();
        }

        public void ToCustomObject(OracleConnection con, IntPtr pUdt)
        {
            this.connection = con;
            this.pUdt = pUdt;
            MapToCustomObject();
        }

        //Vytvoření objektu na serveru
        public abstract void MapFromCustomObject();

        //Vytvoření objektu na klientovi
        public abstract void MapToCustomObject();

        /// <summary>
        /// Sets the Oracle attribute; a null value is not set, so the attribute stays NULL.
        /// </summary>
        protected void SetValue(string oracleColumnName, object value)
        {
            if (value != null)
                OracleUdt.SetValue(connection, pUdt, oracleColumnName, value);
        }

        /// <summary>
        /// Reads the Oracle attribute; a NULL reads as default(U).
        /// </summary>
        protected U GetValue<U>(string oracleColumnName)
        {
            if (OracleUdt.IsDBNull(connection, pUdt, oracleColumnName))
                return default(U);
            return (U)OracleUdt.GetValue(connection, pUdt, oracleColumnName);
        }
    }
}
