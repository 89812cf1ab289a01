namespace RUIANLibrary {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Stat", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class StatGMLType : AbstractFeatureType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
        public string Nazev { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
        public string NutsLau { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
        public GeometrieStatType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        public static StatGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(StatGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((StatGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
    public class GeometrieStatType {
        
        /// <remarks/>
        public PointPropertyType DefinicniBod { get; set; }
        
        /// <remarks/>
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("RegionSoudrznosti", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class RegionSoudrznostiGMLType : AbstractFeatureType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public string Nazev { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public StatType Stat { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public string NutsLau { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public GeometrieRegionSoudrznostiType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        public static RegionSoudrznostiGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(RegionSoudrznostiGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((RegionSoudrznostiGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
    public class GeometrieRegionSoudrznostiType {
        
        /// <remarks/>
        public PointPropertyType DefinicniBod { get; set; }
        
        /// <remarks/>
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Vusc", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class VuscGMLType : AbstractFeatureType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public string Nazev { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public RegionSoudrznostiType RegionSoudrznosti { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public string NutsLau { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public GeometrieVuscType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        public static VuscGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(VuscGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((VuscGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
    public class GeometrieVuscType {
        
        /// <remarks/>
        public PointPropertyType DefinicniBod { get; set; }
        
        /// <remarks/>
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Kraj", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class KrajGMLType : AbstractFeatureType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public string Nazev { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public StatType Stat { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public string NutsLau { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public GeometrieKrajType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        public static KrajGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(KrajGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((KrajGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
    public class GeometrieKrajType {
        
        /// <remarks/>
        public PointPropertyType DefinicniBod { get; set; }
        
        /// <remarks/>
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Okres", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class OkresGMLType : AbstractFeatureType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public string Nazev { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public KrajType Kraj { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public VuscType Vusc { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public string NutsLau { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public GeometrieOkresType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        public static OkresGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(OkresGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((OkresGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
    public class GeometrieOkresType {
        
        /// <remarks/>
        public PointPropertyType DefinicniBod { get; set; }
        
        /// <remarks/>
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Orp", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class OrpGMLType : AbstractFeatureType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public string Nazev { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public System.Nullable<int> SpravniObecKod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public VuscType Vusc { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public string NutsLau { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public GeometrieOrpType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        public static OrpGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(OrpGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((OrpGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
    public class GeometrieOrpType {
        
        /// <remarks/>
        public PointPropertyType DefinicniBod { get; set; }
        
        /// <remarks/>
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Pou", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class PouGMLType : AbstractFeatureType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public string Nazev { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public System.Nullable<int> SpravniObecKod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public OrpType Orp { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public GeometriePouType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        public static PouGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(PouGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((PouGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
    public class GeometriePouType {
        
        /// <remarks/>
        public PointPropertyType DefinicniBod { get; set; }
        
        /// <remarks/>
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Obec", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class ObecGMLType : AbstractFeatureType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public string Nazev { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public System.Nullable<int> StatusKod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public OkresType Okres { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public PouType Pou { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public System.Nullable<int> CleneniSMRozsahKod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public System.Nullable<int> CleneniSMTypKod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public string VlajkaText { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public string ZnakText { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public GeometrieObecType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        public static ObecGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(ObecGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((ObecGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
    public class GeometrieObecType {
        
        /// <remarks/>
        public PointPropertyType DefinicniBod { get; set; }
        
        /// <remarks/>
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("SpravniObvod", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class SpravniObvodGMLType : AbstractFeatureType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public string Nazev { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public System.Nullable<int> SpravniMomcKod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public ObecType Obec { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public GeometrieSpravniObvodType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        public static SpravniObvodGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(SpravniObvodGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((SpravniObvodGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
    public class GeometrieSpravniObvodType {
        
        /// <remarks/>
        public PointPropertyType DefinicniBod { get; set; }
        
        /// <remarks/>
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Mop", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class MopGMLType : AbstractFeatureType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
        public string Nazev { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
        public ObecType Obec { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
        public GeometrieMopType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        public static MopGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(MopGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((MopGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
    public class GeometrieMopType {
        
        /// <remarks/>
        public PointPropertyType DefinicniBod { get; set; }
        
        /// <remarks/>
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Momc", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class MomcGMLType : AbstractFeatureType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public string Nazev { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public ObecType Obec { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public MopType Mop { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public SpravniObvodType SpravniObvod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public string VlajkaText { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public string ZnakText { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public GeometrieMomcType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        public static MomcGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(MomcGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((MomcGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
    public class GeometrieMomcType {
        
        /// <remarks/>
        public PointPropertyType DefinicniBod { get; set; }
        
        /// <remarks/>
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("CastObce", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class CastObceGMLType : AbstractFeatureType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
        public string Nazev { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
        public ObecType Obec { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
        public GeometrieCastObceType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        public static CastObceGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(CastObceGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((CastObceGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
    public class GeometrieCastObceType {
        
        /// <remarks/>
        public PointPropertyType DefinicniBod { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("KatastralniUzemi", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class KatastralniUzemiGMLType : AbstractFeatureType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public string Nazev { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public bool ExistujeDigitalniMapa { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public ObecType Obec { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public System.Nullable<long> RizeniId { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public GeometrieKatastralniUzemiType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        public static KatastralniUzemiGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(KatastralniUzemiGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((KatastralniUzemiGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
    public class GeometrieKatastralniUzemiType {
        
        /// <remarks/>
        public PointPropertyType DefinicniBod { get; set; }
        
        /// <remarks/>
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Zsj", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class ZsjGMLType : AbstractFeatureType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public string Nazev { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public KatastralniUzemiType KatastralniUzemi { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public System.Nullable<int> CharakterZsjKod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public System.Nullable<long> Vymera { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public GeometrieZsjType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        public static ZsjGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(ZsjGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((ZsjGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
    public class GeometrieZsjType {
        
        /// <remarks/>
        public PointPropertyType DefinicniBod { get; set; }
        
        /// <remarks/>
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Ulice", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class UliceGMLType : AbstractFeatureType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
        public string Nazev { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
        public ObecType Obec { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
        public GeometrieUliceType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        public static UliceGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(UliceGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((UliceGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
    public class GeometrieUliceType {
        
        /// <remarks/>
        public MultiCurvePropertyType DefinicniCara { get; set; }
    }
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Parcela", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class ParcelaGMLType : AbstractFeatureType {
        
        private BonitovanyDilSeznamType bonitovaneDilyField;
        
        private ZpusobOchranyPozemkuSeznamType zpusobyOchranyPozemkuField;
        
        public ParcelaGMLType() {
            this.bonitovaneDilyField = new BonitovanyDilSeznamType();
            this.zpusobyOchranyPozemkuField = new ZpusobOchranyPozemkuSeznamType();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<long> Id { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<int> KmenoveCislo { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<int> PododdeleniCisla { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<long> VymeraParcely { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<int> ZpusobyVyuzitiPozemku { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<int> DruhCislovaniKod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<int> DruhPozemkuKod { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public KatastralniUzemiType KatastralniUzemi { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<long> RizeniId { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public BonitovanyDilSeznamType BonitovaneDily {
            get {
                return this.bonitovaneDilyField;
            }
            set {
                this.bonitovaneDilyField = value;
                foreach (var item in bonitovaneDilyField.BonitovanyDil)
                {
                    item.ParcelaId = this.Id;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public ZpusobOchranyPozemkuSeznamType ZpusobyOchranyPozemku {
            get {
                return this.zpusobyOchranyPozemkuField;
            }
            set {
                this.zpusobyOchranyPozemkuField = value;
                foreach (var item in zpusobyOchranyPozemkuField.ZpusobOchrany)
                {
                    item.ParcelaId = this.Id;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public GeometrieParcelaType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        public static ParcelaGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(ParcelaGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((ParcelaGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
    public class GeometrieParcelaType {
        
        /// <remarks/>
        public PointPropertyType DefinicniBod { get; set; }
        
        /// <remarks/>
        public SurfacePropertyType Hranice { get; set; }
    }
}
