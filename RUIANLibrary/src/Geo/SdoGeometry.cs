using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using Oracle.UdtBase;

namespace Geo
{
    /// <summary>
    /// Maps the Oracle MDSYS.SDO_GEOMETRY object: geometry type, SRID, an optional point and the
    /// element and ordinate arrays.
    /// </summary>
    [OracleCustomTypeMappingAttribute("MDSYS.SDO_GEOMETRY")]
    public class SdoGeometry : OracleCustomTypeBase<SdoGeometry>
    {
        decimal? sdo_gtype;
        decimal? sdo_srid;
        SdoPoint point;
        decimal[] elemArray;
        decimal[] ordinatesArray;

        [OracleObjectMappingAttribute("SDO_GTYPE")]
        public decimal? Sdo_Gtype
        {
            get { return sdo_gtype; }
            set { sdo_gtype = value; }
        }

        [OracleObjectMappingAttribute("SDO_SRID")]
        public decimal? Sdo_Srid
        {
            get { return sdo_srid; }
            set { sdo_srid = value; }
        }

        [OracleObjectMappingAttribute("SDO_POINT")]
        public SdoPoint Point
        {
            get { return point; }
            set { point = value; }
        }

        [OracleObjectMappingAttribute("SDO_ELEM_INFO")]
        public decimal[] ElemArray
        {
            get { return elemArray; }
            set { elemArray = value; }
        }

        [OracleObjectMappingAttribute("SDO_ORDINATES")]
        public decimal[] OrdinatesArray
        {
            get { return ordinatesArray; }
            set { ordinatesArray = value; }
        }

        //Vytvoření objektu na serveru
        public override void MapFromCustomObject()
        {
            // These names must match the mapping attributes above.
            SetValue("SDO_GTYPE", sdo_gtype);
            SetValue("SDO_SRID", sdo_srid);
            SetValue("SDO_POINT", point);
            SetValue("SDO_ELEM_INFO", elemArray);
            SetValue("SDO_ORDINATES", ordinatesArray);
        }

        //Vytvoření objektu na klientovi
        public override void MapToCustomObject()
        {
            Sdo_Gtype = GetValue<decimal?>("SDO_GTYPE");
            Sdo_Srid = GetValue<decimal?>("SDO_SRID");
            Point = GetValue<SdoPoint>("SDO_POINT");
            ElemArray = GetValue<decimal[]>("SDO_ELEM_INFO");
            OrdinatesArray = GetValue<decimal[]>("SDO_ORDINATES");
        }
    }

    /// <summary>
    /// Creates the arrays for the MDSYS.SDO_ELEM_INFO_ARRAY collection.
    /// </summary>
    [OracleCustomTypeMappingAttribute("MDSYS.SDO_ELEM_INFO_ARRAY")]
    public class SdoElemInfoArrayFactory : OracleArrayTypeFactoryBase<decimal>
    {
    }

    /// <summary>
    /// Creates the arrays for the MDSYS.SDO_ORDINATE_ARRAY collection.
    /// </summary>
    [OracleCustomTypeMappingAttribute("MDSYS.SDO_ORDINATE_ARRAY")]
    public class SdoOrdinatesArrayFactory : OracleArrayTypeFactoryBase<decimal>
    {
    }
}
