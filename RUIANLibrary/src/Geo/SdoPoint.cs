/*
 * Maps the Oracle spatial point object type to a .NET class with three nullable decimal
 * coordinates, so points can be sent to and read from Oracle through the generic custom-type base
 * class.
 */
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using Oracle.UdtBase;

namespace Geo
{
    [OracleCustomTypeMappingAttribute("MDSYS.SDO_POINT_TYPE")]
    public class SdoPoint : OracleCustomTypeBase<SdoPoint>
    {
        decimal? x;
        decimal? y;
        decimal? z;

        [OracleObjectMappingAttribute("X")]
        public decimal? X
        {
            get { return x; }
            set { x = value; }
        }

        [OracleObjectMappingAttribute("Y")]
        public decimal? Y
        {
            get { return y; }
            set { y = value; }
        }

        [OracleObjectMappingAttribute("Z")]
        public decimal? Z
        {
            get { return z; }
            set { z = value; }
        }

        //Vytvoření objektu na serveru
        public override void MapFromCustomObject()
        {
            // The string keys here must match the names in the mapping attributes on the
            // properties, or the values are not paired with the right object attributes.
            SetValue("X", x);
            SetValue("Y", y);
            SetValue("Z", z);
        }

        //Vytvoření objektu na klientovi
        public override void MapToCustomObject()
        {
            // Coordinates stay nullable, so an unset value such as a missing Z stays null instead
            // of becoming 0.
            X = GetValue<decimal?>("X");
            Y = GetValue<decimal?>("Y");
            Z = GetValue<decimal?>("Z");
        }
    }

   
}
