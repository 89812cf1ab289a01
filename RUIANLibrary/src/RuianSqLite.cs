/*
 * Gives RuianSqLite the standard dispose pattern, but Dispose(bool) releases nothing, so disposing
 * only suppresses finalization.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace RUIANLibrary
{
    internal class RuianSqLite : IDisposable
    {
        protected virtual void Dispose(bool disposing)
        {
        }

        #region[ Dispose ]
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~RuianSqLite()
        {
            Dispose(false);
        }
        #endregion[ Dispose ]
    }
}
