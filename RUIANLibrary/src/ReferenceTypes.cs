/*
 * Binds the exchange-format references and the attribute lists of buildings and parcels through
 * XmlSerializer. Each reference class is an outer element in the exchange-format namespace that
 * wraps a single code element from a namespace of its own. That pair of namespaces must match the
 * XML exactly or the code stays null. The list classes create their lists in the constructor and
 * add one item object per repeated child. The item classes also carry an owner key marked
 * XmlIgnore, which the serializer neither reads nor writes.
 */
namespace RUIANLibrary {
    using System.Xml.Serialization;
    
    
    #region References
    /// <summary>
    /// Kod is read from a child in the StatIntTypy namespace, not the namespace of StatType itself;
    /// an absent Kod leaves null, while non-integer text makes XmlSerializer throw.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class StatType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    /// <summary>
    /// Same shape as StatType; only the namespace of Kod differs, and it must be written exactly as
    /// here for the element to bind.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class RegionSoudrznostiType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class VuscType {
        
        /// <summary>
        /// A Kod element in the namespace that another reference class uses, such as the one in
        /// KrajType, does not bind here and leaves Kod null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class KrajType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class OkresType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class OrpType {
        
        /// <summary>
        /// Kod is an int, so a value above 2147483647 cannot be read into this reference and makes
        /// deserialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class PouType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class ObecType {
        
        /// <summary>
        /// A null Kod means no Kod element was given, which callers must tell apart from a code of
        /// 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class SpravniObvodType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class MopType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class MomcType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class KatastralniUzemiType {
        
        /// <summary>
        /// Same pattern again, with the KatUzIntTypy namespace for Kod.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class UliceType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class StavebniObjektType {
        
        /// <summary>
        /// Same pattern, with Kod in the StavObjIntTypy namespace, the one the building list types
        /// below also use.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class ParcelaType {
        
        /// <summary>
        /// Unlike the other references, the parcel is identified by a long Id element rather than
        /// an int Kod, so values past the int range, such as 3000000000, still fit.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<long> Id { get; set; }
    }
    #endregion
    
    #region Lists and items
    /// <summary>
    /// soi:ZpusobyOchrany of a building.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
    public class ZpusobOchranySeznamType {
        
        /// <summary>
        /// Creating the list here means a list element without children still gives an empty list
        /// rather than null, and a freshly built object can be added to at once.
        /// </summary>
        public ZpusobOchranySeznamType() {
            this.ZpusobOchrany = new System.Collections.Generic.List<ZpusobOchranyObjektuType>();
        }
        
        /// <summary>
        /// Items are ZpusobOchrany elements in the CommonTypy namespace although the list type
        /// itself lives in the StavObjIntTypy namespace; one ZpusobOchranyObjektuType is added per
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ZpusobOchrany", Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
        public System.Collections.Generic.List<ZpusobOchranyObjektuType> ZpusobOchrany { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
    public class ZpusobOchranyObjektuType {
        
        /// <summary>
        /// Kod, IdTransakce and RizeniId take the CommonTypy namespace of this type since none
        /// names its own; each stays null when its element is missing.
        /// </summary>
        public System.Nullable<int> Kod { get; set; }
        
        public System.Nullable<long> IdTransakce { get; set; }
        
        public System.Nullable<long> RizeniId { get; set; }
        
        /// <summary>
        /// Kod of the building; not in the XML, StavebniObjektGMLType.ZpusobyOchrany fills it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<long> ObjektId { get; set; }
    }
    
    /// <summary>
    /// soi:DetailniTEA of a building.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
    public class DetailniTEASeznamType {
        
        /// <summary>
        /// Starts empty for the same reason as ZpusobOchranySeznamType.
        /// </summary>
        public DetailniTEASeznamType() {
            this.DetailTEA = new System.Collections.Generic.List<DetailTEAType>();
        }
        
        /// <summary>
        /// DetailTEA items share the StavObjIntTypy namespace of the list, unlike the CommonTypy
        /// items of the other lists.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DetailTEA")]
        public System.Collections.Generic.List<DetailTEAType> DetailTEA { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
    public class DetailTEAType {
        
        public System.Nullable<int> Kod { get; set; }
        
        /// <summary>
        /// Not nullable, so a missing PlatiOd leaves DateTime.MinValue rather than null; readers
        /// that need to detect absence must test for that value.
        /// </summary>
        public System.DateTime PlatiOd { get; set; }
        
        /// <summary>
        /// Also not nullable: absence reads as false, and present text must be true, false, 1 or 0
        /// as xs:boolean allows.
        /// </summary>
        public bool Nespravny { get; set; }
        
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <summary>
        /// These Kod-suffixed values are plain nullable ints; nothing here checks them against any
        /// code list.
        /// </summary>
        public System.Nullable<int> DruhKonstrukceKod { get; set; }
        
        public System.Nullable<int> PocetBytu { get; set; }
        
        public System.Nullable<int> PocetPodlazi { get; set; }
        
        public System.Nullable<int> PripojeniKanalizaceKod { get; set; }
        
        public System.Nullable<int> PripojeniPlynKod { get; set; }
        
        public System.Nullable<int> PripojeniVodovodKod { get; set; }
        
        public System.Nullable<int> ZpusobVytapeniKod { get; set; }
        
        /// <summary>
        /// Nullable, unlike Nespravny, so a missing PripojeniElEnergie is null rather than false.
        /// </summary>
        public System.Nullable<bool> PripojeniElEnergie { get; set; }
        
        /// <summary>
        /// Kod of the building; not in the XML, StavebniObjektGMLType.DetailniTEA fills it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<long> ObjektId { get; set; }
    }
    
    /// <summary>
    /// pai:BonitovaneDily of a parcel.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
    public class BonitovanyDilSeznamType {
        
        /// <summary>
        /// Starts empty for the same reason as the other list types.
        /// </summary>
        public BonitovanyDilSeznamType() {
            this.BonitovanyDil = new System.Collections.Generic.List<BonitovanyDilType>();
        }
        
        /// <summary>
        /// Each BonitovanyDil element in the CommonTypy namespace adds one BonitovanyDilType, in
        /// document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BonitovanyDil", Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
        public System.Collections.Generic.List<BonitovanyDilType> BonitovanyDil { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
    public class BonitovanyDilType {
        
        /// <summary>
        /// Vymera is an int; a missing element leaves null, not 0.
        /// </summary>
        public System.Nullable<int> Vymera { get; set; }
        
        public System.Nullable<int> BonitovanaJednotkaKod { get; set; }
        
        public System.Nullable<long> IdTransakce { get; set; }
        
        public System.Nullable<long> RizeniId { get; set; }
        
        /// <summary>
        /// Id of the parcel; not in the XML, ParcelaGMLType.BonitovaneDily fills it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<long> ParcelaId { get; set; }
    }
    
    /// <summary>
    /// pai:ZpusobyOchranyPozemku of a parcel.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
    public class ZpusobOchranyPozemkuSeznamType {
        
        /// <summary>
        /// Starts empty, so a parcel list with no ZpusobOchrany children yields zero items.
        /// </summary>
        public ZpusobOchranyPozemkuSeznamType() {
            this.ZpusobOchrany = new System.Collections.Generic.List<ZpusobOchranyPozemkuType>();
        }
        
        /// <summary>
        /// Shares the element name ZpusobOchrany with the building list but binds to
        /// ZpusobOchranyPozemkuType; which class is built depends only on the enclosing list type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ZpusobOchrany", Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
        public System.Collections.Generic.List<ZpusobOchranyPozemkuType> ZpusobOchrany { get; set; }
    }
    #endregion
}
