/*
 * Binds GML 3.2 geometry markup to objects through XmlSerializer and does no geometry work:
 * coordinates stay as the raw text of pos and posList elements. A multisurface nests
 * surfaceMember, then Polygon, then an exterior or interior ring. That ring is either a LinearRing
 * holding posList text or a Ring of curveMember entries. Each of those is a LineString or a Curve
 * whose segments are ArcStrings. Where one property accepts several elements it is typed object,
 * so readers must test which class arrived. CurveInterpolationType, in the Geo namespace, sets how
 * arcs are interpolated.
 */
namespace RUIANLibrary {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Base of the exchange-format features (gml:AbstractFeature).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public abstract class AbstractFeatureType {
    }
    
    /// <summary>
    /// Has no members, so XmlSerializer keeps none of the content of this element; a non-null
    /// instance only shows that the element was present.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
    public class StupenGeneralizaceType {
    }
    
    /// <summary>
    /// gml:pos - one coordinate pair as text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class DirectPositionType {
        
        /// <summary>
        /// Receives the whole text content of pos as one string, such as two numbers separated by a
        /// space; nothing here splits or checks them, so a malformed value surfaces only where Text
        /// is parsed.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text { get; set; }
    }
    
    /// <summary>
    /// gml:posList - coordinate pairs as text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class DirectPositionListType {
        
        /// <summary>
        /// All coordinates of the posList arrive in this single string; how many values it holds
        /// and whether they pair up is not checked here.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class PointType {
        
        /// <summary>
        /// Only a pos child is bound; the element name pos, not the class name, decides what lands
        /// in Item.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pos")]
        public DirectPositionType Item { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class PointPropertyType {
        
        /// <summary>
        /// Point and MultiPoint are separate properties rather than a choice, so a reader has to
        /// check both for null to find which one the element carried.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.opengis.net/gml/3.2")]
        public PointType Point { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.opengis.net/gml/3.2")]
        public MultiPointType MultiPoint { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class PointArrayPropertyType {
        
        /// <summary>
        /// Each repeated Point child becomes one list entry, in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Point")]
        public System.Collections.Generic.List<PointType> Point { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class MultiPointType {
        
        /// <summary>
        /// Bound to a child element named pointMembers, taken from the property name since no
        /// attribute gives another.
        /// </summary>
        public PointArrayPropertyType pointMembers { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class LineStringType {
        
        /// <summary>
        /// Only posList children are mapped, so every entry is a DirectPositionListType held as
        /// object; several posList elements give several entries in order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("posList", typeof(DirectPositionListType))]
        public System.Collections.Generic.List<object> Items { get; set; }
    }
    
    /// <summary>
    /// gml:ArcString; a gml:Circle arrives renamed to ArcString (RuianXML), so the interpolation
    /// defaults to the three-point arc the format fixes for both.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class ArcStringType {
        
        /// <summary>
        /// XmlSerializer calls this constructor before it reads attributes, so an ArcString without
        /// an interpolation attribute keeps circularArc3Points instead of linear, the enum's zero
        /// value.
        /// </summary>
        public ArcStringType() {
            this.interpolation = Geo.CurveInterpolationType.circularArc3Points;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("posList", typeof(DirectPositionListType))]
        public System.Collections.Generic.List<object> Items { get; set; }
        
        /// <summary>
        /// When present, the attribute must spell linear or circularArc3Points exactly, and the
        /// parsed value overwrites the constructor default; XmlSerializer rejects any other text
        /// with an InvalidOperationException.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public Geo.CurveInterpolationType interpolation { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class CircleType {
        
        [System.Xml.Serialization.XmlElementAttribute("posList", typeof(DirectPositionListType))]
        public System.Collections.Generic.List<object> Items { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class CurveSegmentArrayPropertyType {
        
        /// <summary>
        /// Only ArcString segments are bound, each as its own ArcStringType in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ArcString")]
        public System.Collections.Generic.List<ArcStringType> Items { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class CurveType {
        
        /// <summary>
        /// The segments element of a Curve; its ArcString list carries the coordinates.
        /// </summary>
        public CurveSegmentArrayPropertyType segments { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class CurvePropertyType {
        
        /// <summary>
        /// Item holds a LineStringType or a CurveType according to the element name, or stays null
        /// when neither appears; callers choose the geometry path by testing its runtime type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LineString", typeof(LineStringType))]
        [System.Xml.Serialization.XmlElementAttribute("Curve", typeof(CurveType))]
        public object Item { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class LinearRingType {
        
        /// <summary>
        /// Same posList binding as LineStringType; whether the ring's first and last positions
        /// match is not checked here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("posList", typeof(DirectPositionListType))]
        public System.Collections.Generic.List<object> Items { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class RingType {
        
        /// <summary>
        /// A Ring is a chain of curveMember entries, each a LineString or Curve; whether the pieces
        /// join up and close is not checked here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("curveMember")]
        public System.Collections.Generic.List<CurvePropertyType> curveMember { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class AbstractRingPropertyType {
        
        /// <summary>
        /// Same choice pattern as CurvePropertyType: a LinearRing gives posList text directly, a
        /// Ring gives curve members.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LinearRing", typeof(LinearRingType))]
        [System.Xml.Serialization.XmlElementAttribute("Ring", typeof(RingType))]
        public object Item { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class PolygonType {
        
        /// <summary>
        /// The single outer boundary; interior lists the holes, one entry per interior element in
        /// document order.
        /// </summary>
        public AbstractRingPropertyType exterior { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("interior")]
        public System.Collections.Generic.List<AbstractRingPropertyType> interior { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class SurfacePropertyType {
        
        /// <summary>
        /// Bound to a Polygon child in the GML namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Polygon", Namespace="http://www.opengis.net/gml/3.2")]
        public PolygonType Item { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class MultiSurfaceType {
        
        /// <summary>
        /// One entry per surfaceMember, so a multisurface of three polygons yields three
        /// SurfacePropertyType objects.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("surfaceMember")]
        public System.Collections.Generic.List<SurfacePropertyType> surfaceMember { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class MultiSurfacePropertyType {
        
        /// <summary>
        /// Null when the property element holds no MultiSurface child.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.opengis.net/gml/3.2")]
        public MultiSurfaceType MultiSurface { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class MultiCurveType {
        
        /// <summary>
        /// Each curveMember is a CurvePropertyType, so the same LineString-or-Curve test applies to
        /// every entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("curveMember")]
        public System.Collections.Generic.List<CurvePropertyType> curveMember { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class MultiCurvePropertyType {
        
        /// <summary>
        /// Null when the property element holds no MultiCurve child.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.opengis.net/gml/3.2")]
        public MultiCurveType MultiCurve { get; set; }
    }
}

namespace Geo {
    
    /// <summary>
    /// XmlSerializer writes and reads these members by name; linear is the zero value, which
    /// ArcStringType replaces with its constructor default.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public enum CurveInterpolationType {
        
        linear,
        
        circularArc3Points,
    }
}
