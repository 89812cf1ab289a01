namespace RUIANLibrary {
    using System.Xml.Serialization;
    
    
    #region References
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class StatType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class RegionSoudrznostiType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class VuscType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class KrajType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class OkresType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class OrpType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class PouType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class ObecType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class SpravniObvodType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class MopType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class MomcType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class KatastralniUzemiType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class UliceType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class StavebniObjektType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    public class ParcelaType {
        
        /// <remarks/>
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
        
        public ZpusobOchranySeznamType() {
            this.ZpusobOchrany = new System.Collections.Generic.List<ZpusobOchranyObjektuType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZpusobOchrany", Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
        public System.Collections.Generic.List<ZpusobOchranyObjektuType> ZpusobOchrany { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
    public class ZpusobOchranyObjektuType {
        
        /// <remarks/>
        public System.Nullable<int> Kod { get; set; }
        
        /// <remarks/>
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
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
        
        public DetailniTEASeznamType() {
            this.DetailTEA = new System.Collections.Generic.List<DetailTEAType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DetailTEA")]
        public System.Collections.Generic.List<DetailTEAType> DetailTEA { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
    public class DetailTEAType {
        
        /// <remarks/>
        public System.Nullable<int> Kod { get; set; }
        
        /// <remarks/>
        public System.DateTime PlatiOd { get; set; }
        
        /// <remarks/>
        public bool Nespravny { get; set; }
        
        /// <remarks/>
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        /// <remarks/>
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
        public System.Nullable<int> DruhKonstrukceKod { get; set; }
        
        /// <remarks/>
        public System.Nullable<int> PocetBytu { get; set; }
        
        /// <remarks/>
        public System.Nullable<int> PocetPodlazi { get; set; }
        
        /// <remarks/>
        public System.Nullable<int> PripojeniKanalizaceKod { get; set; }
        
        /// <remarks/>
        public System.Nullable<int> PripojeniPlynKod { get; set; }
        
        /// <remarks/>
        public System.Nullable<int> PripojeniVodovodKod { get; set; }
        
        /// <remarks/>
        public System.Nullable<int> ZpusobVytapeniKod { get; set; }
        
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
        
        public BonitovanyDilSeznamType() {
            this.BonitovanyDil = new System.Collections.Generic.List<BonitovanyDilType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BonitovanyDil", Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
        public System.Collections.Generic.List<BonitovanyDilType> BonitovanyDil { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
    public class BonitovanyDilType {
        
        /// <remarks/>
        public System.Nullable<int> Vymera { get; set; }
        
        /// <remarks/>
        public System.Nullable<int> BonitovanaJednotkaKod { get; set; }
        
        /// <remarks/>
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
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
        
        public ZpusobOchranyPozemkuSeznamType() {
            this.ZpusobOchrany = new System.Collections.Generic.List<ZpusobOchranyPozemkuType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZpusobOchrany", Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
        public System.Collections.Generic.List<ZpusobOchranyPozemkuType> ZpusobOchrany { get; set; }
    }
    #endregion
}
