/*
 * Maps the feature elements of the exchange format onto classes that XmlSerializer fills. Each
 * GMLType class matches one root element in the VymennyFormatTypy namespace, reads its child
 * elements from a namespace of its own, and has a static Deserialize that turns the XML text of
 * one such element into an instance. Each feature keeps its shapes in a companion Geometrie class
 * whose members hold point, surface, multi-surface or multi-curve property types. Deserialize
 * creates the class's serializer on its first call and reuses it afterwards through a static
 * field. ParcelaGMLType alone adds logic: it starts with empty lists and, whenever a list is
 * assigned, copies the parcel's Id into every item.
 */
namespace RUIANLibrary {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Deserialize accepts only a root element named Stat in the VymennyFormatTypy namespace, while
    /// every child element below it must be in the StatIntTypy namespace. A child written in the
    /// wrong namespace is not matched to its property. XmlSerializer skips unknown elements by
    /// default instead of throwing, so the property just keeps its default value. The Serializable
    /// attribute plays no part in XML reading; only the Xml attributes steer the mapping.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Stat", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class StatGMLType : AbstractFeatureType {
        
        /// <summary>
        /// Nullable so that a missing Kod element leaves null rather than 0. Callers can then tell
        /// an absent code from a real zero. An element marked xsi:nil also yields null, but an
        /// empty element without that mark fails to parse as a number and makes Deserialize throw.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
        public string Nazev { get; set; }
        
        /// <summary>
        /// A plain bool, so it has no third state: when the Nespravny element is missing the value
        /// stays false, exactly as if the document had said false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <summary>
        /// Stays null when the NutsLau element is absent; an empty element gives an empty string
        /// instead, so callers that need a value should check for both.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
        public string NutsLau { get; set; }
        
        /// <summary>
        /// Not nullable, so a missing PlatiOd element leaves DateTime.MinValue rather than null.
        /// Any test for "has a date" must compare against that value. Text that is not in
        /// xs:dateTime form makes Deserialize throw.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        /// <summary>
        /// Both identifiers below are nullable longs. Each reads as null when its element is
        /// missing, so neither can be assumed present on every record.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        /// <summary>
        /// Filled only when a Geometrie element is present; otherwise it stays null. Code that
        /// reads DefinicniBod or Hranice through it must check for null first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
        public GeometrieStatType Geometrie { get; set; }
        
        /// <summary>
        /// One serializer per feature class, shared by all calls to this class's Deserialize. A
        /// serializer is bound to the root type it was built for, so these fields cannot be merged
        /// across classes.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        /// <summary>
        /// Returns a new StatGMLType on each call. Passing the text of another feature, for example
        /// a Kraj element, throws InvalidOperationException, because the root element must be Stat
        /// in the VymennyFormatTypy namespace. Malformed XML ends the same way. A null string
        /// throws ArgumentNullException from the StringReader constructor before any parsing
        /// starts.
        /// </summary>
        public static StatGMLType Deserialize(string xml) {
            // The serializer is created lazily on the first call; every later call reuses the
            // instance stored in the static field.
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(StatGMLType));
            }
            // The using block closes the StringReader when the method returns. The returned object
            // does not depend on the reader after that point.
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                // The cast cannot fail, because this serializer was built for typeof(StatGMLType).
                // XmlReader.Create uses its default settings here, under which a document with a
                // DOCTYPE is rejected.
                return ((StatGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <summary>
    /// Neither property carries its own XmlElement attribute. Their element names therefore come
    /// from the property names, under the serializer's rules for a type declared in the StatIntTypy
    /// namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:StatIntTypy:v1")]
    public class GeometrieStatType {
        
        /// <summary>
        /// Point property of the feature; it stays null when the document has no DefinicniBod
        /// element.
        /// </summary>
        public PointPropertyType DefinicniBod { get; set; }
        
        /// <summary>
        /// A multi-surface rather than a single surface, so one feature can carry several separate
        /// boundary areas.
        /// </summary>
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <summary>
    /// RegionSoudrznosti features link upward to a state through the Stat child. All of this
    /// class's children are read from the RegSouIntiTypy namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("RegionSoudrznosti", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class RegionSoudrznostiGMLType : AbstractFeatureType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public string Nazev { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <summary>
        /// The link is read into StatType, not StatGMLType. The nested element is mapped by that
        /// type's own definition, and it stays null when the record has no such element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public StatType Stat { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public string NutsLau { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        /// <summary>
        /// Uses the matching Geometrie class, with the same two members as the state geometry but
        /// declared in this class's own namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
        public GeometrieRegionSoudrznostiType Geometrie { get; set; }
        
        /// <summary>
        /// A separate serializer from the one in StatGMLType; it is created on the first call to
        /// this class's Deserialize.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        /// <summary>
        /// Follows the same steps as StatGMLType.Deserialize, except that the root element must be
        /// RegionSoudrznosti. A Stat document passed here throws InvalidOperationException.
        /// </summary>
        public static RegionSoudrznostiGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(RegionSoudrznostiGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((RegionSoudrznostiGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <summary>
    /// Needed because the member elements must resolve in the RegSouIntiTypy namespace. The state's
    /// geometry class cannot be reused, since it is declared in a different namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:RegSouIntiTypy:v1")]
    public class GeometrieRegionSoudrznostiType {
        
        public PointPropertyType DefinicniBod { get; set; }
        
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <summary>
    /// Vusc features point up to a region through the RegionSoudrznosti child, not to the state
    /// directly; the children are read from VuscIntTypy.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Vusc", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class VuscGMLType : AbstractFeatureType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public string Nazev { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <summary>
        /// The nested reference is read into RegionSoudrznostiType, a type separate from
        /// RegionSoudrznostiGMLType. It is null when the element is missing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public RegionSoudrznostiType RegionSoudrznosti { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public string NutsLau { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
        public GeometrieVuscType Geometrie { get; set; }
        
        /// <summary>
        /// Created on the first Vusc call and kept for all later ones.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        /// <summary>
        /// Expects a Vusc root element in the VymennyFormatTypy namespace; any other root or
        /// malformed text throws InvalidOperationException.
        /// </summary>
        public static VuscGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(VuscGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((VuscGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <summary>
    /// Same two members as the other area geometries, bound to the VuscIntTypy namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VuscIntTypy:v1")]
    public class GeometrieVuscType {
        
        public PointPropertyType DefinicniBod { get; set; }
        
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <summary>
    /// Kraj features point up to a state through a Stat child, like RegionSoudrznosti does. The
    /// children are read from KrajIntTypy.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Kraj", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class KrajGMLType : AbstractFeatureType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public string Nazev { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <summary>
        /// A second use of StatType for the upward link; absent in the document means null here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public StatType Stat { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public string NutsLau { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
        public GeometrieKrajType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        /// <summary>
        /// Same steps as the other Deserialize methods; only a Kraj root element is accepted.
        /// </summary>
        public static KrajGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(KrajGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((KrajGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:KrajIntTypy:v1")]
    public class GeometrieKrajType {
        
        public PointPropertyType DefinicniBod { get; set; }
        
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <summary>
    /// Okres is the first feature with two upward links, Kraj and Vusc. Either one can be present
    /// without the other, and each missing one stays null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Okres", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class OkresGMLType : AbstractFeatureType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public string Nazev { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <summary>
        /// Read into KrajType, the nested reference type, not into the KrajGMLType root class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public KrajType Kraj { get; set; }
        
        /// <summary>
        /// Independent of Kraj: the serializer fills each of the two links from its own element and
        /// does not check that they agree.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public VuscType Vusc { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public string NutsLau { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
        public GeometrieOkresType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        /// <summary>
        /// Accepts only an Okres root element; a Kraj or Vusc document passed here throws
        /// InvalidOperationException.
        /// </summary>
        public static OkresGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(OkresGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((OkresGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:OkresIntTypy:v1")]
    public class GeometrieOkresType {
        
        public PointPropertyType DefinicniBod { get; set; }
        
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <summary>
    /// Orp carries a municipality code as a plain number in SpravniObecKod, next to a structured
    /// Vusc link; the children are read from OrpIntTypy.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Orp", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class OrpGMLType : AbstractFeatureType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public string Nazev { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <summary>
        /// A nullable int, unlike the nested links. It holds only the code and leaves it to callers
        /// to resolve that code to a municipality.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public System.Nullable<int> SpravniObecKod { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public VuscType Vusc { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public string NutsLau { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
        public GeometrieOrpType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        /// <summary>
        /// Builds or reuses its serializer and accepts only an Orp root.
        /// </summary>
        public static OrpGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(OrpGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((OrpGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:OrpIntTypy:v1")]
    public class GeometrieOrpType {
        
        public PointPropertyType DefinicniBod { get; set; }
        
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <summary>
    /// Pou has no NutsLau member, unlike the features above it. A NutsLau element in a Pou document
    /// is skipped rather than read.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Pou", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class PouGMLType : AbstractFeatureType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public string Nazev { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <summary>
        /// Same shape as the Orp field of this name: a nullable code read from PouIntTypy.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public System.Nullable<int> SpravniObecKod { get; set; }
        
        /// <summary>
        /// Links upward to an Orp through the nested OrpType. It is null when the element is
        /// missing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public OrpType Orp { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
        public GeometriePouType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        /// <summary>
        /// Accepts only a Pou root element in the VymennyFormatTypy namespace.
        /// </summary>
        public static PouGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(PouGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((PouGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:PouIntTypy:v1")]
    public class GeometriePouType {
        
        public PointPropertyType DefinicniBod { get; set; }
        
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <summary>
    /// Obec has the most members of these feature types: coded classifications, two upward links,
    /// and two free-text fields. All of them are read from ObecIntTypy.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Obec", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class ObecGMLType : AbstractFeatureType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public string Nazev { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <summary>
        /// This and the two CleneniSM codes below are nullable ints, so missing elements read as
        /// null rather than 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public System.Nullable<int> StatusKod { get; set; }
        
        /// <summary>
        /// Okres and Pou are two independent upward links. Each is filled only from its own element
        /// and may be null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public OkresType Okres { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public PouType Pou { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public System.Nullable<int> CleneniSMRozsahKod { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public System.Nullable<int> CleneniSMTypKod { get; set; }
        
        /// <summary>
        /// Plain strings taken as written in the document. They stay null when the element is
        /// missing; the same holds for ZnakText.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public string VlajkaText { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public string ZnakText { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
        public GeometrieObecType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        /// <summary>
        /// Same steps as the other Deserialize methods, with Obec as the required root element.
        /// </summary>
        public static ObecGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(ObecGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((ObecGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:ObecIntTypy:v1")]
    public class GeometrieObecType {
        
        public PointPropertyType DefinicniBod { get; set; }
        
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <summary>
    /// SpravniObvod links to its municipality through a nested Obec element; its children are read
    /// from SpravObvIntTypy.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("SpravniObvod", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class SpravniObvodGMLType : AbstractFeatureType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public string Nazev { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <summary>
        /// Holds a code as a nullable number, not a nested reference, so it is null when the
        /// element is missing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public System.Nullable<int> SpravniMomcKod { get; set; }
        
        /// <summary>
        /// Read into ObecType, the nested reference type. Several later features reuse this same
        /// type for their municipality link.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public ObecType Obec { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
        public GeometrieSpravniObvodType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        /// <summary>
        /// Accepts only a SpravniObvod root element; any other root throws
        /// InvalidOperationException.
        /// </summary>
        public static SpravniObvodGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(SpravniObvodGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((SpravniObvodGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:SpravObvIntTypy:v1")]
    public class GeometrieSpravniObvodType {
        
        public PointPropertyType DefinicniBod { get; set; }
        
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <summary>
    /// Mop has only the common members plus an Obec link; its children are read from MopIntTypy.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Mop", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class MopGMLType : AbstractFeatureType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
        public string Nazev { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
        public ObecType Obec { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
        public GeometrieMopType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        /// <summary>
        /// Creates this class's serializer on the first call and accepts only a Mop root.
        /// </summary>
        public static MopGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(MopGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((MopGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:MopIntTypy:v1")]
    public class GeometrieMopType {
        
        public PointPropertyType DefinicniBod { get; set; }
        
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <summary>
    /// Momc combines three upward links and two free-text fields; every child is read from
    /// MomcIntTypy.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Momc", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class MomcGMLType : AbstractFeatureType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public string Nazev { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <summary>
        /// Obec, Mop and SpravniObvod are filled independently of one another. Any of them is null
        /// when its element is absent, and the serializer does not cross-check them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public ObecType Obec { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public MopType Mop { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public SpravniObvodType SpravniObvod { get; set; }
        
        /// <summary>
        /// Taken verbatim from the document, like the Obec fields of the same name; null when
        /// missing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public string VlajkaText { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public string ZnakText { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
        public GeometrieMomcType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        /// <summary>
        /// Same lazy serializer setup; the root element must be Momc.
        /// </summary>
        public static MomcGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(MomcGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((MomcGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:MomcIntTypy:v1")]
    public class GeometrieMomcType {
        
        public PointPropertyType DefinicniBod { get; set; }
        
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <summary>
    /// CastObce links only to its municipality through Obec; its children are read from
    /// CastObceIntTypy.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("CastObce", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class CastObceGMLType : AbstractFeatureType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
        public string Nazev { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
        public ObecType Obec { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
        public GeometrieCastObceType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        /// <summary>
        /// Accepts only a CastObce root element in the VymennyFormatTypy namespace.
        /// </summary>
        public static CastObceGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(CastObceGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((CastObceGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <summary>
    /// The only area-style geometry here with no Hranice member. A Hranice element inside a
    /// CastObce Geometrie is not mapped to anything, and the serializer skips it by default.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
    public class GeometrieCastObceType {
        
        public PointPropertyType DefinicniBod { get; set; }
    }
    
    /// <summary>
    /// KatastralniUzemi adds a digital-map flag and a nullable RizeniId to the common members; all
    /// of them are read from KatUzIntTypy.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("KatastralniUzemi", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class KatastralniUzemiGMLType : AbstractFeatureType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public string Nazev { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <summary>
        /// Non-nullable like Nespravny, so a missing ExistujeDigitalniMapa element reads as false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public bool ExistujeDigitalniMapa { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public ObecType Obec { get; set; }
        
        /// <summary>
        /// Nullable long: null when the document has no RizeniId element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public System.Nullable<long> RizeniId { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
        public GeometrieKatastralniUzemiType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        /// <summary>
        /// Accepts only a KatastralniUzemi root element.
        /// </summary>
        public static KatastralniUzemiGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(KatastralniUzemiGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((KatastralniUzemiGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:KatUzIntTypy:v1")]
    public class GeometrieKatastralniUzemiType {
        
        public PointPropertyType DefinicniBod { get; set; }
        
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <summary>
    /// Zsj is the only feature here linked to a KatastralniUzemi instead of an administrative unit;
    /// it also carries two numeric attributes from ZsjIntTypy.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Zsj", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class ZsjGMLType : AbstractFeatureType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public string Nazev { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <summary>
        /// Read into the nested KatastralniUzemiType, a type separate from KatastralniUzemiGMLType.
        /// ParcelaGMLType uses the same nested type for its link.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public KatastralniUzemiType KatastralniUzemi { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public System.Nullable<int> CharakterZsjKod { get; set; }
        
        /// <summary>
        /// A nullable long, so a missing Vymera element reads as null rather than 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public System.Nullable<long> Vymera { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
        public GeometrieZsjType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        /// <summary>
        /// Same steps as the others; only a Zsj root is accepted.
        /// </summary>
        public static ZsjGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(ZsjGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((ZsjGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:ZsjIntTypy:v1")]
    public class GeometrieZsjType {
        
        public PointPropertyType DefinicniBod { get; set; }
        
        public MultiSurfacePropertyType Hranice { get; set; }
    }
    
    /// <summary>
    /// Ulice links to its municipality through Obec. Its geometry holds a line, not an area; the
    /// children are read from UliceIntTypy.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Ulice", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class UliceGMLType : AbstractFeatureType {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
        public System.Nullable<int> Kod { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
        public string Nazev { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
        public ObecType Obec { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
        public GeometrieUliceType Geometrie { get; set; }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        /// <summary>
        /// Accepts only an Ulice root element.
        /// </summary>
        public static UliceGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(UliceGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((UliceGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <summary>
    /// Holds only DefinicniCara: no point and no boundary, unlike every other geometry class in
    /// this namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:UliceIntTypy:v1")]
    public class GeometrieUliceType {
        
        /// <summary>
        /// A multi-curve, so one street can consist of several separate line pieces.
        /// </summary>
        public MultiCurvePropertyType DefinicniCara { get; set; }
    }
    /// <summary>
    /// Parcela is keyed by a nullable long Id instead of a Kod/Nazev pair, and it owns two lists
    /// whose items receive that Id. Its children are read from ParcelaIntTypy.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("Parcela", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class ParcelaGMLType : AbstractFeatureType {
        
        /// <summary>
        /// Backing fields let the list setters below run their extra loop. Both lists are set in
        /// the constructor, so neither getter returns null unless a caller assigns one.
        /// </summary>
        private BonitovanyDilSeznamType bonitovaneDilyField;
        
        private ZpusobOchranyPozemkuSeznamType zpusobyOchranyPozemkuField;
        
        /// <summary>
        /// Gives both lists an empty instance up front. If a document has no BonitovaneDily or
        /// ZpusobyOchranyPozemku element, the setters never run, and readers still get an empty
        /// list rather than null.
        /// </summary>
        public ParcelaGMLType() {
            this.bonitovaneDilyField = new BonitovanyDilSeznamType();
            this.zpusobyOchranyPozemkuField = new ZpusobOchranyPozemkuSeznamType();
        }
        
        /// <summary>
        /// Read before the list elements whenever the document places it first. The list setters
        /// copy whatever Id holds at the moment they run.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<long> Id { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public bool Nespravny { get; set; }
        
        /// <summary>
        /// KmenoveCislo and PododdeleniCisla are separate nullable ints; a record missing either
        /// one reads it as null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<int> KmenoveCislo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<int> PododdeleniCisla { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<long> VymeraParcely { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<int> ZpusobyVyuzitiPozemku { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<int> DruhCislovaniKod { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<int> DruhPozemkuKod { get; set; }
        
        /// <summary>
        /// Points to the parcel's KatastralniUzemi through the nested reference type; null when
        /// absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public KatastralniUzemiType KatastralniUzemi { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.DateTime PlatiOd { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<long> IdTransakce { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public System.Nullable<long> RizeniId { get; set; }
        
        /// <summary>
        /// The serializer reads the whole list element and only then assigns it through this
        /// setter. That is the point where every item gets its ParcelaId.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public BonitovanyDilSeznamType BonitovaneDily {
            get {
                return this.bonitovaneDilyField;
            }
            // Stores the new list first, so the loop below walks the items that this getter
            // returns from now on.
            set {
                this.bonitovaneDilyField = value;
                // Gives every item the current Id. For example, when Id is 42 at the moment of
                // assignment, each bonitovany dil ends with ParcelaId 42. If Id changes later,
                // items already stamped keep 42, because nothing re-runs this loop. The loop reads
                // BonitovanyDil on the new value, so neither that value nor its list may be null.
                foreach (var item in bonitovaneDilyField.BonitovanyDil)
                {
                    item.ParcelaId = this.Id;
                }
            }
        }
        
        /// <summary>
        /// Works like BonitovaneDily: assigning a list stamps its items with the parcel's Id.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public ZpusobOchranyPozemkuSeznamType ZpusobyOchranyPozemku {
            get {
                return this.zpusobyOchranyPozemkuField;
            }
            // Replaces the empty list made in the constructor; the loop then walks the
            // ZpusobOchrany items of the new list.
            set {
                this.zpusobyOchranyPozemkuField = value;
                // Copies Id into each item when the list is assigned. Each item must therefore be
                // assigned after Id for the link to hold, and a null value or null ZpusobOchrany
                // list cannot be assigned.
                foreach (var item in zpusobyOchranyPozemkuField.ZpusobOchrany)
                {
                    item.ParcelaId = this.Id;
                }
            }
        }
        
        /// <summary>
        /// Null when the Geometrie element is missing; otherwise it holds the parcel's point and
        /// surface.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
        public GeometrieParcelaType Geometrie { get; set; }
        
        /// <summary>
        /// A separate serializer instance for the Parcela root, created on the first call.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        /// <summary>
        /// Accepts only a Parcela root element. The serializer first runs the constructor, so the
        /// two lists start empty, and then assigns members as their elements are read.
        /// </summary>
        public static ParcelaGMLType Deserialize(string xml) {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(ParcelaGMLType));
            }
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((ParcelaGMLType)(serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
    }
    
    /// <summary>
    /// Declared in ParcelaIntTypy so that its two members resolve in the parcel's namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:ParcelaIntTypy:v1")]
    public class GeometrieParcelaType {
        
        public PointPropertyType DefinicniBod { get; set; }
        
        /// <summary>
        /// A single SurfacePropertyType, not the multi-surface used by the administrative features,
        /// so one parcel holds one surface.
        /// </summary>
        public SurfacePropertyType Hranice { get; set; }
    }
}
