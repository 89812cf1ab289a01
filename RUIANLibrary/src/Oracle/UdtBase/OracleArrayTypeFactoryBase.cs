/*
 * Allocates a plain array of T with the requested length for an Oracle collection type, and
 * returns no status array, so no status is kept for each element.
 */
using System;
using Oracle.DataAccess.Types;

namespace Oracle.UdtBase
{
    public abstract class OracleArrayTypeFactoryBase<T> : IOracleArrayTypeFactory
    {
        public Array CreateArray(int numElems)
        {
            return new T[numElems];
        }


        public Array CreateStatusArray(int numElems)
        {
            // No status array needed, return null
            return null;
        }

       
    }


}
