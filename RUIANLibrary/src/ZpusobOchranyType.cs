/*
 * Declares a public class with no members except a parameterless constructor.
 */
using System.Windows.Forms;
using Oracle.DataAccess.Client;

using Oracle.DataAccess.Types;

namespace RUIANLibrary
{
    public class ZpusobOchranyType
    {
       
        public ZpusobOchranyType() { }
    }
  }
